using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.Core;
using System;
using RENVETIX.ElsaTia.Model.IntegrityCheck;
using RENVETIX.ElsaTia.Model.Visiting;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
	/// <summary>
	/// Contains general information concerning an Entity.
	/// </summary>
	public partial class Commentary
	{
		#region Construction

		/// <summary>
		/// Materialization constructor. The empty id is later replaced by the stored one.
		/// </summary>
		private Commentary() : this( InstantiationReason.Materialization, Guid.Empty )
		{
		}

		/// <summary>
		/// Creates a commentary under a caller-supplied id, for example one already reserved
		/// elsewhere.
		/// </summary>
		internal Commentary( Guid id ) : this( InstantiationReason.Creation, id )
		{
		}

		/// <summary>
		/// Takes a reason and always uses a fresh id.
		/// </summary>
		internal Commentary( InstantiationReason reason ) : this( reason, Guid.NewGuid() ) {}

		private Commentary(InstantiationReason reason, Guid id) : base(reason, id)
		{
		}

		#endregion

		#region validation

		/// <summary>
		/// Checks this instance's integrity in respect to its single data item.
		/// </summary>
		internal override void CheckDataIntegrity(IntegrityCheckContext context)
		{
			base.CheckDataIntegrity(context);
		}

		/// <summary>
		/// Checks this instance's integrity in context with the data model it is contained in.
		/// </summary>
		internal override void CheckModelIntegrity(IntegrityCheckContext context, bool primaryRelationReachable) =>
			base.CheckModelIntegrity(context, primaryRelationReachable);

		#endregion

		#region accept
		/// <summary>
		/// A commentary owns its comments, so a primary traversal descends into each comment.
		/// </summary>
		internal override void AcceptPrimary(ProjectVisitorHelper visitor)
		{
			base.AcceptPrimary(visitor);
			foreach (var dependant in Comments)
			{
				visitor.VisitPrimary(dependant, this);
			}
		}

		/// <summary>
		/// Owning entities are visited as secondary links only, so traversal does not loop back to
		/// the owner as if it were owned.
		/// </summary>
		internal override void AcceptSecondary(ProjectVisitorHelper visitor)
		{
			base.AcceptSecondary(visitor);
			foreach (var dependant in OwningEntities)
			{
				visitor.VisitSecondary(dependant, this);
			}
		}
		#endregion
	}
}
