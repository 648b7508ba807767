using System;
using System.IO;
using System.Threading;
using NLog;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Data.Sqlite;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.Data;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Projects
{
	/// <summary>
	/// Saves a project library: the changes of each work unit are already written to the database
	/// the library was opened on, so a library opened on a work copy has that copy written back to
	/// its database; then the library counts as unchanged. With <c>saveAs</c> the work copy
	/// information is reset as well (a recovered work copy becomes the regular one).
	/// </summary>
	public class SaveProjectLibraryAction : ApplicationBusinessAction<bool, NoExecuteParameters>
	{
		private static readonly Logger Log = LogManager.GetCurrentClassLogger();

		public SaveProjectLibraryAction(ProjectLibrary library, ApplicationSession appSession, bool saveAs)
			: base(appSession)
		{
			Contract.RequiresNotNull(library, nameof(library));
			Library = library;
			SaveAs = saveAs;
		}

		/// <summary>
		/// The library to save.
		/// </summary>
		public ProjectLibrary Library { get; }

		/// <summary>
		/// True when the work copy information is reset after saving.
		/// </summary>
		public bool SaveAs { get; }

		/// <summary>
		/// Copying database files runs outside of a transaction.
		/// </summary>
		protected override TransactionRequirementEnum TransactionRequirement => TransactionRequirementEnum.Prohibits;

		protected override void InternalCheckRules()
		{
			base.InternalCheckRules();
			if (Library.IsDisposed)
			{
				ValidationErrors.Add(new LibraryDisposedError());
			}
		}

		protected override bool InternalExecute(BusinessActionExecuteParameters executeParameters)
		{
			var workCopy = Library.WorkCopyInfo;
			if (workCopy != null && File.Exists(workCopy.WorkCopyPath)
				&& !string.Equals(Path.GetFullPath(workCopy.WorkCopyPath), Path.GetFullPath(Library.DatabaseLocation), StringComparison.OrdinalIgnoreCase))
			{
				var factory = new DBFactory();
				if (!RetryAction(4, () => factory.CloneProjectLibrary(workCopy.WorkCopyPath, Library.DatabaseLocation)))
				{
					return false;
				}
			}

			if (SaveAs)
			{
				Library.ResetWorkCopyInfo();
			}
			Library.ResetHadChanges();
			return true;
		}

		/// <summary>
		/// Runs <paramref name="action"/> up to <paramref name="tries"/> times until it returns true;
		/// an exception counts as a failed try (the file may be held by another process for a
		/// moment), and each retry waits a little longer.
		/// </summary>
		public static bool RetryAction(int tries, Func<bool> action)
		{
			Contract.RequiresNotNull(action, nameof(action));
			for (int attempt = 1; attempt <= tries; attempt++)
			{
				try
				{
					if (action())
					{
						return true;
					}
				}
				catch (Exception ex)
				{
					Log.Warn(ex, "Attempt {0} of {1} failed.".NlsNeutral(), attempt, tries);
				}

				if (attempt < tries)
				{
					Thread.Sleep(100 * attempt);
				}
			}
			return false;
		}
	}
}
