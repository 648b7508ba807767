/*
 * Resolves where text-analysis data lives: a user base directory and a system base directory, and
 * per-feature subdirectories under them. An unset or empty base falls back to a folder under local
 * application data for the user, or Program Files for the system, named with the assembly's major
 * version. The user directory is created if missing; the system one never is and becomes null when
 * absent. BaseDirectories lists the existing system subdirectory first, then the user
 * subdirectory, dropping any that cannot be created.
 */
using System;
using System.Collections.Generic;
using System.IO;

using NLog;

namespace RENVETIX.ElsaTia.Common.TextAnalysis
{
	public static class TextAnalysisEnvironment
	{
		public static string UserBaseDirectory
		{
			get
			{
				// The default is never stored back into the field, so each read recomputes the
				// path and checks the disk again.
				return EnsureDirectory(_UserBaseDirectory, true);
			}

			set
			{
				_UserBaseDirectory = value;
			}
		}

		public static string SystemBaseDirectory
		{
			get
			{
				return EnsureDirectory(_SystemBaseDirectory, false);
			}

			set
			{
				_SystemBaseDirectory = value;
			}
		}

		/// <summary>
		/// Example: with no system folder, BaseDirectories("MachineLearningModels") returns only
		/// the user base plus MachineLearningModels, created if needed.
		/// </summary>
		public static IList<string> BaseDirectories(string subDirectory)
		{
			var result = new List<string>();

			var baseDirectory = SystemBaseDirectory;

			if (baseDirectory != null)
			{
				baseDirectory = Path.Combine(baseDirectory, subDirectory);

				if (Directory.Exists(baseDirectory))
				{
					result.Add(baseDirectory);
				}
			}

			baseDirectory = UserBaseDirectory;

			if (baseDirectory != null)
			{
				result.Add(Path.Combine(baseDirectory, subDirectory));
			}

			var ensuredDirectories = new List<string>();

			// System entries were only added when they already existed, so creation here in
			// practice concerns the user entry.
			foreach (var directory in result)
			{
				if (!Directory.Exists(directory))
				{
					try
					{
						Directory.CreateDirectory(directory);

						Log.Info("Created missing directory {Directory}", directory);
					}
					catch (UnauthorizedAccessException)
					{
						continue;
					}
					catch (IOException)
					{
						continue;
					}
				}

				// Checked again after creation so only directories that really exist are returned.
				if (Directory.Exists(directory))
				{
					ensuredDirectories.Add(directory);
				}
			}

			return ensuredDirectories;
		}

		/// <summary>
		/// Returns null when the directory cannot be found or created; the callers above skip null.
		/// </summary>
		private static string EnsureDirectory(string directoryName, bool userRelatedDirectory)
		{
			var result = directoryName;

			var isSystemRelated = false;

			if (String.IsNullOrEmpty(result))
			{
				var rootDirectory = userRelatedDirectory ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);

				if (!userRelatedDirectory)
				{
					isSystemRelated = true;
				}

				var currentVersion = typeof(TextAnalysisEnvironment).Assembly.GetName().Version.Major;

				result = Path.Combine(rootDirectory, "Contoso Labs", $"ATLASti.{currentVersion}", "TextAnalysis");
			}
			else if (Log.IsDebugEnabled)
			{
				Log.Debug("Directory already set to '{DirectoryName}'", directoryName);
			}

			if (result != null && !Directory.Exists(result))
			{
				if (isSystemRelated)
				{
					result = null;
				}
				else
				{
					try
					{
						Directory.CreateDirectory(result);

						Log.Info("Created missing directory {ResultDirectoryName}", result);
					}
					catch (UnauthorizedAccessException)
					{
						result = null;
					}
					catch (IOException)
					{
						result = null;
					}
				}
			}

			return result;
		}

		private static string _UserBaseDirectory;
		private static string _SystemBaseDirectory;

		private static readonly Logger Log = LogManager.GetCurrentClassLogger();
	}
}
