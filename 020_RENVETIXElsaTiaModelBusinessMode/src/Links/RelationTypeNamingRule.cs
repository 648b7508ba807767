using System.Linq;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Links
{
	/// <summary>
	/// Names of relation types are unique within their relation category of a project; the same
	/// name may be used once per category.
	/// </summary>
	public class RelationTypeNamingRule : UniqueNamingRule
	{
		/// <summary>
		/// The relation types are queried on every check, so the rule follows later changes of the
		/// project.
		/// </summary>
		public RelationTypeNamingRule(Project project, RelationCategory category)
			: base(() => project.RelationTypes.Where(relationType => relationType.Category == category))
		{
			Contract.RequiresNotNull(project, nameof(project));
			Project = project;
			Category = category;
		}

		public Project Project { get; }

		public RelationCategory Category { get; }

		/// <summary>
		/// Conforms <paramref name="name"/> and, when a relation type of the category already has
		/// that name, appends the first free number: "is part of" becomes "is part of (2)".
		/// </summary>
		public static string GetUniqueName(Project project, RelationCategory category, string name)
		{
			var rule = new RelationTypeNamingRule(project, category) { Name = name ?? string.Empty };
			return rule.EnsureNameToBeUnique();
		}
	}
}
