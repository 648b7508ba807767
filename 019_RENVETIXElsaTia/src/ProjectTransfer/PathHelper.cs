/*
 * Remembers and looks up the last folder used for import, export and merge. Each task type has a
 * per-user project setting and an application-wide setting, each keyed by its own fixed GUID.
 * RegisterPath normalizes the path and then writes it to the project setting and to the
 * application setting. GetPath tries candidates from most to least specific and returns the first
 * one that normalizes to a non-empty path of a folder that exists on disk, or null.
 */
using System;
using System.IO;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.FileSystem;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Settings;

namespace RENVETIX.ElsaTia.ProjectTransfer
{
	public class PathHelper
	{
		/// <summary>
		/// Application-level settings hold the fallback shared by all projects; project-level
		/// settings override them for one user and project.
		/// </summary>
		private static readonly ApplicationSetting<string> LastUsedImportPathAppSetting = new ApplicationSetting<string>(new StringSettingDefinition(new Guid("{5F726C36-7C7E-4DB3-A2D1-31EF6EAC38DC}".NlsNeutral())));
		private static readonly UserProjectSetting<string> LastUsedImportPathProjectSetting = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{0154DCB0-0025-4870-8D41-D1438FF6BD90}".NlsNeutral())));

		private static readonly ApplicationSetting<string> LastUsedExportPathAppSetting = new ApplicationSetting<string>(new StringSettingDefinition(new Guid("{E95F56C7-4DD5-483D-92A8-741D19707D94}".NlsNeutral())));
		private static readonly UserProjectSetting<string> LastUsedExportPathProjectSetting = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{E69CE359-FD53-4656-A889-24D8F2A03A55}".NlsNeutral())));

		private static readonly ApplicationSetting<string> LastUsedMergePathAppSetting = new ApplicationSetting<string>(new StringSettingDefinition(new Guid("{7A8DA2BB-73CF-43F1-B4D0-A2F754918E5B}".NlsNeutral())));
		private static readonly UserProjectSetting<string> LastUsedMergePathProjectSetting = new UserProjectSetting<string>(new StringSettingDefinition(new Guid("{F0154E9B-7F5D-4D81-8D0E-248A7925188B}".NlsNeutral())));

		public static string NormalizePath(string path)
		{
			return FilePathValidationResult.GetNormalizedPath(path, false);
		}

		/// <summary>
		/// Writes the project setting first, then passes the normalized path on to the application
		/// overload, so both levels end up holding the same path.
		/// </summary>
		public static void RegisterPath(ProjectSession projectSession, TaskType type, string path)
		{
			// ReSharper disable once JoinNullCheckWithUsage
			if (projectSession == null)
				return;

			path = NormalizePath(path);
			// A path that normalizes to null or empty is not stored at either level, so the last
			// good value is kept.
			if (string.IsNullOrEmpty(path))
				return;

			UserProjectSetting<string> projectSetting = null;
			// Undefined and Any match no case, so for them nothing is stored at either level,
			// though the call still goes on to the application overload.
			switch (type)
			{
				case TaskType.Import:
					projectSetting = LastUsedImportPathProjectSetting;
					break;
				case TaskType.Export:
					projectSetting = LastUsedExportPathProjectSetting;
					break;
				case TaskType.Merge:
					projectSetting = LastUsedMergePathProjectSetting;
					break;
			}
			// ReSharper disable once JoinNullCheckWithUsage
			if (projectSetting != null)
				projectSession.SetSetting(projectSetting, path);

			RegisterPath(projectSession.ApplicationSession, type, path);
		}

		public static void RegisterPath(ApplicationSession appSession, TaskType type, string path)
		{
			// ReSharper disable once JoinNullCheckWithUsage
			if (appSession == null)
				return;

			path = NormalizePath(path);
			if (string.IsNullOrEmpty(path))
				return;

			ApplicationSetting<string> appSetting = null;
			switch (type)
			{
				case TaskType.Import:
					appSetting = LastUsedImportPathAppSetting;
					break;
				case TaskType.Export:
					appSetting = LastUsedExportPathAppSetting;
					break;
				case TaskType.Merge:
					appSetting = LastUsedMergePathAppSetting;
					break;
			}
			// ReSharper disable once JoinNullCheckWithUsage
			if (appSetting != null)
				appSession.SetSetting(appSetting, path);
		}

