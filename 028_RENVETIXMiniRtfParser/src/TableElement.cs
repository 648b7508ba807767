using System.Collections.Generic;

namespace RENVETIX.MiniRtfParser
{
    /// <summary>
    ///     Base class for anything that can have properties.
    /// </summary>
    public abstract class TableElement
    {
        /// <summary>
        ///     Does this table element have a specific property?
        /// </summary>
        public bool HasProperty(string propName)
        {
            // Property names are matched exactly, using the dictionary's default ordinal and
            // case-sensitive comparison.
            return Properties.ContainsKey(propName);
        }

        /// <summary>
        ///     A property that takes an integer value
        /// </summary>
        public int? GetIntegerProperty(string propName)
        {
            // An absent property gives null rather than throwing, so callers can tell "not set"
            // from a set value.
            if (!HasProperty(propName))
                return null;
            // The key is known to be present here, so the indexer cannot throw
            // KeyNotFoundException.
            RtfPropertyValue propVal = Properties[propName];
            return propVal.AsInteger();
        }

        /// <summary>
        ///     A property that takes a value that is a dictionary of properties.
        ///     In most cases what we're really interested in is the properties of the dictionary.
        /// </summary>
        public RtfDictionaryPropertyValue GetPropertyDictionary(string propName)
        {
            if (!HasProperty(propName))
                return null;
            RtfPropertyValue propVal = Properties[propName];
            // Returns null for a missing property; what a present but non-dictionary value
            // converts to is decided by AsPropertyDictionary.
            return propVal.AsPropertyDictionary();
        }

        #region Privates

        /// <summary>
        ///     The properties of this thing.
        /// </summary>
        internal Dictionary<string, RtfPropertyValue> Properties =
            new Dictionary<string, RtfPropertyValue>();

        #endregion
    }

    /// <summary>
    ///     All the components of a table: tables, rows and cells
    /// </summary>
    public abstract class TableComponent : TableElement
    {
        /// <summary>
        ///     Every component can get back to its parent
        ///     table easily.
        /// </summary>
        internal abstract Table Table { get; }
    }
}
