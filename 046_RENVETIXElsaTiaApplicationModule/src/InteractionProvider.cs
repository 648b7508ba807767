/*
 * Declares the UI operations the editor logic calls but leaves to a concrete subclass: comment
 * editing, code naming, link creation and cutting, layout, image, GraphML and PDF export,
 * printing, z-ordering, clipboard copy, insert position, and group creation. The class holds no
 * state and implements nothing. Each caller goes through the subclass it is given.
 */
using RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor.ViewModels;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using yWorks.Geometry;
using yWorks.Graph.Styles;
using yWorks.Layout;
using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using yWorks.Graph;

namespace RENVETIX.ElsaTia.ApplicationModules.NetworkViewEditor
{
  public abstract class InteractionProvider
  {
    public abstract UIElement MenuPlacementTarget { get; }

    /// <summary>
    /// Returns a bool result to the caller.
    /// </summary>
    public abstract bool SaveAdHoc(NetworkView adhocNetworkView);

    public abstract void EditComment(NetworkView network);

    public abstract void EditComment(Entity entity);

    public abstract string[] RequestCodeNames(CreateFreeCodesValidationService validator);

    public abstract void BeginCutLinks(Entity[] sourceEntities);

    public abstract void BeginCreateLinks(Entity[] sourceEntities, ICommand command);

    /// <summary>
    /// Besides the algorithm, it receives a duration and a callback named finishHandler.
    /// </summary>
    public abstract void RunLayout(ILayoutAlgorithm layouter, TimeSpan duration, Action finishHandler);

    /// <summary>
    /// The brush is optional here, while ExportAsPDF takes its background explicitly.
    /// </summary>
    public abstract void ExportImage(string name, Size maxImageSize, SolidColorBrush brush = null);

    public abstract void ExportAsGraphML(string name);

    public abstract void ExportAsPDF(string name, SolidColorBrush background);

    public abstract void PrintNetworkView(string description);

    public abstract SizeD GetPreferredSize(NodeControlNodeStyle style, yWorks.Graph.INode node);

    /// <summary>
    /// Gets the relation type choices together with the command and the parameters it should be run
    /// with.
    /// </summary>
    public abstract void LinkRelationtypeInteraction(
      IEnumerable<RelationTypeVM> relationTypeViewModels,
      ICommand linkCommand,
      EditorVM.CreateLinksCommandParameters linkParameters);

    public abstract IEnumerable<Tag> GetMergeTarget(IEnumerable<Tag> tags);

    /// <summary>
    /// The z-order methods work on yWorks model items, not on view models.
    /// </summary>
    public abstract void MoveToFront(IEnumerable<IModelItem> items);
    public abstract void MoveToBack(IEnumerable<IModelItem> items);
    public abstract void MoveBefore(IModelItem item, IModelItem before);
    public abstract void CopyToClipboard(Entity[] entities, bool contentOnly);
    public abstract Point GetInsertPosition();
    public abstract TagGroup CreateTagGroup(Tag[] tags);
    /// <summary>
    /// Two overloads accept either whole documents or quotations and return the same group type.
    /// </summary>
    public abstract DocumentGroup CreateDocumentGroup(Document[] documents);
    public abstract DocumentGroup CreateDocumentGroup(Quotation[] quotations);
    public abstract MemoGroup CreateMemoGroup(Memo[] memos);
    public abstract NetworkViewGroup CreateNetworkViewGroup(NetworkView[] networkViews);
  }
}
