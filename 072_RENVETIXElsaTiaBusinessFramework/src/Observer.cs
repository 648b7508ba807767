using RENVETIX.ElsaTia.Common;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.BusinessFramework.Analysis
{
  /// <summary>
  /// One coder, holding the codings it applied for each code.
  /// </summary>
  public abstract class Observer : NotifiableObject
  {
    /// <summary>
    /// A dictionary of [Code x Codings]
    /// </summary>
    internal readonly Dictionary<Code, Codings> Codings = new Dictionary<Code, Codings>();

    /// <summary>
    /// Get the codings for a given code
    /// </summary>
    public Codings GetCodings(Code code)
    {
      Contract.RequiresNotNull(code, nameof(code));
      // A code with no recorded codings yields null instead of throwing.
      return Codings.GetValueOrDefault(code);
    }



    /// <summary>
    /// Creates a clone of this <see cref="Observer"/>
    /// </summary>
    protected internal abstract Observer Clone();

    /// <summary>
    /// Determines whether this instance and another specified `Observer` object have the same data, and refer to the same object in the model,
    /// i.e. have the same `Object.Guid`.
    /// </summary>
    public abstract bool IsSame(Observer other);
  }
}
