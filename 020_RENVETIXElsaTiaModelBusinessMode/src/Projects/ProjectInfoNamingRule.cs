/*
 * Makes a project name unique against the names of existing project infos, which a function given
 * at construction supplies each time a check runs. If no existing name clashes, ConformingName is
 * returned unchanged. Otherwise a counter in parentheses is appended and raised until no existing
 * name matches, and the result is stored back into ConformingName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	public class ProjectInfoNamingRule : EntityNamingRule
	{
		public ProjectInfoNamingRule(System.Func<IEnumerable<ProjectInfo>> getExistingProjectInfoFunction)
		{
			Contract.RequiresNotNull(getExistingProjectInfoFunction, nameof(getExistingProjectInfoFunction));

			GetExistingProjectInfoFunction = getExistingProjectInfoFunction;
		}
		
		public Func<IEnumerable<ProjectInfo>> GetExistingProjectInfoFunction { get; private set; }

		public string EnsureNameToBeUnique()
		{
			var existingProjectItems = GetExistingProjectInfoFunction.Invoke();
			if (existingProjectItems == null) return ConformingName;
			if (!existingProjectItems.Any(projectInfo => IsSameName(projectInfo.Name))) return ConformingName;

			// The original name is captured once, so every candidate is built from it: if "Study"
			// and "Study (2)" are taken, the result is "Study (3)", never "Study (2) (3)".
			var pattern = UniqueNamePattern;
			var name = ConformingName;
			var uniqueIndex = StartIndexForUniqueName;

			ConformingName = string.Format(pattern, name, uniqueIndex);
			// ConformingName is reassigned before each check, so every test runs against the
			// newest candidate.
			while (existingProjectItems.Any(projectInfo => IsSameName(projectInfo.Name)))
			{
				uniqueIndex++;
				ConformingName = string.Format(pattern, name, uniqueIndex);
			}

			return ConformingName;
		}

		protected virtual string UniqueNamePattern => "{0} ({1})".NlsNeutral();

		protected virtual int StartIndexForUniqueName => 2;
	}
}
