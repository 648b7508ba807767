using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using static RENVETIX.ElsaTia.Common.CollectionExtensions;
using static RENVETIX.ElsaTia.Common.StringExtensions;

namespace RENVETIX.ElsaTia.Model.BusinessModel
{
    /// <summary>
    /// Use this basic discretionary rule when a single item has to be unique, other members may have the same name
    /// </summary>
    public class UniqueNamingRule : EntityNamingRule
    {
        /// <summary>
        /// Caller should decide on a list of items used to check if the name is unique, for instance
        /// if a folder is being added then the folder list of the respective project is the one to be excluded from the check
        /// </summary>
        public UniqueNamingRule([NotNull] Func<IEnumerable<Entity>> getExistingEntitiesFunction)
        {
            Contract.RequiresNotNull(getExistingEntitiesFunction, nameof(getExistingEntitiesFunction));
            GetExistingEntitiesFunction = getExistingEntitiesFunction;
        }

        public UniqueNamingRule([NotNull] Func<IEnumerable<Entity>> getExistingEntitiesFunction, bool isCaseSensitive) : base(isCaseSensitive)
        {
            Contract.RequiresNotNull(getExistingEntitiesFunction, nameof(getExistingEntitiesFunction));
            GetExistingEntitiesFunction = getExistingEntitiesFunction;
        }

        /// <summary>
        /// Returns a list of items used to check if the validated name is unique.
        /// The options the caller has depend on the type of items: folders vs codes, considering groups types
        /// or not: Code2Case vs Code2F.
        /// If the items are entity-based then use EntityBasedNameUsageUniqueRule
        /// </summary>
        public Func<IEnumerable<Entity>> GetExistingEntitiesFunction { get; }

        /// <summary>
        /// Returns the first existing entity matching the name, if any
        /// </summary>
        public Entity FirstExistingEntityIfAny()
        {
            // The function may return null, in which case no entity is reported.
            var existing = GetExistingEntitiesFunction();
            return existing?.FirstOrDefault(MatchesName);
        }

        /// <summary>
        /// Checks whether this entity matches the name taking into consideration CaseSensitive flag.
        /// Useful to check if a name given by the user can be considered to be a not a clash with an entity
        /// within a certain iteration. 
        /// </summary>
        public virtual bool MatchesName(Entity entity)
        {
            // A null entity never matches, so collections with null entries are tolerated.
            if(entity == null)
                return false;

            return IsSameName(entity.Name);
        }

        /// <summary>
        /// Check if name is unique
        /// </summary>
        public override IEnumerable<ValidationResult> ValidateName()
        {
            // Base checks run first; a uniqueness error is appended to them rather than replacing
            // them.
            var results = base.ValidateName();

            var existing = GetExistingEntitiesFunction();

            // A null collection means nothing to compare against, so only base results are
            // returned.
            if(existing == null)
                return results;

            if(existing.Any(MatchesName))
                return results.ConcatWith(new NameNotUniqueError(Name));

            return results;
        }

