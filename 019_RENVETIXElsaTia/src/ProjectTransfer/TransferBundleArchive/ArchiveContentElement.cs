/*
 * Represents one file inside a transfer bundle, backed either by a zip entry or by a file on disk,
 * and derives its name and folder data from a relative archive path. Each subclass sets
 * RelativeArchivePath through the provider and then calls InitializeElementProperties, which
 * splits that path into components. The subclasses add the length afterwards. Open returns the
 * content stream: a zip entry opens directly, while a file opens for reading or, when the provider
 * is for writing, is recreated for writing.
 */
using System;
using System.IO;
using System.Linq;

namespace RENVETIX.ElsaTia.ProjectTransfer.TransferBundleArchive
{
	public abstract class ArchiveContentElement
	{
		public ArchiveContentProvider ArchiveContentProvider { get; }
		public string[] PathComponents { get; protected set; }
		public string RelativeArchivePath { get; protected set; }

		public bool HasSameArchiveLocationAs(ArchiveContentElement otherElement)
		{
			// Two elements match when their path components are equal one by one and in order. A
			// null other element never matches.
			return otherElement != null && PathComponents.SequenceEqual(otherElement.PathComponents);
		}

		public string Name { get; protected set; }

		public string FullFolderName { get; protected set; }
		public string[] FolderPathComponents { get; protected set; }
		public string FolderName { get; protected set; }

		public long Length { get; protected set; }

		protected ArchiveContentElement(ArchiveContentProvider archiveContentProvider)
		{
			ArchiveContentProvider = archiveContentProvider;
		}

		protected virtual void InitializeElementProperties()
		{
			// An invalid element leaves its path data unset, so PathComponents stays null.
			if (!IsValid)
				return;

			var pathComponents = ArchiveContentProvider.SplitRelativePath(RelativeArchivePath);
			PathComponents = pathComponents;
			Name = pathComponents.LastOrDefault();

			// For example, components a, b, c give Name c, FolderName b and folder components a,
			// b. A single component gives an empty folder name and no folder components.
			FolderName = (pathComponents.Length < 2) ? string.Empty : pathComponents[^2];
			FolderPathComponents = pathComponents.Take(pathComponents.Length - 1).ToArray();
			FullFolderName = ArchiveContentProvider.PathAppend(FolderPathComponents);
		}

		public static string PathAppend(char pathSeparator, params string[] pathComponents)
		{
			if (pathComponents.Length < 1)
				return string.Empty;

			var fullPath = pathComponents[0];

			for (int counter = 1; counter < pathComponents.Length; ++counter) {
				// A separator is added only when the path so far does not already end with one.
				// With '/', the components "a/" and "b" give "a/b".
				if (!fullPath.Last().Equals(pathSeparator))
					fullPath += pathSeparator;

				fullPath += pathComponents[counter];
			}

			return fullPath;
		}

		public abstract bool IsValid { get; }
		public abstract Stream Open();
	}

	public class ZipBasedArchiveContentElement : ArchiveContentElement
	{
		private RENVETIX.ElsaTia.ZipSupport.SplittedZipEntry ZipEntry;

		public override bool IsValid => (ZipEntry != null);

		public ZipBasedArchiveContentElement(ZipSupport.SplittedZipEntry zipEntry, ArchiveContentProvider archiveContentProvider)
			: base(archiveContentProvider)
		{
			ZipEntry = zipEntry;

			RelativeArchivePath = archiveContentProvider.GetElementRelativePath(ZipEntry.FullName);

			InitializeElementProperties();
		}

		protected override void InitializeElementProperties()
		{
			base.InitializeElementProperties();

			if (!IsValid)
				return;

			Length = ZipEntry.Length;
		}

		public override Stream Open()
		{
			return ZipEntry?.Open();
		}
	}

	public class FileSystemBasedArchiveContentElement : ArchiveContentElement
	{
		public FileInfo File { get; }
		private bool ReadAccess = true;

		public override bool IsValid => (File != null);

		public FileSystemBasedArchiveContentElement(FileInfo file, ArchiveContentProvider archiveContentProvider, string relativeArchivePath = null)
			: base(archiveContentProvider)
		{
			ReadAccess = archiveContentProvider.ForReadAccess;
			File = file;
			RelativeArchivePath = relativeArchivePath ?? archiveContentProvider.GetElementRelativePath(File.FullName);

			InitializeElementProperties();
		}

		protected override void InitializeElementProperties()
		{
			base.InitializeElementProperties();

			if (!IsValid || !File.Exists)
				return;

			Length = File.Length;
		}

		public override Stream Open()
		{
			if (!IsValid)
				return null;

			// Refresh re-reads the file's state so that Exists reflects the disk now and not its
			// state at construction.
			File.Refresh();

			if (ReadAccess)
				return File.OpenRead();

			// write access to file

			ValidateDirectory(File.Directory);
			// In write mode, any existing file is deleted first so that OpenWrite starts from an
			// empty file instead of writing over old content.
			if (File.Exists)
				File.Delete();

			File.Refresh();
			return File.OpenWrite();
		}

		private bool ValidateDirectory(DirectoryInfo directory)
		{
			if (directory == null)
				return false;

			directory.Refresh();

			if (directory.Exists)
				return true;

			try {
				directory.Create();
				directory.Refresh();
			}
			catch (Exception) {
				return false;
			}

			return true;
		}
	}
}