		/// <summary>
		/// With onlyForGivenTaskType true, only the project and application settings of this task
		/// type are tried. Otherwise, for Export the order is: project Export, application Export,
		/// project Import, project Merge, then the application overload with fallback, which tries
		/// application Export, Import and Merge.
		/// </summary>
		public static string GetPath(ProjectSession projectSession, TaskType type, bool onlyForGivenTaskType = false)
		{
			// ReSharper disable once JoinNullCheckWithUsage
			if (projectSession == null)
				return null;

			UserProjectSetting<string> projectSetting = null;
			switch (type)
			{
				case TaskType.Import:
					projectSetting = LastUsedImportPathProjectSetting;
					break;
				case TaskType.Export:
					projectSetting = LastUsedExportPathProjectSetting;
					break;
				case TaskType.Merge:
					projectSetting = LastUsedMergePathProjectSetting;
					break;
			}
			// A stored folder that has since been deleted fails the Directory.Exists check and is
			// passed over rather than returned.
			if (projectSession.HasSetting(projectSetting))
			{
				string pathProject = projectSession.GetSetting(projectSetting);
				pathProject = NormalizePath(pathProject);
				if (!string.IsNullOrEmpty(pathProject) && Directory.Exists(pathProject))
					return pathProject;
			}

			// Passing true keeps the application lookup to this task type, so folders the user
			// picked in this project for other tasks are tried before any application-wide value.
			string pathApp = GetPath(projectSession.ApplicationSession, type, true);
			pathApp = NormalizePath(pathApp);
			if (!string.IsNullOrEmpty(pathApp) && Directory.Exists(pathApp))
				return pathApp;

			if (onlyForGivenTaskType)
				return null;

			// Starts as an empty array, so for a task type with no case the loop is skipped and
			// the lookup goes straight on to the application overload.
			ProjectSetting<string>[] projectSettingArr = { };
			switch (type)
			{
				case TaskType.Import:
					projectSettingArr = new ProjectSetting<string>[]
					{
						LastUsedExportPathProjectSetting,
						LastUsedMergePathProjectSetting
					};
					break;
				case TaskType.Export:
					projectSettingArr = new ProjectSetting<string>[]
					{
						LastUsedImportPathProjectSetting,
						LastUsedMergePathProjectSetting
					};
					break;
				case TaskType.Merge:
					projectSettingArr = new ProjectSetting<string>[]
					{
						LastUsedImportPathProjectSetting,
						LastUsedExportPathProjectSetting
					};
					break;
			}

			foreach (ProjectSetting<string> otherProjectSetting in projectSettingArr)
			{
				if (projectSession.HasSetting(otherProjectSetting))
				{
					string p = projectSession.GetSetting(otherProjectSetting);
					p = NormalizePath(p);
					if (!string.IsNullOrEmpty(p) && Directory.Exists(p))
						return p;
				}
			}

			// Last resort, with fallback to the other task types at application level; the
			// same-type application value is checked again here before the others.
			pathApp = GetPath(projectSession.ApplicationSession, type);
			pathApp = NormalizePath(pathApp);
			if (!string.IsNullOrEmpty(pathApp) && Directory.Exists(pathApp))
				return pathApp;

			return null;
		}

		public static string GetPath(ApplicationSession appSession, TaskType type, bool onlyForGivenTaskType = false)
		{
			// ReSharper disable once JoinNullCheckWithUsage
			if (appSession == null)
				return null;

			ApplicationSetting<string> appSetting = null;
			switch (type)
			{
				case TaskType.Import:
					appSetting = LastUsedImportPathAppSetting;
					break;
				case TaskType.Export:
					appSetting = LastUsedExportPathAppSetting;
					break;
				case TaskType.Merge:
					appSetting = LastUsedMergePathAppSetting;
					break;
			}

			// Returns at once when the stored path is usable; otherwise falls through to the other
			// task types unless only this one was asked for.
			if (appSession.HasSetting(appSetting))
			{
				string p = appSession.GetSetting(appSetting);
				p = NormalizePath(p);
				if (!string.IsNullOrEmpty(p) && Directory.Exists(p))
					return p;
			}

			if (onlyForGivenTaskType)
				return null;

			// The other two task types are tried in the order Import, Export, Merge, skipping the
			// one asked for.
			ApplicationSetting<string>[] appSettingArr = { };
			switch (type)
			{
				case TaskType.Import:
					appSettingArr = new ApplicationSetting<string>[]
					{
						LastUsedExportPathAppSetting,
						LastUsedMergePathAppSetting
					};
					break;
				case TaskType.Export:
					appSettingArr = new ApplicationSetting<string>[]
					{
						LastUsedImportPathAppSetting,
						LastUsedMergePathAppSetting
					};
					break;
				case TaskType.Merge:
					appSettingArr = new ApplicationSetting<string>[]
					{
						LastUsedImportPathAppSetting,
						LastUsedExportPathAppSetting
					};
					break;
			}

			foreach (ApplicationSetting<string> otherAppSetting in appSettingArr)
			{
				if (appSession.HasSetting(otherAppSetting))
				{
					string p = appSession.GetSetting(otherAppSetting);
					p = NormalizePath(p);
					if (!string.IsNullOrEmpty(p) && Directory.Exists(p))
						return p;
				}
			}
			return null;
		}
	}
}
