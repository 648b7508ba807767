/*
 * Describes a working copy of a project library. The private constructor stamps the load time, the
 * machine name and the default type, and the public constructors add the library id, the split
 * path and, for a project, its project and owner ids.
 */
using System;
using System.Collections.Generic;
using System.IO;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
    public class WorkCopyInfo
	{
		private WorkCopyInfo()
		{
			ProjectLoaded = DateTime.Now;
			Machine = Environment.MachineName;
			WorkCopyType = WorkCopyType.Default;
		}

		public WorkCopyInfo(Guid projectLibraryUuid, string workCopyPath) : this()
		{
			ProjectLibraryUuid = projectLibraryUuid;

			// The path is split into file name and containing directory, and WorkCopyPath joins
			// them again. For example, dir/a.prj gives the name a.prj and the directory's full
			// path as location.
			var fi = new FileInfo(workCopyPath);
			WorkCopyName = fi.Name;
			WorkCopyLocation = fi.Directory.FullName;
		}

		public WorkCopyInfo(Project project, string workCopyPath) : this(project.Library.Uuid, workCopyPath)
		{
			ProjectUuid = project.Id;
			UserUuid = project.Owner.Id;
		}

		/// <summary>
		/// WorkCopyContents stays null until this method sets it to an empty HashSet.
		/// </summary>
		public void InitializeProperties()
		{
			WorkCopyContents = new HashSet<WorkCopyContent>();
		}

		public long Id { get; private set; }

		public Guid ProjectUuid { get; private set; }

		public Guid ProjectLibraryUuid { get; private set; }

		public Guid UserUuid { get; set; }

		public string Machine { get; set; }

		public string WorkCopyLocation { get; set; }

		public string WorkCopyPath => Path.Combine(WorkCopyLocation, WorkCopyName);

		public string WorkCopyName { get; set; }

		public WorkCopyType WorkCopyType { get; set; }

		public DateTime ProjectLoaded { get; set; }

		public ISet<WorkCopyContent> WorkCopyContents { get; set; }
	}
}
