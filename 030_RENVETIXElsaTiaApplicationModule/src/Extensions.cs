using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.CoreModel;
using Tweetinvi.Core.Extensions;

namespace RENVETIX.ElsaTia.ApplicationModules.TwitterImporter
{
  internal static class Extensions
  {
    /// <summary>
    /// Copies a code's color to its family parent only when the parent has none, so an existing
    /// family color is never overwritten.
    /// </summary>
    public static void PropagateColorDefinition(this Tag self)
    {
      if (self == null) return;
      if (self.Parent == null) return;
      if (self.EffectiveType != EffectiveType.Code) return;
      if (self.Parent.EffectiveType != EffectiveType.Family) return;
      if (self.Parent.ColorDefinition != null) return;
      self.Parent.ColorDefinition = self.ColorDefinition;
    }

    /// <summary>
    /// Adds the value to the key's list unless it is there already; a new key gets a new list.
    /// </summary>
    public static void AddToSet<TKey, TValue>(this Dictionary<TKey, List<TValue>> self, TKey key, TValue value)
    {
      if (!self.TryGetValue(key, out var values))
      {
        self[key] = values = new List<TValue>();
      }
      if (!values.Contains(value))
      {
        values.Add(value);
      }
    }

    /// <summary>
    /// Adds each of the values to the key's list unless it is there already.
    /// </summary>
    public static void AddToSet<TKey, TValue>(this Dictionary<TKey, List<TValue>> self, TKey key, IEnumerable<TValue> values)
    {
      foreach (var value in values)
      {
        self.AddToSet(key, value);
      }
    }

    /// <summary>
    /// A null sequence is ignored; null items inside it are skipped by the single-tag check.
    /// </summary>
    public static void PropagateColorDefinitions(this IEnumerable<Tag> self)
    {
      if (self == null) return;
      self.ForEach(PropagateColorDefinition);
    }
  }
}
