using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    /// <summary>
    /// Names of stop and go lists: a valid name is not empty and not used by another list of the
    /// lists supplied (compared without regard to case).
    /// </summary>
    public class WordListNamingRule : EntityNamingRule
    {
        /// <summary>
        /// The lists are read on every check, so the rule follows later changes.
        /// </summary>
        public WordListNamingRule(Func<IEnumerable<WordList>> getExistingWordListsFunction)
            : base(false)
        {
            Contract.RequiresNotNull(getExistingWordListsFunction, nameof(getExistingWordListsFunction));
            GetExistingWordListsFunction = getExistingWordListsFunction;
        }

        public Func<IEnumerable<WordList>> GetExistingWordListsFunction { get; }

        /// <summary>
        /// Why the last <see cref="IsNameValid"/> failed; <see cref="NameErrorType.None"/> when it
        /// passed.
        /// </summary>
        public NameErrorType ErrorType { get; private set; }

        private bool IsNameTaken()
        {
            var existing = GetExistingWordListsFunction();
            return existing != null && existing.Any(list => list != null && IsSameName(list.Name));
        }

        public override bool IsNameValid()
        {
            if (!base.IsNameValid())
            {
                ErrorType = NameErrorType.NameInvalid;
                return false;
            }

            if (IsNameTaken())
            {
                ErrorType = NameErrorType.Taken;
                return false;
            }

            ErrorType = NameErrorType.None;
            return true;
        }

        public override IEnumerable<ValidationResult> ValidateName()
        {
            if (!base.IsNameValid())
                return new ValidationResult[] { new InvalidNameError() };
            if (IsNameTaken())
                return new ValidationResult[] { new NameNotUniqueError(Name) };
            return Array.Empty<ValidationResult>();
        }

        /// <summary>
        /// The conforming name, or, when it is taken, the name followed by the first free number
        /// from 2 on: "Stop words" becomes "Stop words (2)".
        /// </summary>
        public string CreateUniqueName()
        {
            var baseName = ConformingName;
            var candidate = baseName;
            var existing = (GetExistingWordListsFunction() ?? Enumerable.Empty<WordList>()).Where(list => list != null).ToArray();
            for (var sequence = 2; existing.Any(list => IsSameName(list.Name)); sequence++)
            {
                candidate = string.Format("{0} ({1})".NlsNeutral(), baseName, sequence);
                ConformingName = candidate;
            }
            return candidate;
        }
    }
}
