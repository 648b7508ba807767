/*
 * Sets up a rename dialog for a LocationTable association. A DocumentAssociationRenameAction built
 * from the session and table goes to the base dialog client. The dialog's texts and tile image are
 * then filled in from UI resources.
 */
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI.Utilities;
using System.Windows.Media;
using static RENVETIX.ElsaTia.Common.StringExtensions;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Generation;
using RENVETIX.ElsaTia.UI.Controls.Dialogs;
using RENVETIX.ElsaTia.UI.Resources;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.Managers.LocationTables
{
    internal class RenameDialogClientForAssociation : RenameEntityDialogClient<LocationTable>
    {
        /// <summary>
        /// The rename action must be passed to the base constructor, so it is built before the body
        /// sets any dialog text.
        /// </summary>
        public RenameDialogClientForAssociation(ProjectSession session, LocationTable association) : base(new DocumentAssociationRenameAction(session, association))
        {
            Title = UiStrings.RenameDialogClientForAssociation__this_Title.UiString();
            // The association's name is read once here, so the subtitle keeps the name the table
            // had when the dialog was built.
            Subtitle = (UiString)string.Format(UiStrings.RenameDialogClientForAssociation__this_Subtitle, association.Name);
            NewNameHeading = UiStrings.RenameDialogClientForAssociation__this_NewNameHeading.UiString();
            ExecuteTitle = UiStrings.RenameDialogClientForAssociation__this_ExecuteTitle.UiString();
            // The success message also uses the name captured at construction, not the newly
            // entered one.
            ExecuteSuccessMessage = (UiString)string.Format(UiStrings.RenameDialogClientForAssociation__this_ExecuteSuccessMessage, association.Name);
            ExecuteUndoMessage = UiStrings.RenameDialogClientForAssociation__this_ExecuteUndoMessage.UiString();
            Image = (ImageSource)ImageLoader.Load("Images/Tile/AssociatedDocuments/Association.png".NlsNeutral());
        }

        /// <summary>
        /// These two overrides give the base dialog its messages for an empty name and for an
        /// invalid name.
        /// </summary>
        protected override UiString EntityMustHaveNameErrorMessage => UiStrings.RenameDialogClientForAssociation.UiString();
        protected override UiString EntityNameIsInvalidErrorMessage => UiStrings.RenameDialogClientForAssociation2.UiString();
    }
}
