using System;
using System.Diagnostics;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.ProjectImport
{
    /// <summary>
    /// Imported metadata for one entity. Users are resolved lazily through GetUserFunction, and
    /// missing values fall back in the chain Creator or Modifier, then Owner, then Author, then the
    /// user for a null key.
    /// </summary>
    public class ProjectImportEntityProperties
    {
        public Guid? Guid;
        public string RefId;

        public string TextualId;

        public void AcceptTextualId(string textualId)
        {
            // Names are passed through the entity naming rule so imported identifiers meet the
            // same rules as names entered in the application.
            TextualId = ConformingName(textualId);
        }

        protected static string ConformingName(string name)
        {
            string newName = name;

            // Null and empty names are returned unchanged because the naming rule is not applied
            // to them.
            if (!string.IsNullOrEmpty(newName))
            {
                var rule = new EntityNamingRule
                               {
                                   Name = newName
                               };

                newName = rule.ConformingName;
            }

            return newName;
        }

        private DateTime? _Created;

        public DateTime Created
        {
            // With no imported date, every read returns the date of the read, so two reads on
            // different days can differ.
            get => _Created ?? DateTime.Today;
            set => _Created = value;
        }

        public void SetCreated(DateTime? createdValue)
        {
            _Created = createdValue;
        }

        private DateTime? _Modified;

        public DateTime Modified
        {
            // An unset Modified follows Created, including the fallback to today.
            get => _Modified ?? Created;
            set => _Modified = value;
        }

        public void SetModified(DateTime? modifiedValue)
        {
            _Modified = modifiedValue;
        }

        /// <summary>
        /// If a modified DateTime was set, but is equal to Created, null is returned.
        /// The version as it can be typically obtained by EntityBasics ...ChangeLog.
        /// </summary>
        public DateTime? ModifiedIfValid()
        {
            if (_Created.HasValue && _Modified.HasValue)
            {
                // Equal dates mean the entity was never changed after creation, so no separate
                // modification is reported.
                if (_Created.Value.Equals(_Modified.Value))
                    return null;
            }

            return _Modified;
        }

        /// <summary>
        /// May be null at times if an old ATLASti 7 legacy project.
        /// </summary>
        public DateTime? CreatedIfValid() => _Created;

        #region Authors

        /// <summary>
        /// The AuthorKey attributed to the Author.
        /// </summary>
        private string _AuthorKey;

        public string AuthorKey
        {
            get => _AuthorKey;

            set
            {
                _AuthorKey = value;
                // Clearing the cached Author forces the next read to resolve the new key; the
                // Author setter also clears Owner.
                Author = null;
            }
        }

        private User _Author;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User Author
        {
            get
            {
                // Resolution goes through the Author setter, which also clears the cached Owner,
                // so Owner is recomputed from the newly resolved author.
                if (_Author is null && AuthorKey is not null)
                    Author = GetUserFunction(AuthorKey);

                return _Author;
            }

            set
            {
                _Author = value;
                _Owner = null;
            }
        }

        private User _Owner;

        /// <summary>
        /// The owner. As fallback returns the CurrentUser.
        /// Prior to build v10700 - until and without this property - owner and author were synonymous.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User Owner
        {
            get
            {
                if (_Owner is null)
                    _Owner = Author ?? GetUserFunction(null);

                return _Owner;
            }

            set => _Owner = value;
        }

        /// <summary>
        /// Legacy comment.
        /// The AuthorKey attributed to the Creator.
        /// MAY be improper - null - at times, whereas its
        /// entity is not.
        /// </summary>
        private string _CreatorKey;

        public string CreatorKey
        {
            get => _CreatorKey;

            set
            {
                _CreatorKey = value;
                // Clears the cached creator so the next read resolves the new key.
                Creator = null;
            }
        }

        /// <summary>
        /// Legacy comment.
        /// MAY be null at times, whereas its related Key is not.
        /// No appropriate fallback value available.
        /// </summary>
        private User _Creator;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User CreatorAsGiven
        {
            get
            {
                // When the key resolves to null, the lookup runs again on every read because
                // nothing is cached.
                if (_Creator is null && CreatorKey is not null)
                {
                    CreatorAsGiven = GetUserFunction(CreatorKey);
                }

                return _Creator;
            }

            set => _Creator = value;
        }

        /// <summary>
        /// The Creator. As fallback returns the Owner.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User Creator
        {
            get => CreatorAsGiven ?? Owner;
            set => CreatorAsGiven = value;
        }

        /// <summary>
        /// Legacy comment.
        /// Private backing field. Same as CreatorKey above.
        /// </summary>
        private string _ModifierKey;

        public string ModifierKey
        {
            get => _ModifierKey;

            set
            {
                _ModifierKey = value;
                Modifier = null;
            }
        }

        /// <summary>
        /// Legacy comment.
        /// Private backing field. Same as Creator above.
        /// </summary>
        private User _Modifier;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User ModifierAsGiven
        {
            get
            {
                if (_Modifier is null && ModifierKey is not null)
                {
                    ModifierAsGiven = GetUserFunction(ModifierKey);
                }

                return _Modifier;
            }

            set => _Modifier = value;
        }

        /// <summary>
        /// The Modifier. As fallback returns the Owner. See also CreatorAsGiven.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public User Modifier
        {
            get => ModifierAsGiven ?? Owner;
            set => ModifierAsGiven = value;
        }

        /// <summary>
        /// Legacy comment.
        /// From A77, Create-And-Modify-Comment targets a comment key,
        /// vs. the former CommentTimestamp, which targeted a comment timestamp.
        /// </summary>
        public string CommentKey;

        #endregion Authors

        public bool AllowDuplicateCodings { get; set; }

        /// <summary>
        /// It is passed in constructor.
        /// </summary>
        protected readonly Func<string, User> GetUserFunction = 
            _ => null;

        public ProjectImportEntityProperties(Func<string, User> getAuthorFunction)
        {
            GetUserFunction = getAuthorFunction;
        }

        /// <summary>
        /// New (Functional Enhancement) v11100.  Added for import/export of PowerPoint annotations.
        /// </summary>
        public ProjectImportEntityProperties EnityPropertiesWithSameChangeLogAndExtraGuid(Guid? id = null)
        {
            // Only the creation and modification dates, the author key and the new Guid carry
            // over; owner, creator, modifier, identifiers and comment key are not copied.
            return new ProjectImportEntityProperties(GetUserFunction)
                   {
                       _Created = CreatedIfValid(),
                       _Modified = ModifiedIfValid(),
                       _AuthorKey = AuthorKey,
                       Guid = id,
                       CommentKey = null,
                   };
        }
    }
}
