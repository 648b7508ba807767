/*
 * Detaches words whose text is null or empty from the list they belong to. Each such word is
 * removed from its list's contents, and its list reference is cleared. The words come from the
 * current library's repository cache, not from the context's reachable items.
 */
#region Using Directives

using System;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using System.Linq;
using System.Collections.Generic;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects.Repair.ModelInconsistency
{
    internal class RepairWordEmptyTextRule : RepairModelInconsistencyRule
    {
        #region Members

        public override void Repair(RepairModelContext context)
        {
            List<Word> wordsWithEmptyText =
                context.Session.CurrentLibrary.Repository.GetCache<Word>().GetItems().ToList().Where(w => String.IsNullOrEmpty(w.Text)).ToList();
            if (wordsWithEmptyText.Any())
            {
                foreach (Word word in wordsWithEmptyText)
                {
                    // Words without a list need nothing. The removal must come before List is set
                    // to null, because it reaches the contents through word.List.
                    if (word.List != null)
                    {
                        word.List.Contents.RemoveWhere(w => w == word);
                        word.List = null;
                    }
                }
            }
        }

        #endregion
    }
}
