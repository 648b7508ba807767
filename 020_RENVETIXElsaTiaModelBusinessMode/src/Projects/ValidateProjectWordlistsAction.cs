/*
 * Normalizes the text of every word in the current project's word lists with
 * EntityNameFormatter.ReplaceAndStripCharacters and reports whether any text changed. The action
 * requires a transaction, and null or empty texts are skipped.
 */
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Text;
using TransactionRequirementEnum = RENVETIX.ElsaTia.Model.BusinessModel.BusinessAction.TransactionRequirementEnum;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
    public class ValidateProjectWordlistsAction : ProjectBusinessAction<bool, NoExecuteParameters>
    {
        public ValidateProjectWordlistsAction(ProjectSession session) : base(session)
        {
        }

        protected override TransactionRequirementEnum TransactionRequirement =>
            TransactionRequirementEnum.Requires;

        protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            bool madeChanges = false;
            foreach (var wordlist in CurrentProject.WordLists)
            {
                foreach (var word in wordlist.Contents)
                {
                    var wordText = word.Text;
                    if (string.IsNullOrEmpty(wordText))
                        continue;
                    var updatedText = EntityNameFormatter.ReplaceAndStripCharacters(wordText);
                    // Text is written back only when it differs, so madeChanges becomes true only
                    // if at least one word was altered; a project with nothing to change returns
                    // false.
                    if (!wordText.Equals(updatedText))
                    {
                        word.Text = updatedText;
                        madeChanges = true;
                    }
                }
            }
            
            return madeChanges;
        }
    }
}
