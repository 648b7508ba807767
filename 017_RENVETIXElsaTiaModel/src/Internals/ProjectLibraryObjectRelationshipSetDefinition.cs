/*
 * Describes the owner side of a one-to-many relationship: an owner exposes a relationship set of
 * items, and each item points back to its owner through a relationship property definition. The
 * constructor reads the owner's set property name from an accessor expression and compiles the
 * accessor. It then registers both with the relationship property definition and with the
 * navigable relationship manager. The other members fetch that definition on each call, reading or
 * writing an item's owner and relationship id, comparing ids, and building a filter that matches
 * items by owner id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.CoreFramework;
using RENVETIX.ElsaTia.CoreFramework.Collections;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.Internals
{
	internal class ProjectLibraryObjectRelationshipSetDefinition<TItem, TOwner> 
		where TItem : ProjectLibraryObject 
		where TOwner : ProjectLibraryObject
	{
		/// <summary>
		/// Called on every use instead of being stored, so the relationship property definition is
		/// resolved only when it is needed.
		/// </summary>
		private readonly Func<IProjectLibraryObjectRelationshipPropertyDefinition<TItem, TOwner>> GetRelationshipPropertyDefinitionFunction;

		/// <summary>
		/// (TOwner -> TRelationshipSet) function => to get the RelationshipSet object
		/// </summary>
		private readonly Func<TOwner, ProjectLibraryObjectRelationshipSet<TItem, TOwner>> GetOwnerPropertyFunction;

        internal readonly string OwnPropertyName;

		public ProjectLibraryObjectRelationshipSetDefinition(
			Func<IProjectLibraryObjectRelationshipPropertyDefinition<TItem, TOwner>> getRelationshipPropertyDefinitionFunction,
			Expression<Func<TOwner, ProjectLibraryObjectRelationshipSet<TItem, TOwner>>> ownPropertyAccessor
		)
		{
			Contract.RequiresNotNull(
				getRelationshipPropertyDefinitionFunction, nameof(getRelationshipPropertyDefinitionFunction));
			Contract.RequiresNotNull(ownPropertyAccessor, nameof(ownPropertyAccessor));

			GetRelationshipPropertyDefinitionFunction = getRelationshipPropertyDefinitionFunction;

			// For o => o.Children the name is "Children"; a chain such as o => o.A.Children yields
			// two names, so null is returned and the constructor throws.
			OwnPropertyName = GetPropertyName(ownPropertyAccessor);
			if (OwnPropertyName == null)
			{
				throw new ArgumentException(
					"Invalid own property accessor expression.".NlsNeutral(), nameof(ownPropertyAccessor));
			}
			GetOwnerPropertyFunction = ownPropertyAccessor.Compile();

			// Registration happens during construction, so both the property definition and the
			// manager know the set before any lookup runs.
			getRelationshipPropertyDefinitionFunction().RegisterColection(OwnPropertyName, GetOwnerPropertyFunction);
			ProjectLibraryObjectNavigableRelationshipManager.Current.RegisterCollection(OwnPropertyName, ownPropertyAccessor);
		}


		private static string GetPropertyName(Expression<Func<TOwner, ProjectLibraryObjectRelationshipSet<TItem, TOwner>>> expression)
		{
			var names = GetPropertyNames(expression);
			if (names == null)
			{
				return null;
			}
			if (names.Length != 1)
			{
				return null;
			}
			return names[0];
		}

		/// <summary>
		/// Walks the member chain from the outermost access inward, so names come out outermost
		/// first; it returns null as soon as a link is neither a property nor a field, such as a
		/// method call.
		/// </summary>
		private static string[] GetPropertyNames(Expression<Func<TOwner, ProjectLibraryObjectRelationshipSet<TItem, TOwner>>> expression)
		{
			var param = expression.Parameters.Single();

			var body = expression.Body;

			var namesList = new List<string>();

			while (true)
			{
				var memberExpression = RemoveConvert(body) as MemberExpression;
				if (memberExpression == null)
				{
					return null;
				}

				var property = memberExpression.Member as PropertyInfo;
				if (property != null)
				{
					namesList.Add(property.Name);
				}
				else
				{
					var field = memberExpression.Member as FieldInfo;
					if (field != null)
					{
						namesList.Add(field.Name);
					}
					else
					{
						return null;
					}
				}

				// Continues on the inner expression; a static member has no inner expression, so
				// the next pass finds no member and returns null.
				body = memberExpression.Expression;

				if (memberExpression.Expression == param)
				{
					break;
				}
			}

			return namesList.ToArray();
		}

		private static Expression RemoveConvert(Expression expression)
		{
			// Strips casts such as (ProjectLibraryObjectRelationshipSet<TItem, TOwner>)o.Children
			// so the member access underneath is found.
			while (expression != null && (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked))
			{
				expression = RemoveConvert(((UnaryExpression)expression).Operand);
			}
			return expression;
		}

		internal Guid GetRelationshipId(TItem item, Transaction transaction)
		{
			// Reads the item's relationship id through the id definition reached from the
			// relationship property definition.
			return GetRelationshipPropertyDefinitionFunction().GetRelationshipIdPropertyDefinitionFunction().Invoke().GetDefinition().GetValue(item, transaction);
		}

		internal TOwner GetRelationship(TItem item, Transaction transaction)
		{
			var definition = GetRelationshipPropertyDefinitionFunction().GetDefinition();
			return item.GetProperty(definition, transaction);
		}

		internal void SetRelationship(TItem item, TOwner owner, Transaction transaction)
		{
			var definition = GetRelationshipPropertyDefinitionFunction().GetDefinition();
			item.SetProperty(definition, transaction, owner);
		}

		internal bool CompareIds(Guid id1, Guid id2)
		{
			// Uses the id definition's own comparer rather than Guid equality, so ids match under
			// the same rule the property applies.
			return GetRelationshipPropertyDefinitionFunction().GetRelationshipIdPropertyDefinitionFunction().Invoke().GetDefinition().EqualityComparer.Equals(id1, id2);
		}

		internal Func<TItem, bool> ItemsPredicate(TOwner owner)
		{
			// Captured once, so the predicate keeps comparing against this id even if the owner
			// changes later.
			var ownerId = owner.Id;

			var idProperty = GetRelationshipPropertyDefinitionFunction().GetIdPropertyDefinition();
			var property = idProperty.GetDefinition();

			// Each call reads the item's id property and compares it with Equals to the owner's
			// id.
			return item => item.GetProperty(property).Equals(ownerId);
		}
		
		internal bool LoadAllItems(ProjectLibrary library)
		{
			if (library == null)
			{
				return false;
			}
			
			return true;
		}

		/// <summary>
		/// Invokes the compiled accessor, returning the set that the owner's property holds.
		/// </summary>
		internal ProjectLibraryObjectRelationshipSet<TItem, TOwner> GetCollection(TOwner owner)
		{
			return GetOwnerPropertyFunction(owner);
		}

		public override string ToString()
		{
			// For a Folder owner with a Children set of Item, this gives
			// "RelationshipSetDefinition: Folder <--(Children)--<< Item".
			return string.Format(
				"RelationshipSetDefinition: {0} <--({1})--<< {2}".NlsNeutral(),
				typeof(TOwner).Name,
				OwnPropertyName,
				typeof(TItem).Name
				);
		}
	}
}
