/*
 * A dialog for linking an active start document to a partner document under an association name.
 * The creation itself and all checks are left to the supplied create action. Validate reads that
 * action's errors and updates the name box, the error text and the Create button. It runs after
 * construction, after each accepted name edit and after each partner selection. Create checks once
 * more, runs the action in a work unit and then sets DialogResult to true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.UI;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.AssociatedDocuments
{
    public partial class DocumentAssociationCreateForDialog : EmbeddedDialog
    {
        private readonly DocumentAssociationCreateAction CreateADocAction;

        public class DocumentViewModel
        {
            public Model.CoreModel.Document Document
            {
                get;
            }


            public DocumentViewModel(Model.CoreModel.Document document)
            {
                Contract.RequiresNotNull(document, nameof(document));

                Document = document;
            }

            public override string ToString()
            {
                // Fills the localized format with the document number and then its name, so combo
                // entries show both.
                return string.Format(I18N.UiStrings.DocumentAssociationCreateForDialog_DocumentViewModel__ToString, Document.Number, Document.Name);
            }
        }

        public ProjectUiSession ProjectSession
        {
            get;
        }

        /// <summary>
        /// Null when the dialog was made without an action, and ActiveDocumentTitle then gives an
        /// empty string.
        /// </summary>
        public Model.CoreModel.Document ActiveDocument => CreateADocAction?.StartDocument;
        public string ActiveDocumentTitle
        {
            get
            {
                if (ActiveDocument == null)
                {
                    return string.Empty;
                }

                return string.Format(I18N.UiStrings.DocumentAssociationCreateForDialog, ActiveDocument.Number,
                    ActiveDocument.Name);
            }
        }

        public IEnumerable<DocumentViewModel> PossiblePartnerDocuments
        {
            get;
        }

        public DocumentAssociationCreateForDialog()
        {
            InitializeComponent();
        }

        public DocumentAssociationCreateForDialog(ProjectUiSession projectSession, DocumentAssociationCreateAction createADocAction)
        {
            Contract.RequiresNotNull(projectSession, nameof(projectSession));
            Contract.RequiresNotNull(createADocAction, nameof(createADocAction));

            // Set before InitializeComponent so XAML bindings resolve against this dialog's
            // properties from the start.
            DataContext = this;

            ProjectSession = projectSession;
            CreateADocAction = createADocAction;

            // Partners are ordered by document number and built into an array once, so the bound
            // list stays fixed while the dialog is open.
            PossiblePartnerDocuments = createADocAction
                .GetPossiblePartnerDocuments()
                .Select(doc => new DocumentViewModel(doc))
                .OrderBy(doc => doc.Document.Number)
                .ToArray();

            InitializeComponent();
            // Called after InitializeComponent because Validate writes to named controls that
            // exist only from then on.
            Validate();
        }

        void CreateButton_Click(object sender, RoutedEventArgs e)
        {
            // Checks again, so a stale enabled button cannot start creation with errors present.
            if (!Validate())
            {
                return;
            }

            UiService.ExecuteWork(false, I18N.UiStrings.DocumentAssociationCreateForDialog__CreateButton_Click.UiString(), wu =>
            {
                wu.AsyncClient.StatusText = I18N.UiStrings.DocumentAssociationCreateForDialog__CreateButton_Click__wu_AsyncClient_StatusText.UiString();

                CreateADocAction.Execute(wu);
                return Model.Core.WorkUnit.WorkOutcome.Succeeded;
            });

            DialogResult = true;
        }

        private void ProjectName_TextChanged(object sender, TextChangedEventArgs e)
        {
            Validate();
        }

        private bool Validate()
        {
            var hasValidationErrors = CreateADocAction.GetValidationErrors();
            var valid = !hasValidationErrors.Any();
            // Only the first reported error is checked, so the name box stays editable when that
            // error is a bad name and the user can correct it.
            var invalidAssociationNameOnly = !valid && hasValidationErrors.First() is Model.BusinessModel.Documents.AssociatedDocuments.InvalidAssociationNameError;

            AssociationName.IsEnabled = valid || invalidAssociationNameOnly;
            // Writing Text raises AssociationName_TextChanged; the equality check there stops this
            // from looping.
            AssociationName.Text = CreateADocAction.DesiredName;

            ValidationErrorText.Text = valid ? string.Empty : hasValidationErrors.First().DefaultErrorText;

            CreateButton.IsEnabled = valid;
            return valid;
        }

        private void AssociationName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing is ignored while the box is disabled by errors other than a bad name.
            if (!AssociationName.IsEnabled)
                return;

            string text = AssociationName.Text;
            // Only a real change is passed on, so echoes from Validate writing the same
            // DesiredName back do not trigger another validation.
            if (text != null && !text.Equals(CreateADocAction.DesiredName))
            {
                CreateADocAction.DesiredName = AssociationName.Text;
                Validate();
            }
        }

        private void SelectPartnerCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var cb = sender as ComboBox;
            // Cleared selections and items that are not DocumentViewModel are ignored, leaving the
            // current partner unchanged.
            if (cb?.SelectedItem == null)
            {
                return;
            }

            var selectedDoc = cb.SelectedItem as DocumentViewModel;
            if (selectedDoc == null)
            {
                return;
            }

            CreateADocAction.AcceptPartnerDocument(selectedDoc.Document);
            Validate();
        }
    }
}
