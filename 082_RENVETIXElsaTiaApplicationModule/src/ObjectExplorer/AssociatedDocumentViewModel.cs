/*
 * A tree node view model for one associated document shown under a parent node in the object
 * explorer. Its properties read the entity handed to the base constructor and fall back to null,
 * empty or zero when that entity is not a Document. The context menus use the document name in
 * their titles and bind items to shared commands. A double click opens the association only when
 * the parent node is a transcript.
 */
using System.Windows;
using System.Windows.Controls;

using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Controls;
using RENVETIX.ElsaTia.ApplicationModules.Common.I18N;
using RENVETIX.ElsaTia.UI.Utilities;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.ApplicationModules.Managers.ObjectExplorer;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Resources;

namespace RENVETIX.ElsaTia.ApplicationModules.Common.ObjectExplorer
{
    public class AssociatedDocumentViewModel : ObjectExplorerTreeViewModel
    {
        #region constructor

        /// <summary>
        /// Constructor for associated documents
        /// </summary>
        /// <param name="parent">the parent of this associated document</param>
        /// <param name="document">the associated document</param>
        public AssociatedDocumentViewModel(ObjectExplorerTreeViewModel parent, Document document)
            : base(parent, document, false)
        {
        }

        #endregion // constructor

        #region properties

        public Document Document
        {
            // Returns null, not an exception, when Entity is not a Document.
            get { return Entity as Document; }
        }

        public Medium Medium
        {
            get
            {
                var document = Entity as Document;
                // Null both when the entity is not a Document and when the document itself has no
                // medium.
                return document != null ? document.Medium : null;
            }
        }

        public string DocumentName
        {
            get
            {
                var document = Entity as Document;
                // Falls back to an empty string so the context menu titles below still format
                // without error.
                return document != null ? document.Name : string.Empty;
            }
        }

        public int DocumentNumber
        {
            get
            {
                var document = Entity as Document;
                // Zero stands for "no document" when Entity is not a Document.
                return document != null ? document.Number : 0;
            }
        }

        public override string Name
        {
            // Unlike DocumentName, this reads Entity directly with no fallback, so a null Entity
            // throws here.
            get { return Entity.Name; }
        }

        #endregion // properties

        #region context menu

        internal override TitledContextMenu CreateContextMenu()
        {
            var contextMenu = new TitledContextMenu();
            // For a non-Document entity the title is formatted with an empty name.
            contextMenu.Title = string.Format(UiStrings.AssociatedDocumentViewModel__CreateContextMenu__menu_Title, DocumentName);
            AddCopyToClipboradCommand(contextMenu);
            contextMenu.Items.Add(new Separator());

            var menuItem = new MenuItem();
            menuItem.Header = UiStrings.AssociatedDocumentViewModel__CreateContextMenu__item_Header.UiString();
            // The item carries only the shared command; no command parameter is set here.
            menuItem.Command = Commands.OpenAssociationCommand;
            menuItem.SetIcon(ImageLoader.Load("/Images/Small/ObjectExplorer/OpenTranscript.png".NlsNeutral()));
            contextMenu.Items.Add(menuItem);

            contextMenu.Items.Add(new Separator());

            menuItem = new MenuItem();
            menuItem.Header = UiStrings.AssociatedDocumentViewModel__CreateContextMenu__item_Header2.UiString();
            menuItem.Command = Commands.DeleteAssociationCommand;
            menuItem.SetIcon(ImageLoader.Load("/Images/Small/Delete.png".NlsNeutral()));
            contextMenu.Items.Add(menuItem);

            return contextMenu;
        }

        internal override ContextMenu CreateMultiSelectionContextMenu()
        {
            var contextMenu = new TitledContextMenu();
            contextMenu.Title = string.Format(UiStrings.AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__menu_Title, DocumentName);
            // Unlike the single-selection menu, this one offers an expand entry and no open entry,
            // keeping copy and delete.
            AddExpandMenu(contextMenu, new string[] { UiStrings.AssociatedDocumentViewModel__CreateMultiSelectionContextMenu.UiString() });
            contextMenu.Items.Add(new Separator());
            AddCopyToClipboradCommand(contextMenu);
            contextMenu.Items.Add(new Separator());

            var menuItem = new MenuItem();
            menuItem.Header = UiStrings.AssociatedDocumentViewModel__CreateMultiSelectionContextMenu__item_Header.UiString();
            menuItem.Command = Commands.DeleteAssociationCommand;
            menuItem.SetIcon(ImageLoader.Load("/Images/Small/Delete.png".NlsNeutral()));
            contextMenu.Items.Add(menuItem);

            return contextMenu;
        }

        public override bool HasReferencesForChildren
        {
            // This node never reports references for children.
            get { return false; }
        }

        public override void PerformDoubleClickAction()
        {
            // Under any other parent type the cast yields null and the double click does nothing.
            var doc = Parent as TranscriptViewModel;
            if (doc != null)
            {
                // Passes the parent transcript's document first and this node's document second.
                Commands.OpenAssociatedDocuments(doc.Document, Document);
            }
        }

        #endregion
    }

}
