/*
 * Shows documents ordered by Number and lets the user pick one as the merge target, which the
 * caller reads from SelectedDocument. The constructor sets Documents and DataContext before
 * InitializeComponent, so the bindings find the sorted list on load. Accept starts disabled and is
 * enabled only while exactly one item is selected. Choosing Yes, or double-clicking a row, records
 * the selection.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.Documents
{
    public partial class GetMergeTargetDialog : DialogContentUserControlWithLists
    {

        public Document SelectedDocument { get; private set; }


        /// <summary>
        /// Leaves Documents null, so the list has no items.
        /// </summary>
        public GetMergeTargetDialog()
        {
            this.InitializeComponent();
        }

        public GetMergeTargetDialog(List<Document> documents)
        {
            // OrderBy keeps the input order when two Number values are equal, for example two
            // documents numbered 5.
            this.Documents = documents.OrderBy(d => d.Number).ToList();
            this.DataContext = this;
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps Accept disabled until a selection-changed handler sees exactly one selected item.
        /// </summary>
        public override void EnableDisableButtons()
        {
            this.EnableDisableAcceptButton(false);

        }

        public static readonly DependencyProperty DocumentsProperty =
            DependencyProperty.Register("Documents", typeof(List<Document>), typeof(GetMergeTargetDialog), new PropertyMetadata(null));

        public List<Document> Documents
        {
            get { return (List<Document>)GetValue(DocumentsProperty); }
            set { SetValue(DocumentsProperty, value); }
        }

        private void DocumentList_SelectAndClose(object sender, MouseButtonEventArgs e)
        {
            Document document = this.DocumentList.SelectedItem as Document;
            // A click with no selected item still accepts the dialog, so callers must handle a
            // null SelectedDocument.
            if (document == null)
            {
                this.SelectedDocument = null;
            }
            else
            {
                this.SelectedDocument = document;
            }

            this.AcceptDialog();
        }

        private void CodeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Enables Accept only when exactly one item is selected: zero or two selected items
            // keep it disabled.
            this.EnableDisableAcceptButton(this.DocumentList.SelectedItems.Count == 1);
        }

        public override void ButtonPresssed(RENVETIX.ElsaTia.UI.MessageResult result)
        {
            // Any result other than Yes leaves SelectedDocument at its earlier value.
            if (result == UI.MessageResult.Yes)
            {
                Document document = this.DocumentList.SelectedItem as Document;
                if (document == null)
                {
                    this.SelectedDocument = null;
                    return;
                }

                this.SelectedDocument = document;
            }
        }

        private void DocumentList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.EnableDisableAcceptButton(this.DocumentList.SelectedItems.Count == 1);
        }


    }
}
