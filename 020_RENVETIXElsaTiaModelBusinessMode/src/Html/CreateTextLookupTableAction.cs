/*
 * Business action that builds a text lookup table for a medium and saves it. Validation does the
 * real work: InternalCheckRules generates the table from the medium's main content. When that
 * succeeds, it wraps the table in a SaveTextLookupTableAction whose errors and warnings become
 * this action's own. Execution then only runs that inner action and returns its table.
 */
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Content;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using CanBeNullAttribute = JetBrains.Annotations.CanBeNullAttribute;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	public class CreateTextLookupTableAction : ProjectBusinessAction<Model.Text.ITextLookupTable, NoExecuteParameters>
	{
		#region Precondition properties

		private MediaAccessor _MediaAccessor;

		/// <summary>
		/// Setting null is rejected, and assigning an accessor that compares unequal clears stored
		/// validation results so the rules are checked again.
		/// </summary>
		[CanBeNull]
		public MediaAccessor MediaAccessor
		{
			get	{ return _MediaAccessor; }
			set
			{
				Contract.RequiresNotNull(value, "value");
				bool changed = _MediaAccessor != value;
				_MediaAccessor = value;
				if (changed)
					ClearValidationResults();
			}
		}

		#endregion

		#region Construction

        [ResourceConsumption(ResourceScope.Private)]
		public CreateTextLookupTableAction(
			[NotNull] ProjectSession projectSession,
			[NotNull] MediaAccessor mediaAccessor
		)
			: base(projectSession)
		{
			MediaAccessor = mediaAccessor;
		}

        /// <summary>
        /// Wraps the medium in a new MediaAccessor for the same session.
        /// </summary>
        [ResourceConsumption(ResourceScope.Private)]
		public CreateTextLookupTableAction(
			[NotNull] ProjectSession projectSession,
			[NotNull] Medium medium
		)
			: this(projectSession, new MediaAccessor(projectSession, medium))
		{
		}

		#endregion

		#region Business action overridables

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

        [ResourceConsumption(ResourceScope.Machine | ResourceScope.Private, ResourceScope.Private)]
		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();

			var accessor = new DocumentContentAccessor(
				MediaAccessor.GetMainAccess(),
				ApplicationSession.Id,
				Session.Id,
				Session.Project.Id,
				MediaAccessor.Medium.Id
			);
			// The generator runs on every rules check, so the table is rebuilt each time
			// validation runs.
			Model.Text.ITextLookupTable lookupTable =
				ApplicationServices.GetService<Model.Text.GenerateTextLookupTable>()(accessor);
			if (lookupTable == null)
			{
				ValidationErrors.Add(new TextLookupTableNotGeneratedError());
			}
			else
			{
				var saveLookupTable = new SaveTextLookupTableAction(Session, MediaAccessor, lookupTable);
				InnerAction = saveLookupTable;
				// The inner action is validated immediately so its errors and warnings can be
				// merged here.
				saveLookupTable.IsValid();
				ValidationErrors.AddRange(saveLookupTable.GetValidationErrors());
				ValidationWarnings.AddRange(saveLookupTable.GetValidationWarnings());
			}
		}

        [ResourceConsumption(ResourceScope.Machine)]
		protected override Model.Text.ITextLookupTable InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// InnerAction is assigned only when InternalCheckRules produced a table, so this
			// relies on the rules having passed first.
			InnerAction.Execute(executeParameters.WorkUnit);
			return InnerAction.LookupTable;
		}

		#endregion

		#region Auxiliary items

		private SaveTextLookupTableAction InnerAction;

		#endregion
	}
}
