/*
 * Finds or creates the child tag of a variable tag that stands for one value, and returns that
 * tag. The two setters clear cached validation results whenever the target or the value changes.
 * InternalCheckRules accepts only a variable-type tag together with a non-null value of the same
 * type. InternalExecute looks among the variable's children with the value holder's predicate. If
 * nothing matches, it creates a new child and writes the value into it.
 */
using System;
using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Internals;

using I18N = RENVETIX.ElsaTia.I18N;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Tags
{
	public class GetOrCreateVariableValueAction : ProjectBusinessAction
	<
	/*TModelObject  */Tag,
	/*TExecuteParams*/NoExecuteParameters
	>
	{
		Tag _Variable;
		public Tag Variable
		{
			get { return this._Variable; }
			set
			{
				// The old and new references are compared before assigning, so setting the same
				// tag again keeps the existing validation results.
				bool valueChanged = this._Variable != value;
				this._Variable = value;
				if( valueChanged )
				{
					ClearValidationResults();
				}
			}
		}
		VariableValueHolder _Value;
		public VariableValueHolder Value
		{
			get { return this._Value; }
			set
			{
				bool valueChanged = this._Value != value;
				this._Value = value;
				if( valueChanged )
				{
					ClearValidationResults();
				}
			}
		}

		/// <summary>
		/// When this is set, a newly created child takes this id through Tag.Recreate instead of
		/// getting one from Tag.CreateTag.
		/// </summary>
		Guid? PreferredTagId { get; }

		public GetOrCreateVariableValueAction( 
			ProjectSession session, Guid? preferredTagId = null ) : base( session)
		{
			this.PreferredTagId = preferredTagId;
		}

		protected override TransactionRequirementEnum
		TransactionRequirement => TransactionRequirementEnum.Requires;

		protected override void
		InternalCheckRules()
		{
			base.InternalCheckRules();

			// Each check returns on its first failure, so at most one error is added, and the
			// later checks can use Variable and Value without null tests.
			if( this.Variable == null ||
				this.Variable.EffectiveType != EffectiveType.Variable)
			{
				this.ValidationErrors.Add(
					new TagNotVariableError( this.Variable ) );
				return;
			}
			
			if( this.Value == null )
			{
				this.ValidationErrors.Add(
					new NoVariableValueError( this.Variable ) );
				return;
			}

			if( this.Variable.VariableType != this.Value.Type )
			{
				this.ValidationErrors.Add(
					new VariableValueTypeMismatchError(
						this.Variable,
						this.Value.Type ) );
				return;
			}
		}

		protected override Tag
		InternalExecute( BusinessActionExecuteParameters executeParameters )
		{
			// Variable and Value are used here without null checks, so the rules in
			// InternalCheckRules must hold before this runs.
			var findValue = this.Value.GetFindValuePredicate(this.Variable);

			Tag tag = this.Variable.Children
				.Where( findValue )
				.FirstOrDefault();

			// An existing matching child is returned as it is, and SetValue is not applied to it.
			if( tag != null)
			{
				return tag;
			}

			var tagName = this.Value.GetName(Variable);
			if( this.PreferredTagId != null )
			{
				tag = Tag.Recreate(this.PreferredTagId, tagName,
					this.Variable.TagType, this.Owner,
					parent: this.Variable);
			}
			else
			{
				tag = Tag.CreateTag(
					project: this.CurrentProject,
					tagLocalName: tagName,
					author: this.Author,
					owner: this.Owner,
					type: this.Variable.TagType,
					parent: this.Variable);
			}

			// Only a newly created child has the value written into it.
			this.Value.SetValue(tag);
			return tag;
		}
	}
}
