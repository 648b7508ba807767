/*
 * Sets the enabled flag of the given stop or go list entries to one value inside a required
 * transaction. The same action serves both enabling and disabling, and it always reports true.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework.Model;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Word_Count.StopGoList
{
    // The word of a stop or go list, not the word of a word count (Documents.Word).
    using Word = RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo.Word;

    public class EnableDisableWordsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
       private List<Word> Words;
        private bool IsEnabled;

        public EnableDisableWordsAction(ProjectSession session, List<Word> words, bool isEnabled)
            : base(session)
        {
            this.Words = words;
            this.IsEnabled = isEnabled;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            foreach (Word word in Words)
            {
                // The entry objects are changed in place, so the new state shows in every list
                // that holds these instances. This is how the disabled default pattern entries can
                // be switched on.
                word.IsEnabled=IsEnabled;
            }
            return true;
        }
    }
}
