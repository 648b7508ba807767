/*
 * Supplies the copy-to-clipboard command for a document view. The can-execute handler enables it
 * when there are visible selected annotations, selected sub-annotations or a free selection. The
 * execute handler turns whichever of these is present into a DataObject and places it on the
 * clipboard. Selected annotations and sub-annotations take priority over the free selection. When
 * neither yields data, the viewer's document source itself is copied as session data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Xps.Packaging;
using System.Xml.Schema;
using System.Xml.Serialization;
using Microsoft.Win32;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.Margin;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using System.Windows.Controls;

namespace RENVETIX.ElsaTia.UI.Documents;

public abstract partial class DocumentBusinessLogic : IDocumentMarginBusinessLogic, IAnnotationManagerBusinessLogic, INotifyPropertyChanged, ICutCopyPasteProvider
{
    #region Business Logic

    #region ObserverCommands

    public CompoundCommand CopySelectionToClipboardCommand { get; private set; }

    void CopySelectionToClipboard_CanExecute(object sender, ObserverCommand.CanExecuteEventArgs e)
    {
        // Only annotations whose category is visible count. A null anywhere in the host and
        // manager chain yields null, and the check below treats that as empty.
        IEnumerable<RENVETIX.ElsaTia.UI.Documents.AnnotationModel.Annotation> documentAnnotations = this.DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups?.SelectMany(g => g.Annotations).Where(a => a.Category.IsVisible);
        IEnumerable<SubAnnotation> subAnnotations = this.DocumentViewerHost?.AnnotationManager?.SelectedSubAnnotations;
        var selectionAnnotationGroup = this.DocumentViewerHost?.AnnotationManager?.FreeSelection;
        // The command is enabled if any one of the three sources has content. The free selection
        // only needs to exist, not to hold anything.
        e.CanExecute = (documentAnnotations?.Any() ?? false) || (subAnnotations?.Any() ?? false) || selectionAnnotationGroup != null;
    }

    public virtual void CopySelectionToClipboard_Execute(object sender, ObserverCommand.ExecuteEventArgs e)
    {
        var session = this.DocumentViewerHost?.Session;
        // Without a session nothing is copied, because the fallback below builds its data from the
        // session.
        if (session is null) return;
        DataObject dataObject = null;
        var documentAnnotations = this.DocumentViewerHost?.AnnotationManager?.SelectedAnnotationGroups?.SelectMany(g => g.Annotations).Where(a => a.Category.IsVisible);
        var subAnnotations = this.DocumentViewerHost?.AnnotationManager?.SelectedSubAnnotations;
        if (documentAnnotations.Any() || subAnnotations.Any())
        {
            // Annotations and sub-annotations are packaged together by GetDragDataObject, the same
            // call that builds drag data.
            dataObject = GetDragDataObject(documentAnnotations, subAnnotations);
        }
        else
        {
            // The free selection is used only when no annotation or sub-annotation is selected.
            var sag = this.DocumentViewerHost?.AnnotationManager.FreeSelection;
            if (sag != null) dataObject = this.DocumentViewerHost?.DocumentBusinessLogic?.GetDataObjectForSelection(sag);
        }
        // This is the fallback. If nothing selected produced data, or the viewer has no source,
        // any earlier result is dropped. A fresh DataObject then carries session data holding the
        // viewer's source item.
        if (dataObject == null || this.DocumentViewerHost?.Source == null)
        {
            dataObject = new DataObject();
            dataObject.CreateSessionData(session).AddItem(this.DocumentViewerHost?.Source);
        }
        if (dataObject != null) dataObject.CopyToClipboard();
    }

    public virtual void ExecuteCopyCommandOfTextEditor()
    {
    }

    public GenericCommand OpenDocumentsInDocumentTableCommand { get; private set; }

    #endregion

    #endregion

}
