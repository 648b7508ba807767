using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.RedundantCodings
{
    /// <summary>
    /// The tool that finds redundant codings: the same code applied to two overlapping quotations.
    /// </summary>
    public static class RedundantCodingsTool
    {
        /// <summary>
        /// Finds the redundant codings of the project and lists them (code, document, the two
        /// quotations) in a dialog that stays open beside the project.
        /// </summary>
        public static void Open(ProjectSession session, IUiService uiService)
        {
            RedundantCodingsDetectActionResult result = null;
            var action = new RedundantCodingsDetectAction(session);
            uiService.ExecuteWorkTransactionless(true, UiStrings.Global__Redundant_Codings.UiString(),
                workUnit => { result = action.Execute(workUnit); return WorkUnit.WorkOutcome.Success; });
            if (result == null)
            {
                return;
            }

            var listBox = new ListBox
            {
                ItemsSource = result.RedundantCodings
                    .Select(pair => $"{pair.Code?.Name}: {pair.Document?.Name} – {pair.QuotationOne?.Name} / {pair.QuotationTwo?.Name}")
                    .ToList(),
                MinWidth = 480,
                MinHeight = 240
            };
            var dialog = AtlasDialog.NonModalDialog(listBox, UiStrings.Global__Redundant_Codings.UiString(), MessageButtons.OK, MessageResult.Ok);
            uiService.ShowDialog(dialog);
        }
    }
}
