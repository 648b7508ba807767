using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Management.Entities
{
	/// <summary>
	/// Renames one entity. The new name goes through the naming rule that
	/// <see cref="CreateNamingRule"/> supplies (a plain <see cref="EntityNamingRule"/> unless a
	/// subclass gives a scoped or unique one); executing writes the conforming name to the entity
	/// and returns whether the name changed.
	/// </summary>
	public abstract class RenameEntityAction<TEntity> : ProjectBusinessAction<bool, NoExecuteParameters>, INamingAction
		where TEntity : Entity
	{
		/// <summary>
		/// The rule starts with the entity's current name, so an action whose name is never set
		/// renames nothing.
		/// </summary>
		protected RenameEntityAction(ProjectSession projectSession, TEntity entity)
			: base(projectSession)
		{
			Contract.RequiresNotNull(entity, nameof(entity));
			Entity = entity;
			// Created after Entity is set, because the rules of subclasses exclude the entity
			// itself from their uniqueness scope.
			Rule = CreateNamingRule();
			Rule.Name = entity.Name ?? string.Empty;
		}

		/// <summary>
		/// The entity to rename.
		/// </summary>
		public TEntity Entity { get; }

		/// <summary>
		/// The naming rule the new name is checked and conformed with.
		/// </summary>
		protected EntityNamingRule Rule { get; }

		/// <summary>
		/// Supplies the naming rule; called once, from the constructor.
		/// </summary>
		protected virtual EntityNamingRule CreateNamingRule()
		{
			return new EntityNamingRule();
		}

		/// <summary>
		/// The desired name as given; null counts as empty.
		/// </summary>
		public string Name
		{
			get => Rule.Name;
			set
			{
				Rule.Name = value ?? string.Empty;
				ClearValidationResults();
			}
		}

		/// <summary>
		/// The name the entity gets on execution.
		/// </summary>
		public string ConformingName => Rule.ConformingName;

		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			AddValidationResults(Rule.ValidateName());
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var newName = ConformingName;
			if (string.Equals(Entity.Name, newName, System.StringComparison.Ordinal))
				return false;

			Entity.Name = newName;
			return true;
		}
	}
}
