using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Dialogs
{
    /// <summary>
    /// Asks which of the selected quotations the others are merged into, and whether the target
    /// keeps its boundary or grows to the combined boundaries. The dialog brings its own buttons:
    /// merging accepts it, the other button cancels it.
    /// </summary>
    public class MergeQuotationOptionDialog : DialogContentUserControl
    {
        private readonly List<Quotation> Quotations;
        private readonly ListBox TargetList;
        private readonly RadioButton PreserveBoundaryButton;
        private readonly RadioButton ExpandBoundaryButton;
        private readonly Button MergeButton;

        /// <summary>
        /// Offers the given quotations as merge targets; the first one is chosen and the target's
        /// boundary is preserved until the user decides otherwise.
        /// </summary>
        public MergeQuotationOptionDialog(IEnumerable<Quotation> quotations)
        {
            Quotations = quotations.ToList();

            var panel = new StackPanel { Margin = new Thickness(8) };
            panel.Children.Add(new TextBlock
            {
                Text = UiStrings.MergeQuotationOptionDialog__Select_one_quotation_into_which_to_merge_the_remaining,
                TextWrapping = TextWrapping.Wrap
            });
            TargetList = new ListBox
            {
                ItemsSource = Quotations,
                DisplayMemberPath = nameof(Quotation.Name),
                MinHeight = 80,
                MaxHeight = 240,
                Margin = new Thickness(0, 4, 0, 8)
            };
            TargetList.SelectionChanged += (sender, e) => UpdateMergeButton();
            panel.Children.Add(TargetList);

            panel.Children.Add(new TextBlock
            {
                Text = UiStrings.MergeQuotationOptionDialog__Define_the_resulting_quotation_boundaries〳Colon〵,
                TextWrapping = TextWrapping.Wrap
            });
            PreserveBoundaryButton = new RadioButton
            {
                Content = UiStrings.MergeQuotationOptionDialog__Preserve_boundary_of_merge_target,
                IsChecked = true,
                Margin = new Thickness(0, 4, 0, 0)
            };
            ExpandBoundaryButton = new RadioButton
            {
                Content = UiStrings.MergeQuotationOptionDialog__Expand_boundary_of_target_quotation,
                ToolTip = UiStrings.MergeQuotationOptionDialog__Result〳Colon〵_combined_boundaries_of_source_and_target_quotations,
                Margin = new Thickness(0, 4, 0, 8)
            };
            panel.Children.Add(PreserveBoundaryButton);
            panel.Children.Add(ExpandBoundaryButton);

            MergeButton = new Button { IsDefault = true, Margin = new Thickness(0, 0, 8, 0), Padding = new Thickness(8, 2, 8, 2) };
            MergeButton.Click += (sender, e) => Merge();
            var cancelButton = new Button { Content = UiStrings.MergeQuotationOptionDialog__Cancel_this_operation, IsCancel = true, Padding = new Thickness(8, 2, 8, 2) };
            cancelButton.Click += (sender, e) => CancelDialog();
            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(MergeButton);
            buttons.Children.Add(cancelButton);
            panel.Children.Add(buttons);

            Content = panel;
            if (Quotations.Count > 0)
            {
                TargetList.SelectedIndex = 0;
            }
            UpdateMergeButton();
        }

        /// <summary>
        /// The merge the user confirmed, or null while the dialog was not confirmed.
        /// </summary>
        public MergeQuotationsParameters Parameters { get; private set; }

        private Quotation Target => TargetList.SelectedItem as Quotation;

        private void UpdateMergeButton()
        {
            var target = Target;
            MergeButton.IsEnabled = target != null;
            if (target == null)
            {
                MergeButton.Content = UiStrings.Global__Merge;
                return;
            }

            int sourceCount = Quotations.Count - 1;
            MergeButton.Content = sourceCount == 1
                ? string.Format(UiStrings.MergeQuotationOptionDialog__Merge_quotation_〳0〵_into_〳1〵, Quotations.First(q => q != target).Name, target.Name)
                : string.Format(UiStrings.MergeQuotationOptionDialog__Merge_〳0〵_quotations_into_〳1〵, sourceCount, target.Name);
        }

        private void Merge()
        {
            var target = Target;
            if (target == null)
            {
                return;
            }

            var mode = ExpandBoundaryButton.IsChecked == true ? LocationMergeMode.Boundary : LocationMergeMode.Target;
            Parameters = new MergeQuotationsParameters(mode, target, Quotations.Where(q => q != target).ToList());
            AcceptDialog();
        }
    }
}
