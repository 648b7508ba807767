/*
 * Shared drop logic for the default drag-and-drop services. GetActions turns the dragged entities
 * into one DragDropAction per runtime type. CanHandle reports whether any such action exists, and
 * Execute wraps the actions in a collection that LinkingHelper either validates or runs. Each
 * DragDropAction carries a callback into DisplayDragDropResult, which warns about failed moves and
 * asks the drop target to show the entities that were affected.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.DragDrop;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using RENVETIX.ElsaTia.UI.Services.DragDrop;
using NLog;
#nullable enable

namespace RENVETIX.ElsaTia.ApplicationModules.Common.DragAndDrop
{
	public static class DefaultDropHelper
	{
		/// <summary>
		/// Receives diagnostic text from GetActions, but only when the debug key combination is
		/// held.
		/// </summary>
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		#region Methods

		/// <summary>
		/// Returns true when GetActions yields at least one action. It runs the same filtering that
		/// Execute relies on later, so the merit a service reports matches what Execute would do.
		/// </summary>
		public static bool CanHandle<TEntity>(ProjectUiSession session, DragDropServiceParameters<TEntity> parameters) where TEntity : Entity
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(parameters, nameof(parameters));

			return GetActions(session, parameters).Any();
		}

		public static DragDropEffects? Execute<TEntity>(ProjectUiSession session, DragDropServiceParameters<TEntity> parameters) where TEntity : Entity
		{
			Contract.RequiresNotNull(session, nameof(session));
			Contract.RequiresNotNull(parameters, nameof(parameters));

			// The collection has no title, and its actions keep the order GetActions produced, one
			// per dragged entity type.
			var linkActions = ActionsCollection.Create(UiString.Null);

			// Drag-drop actions get a result callback. The drag source is read from session data
			// when the callback runs, not when it is registered.
			foreach (var action in GetActions(session, parameters))
				if (action is DragDropAction dragDropAction)
					linkActions.AddAction(dragDropAction, dragDropResult => DisplayDragDropResult(dragDropResult, parameters.UiService, parameters.Data.GetSessionData(session).GetSingleItem<IDragSource>(), parameters.DropTarget));
				else
					linkActions.AddAction(action);

			// On the validation path the drop is checked through LinkingHelper without being
			// executed.
			if (parameters.ValidateOnly)
				return LinkingHelper.ValidateLinkActions(session, parameters.UiService, linkActions);

			// DropTarget is passed on only when it is a UIElement; otherwise the cast yields null.
			return LinkingHelper.ExecuteLinkActions(session, parameters.UiService, linkActions, parameters.DropTarget as UIElement);
		}

		/// <summary>
		/// Runs after a drag-drop action finishes. A result type not matched below leaves
		/// affectedItems null, so nothing is displayed.
		/// </summary>
		private static void DisplayDragDropResult(DragDropResult dragDropResult, IUiService uiService, IDragSource? dragSource, IDropTarget? dropTarget)
		{
			IEnumerable<Entity?>? affectedItems = null;

			switch (dragDropResult)
			{
				case DragDropReparentResult reparentResult:
					if (reparentResult.ReparentResults.Any(rr => rr.WasSuccessful == false))
					{
						// At most six error texts are collected. After the fifth failure count is
						// 5, and the sixth failure is appended before the count > 4 check breaks,
						// so eight failures show six messages.
						var count = 0;
						var sb = new System.Text.StringBuilder();
						foreach (var r in reparentResult.ReparentResults)
						{
							if (!r.WasSuccessful)
							{
								// A null Error appends an empty line, and Trim below strips
								// trailing blank lines before the warning is shown.
								sb.AppendLine(r.Error?.DefaultErrorText.Value);
								sb.AppendLine();
								if (count > 4)
									break;
								count++;
							}
						}

						uiService.Warn(sb.ToString().Trim().UiString(), UiStrings.Global__Could_not_move_codes.UiString());
					}
					// Only successfully reparented tags are shown. The query stays lazy until
					// ToArray below.
					affectedItems = reparentResult.ReparentResults.Where(r => r.WasSuccessful).Select(r => r.Tag);
					break;
				case DragDropCodeMergeResult mergeTagResult:
					affectedItems = new [] { mergeTagResult.MergeTarget };
					break;
				case DragDropQuotationMergeResult mergeResult:
					affectedItems = new [] { mergeResult.MergeTarget };
					break;
				case DragDropMoveToFolderResult moveToFolderResult:
					// Uses the same six-message cap and the same warning caption as the reparent
					// case.
					if (moveToFolderResult.MoveResults.Any(mr => mr.WasSuccessful == false))
					{
						var count = 0;
						var sb = new System.Text.StringBuilder();
						foreach (var moveResult in moveToFolderResult.MoveResults)
						{
							if (!moveResult.WasSuccessful)
							{
								sb.AppendLine(moveResult.Error?.DefaultErrorText.Value);
								sb.AppendLine();
								if (count > 4)
									break;
								count++;
							}
						}
						uiService.Warn(sb.ToString().Trim().UiString(), UiStrings.Global__Could_not_move_codes.UiString());
					}
					affectedItems = moveToFolderResult.MoveResults.Where(r => r.WasSuccessful).Select(r => r.Entity);
					break;
				case DragDropLinkResult linkResult:
					// Every linking's target entity is shown; no success filter is applied here.
					affectedItems = linkResult.Linkings.Select(l => l.TargetEntity);
					break;
			}

			// ToArray evaluates the lazy queries once. Items are displayed only when there is a
			// drop target and a recognised result.
			var itemsToDisplay = affectedItems?.ExceptNulls().ToArray();
			if (dropTarget != null && itemsToDisplay != null)
				dropTarget.DisplayItems(itemsToDisplay, dragSource);
		}

		private static IEnumerable<IBusinessAction> GetActions<TEntity>(ProjectUiSession session, DragDropServiceParameters<TEntity> parameters) where TEntity : Entity
		{
			// Each early return yields an empty sequence, which makes CanHandle return false and
			// Execute build an empty collection.
			if (parameters.Data == null)
				return Array.Empty<IBusinessAction>();
			
			var entities = parameters.Data.GetSessionData(session).GetItems<Entity>();
			if (entities == null)
				return Array.Empty<IBusinessAction>();

			// Link entities are removed, so a drag that holds only links produces no action.
			entities = entities.Where(e => !(e is Link));

			if (!entities.Any())
				return Array.Empty<IBusinessAction>();

			DragDropDiagnostics? diagnostics = null;
			// Diagnostics are on only with Shift and Control held, Alt released and a debugger
			// attached. Shift+Control+Alt fails the comparison because the mask keeps the Alt bit.
			if ((parameters.KeyStates & (DragDropKeyStates.ShiftKey | DragDropKeyStates.ControlKey | DragDropKeyStates.AltKey)) == (DragDropKeyStates.ShiftKey | DragDropKeyStates.ControlKey) && Debugger.IsAttached)
				diagnostics = new DragDropDiagnostics(str => Log.Warn(str));
			var allowedOperations = DragDropActionType.LinkEntities | DragDropActionType.ReparentTags | DragDropActionType.MergeTags | DragDropActionType.MoveEntitiesToFolder | DragDropActionType.MergeQuotations;
			// Tag reparenting is cleared from the allowed set when the caller forbids hierarchy
			// changes, and the other four operations stay allowed.
			if (!parameters.AllowTagHierarchyModifications)
				allowedOperations &= ~DragDropActionType.ReparentTags;

			var result = new List<IBusinessAction>();
			// One action is created per runtime type, so dragging three tags and two memos gives
			// two DragDropActions that all share the same target and options.
			foreach (var gr in entities.GroupBy(e => e.GetType()))
				result.Add(new DragDropAction(session, gr.ToArray(), parameters.TargetItem!, allowedOperations, diagnostics, 1000));

			return result;
		}
		#endregion
	}
}
