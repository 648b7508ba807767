#region Using Directives
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Coding;
using RENVETIX.ElsaTia.Model.BusinessModel.Links;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities;
using RENVETIX.ElsaTia.Model.BusinessModel.Quotations;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Folders;
using RENVETIX.ElsaTia.Model.Core;

using Document = RENVETIX.ElsaTia.Model.CoreModel.Document;
using Quotation = RENVETIX.ElsaTia.Model.CoreModel.Quotation;
using Tag = RENVETIX.ElsaTia.Model.CoreModel.Tag;

#endregion

namespace RENVETIX.ElsaTia.Model.BusinessModel.DragDrop
{
	[SuppressMessage("RENVETIX", "RENVETIX_F001:Do not use composite execute")]
	public class DragDropAction : ProjectBusinessAction<DragDropResult, NoExecuteParameters>, ITitledAction
	{
		#region auto-properites

		/// <summary>
		/// The entity or entities which are being "dragged and dropped".
		/// </summary>
		public IReadOnlyCollection<Entity> SourceEntities { get; }

		/// <summary>
		/// The entity which the user dropped <see cref="SourceEntities"/> onto.
		/// </summary>
		public Entity TargetEntity { get; }

		/// <summary>
		/// Gets the <see cref="BusinessAction"/> which creates the <see cref="Linking"/> between
		/// <see cref="SourceEntities"/> and <see cref="TargetEntity"/>.
		/// </summary>
		public LinkAction LinkAction { get; }

		/// <summary>
		/// Gets the <see cref="MergeCodesAction"/> which handles merging of <see cref="Tag"/>
		/// instances. Is <code>null</code> if <see cref="SourceEntities"/> are not singular
		/// <see cref="Tag"/> instances and <see cref="TargetEntity"/> is not a singular <see cref="Tag"/>
		/// instance as well.
		/// </summary>
		public MergeCodesAction MergeCodesAction { get; }

		/// <summary>
		/// Gets the <see cref="MergeQuotationsAction"/> which handles merging of <see cref="Quotation"/>
		/// instances. Is <code>null</code> if <see cref="SourceEntities"/> are not singular
		/// <see cref="Quotation"/> instances and <see cref="TargetEntity"/> is not a <see cref="Quotation"/>
		/// instance either.
		/// </summary>
		public MergeQuotationsAction MergeQuotationsAction { get; }

		/// <summary>
		/// Gets the <see cref="ReparentTagsAction"/> which handles code reparenting operations.
		/// Is <code>null</code> if <see cref="SourceEntities"/> are not singular <see cref="Tag"/> instances.
		/// </summary>
		public ReparentTagsAction ReparentAction { get; }

		/// <summary>
		/// Gets the <see cref="MoveEntitiesToFolderAction"/> which handles the moving of entities into
		/// <see cref="Folder"/> instances. Is <code>null</code> if there is no target folder for the dragged
		/// entities.
		/// </summary>
		public MoveEntitiesToFolderAction MoveToFolderAction { get; }

		/// <summary>
		/// Gets a diagnostics sink reference which allows to print verbose diagnostics to the
		/// RENVETIXTrace.log.
		/// </summary>
		public DragDropDiagnostics Diagnostics { get; }
		#endregion

