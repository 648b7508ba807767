/*
 * Turns drops onto a document's overlay or margin into DropOperation results, or
 * DropOperation.None when a drop is rejected. PerformOverlayDrop and PerformMarginDrop read the
 * dragged entities from the drag data through the host session, pick a target (a quotation, a
 * selection group or a link sub-annotation) and pass control to the quotation, selection or link
 * handlers. Those handlers build business actions such as LinkAction, DeleteLinksAction,
 * MergeQuotationsAction and a coding action, and set a drag effect and an undo title. For
 * quotation and link drops, holding Control usually means copy; otherwise the drop moves a link by
 * creating a new one and deleting the old one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Windows;
using Microsoft.ApplicationInsights;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Diagnostics;
using RENVETIX.ElsaTia.Common.Text;
using RENVETIX.ElsaTia.Common.Text.Exceptions;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using RENVETIX.ElsaTia.UI.Documents.BusinessLogic;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;
using RENVETIX.ElsaTia.UI.Documents.Margin;

namespace RENVETIX.ElsaTia.UI.Documents
{
	public abstract partial class DocumentBusinessLogic
		: IDocumentMarginBusinessLogic, IAnnotationManagerBusinessLogic, INotifyPropertyChanged, ICutCopyPasteProvider
	{
		public virtual DropOperation PerformOverlayDrop(DragEventArgs e, AnnotationGroup annotationGroup, bool textEditorInEditMode = false)
		{
			// Without a viewer host and its session the drag data cannot be read, so the drop is
			// rejected before e.Data is touched.
			if (DocumentViewerHost == null || DocumentViewerHost.Session == null) return DropOperation.None;

			var memSessionData = e.Data.GetSessionData(DocumentViewerHost.Session);
			var sourceItems = memSessionData.GetItems<Entity>();

			// Rich text or Unicode text counts as droppable content even when no entities were
			// dragged, but it can only lead to BasicTextDrop further down.
			bool hasTextData = e.Data.GetDataPresent(DataFormats.Rtf) || e.Data.GetDataPresent(DataFormats.UnicodeText);
			bool hasItems = sourceItems != null && sourceItems.Any();

			if ( ! hasItems && ! hasTextData)
				return DropOperation.None;

			Quotation targetQuotation;
			SelectionAnnotationGroup selectionAnnotationGroup;
			// With this flag set, the group passed in by the caller is the target. Otherwise the
			// currently selected group is used, after CheckSelection has run.
			if (MAC_DOCUMENT_DROP_BEHAVIOR)
			{
				// No action if there is no current annotation group, mac drop behavior requires it
				if (annotationGroup == null) return DropOperation.None;

				targetQuotation = (annotationGroup as QuotationAnnotationGroup)?.Quotation;
				selectionAnnotationGroup = annotationGroup as SelectionAnnotationGroup;
			}
			else
			{
				try
				{
					// If CheckSelection throws InvalidRunIdException, the drop ends with no
					// operation instead of letting the exception escape.
					CheckSelection();
				}
				catch (InvalidRunIdException)
				{
					return DropOperation.None;
				}

				// A quotation group takes priority: the selection group is only looked up when the
				// selected group is not a quotation group, so at most one of the two targets is
				// set in this branch.
				targetQuotation = (_SelectedAnnotationGroup as QuotationAnnotationGroup)?.Quotation;
				if (targetQuotation is null)
				{
					selectionAnnotationGroup = _SelectedAnnotationGroup as SelectionAnnotationGroup;
				}
				else
				{
					selectionAnnotationGroup = null;
				}
			}

			// Entities go to the quotation handler first, then to the selection handler. If
			// entities are present but neither target exists, control falls through to the text
			// check below.
			if (hasItems)
			{
				if (targetQuotation != null)
					return PerformQuotationDrop(sourceItems, targetQuotation, e.KeyStates);
				else if (selectionAnnotationGroup != null)
					return PerformSelectionDrop(sourceItems, selectionAnnotationGroup, e.KeyStates);
			}

			// BasicTextDrop is returned only while the text editor is in edit mode. Every other
			// case that reaches this point ends as None.
			if ( ! textEditorInEditMode)
				return DropOperation.None;

			return DropOperation.BasicTextDrop;
		}

		public virtual DropOperation PerformMarginDrop(DragEventArgs e, Annotation annotation, SubAnnotation subAnnotation)
		{
			// This should not happen, we expect either a valid annotation or a subannotation, but definitely not both nulls!
			if (DocumentViewerHost == null || DocumentViewerHost.Session == null) return DropOperation.None;
			// A margin drop needs at least one of the two targets.
			if (annotation == null && subAnnotation == null) return DropOperation.None;

			var memSessionData = e.Data.GetSessionData(DocumentViewerHost.Session);
			var sourceItems = memSessionData.GetItems<Entity>();

			if (sourceItems == null || ! sourceItems.Any()) return DropOperation.None;
			// The drop needs at least one item that IsDropableEntity accepts, but the full,
			// unfiltered list is passed on to the handlers.
			if (!sourceItems.Where(IsDropableEntity).Any()) return DropOperation.None;

			// A sub-annotation wins over the annotation when both are given. Only link
			// sub-annotations are handled.
			if (subAnnotation != null)
			{
				var linkSubAnnotation = subAnnotation as LinkSubAnnotation;
				if (linkSubAnnotation != null)
				{
					// The link under the cursor and its local entity become the target of the link
					// drop.
					return PerformLinkDrop(sourceItems, linkSubAnnotation.Link, linkSubAnnotation.LocalEntity, linkSubAnnotation.RemoteEntity, linkSubAnnotation.IsOutgoing, e.KeyStates);
				}

				// Other types of SubAnnotations currently are not supported
				return DropOperation.None;
			}

			if (annotation != null)
			{
				// Only annotations whose group is a quotation group accept a margin drop.
				var quotationAnnotationGroup = annotation.Group as QuotationAnnotationGroup;
				if (quotationAnnotationGroup != null)
				{
					return PerformQuotationDrop(sourceItems, quotationAnnotationGroup.Quotation, e.KeyStates);
				}

				// Other types of annotations currently are not supported
				return DropOperation.None;
			}

			return DropOperation.None;
		}

		/// <summary>
		/// Returns a drop operation for the current entities drop the onto the target quotation.
		/// That operation may contain multiple actions.
		/// </summary>
		[SuppressMessage("ReSharper", "PossibleMultipleEnumeration")]
		protected virtual DropOperation PerformQuotationDrop(IEnumerable<Entity> sourceItems, Quotation target, DragDropKeyStates keyStates)
		{
			// The items are split into links and everything else. These are deferred queries, so
			// each later call enumerates sourceItems again.
			var links = sourceItems.OfType<Link>();
			var otherEntities = sourceItems.Except(links);

			var link = links.FirstOrDefault();
			var entity = otherEntities.FirstOrDefault();

			// Even a dragged link needs a non-link item beside it; the first such item is treated
			// as the entity the link was dragged from.
			if (entity == null) return DropOperation.None;

			if (link != null)
			{
				return PerformLinkQuotationDrop(link, entity, target, keyStates);
			}

			// With no link present, all items, including tags, memos and quotations, are handed to
			// the entity-to-quotation path.
			return PerformEntityQuotationDrop(sourceItems, target, keyStates);
		}

		protected virtual DropOperation PerformSelectionDrop(IEnumerable<Entity> sourceItems, SelectionAnnotationGroup sag, DragDropKeyStates keyStates)
		{
			// Smart tags are dropped from the list, so a drag that holds only smart tags and no
			// memos or quotations ends as None.
			var tags = sourceItems.OfType<Tag>().Where((tag) => !tag.IsSmart).ToList();
			var memos = sourceItems.OfType<Memo>().ToList();
			var quotations = sourceItems.OfType<Quotation>().ToList();

			var codingParameters = DetermineCodingParameters();

			// Without coding parameters the selection cannot be coded, so nothing is offered.
			if (codingParameters == null) return DropOperation.None;

			if (tags.Any() || memos.Any() || quotations.Any())
			{
				var dragdropOperation = new DropOperation();

				var entities = new List<Entity>();

				entities.AddRange(tags);
				entities.AddRange(memos);
				entities.AddRange(quotations);

				// A single coding action covers all tags, memos and quotations. Its completion
				// callback selects the new quotation when the result yields exactly one through
				// GetSingleQuotation.
				var codingAction = CreateCodingAction.CodingAction(DocumentViewerHost.Session, codingParameters, entities);
				dragdropOperation.AddAction(codingAction, (codintResult) =>
				{
					var newlyCreatedQuotation = codintResult?.GetSingleQuotation();
					if (newlyCreatedQuotation is not null)
					{
						MakeSureThatQuotationIsSelected(newlyCreatedQuotation);
					}
				});

				// The undo title says codings when any tag is involved. Memo-only or
				// quotation-only drops use the memo/quotation link title.
				if (tags.Any())
					dragdropOperation.UndoTitle = UiStrings.Global__Create_Codings.UiString();
				else
					dragdropOperation.UndoTitle = UiStrings.DocumentBusinessLogic_LocalSelectSession__Create_Memo_Quotation_Link.UiString();

				// Coding a selection never removes anything from the source, so the effect is
				// always Copy.
				dragdropOperation.DragDropEffects = DragDropEffects.Copy;

				return dragdropOperation;
			}

			return DropOperation.None;
		}
		#region private helper region for drag&drop operations on quotations

		private DropOperation PerformEntityQuotationDrop(IEnumerable<Entity> sourceItems, Quotation target, DragDropKeyStates keyStates)
		{
			// Decide if the sourceItems are quotations
			// Decide if there is more than one quotation.
			// And if none of the above is true, we handle the operation as a normal entity to quotation link creation operation.

			if (TreatAsQuotationMergeDrop(sourceItems, keyStates))
			{
				// The merge check runs on the raw items before the quotations are filtered out,
				// and a failed check rejects the drop rather than falling back to linking.
				if (MergeQuotationsAction.IsMergePossible(target, sourceItems))
				{
					// Only the Quotation items are passed to the merge. Other entity types are
					// ignored here.
					var quotations = sourceItems.Where((e) => e is Quotation).Select((q) => q as Quotation).ToArray();
					var mergeMode = GetQuotationsMergeMode(quotations, target);

					// GetQuotationsMergeMode can still refuse the merge after IsMergePossible has
					// allowed it.
					if (mergeMode == Model.BusinessModel.Quotations.LocationMergeMode.None)
					{
						return DropOperation.None;
					}

					var mergeAction = new MergeQuotationsAction(DocumentViewerHost.Session, target, quotations, mergeMode);

					return DropOperation.Create(DragDropEffects.Copy, UiStrings.Global__Merge_Quotations.UiString(), [mergeAction]);
				}

				return DropOperation.None;
			}

			//here, we cannot have null memos or null quotation (if we have been passed a quotation).
			var entities = new List<Entity>();
			// Smart tags are skipped, and every other entity, including memos and quotations, is
			// kept for linking.
			foreach (Entity entity in sourceItems)
			{
				var tag = entity as Tag;
				if (tag != null)
				{
					if (!tag.IsSmart) entities.Add(entity);
				}
				else entities.Add(entity);
			}

			if (!entities.Any()) return DropOperation.None;

			// GetLinkAction builds one action that links all kept entities to the target
			// quotation, and the operation gets no undo title.
			var linkAction = GetLinkAction(entities, target);

			return DropOperation.Create(DragDropEffects.Copy, UiString.Null, [linkAction]);
		}

		private DropOperation PerformLinkQuotationDrop(Link sourceLink, Entity sourceEntity, Quotation quotation, DragDropKeyStates keyStates)
		{
			// Handle Hyperlinks and Coding separately
			var relationCategory = sourceLink.RelationType.Category;
			// Hyperlinks keep their direction when they are redirected. Memo-quotation and coding
			// links are re-created from their source. Any other category is rejected.
			switch (relationCategory)
			{
				case RelationCategory.Hyperlink:
					return PerformHyperlinkQuotationDrop(sourceLink, sourceEntity, quotation, keyStates);

				// Memo links (built-in relations) are handled like codings, meaning a move or copy
				// of the link onto the quotation.
				case RelationCategory.MemoQuotation:
				case RelationCategory.Coding:
					return PerformCodingLinkQuotationDrop(sourceLink, quotation, keyStates);

				default:
					return DropOperation.None;
			}
		}

		private DropOperation PerformCodingLinkQuotationDrop(Link sourceLink, Quotation quotation, DragDropKeyStates keyStates)
		{
			// The link's Source is re-linked to the quotation with the same relation type,
			// whichever end was dragged.
			var entity = sourceLink.Source;

			var linkAction = new LinkAction(DocumentViewerHost.Session, sourceLink.RelationType, [entity], quotation);

			// The delete action stays null on copy, so the action array passed to Create then
			// holds a null second entry.
			DeleteLinksAction deleteAction = null;

			DragDropEffects effect;
			UiString undoTitle;
			// Control held means copy: only the new link is created. Without Control, the old link
			// is deleted after the new one, which gives a move.
			if (keyStates.HasFlag(DragDropKeyStates.ControlKey))
			{
				// Copy - Effect
				effect = DragDropEffects.Copy;
				undoTitle = UiStrings.DocumentBusinessLogic_LocalSelectSession__Copy_Coding.UiString();
			}
			else
			{
				// Move - Effect: Ok
				deleteAction = new DeleteLinksAction(DocumentViewerHost.Session, [sourceLink]);
				effect = DragDropEffects.Move;
				undoTitle = UiStrings.DocumentBusinessLogic_LocalSelectSession__Move_Coding.UiString();
			}

			return DropOperation.Create(effect, undoTitle, [linkAction, deleteAction]);
		}

		/// <summary>
		/// This builds the same actions as PerformCodingLinkQuotationDrop, but as a list without a
		/// null entry, so PerformLinkLinkDrop can add more actions to it.
		/// </summary>
		private List<IBusinessAction> CreateCodingLinkQuotationDropActions(Link sourceLink, Quotation quotation, DragDropKeyStates keyStates)
		{
			var entity = sourceLink.Source;

			var linkAction = new LinkAction(DocumentViewerHost.Session, sourceLink.RelationType, [entity], quotation);

			var actions = new List<IBusinessAction> { linkAction };

			if (!keyStates.HasFlag(DragDropKeyStates.ControlKey)) // MOVE
				actions.Add(new DeleteLinksAction(DocumentViewerHost.Session, [sourceLink]));

			return actions;
		}


		private DropOperation PerformHyperlinkQuotationDrop(Link sourceLink, Entity sourceEntity, Quotation quotation, DragDropKeyStates keyStates)
		{
			Entity source, target;
			// If the dragged entity is the link's target, the quotation replaces the source and
			// the target stays. Otherwise the source stays and the quotation replaces the target.
			// Example: for a hyperlink A→B dragged from B onto Q, the new link is Q→B.
			if (sourceLink.Target == sourceEntity)
			{
				// With quotation the dragging source, the target quotation becomes the new source of the link
				source = quotation;
				target = sourceLink.Target;
			}
			else
			{
				// With quotation the dragging target, the target quotation becomes the new target of the link
				source = sourceLink.Source;
				target = quotation;
			}

			var linkAction = new LinkAction(DocumentViewerHost.Session, sourceLink.RelationType, [source], target);

			DeleteLinksAction deleteAction = null;

			DragDropEffects effect;
			UiString undoTitle;
			if (keyStates.HasFlag(DragDropKeyStates.ControlKey))
			{
				// Copy - Effect
				effect = DragDropEffects.Copy;
				undoTitle = UiStrings.DocumentBusinessLogic_LocalSelectSession__Copying_Hyperlink.UiString();
			}
			else
			{
				// Move - Effect: Ok
				deleteAction = new DeleteLinksAction(DocumentViewerHost.Session, [sourceLink]);
				effect = DragDropEffects.Move;
				undoTitle = UiStrings.DocumentBusinessLogic_LocalSelectSession__Moving_Hyperlink.UiString();
			}

			return DropOperation.Create(effect, undoTitle, [linkAction, deleteAction]);
		}

		/// <summary>
		/// This matches PerformHyperlinkQuotationDrop, but returns a list of actions instead of a
		/// DropOperation.
		/// </summary>
		private List<IBusinessAction> CreateHyperlinkQuotationDropActions(Link sourceLink, Entity sourceEntity, Quotation quotation, DragDropKeyStates keyStates)
		{
			Entity source, target;
			if (sourceLink.Target == sourceEntity)
			{
				// With quotation the dragging source, the target quotation becomes the new source of the link
				source = quotation;
				target = sourceLink.Target;
			}
			else
			{
				// With quotation the dragging target, the target quotation becomes the new target of the link
				source = sourceLink.Source;
				target = quotation;
			}

			var linkAction = new LinkAction(DocumentViewerHost.Session, sourceLink.RelationType, [source], target);
			var actions = new List<IBusinessAction> { linkAction };

			if (!keyStates.HasFlag(DragDropKeyStates.ControlKey)) // MOVE
				actions.Add(new DeleteLinksAction(DocumentViewerHost.Session, [sourceLink]));

			return actions;
		}
		#endregion

		#region Links / Codings

		protected virtual DropOperation PerformLinkDrop(IEnumerable<Entity> sourceItems, Link link, Entity localEntity, Entity remoteEntity, bool isOutgoing, DragDropKeyStates keyStates)
		{
			// Links are split from other items in the same way as in PerformQuotationDrop, so the
			// first non-link item stands for the entity the link was dragged from.
			var links = sourceItems.OfType<Link>();
			var sourceLink = links.FirstOrDefault();
			var entities = sourceItems.Except(links);
			if (sourceLink != null)
			{
				var entity = entities.FirstOrDefault();
				if (entity == null) return DropOperation.None;
				// A dragged link that has no companion entity is rejected.
				return PerformLinkLinkDrop(entity, sourceLink, link, localEntity, keyStates);
			}

			return PerformEntityLinkDrop(entities, link, localEntity, keyStates);
		}

		private DropOperation PerformLinkLinkDrop(Entity sourceEntity, Link sourceLink, Link targetLink, Entity localEntity, DragDropKeyStates keyStates)
		{
			List<IBusinessAction> actions = [];

			UiString undoTitle;
			// The category of the target link only chooses the undo title. It does not change
			// which actions are built.
			bool targetHyperlink = targetLink.RelationType.Category == RelationCategory.Hyperlink;

			// SOURCE is hyperlink
			if (sourceLink.RelationType.Category == RelationCategory.Hyperlink)
			{
				// The local entity of the target link must be a Quotation; otherwise this cast
				// throws InvalidCastException.
				actions.AddRange(CreateHyperlinkQuotationDropActions(sourceLink, sourceEntity, (Quotation)localEntity, keyStates));

				undoTitle = targetHyperlink
					  ? UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Hyperlink.UiString()
					  //Replace Hyperlink with Hyperlink
					  : UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Hyperlink.UiString();
				//Replace Coding with Hyperlink
			}
			else // Source is coding
			{
				// Dropping a codinglink onto a codinglink

				// Dropping a codinglink onto a codinglink between the same elements, is no sensible operation
				if (sourceLink.Target == localEntity) return DropOperation.None;

				// The same cast rule applies here: the coding link's source is re-linked to the
				// local quotation, and the source link is deleted unless Control is held.
				actions.AddRange(CreateCodingLinkQuotationDropActions(sourceLink, (Quotation)localEntity, keyStates));

				undoTitle = targetHyperlink
						  ? UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Hyperlink_with_Coding.UiString()
						  //Replace Hyperlink with Coding
						  : UiStrings.DocumentBusinessLogic_LocalSelectSession__Replace_Coding_with_Coding.UiString();
				//Replace Coding with Coding
			}

			// The target link is always deleted, whatever the key state, so the result is reported
			// as a Move. Example: a coding dropped with Control held onto a hyperlink keeps the
			// original coding, adds a new one and removes the hyperlink.
			actions.Add(new DeleteLinksAction(DocumentViewerHost.Session, [targetLink]));


			// return dragDrop effect
			return DropOperation.Create(DragDropEffects.Move, undoTitle, actions);
		}
		#endregion
	}
}
