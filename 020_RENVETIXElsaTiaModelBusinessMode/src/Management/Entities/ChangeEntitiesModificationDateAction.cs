using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
	/// <summary>
	/// Records a modification of the given entities by the action's author, stamped with the time
	/// of execution (for instance the project itself when it is saved or renamed).
	/// </summary>
	public class ChangeEntitiesModificationDateAction : ProjectBusinessAction<bool, NoExecuteParameters>
	{
		public ChangeEntitiesModificationDateAction(ProjectSession session, IEnumerable<Entity> entities)
			: base(session)
		{
			Contract.RequiresNotNull(entities, nameof(entities));
			Entities = entities.Where(entity => entity != null).ToArray();
		}

		/// <summary>
		/// The entities whose modification date is changed.
		/// </summary>
		public IReadOnlyList<Entity> Entities { get; }

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		/// <summary>
		/// Returns whether any entity was stamped.
		/// </summary>
		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var timestamp = DateTime.Now;
			foreach (var entity in Entities)
			{
				entity.RecordModification(Author, timestamp);
			}
			return Entities.Count > 0;
		}
	}
}