        /// <summary>
        /// Will make sure the name will not be repeated within the collection of existing members.
        /// It will search for a pattern like "Member Name (1)" and try to find a suitable number to make it unique.
        /// If the given name (or ConformingName if it's validated beforehand) does not match the pattern, 
        /// it will append the default unique pattern "{item?} (2)".
        /// </summary>
        /// <param name="parseForExistingPattern">
        /// Indicates if we should consider that Name already follows the unique naming pattern thus certain numbering can be considered 
        /// the default for uniqueness and not start with two, which is the case when appended.
        /// </param>
        /// <param name="entityToBeExcluded">
        /// We can do checks on this rule with the intention of having an existing entity renamed. 
        /// So if a given entity matches the very name we want to ensure to be unique we should exclude this entity from the check.
        /// </param>
        /// <returns>Possibly modified ConformingName</returns>
        [SuppressMessage("ReSharper", "AnnotateNotNullParameter")]
        public string EnsureNameToBeUnique(bool parseForExistingPattern = true, Entity entityToBeExcluded = null)
        {
            var existing = GetExistingEntitiesFunction();

            if (existing == null)
                return ConformingName;

            // The excluded entity is skipped so an entity being renamed does not clash with its
            // own name.
            Func<Entity, bool> entityNameChecker = entity => entity != entityToBeExcluded && MatchesName(entity);

            if (!existing.Any(entity => entityNameChecker(entity)))
                return ConformingName;

            var uniqueNamePattern = UniqueNamePattern;
            var sequence = StartIndexForUniqueName;
            // With parsing, "Code (3)" yields base "Code" and sequence 3; otherwise the full name
            // gets " (2)".
            var candidateNameBase = parseForExistingPattern ? ParseForUniqueNamePattern(ConformingName, out sequence) : null;

            if (candidateNameBase == null)
            {
                candidateNameBase = ConformingName;
                sequence = StartIndexForUniqueName;
            }

            // Cleared before the name is rewritten so no stale value derived from the old name
            // survives.
            GlobalConformingName = null; // invalidate the current unique naming we are going to change

            // Shortened to MaxLength - 5 to leave room for the " (n)" suffix; a limit of 200 keeps
            // 195 characters.
            if (candidateNameBase.Length > MaxLength - 5)
                candidateNameBase = candidateNameBase.Substring(0, MaxLength - 5);

            ConformingName = string.Format(uniqueNamePattern, candidateNameBase, sequence);

            while(true)
            {
                // The collection is queried again on each pass, so it must reflect the current
                // name via MatchesName.
                var entity = existing.FirstOrDefault(entity => entityNameChecker(entity));

                if (entity == null)
                    break;

                // If the reuse callback accepts the clashing entity, the current name is returned
                // without further numbering.
                if (GetExistingEntityForReuseFunction != null && GetExistingEntityForReuseFunction(entity))
                    return ConformingName;

                sequence++;
                // Setting Name recomputes ConformingName, which the next pass checks; the loop
                // ends once no entity matches.
                Name = string.Format(uniqueNamePattern, candidateNameBase, sequence);
            }

            return ConformingName;
        }

        protected virtual string UniqueNamePattern => "{0} ({1})".NlsNeutral();

        /// <summary>
        /// Scans from the end for a trailing "(digits)" preceded by whitespace; "Memo (12)" gives
        /// "Memo" and 12, "Memo(12)" or "Memo ()" give null.
        /// </summary>
        protected virtual string ParseForUniqueNamePattern(string name, out int sequence)
        {
            sequence = 0;
            if(name == null) return null;

            var parenthesisStart = -1;
            var parenthesisEnd = -1;

            for(var i = name.Length - 1; i >= 0; i--)
            {
                var c = name[i];
                if(parenthesisEnd == -1)
                {
                    // Trailing whitespace is skipped; any other character before ')' means there
                    // is no pattern.
                    if(!char.IsWhiteSpace(c))
                        if(c != ')')
                            return null;
                        else
                            parenthesisEnd = i;
                }
                else
                {
                    // The character before '(' is reached on the next iteration and ends the scan.
                    if(parenthesisStart != -1) break; // yep, we're done
                    if(!char.IsDigit(c))
                        if(c != '(')
                            return null;
                        else
                            parenthesisStart = i;
                }
            }

            // Requires at least one character before '(' and at least one digit inside the
            // parentheses.
            if(parenthesisStart < 1) return null;
            if(parenthesisEnd <= parenthesisStart + 1) return null;
            if(!char.IsWhiteSpace(name[parenthesisStart - 1])) return null;

            if(!int.TryParse(name.Substring(parenthesisStart + 1, parenthesisEnd - parenthesisStart - 1), out sequence)) return null;

            // The base drops the '(' and the whitespace just before it.
            return name.Substring(0, parenthesisStart - 1);
        }

        /// <summary> Default start index for unique name </summary>
        protected virtual int StartIndexForUniqueName => 2;

        /// <summary>
        /// Set either to return an existing entity matching this rule or
        /// to an action to be invoked the moment such entity that already exist is found
        /// </summary>
        public Func<Entity, bool> GetExistingEntityForReuseFunction { get; set; }
    }
}