		#region constructors
		/// <summary>
		/// Constructs an instance and initializes it using the given parameters.
		/// </summary>
		/// <param name="projectSession">The current project session this action should update data for.</param>
		/// <param name="sourceEntities">The sequence of entities which are being "dragged and dropped".</param>
		/// <param name="targetEntity">The entity which the user dropped <see cref="SourceEntities"/> onto.</param>
		/// <param name="actionType">Optional argument. Can be used to explicitly state what the drag and drop should
		/// eventually do.</param>
		/// <param name="diagnostics">Optional argument. A diagnostics sink reference.</param>
		/// <param name="itemsCountThreshold">An itemsCountThreshold reference with given value. cf. <see cref="LinkAction"/>.</param>
		public DragDropAction(ProjectSession projectSession, IEnumerable<Entity> sourceEntities, Entity targetEntity, 
                              DragDropActionType actionType = DragDropActionType.All, DragDropDiagnostics diagnostics = null, int itemsCountThreshold = 1000)
			: base(projectSession)
		{
			// A null source sequence is rejected here, while a null target is allowed and means
			// the drop landed on no entity.
			Contract.RequiresNotNull(sourceEntities, nameof(sourceEntities));
			Contract.CollectionMayNotContainNulls(sourceEntities, nameof(sourceEntities));

			// Falls back to a sink with no writer, so every later diagnostics call can be made
			// without null checks.
			Diagnostics = diagnostics ?? DragDropDiagnostics.Null;

			// Copies the sources once, so later filters and checks do not enumerate the caller's
			// sequence again.
			SourceEntities = new List<Entity>(sourceEntities);
			TargetEntity = targetEntity;

			Diagnostics.WriteSources(SourceEntities);
			Diagnostics.WriteTarget(TargetEntity);

			ActionType = actionType;

			// A null target is dropped from the target list, so the link action may get an empty
			// target set.
			LinkAction = new LinkAction(projectSession, sourceEntities, new[] { targetEntity }.ExceptNulls())
			{
				ItemsCountThreshold = itemsCountThreshold
			};

			// Any code among the sources takes this branch, even when the selection is mixed with
			// other entity types.
			if (sourceEntities.OfType<Tag>().Any())
			{
				if (targetEntity is Tag targetTag)
				{
					// Both merge and reparent are prepared because the drop alone cannot tell
					// which one the user wants. The remaining flags are resolved later.
					MergeCodesAction = new MergeCodesAction(Session, new MergeParameters(targetTag, false), sourceEntities.OfType<Tag>());
					ReparentAction = new ReparentTagsAction(Session, sourceEntities.OfType<Tag>(), targetTag);

					// Eliminate the flags that don't concern code merging.
					ActionType &= ~(DragDropActionType.MergeQuotations | 
									DragDropActionType.MoveEntitiesToFolder);

					// We do this so that the merge code can kick in later on and the user
					// is asked to confirm the merge and / or choose the target code. We did not
					// decide earlier on because we can't know if the user wants to merge or if
					// something else should happen.
				}
				else if (targetEntity is Folder folder && folder.ContentType == EntityType.Tag)
				{
					// A code folder only receives codes. Drops onto folders of other content types
					// fall through to linking.
					MoveToFolderAction = new MoveEntitiesToFolderAction(projectSession, sourceEntities, folder);
					ActionType = DragDropActionType.MoveEntitiesToFolder;
				}
				else if (targetEntity != null)
				{
					ActionType = DragDropActionType.LinkEntities;
				}
				else
				{
					// A drop with no target reorders codes to the top level, so reparenting gets a
					// null parent.
					ReparentAction = new ReparentTagsAction(Session, sourceEntities.OfType<Tag>(), null);

					// Eliminate the flags that don't concern reordering.
					ActionType &= ~(DragDropActionType.MergeQuotations |
									DragDropActionType.MergeTags |
									DragDropActionType.MoveEntitiesToFolder);
				}
			}
			else if (sourceEntities.OfType<Quotation>().Any() && targetEntity is Quotation targetQuotation)
			{
				// Merging quotations makes only sense if the sources are assigned to the same document as the target for the merge,
				// cf. RP-137.

				if (SourceEntities.OfType<Quotation>().All(m => m.Document == targetQuotation.Document))
				{
					// The merged quotation keeps the target's location.
					MergeQuotationsAction =
						new MergeQuotationsAction(Session, targetQuotation, 
						                          sourceEntities.OfType<Quotation>().ToArray(),
												  LocationMergeMode.Target);

					// Eliminate the flags that don't concern quotation merging.
					ActionType &= ~(DragDropActionType.LinkEntities | DragDropActionType.MergeTags | DragDropActionType.MoveEntitiesToFolder);
					
					// We do this so that the merge code can kick in later on and the user
					// is asked to confirm the merge and / or choose the target quotation. We did not
					// decide earlier on because we can't know if the user wants to merge or if
					// something else should happen.
				}
				else
				{
					// Quotations from different documents cannot merge, so they are linked
					// instead.
					ActionType = DragDropActionType.LinkEntities;
				}
			}
			else if (targetEntity is Folder folder)
			{
				MoveToFolderAction = new MoveEntitiesToFolderAction(projectSession, sourceEntities, folder);
				ActionType = DragDropActionType.MoveEntitiesToFolder;
			}
			else
			{
				ActionType = DragDropActionType.LinkEntities;
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// May hold several flags while the drop is still ambiguous. Rule checks fail until exactly
		/// one flag remains.
		/// </summary>
		public DragDropActionType ActionType
		{
			get => _ActionType;
			set
			{
				var typeChanged = _ActionType != value;

				_ActionType = value;

				if (typeChanged)
				{
					Diagnostics.WriteActionType(value);
					// Earlier validation was computed for the old operation and would be stale.
					ClearValidationResults(); // We need this since we changed the operation which influences validation results.
				}
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether this needs UI confirmation when merging
		/// codes and quotations.
		/// Is only used if the drag'n'drop requests merging; i.e. any time but not when 
		/// a command key modifier was held.
		/// Defaults to <code>true</code>.
		/// </summary>
		public bool MergeNeedsUiConfirmation
		{
			get => _MergeNeedsUiConfirmation;
			set
			{
				var mergeNeedsConfirmationChanged = _MergeNeedsUiConfirmation != value;

				_MergeNeedsUiConfirmation = value;

				if (mergeNeedsConfirmationChanged)
				{
					// This flag decides whether a merge fails validation, so cached results are
					// dropped.
					ClearValidationResults();
				}
			}
		}
		#endregion

		#region overrides
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void InternalCheckRules()
		{
			Diagnostics.WriteCheckResultsInvoked(ActionType);

			base.InternalCheckRules();

			CheckResultsWorker();

			Diagnostics.WriteValidationErrors(this.ValidationErrors);
			Diagnostics.WriteValidationWarnings(this.ValidationWarnings);

		}

		/// <summary>
		/// Exactly one flag must be set, and merges also need confirmation turned off. Only then is
		/// the matching sub-action's validation copied over.
		/// </summary>
		private void CheckResultsWorker()
		{
			var hasMultipleActionTypes = HasMultipleFlags(ActionType);
			if (hasMultipleActionTypes)
			{
				ValidationErrors.Add(new ExplicitDragDropActionTypeNeededError());
				return;
			}

			if (ActionType == DragDropActionType.MergeTags || 
			    ActionType == DragDropActionType.MergeQuotations)
			{
				if (MergeNeedsUiConfirmation)
				{
					// Reported as an error so the UI has to ask the user before merging.
					ValidationErrors.Add(new ExplicitDragDropActionTypeNeededError());
					return;
				}
			}

			if (ActionType == DragDropActionType.LinkEntities)
			{
				ValidationErrors.AddRange(LinkAction.GetValidationErrors());
				ValidationWarnings.AddRange(LinkAction.GetValidationWarnings());
			}
			else if (ActionType == DragDropActionType.MergeQuotations)
			{
				ValidationErrors.AddRange(MergeQuotationsAction.GetValidationErrors());
				ValidationWarnings.AddRange(MergeQuotationsAction.GetValidationWarnings());
			}
			else if (ActionType == DragDropActionType.MergeTags)
			{
				ValidationErrors.AddRange(MergeCodesAction.GetValidationErrors());
				ValidationWarnings.AddRange(MergeCodesAction.GetValidationWarnings());
			}
			else if (ActionType == DragDropActionType.ReparentTags)
			{
				ValidationErrors.AddRange(this.ReparentAction.GetValidationErrors());
				ValidationWarnings.AddRange(this.ReparentAction.GetValidationWarnings());
			}
			else if (ActionType == DragDropActionType.MoveEntitiesToFolder)
			{
				ValidationErrors.AddRange(this.MoveToFolderAction.GetValidationErrors());
				ValidationWarnings.AddRange(this.MoveToFolderAction.GetValidationWarnings());
			}
			else
			{
				// Covers a value of zero (no flags set) and any single flag without a handler
				// here.
				ValidationErrors.Add(new ExplicitDragDropActionTypeNeededError());
			}
		}

		protected override DragDropResult InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			Diagnostics.WriteExecuteInvoked(ActionType);
			if (ActionType == DragDropActionType.LinkEntities)
			{
				var result = LinkAction.Execute(executeParameters.WorkUnit);
				return new DragDropLinkResult(result);
			}

			if (ActionType == DragDropActionType.MergeTags)
			{

				var mergeResult = MergeCodesAction.Execute(executeParameters.WorkUnit);
				return new DragDropCodeMergeResult(mergeResult, MergeCodesAction.MergeTarget);
			}

			if (ActionType == DragDropActionType.MergeQuotations)
			{
				var mergeResult = MergeQuotationsAction.Execute(executeParameters.WorkUnit);
				return new DragDropQuotationMergeResult(mergeResult, MergeQuotationsAction.TargetQuotation);
			}

			if (ActionType == DragDropActionType.ReparentTags)
			{
				var result = ReparentAction.Execute(executeParameters.WorkUnit);
				return new DragDropReparentResult(result);
			}

			if (ActionType == DragDropActionType.MoveEntitiesToFolder)
			{
				var result = MoveToFolderAction.Execute(executeParameters.WorkUnit);
				return new DragDropMoveToFolderResult(result);
			}

			// Reached only for an action type this method does not handle.
			return null;
		}
		#endregion

		#region methods
		[SuppressMessage("RENVETIX", "RENVETIX9002:Large methods should be composed of smaller methods where possible.")]
		private EntityType? GetMovedContentType()
		{
			// Only the first source decides the moved content type, so a mixed selection gets its
			// title from that one entity.
			var firstSource = SourceEntities.FirstOrDefault();

			if (firstSource is Folder sourceFolder)
			{
				return sourceFolder.ContentType;
            }
            else
            {
                return firstSource?.EntityType;
            }
        }

		/// <summary>
		/// Clearing the lowest set bit leaves a non-zero value only when two or more bits are set.
		/// For example, 6 &amp; 5 = 4 gives true, 4 &amp; 3 = 0 gives false, and 0 gives false.
		/// </summary>
		private static bool HasMultipleFlags(DragDropActionType actionType)
		{
			var value = (int)actionType;
			return (value & (value - 1)) != 0;
		}
		#endregion

		#region interface ITitledAction

		UiString ITitledAction.UndoTitle
		{
			get
			{
				// An unresolved drop has no single operation to name.
				if (HasMultipleFlags(ActionType))
				{
					return UiString.Null;
				}

				switch (ActionType)
				{
					case DragDropActionType.LinkEntities:
						return LinkAction?.UndoTitle ?? UiString.Null;

					case DragDropActionType.ReparentTags:
						return UiStrings.Global__Move_Codes.UiString();

					case DragDropActionType.MergeTags:
						return UiStrings.Global__Merge_Codes.UiString();

					case DragDropActionType.MoveEntitiesToFolder:
						var contentType = this.GetMovedContentType();
                        if ((contentType == EntityType.Document))
						{
							return UiStrings.TEMP__Move_Documents.UiString();
						}
                        else if (contentType == EntityType.Memo)
                        {
							return UiStrings.TEMP__Move_Memos.UiString();
						}
                        else if (contentType == EntityType.Network)
                        {
							return UiStrings.TEMP__Move_Networks.UiString();
						}
						else
						{
							// Any other content type, including none, uses the codes title.
							return UiStrings.Global__Move_Codes.UiString();
						}

					default:
						return UiString.Null;
				}
			}
		}

		#endregion

		#region fields and actions

		private DragDropActionType _ActionType;
		private bool _MergeNeedsUiConfirmation = true;

		#endregion
	}

	public class ExplicitDragDropActionTypeNeededError : ValidationError
	{
		public override UiString DefaultErrorText { get; }
	}
}
