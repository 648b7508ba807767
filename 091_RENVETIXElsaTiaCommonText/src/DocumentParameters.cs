using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text
{
    /// <summary>
    /// Describes a document for use with data sources and destinations. Instances of this type are immutable.
    /// </summary>
    public readonly struct DocumentParameters
    {
        /// <summary>
        /// Gets an ID that identifies the version of the document; or Guid.Empty if none was assigned.
        /// </summary>
        public Guid VersionId { get; }

        /// <summary>
        /// Gets the meta information that describes the document.
        /// </summary>
        public KeyValuePair<string, string>[] MetaInformation { get; }

        /// <summary>
        /// The cast picks the array overload; a bare null would match several overloads at once.
        /// </summary>
        public DocumentParameters(Guid versionId)
            : this(versionId, (KeyValuePair<string, string>[])null)
        {
        }

        public DocumentParameters(params KeyValuePair<string, string>[] metaInformation)
            : this(Guid.Empty, metaInformation)
        {
        }

        /// <summary>
        /// A null sequence is not accepted here: ToArray throws before the main constructor runs.
        /// </summary>
        public DocumentParameters(IEnumerable<KeyValuePair<string, string>> metaInformation)
            : this(metaInformation.ToArray())
        {
        }

        public DocumentParameters(Guid versionId, params KeyValuePair<string, string>[] metaInformation)
        {
            VersionId = versionId;

            if (metaInformation == null)
            {
                MetaInformation = null;
            }
            else
            {
                // Only keys are checked; values may be null and duplicate keys are kept. The array
                // is stored as passed, not copied.
                Contract.CollectionMayNotContainNullOrWhiteSpaces(metaInformation.Select(pair => pair.Key), nameof(metaInformation));
                MetaInformation = metaInformation;
            }
        }

        public DocumentParameters(Guid versionId, IEnumerable<KeyValuePair<string, string>> metaInformation)
            : this(versionId, metaInformation != null ? metaInformation.ToArray() : null)
        {
        }

        /// <summary>
        /// Entries alternate name and value, so { "a", "1", "b", "2" } becomes the pairs (a, 1) and
        /// (b, 2).
        /// </summary>
        public DocumentParameters(params string[] metaInformation)
            : this(ConvertToKeyValuePair(metaInformation))
        {
        }

        public DocumentParameters(IEnumerable<string> metaInformation)
            : this(metaInformation != null ? metaInformation.ToArray() : null)
        {
        }

        public DocumentParameters(Guid versionId, params string[] metaInformation)
            : this(versionId, ConvertToKeyValuePair(metaInformation))
        {
        }

        public DocumentParameters(Guid versionId, IEnumerable<string> metaInformation)
            : this(versionId, metaInformation != null ? metaInformation.ToArray() : null)
        {
        }

        private static KeyValuePair<string, string>[] ConvertToKeyValuePair(string[] metaInformation)
        {
            if (metaInformation == null)
            {
                return null;
            }

            if ((metaInformation.Length % 2) != 0)
            {
                throw new ArgumentException("An even number of entries is expected.".NlsNeutral(), nameof(metaInformation));
            }

            KeyValuePair<string, string>[] pairs = new KeyValuePair<string, string>[metaInformation.Length / 2];
            int i = 0;

            for (int k = 0; k < pairs.Length; k++)
            {
                // Both increments run left to right, so the even index is always the key and the
                // odd one the value.
                pairs[k] = new KeyValuePair<string, string>(metaInformation[i++], metaInformation[i++]);
            }

            return pairs;
        }

        /// <summary>
        /// The version ID is kept, and the new name goes through the same key check as the
        /// constructors.
        /// </summary>
        public DocumentParameters CopyWithAdditionalMetaInformation(string name, string value)
        {
            var additional = new KeyValuePair<string, string>(name, value);

            // Not the prettiest code, but it gets the job done.

            if (MetaInformation == null)
            {
                return new DocumentParameters(VersionId, additional);
            }
            else
            {
                return new DocumentParameters(VersionId, MetaInformation.ConcatWith(additional));
            }
        }

        public DocumentParameters CopyWithValidVersionId()
        {
            // A fresh GUID is drawn only when none was assigned; the meta information is carried
            // over unchanged.
            if (VersionId == Guid.Empty)
            {
                return new DocumentParameters(Guid.NewGuid(), MetaInformation);
            }
            else
            {
                return this;
            }
        }
    }
}
