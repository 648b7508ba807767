using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Lets the user pick, among the codes to merge, the code into which the others are merged.
    /// </summary>
    public class SelectMergeCodeTargetDialog : DialogContentUserControl
    {
        private readonly ListBox CodeList;

        /// <summary>
        /// Lists the given codes in their order; the first one is selected.
        /// </summary>
        public SelectMergeCodeTargetDialog(IReadOnlyList<Tag> tags)
        {
            CodeList = new ListBox
            {
                DisplayMemberPath = nameof(Entity.Name),
                ItemsSource = tags,
                MinHeight = 120,
                MaxHeight = 360,
                Margin = new System.Windows.Thickness(8)
            };
            if (tags.Count > 0)
            {
                CodeList.SelectedIndex = 0;
            }
            CodeList.SelectionChanged += (sender, e) => EnableDisableAcceptButton(SelectedTag != null);
            Content = CodeList;
        }

        /// <summary>
        /// The code chosen as merge target, or null.
        /// </summary>
        public Tag SelectedTag => CodeList.SelectedItem as Tag;

        /// <summary>
        /// The codes that can take part in a merge: smart codes are left out, each code counts
        /// once.
        /// </summary>
        public static List<Tag> DetermineMergableTags(IEnumerable<Tag> tags)
        {
            return tags.Where(tag => tag != null && !tag.IsSmart).Distinct().ToList();
        }

        /// <summary>
        /// Asks for the merge target among the given codes. Returns null when the dialog is
        /// cancelled or no code is chosen.
        /// </summary>
        public static MergeParameters ConfigureCodeMerge(List<Tag> tags, IUiService uiService)
        {
            Contract.RequiresNotNull(uiService, nameof(uiService));
            var content = new SelectMergeCodeTargetDialog(tags);
            var dialog = AtlasDialog.ModalDialog(content, UiStrings.Global__Merge_Codes.UiString(),
                UiStrings.SelectMergeCodeTargetDialog__Select_the_code_into_which_other_codes_will_be,
                MessageButtons.OKCancel, MessageResult.Ok);
            if (uiService.ShowDialog(dialog) != true || content.SelectedTag == null)
            {
                return null;
            }

            // Comments are not merged into the target, as when a code is dropped onto another.
            return new MergeParameters(content.SelectedTag, false);
        }
    }
}
