/*
 * Holds shared static defaults for relation type styling: DefaultLineWith of 2, a solid dash style
 * and the default layout direction.
 */
using RENVETIX.ElsaTia.Core.Common;
namespace RENVETIX.ElsaTia.Model.CoreModel
{
  [InternalDoNotObfuscate]
  public static class RelationTypeStyle
  {
    #region whole-group-accessible parameters

    /// <summary>
    /// Being static readonly rather than const, callers read this value at run time.
    /// </summary>
    public static readonly int DefaultLineWith = 2;

    public static readonly RelationTypeDashStyle DefaultLineStyle = RelationTypeDashStyle.Solid;

    public static readonly RelationTypeLayoutDirection DefaultLayoutDirection = RelationTypeLayoutDirection.Default;

    #endregion
  }
}
