using System;
using System.Reflection;

namespace RENVETIX.ElsaTia.UI.Utilities
{
    /// <summary>
    /// Reads the display text of an item through a dotted property path (for example
    /// "Entity.Name"); without a path the item's own text is used.
    /// </summary>
    public class DisplayMemberResolver
    {
        private readonly string[] Path;

        public DisplayMemberResolver(string displayMember)
        {
            Path = string.IsNullOrWhiteSpace(displayMember)
                ? Array.Empty<string>()
                : displayMember.Split('.', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        }

        /// <summary>
        /// The text at the path; null when the item or a value on the way is null, or a property
        /// on the path does not exist.
        /// </summary>
        public string GetDisplayString(object item)
        {
            object value = item;
            foreach (string member in Path)
            {
                if (value == null)
                    return null;

                PropertyInfo property = value.GetType().GetProperty(member, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || property.GetIndexParameters().Length != 0)
                    return null;

                value = property.GetValue(value);
            }
            return value?.ToString();
        }
    }
}
