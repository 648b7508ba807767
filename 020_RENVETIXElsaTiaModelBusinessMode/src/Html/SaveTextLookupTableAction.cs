using System.Diagnostics.CodeAnalysis;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.MediaContent;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.Text;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Html
{
	/// <summary>
	/// Saves a text lookup table as the lookup table attachment of a medium's content
	/// (<see cref="TextLookupTableServices.AttachmentDescriptor"/>); a table the medium already has
	/// is replaced.
	/// </summary>
	public class SaveTextLookupTableAction : ProjectBusinessAction<ITextLookupTable, NoExecuteParameters>
	{
		#region Precondition properties

		/// <summary>
		/// The medium the table belongs to.
		/// </summary>
		public MediaAccessor MediaAccessor { get; }

		/// <summary>
		/// The table to save; also the result of the action.
		/// </summary>
		public ITextLookupTable LookupTable { get; }

		#endregion

		#region Construction

		public SaveTextLookupTableAction(
			[NotNull] ProjectSession projectSession,
			[NotNull] MediaAccessor mediaAccessor,
			[NotNull] ITextLookupTable lookupTable
		)
			: base(projectSession)
		{
			Contract.RequiresNotNull(mediaAccessor, "mediaAccessor");
			Contract.RequiresNotNull(lookupTable, "lookupTable");

			MediaAccessor = mediaAccessor;
			LookupTable = lookupTable;
		}

		public SaveTextLookupTableAction(
			[NotNull] ProjectSession projectSession,
			[NotNull] Medium medium,
			[NotNull] ITextLookupTable lookupTable
		)
			: this(projectSession, new MediaAccessor(projectSession, medium), lookupTable)
		{
		}

		#endregion

		#region Business action overridables

		protected override TransactionRequirementEnum TransactionRequirement
		{
			get { return TransactionRequirementEnum.Requires; }
		}

		protected override ITextLookupTable InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			// The attachment is written in the same work unit, replacing an older table.
			var attachContent = new MigrateAttachmentAction(Session, MediaAccessor, TextLookupTableServices.AttachmentDescriptor,
				stream => LookupTable.Save(stream), true);
			attachContent.Execute(executeParameters.WorkUnit);
			return LookupTable;
		}

		#endregion
	}
}
