/*
 * Holds a document-to-group table in memory: an ordered list of group specifications, one per
 * group column, and an ordered list of document entries, one per row, each carrying its group
 * entries. A cell position maps to a specification by skipping the leading document columns. A row
 * is built by adding a document entry and then attaching group entries to the last entry added.
 * The duplicate checks compare names case-insensitively under the current culture and ignore empty
 * names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class DocumentGroupTable
	{
		public const int DefaultNumberOfDocumentColumns = 1;

		public int NumberOfDocumentColumns { get; set; } = DefaultNumberOfDocumentColumns;

		public IEnumerable<DocumentGroupTableGroupSpecification> GroupSpecifications
		{
			get { return _GroupSpecifications; }
		}
		public IReadOnlyCollection<DocumentGroupTableDocumentEntry> DocumentEntries
		{
			get { return _DocumentEntries; }
		}
		/// <summary>
		/// Order matters: index i here belongs to cell NumberOfDocumentColumns + i, as
		/// GetGroupSpecification assumes.
		/// </summary>
		private readonly List<DocumentGroupTableGroupSpecification> _GroupSpecifications = new List<DocumentGroupTableGroupSpecification>();
		private readonly List<DocumentGroupTableDocumentEntry> _DocumentEntries = new List<DocumentGroupTableDocumentEntry>();

		public DocumentGroupTable(int numberOfDocumentColumns = DefaultNumberOfDocumentColumns)
		{
			NumberOfDocumentColumns = numberOfDocumentColumns;
		}

		public bool AddGroupSpecification(string groupId)
		{
			var groupTableGroupSpecification = DocumentGroupTableGroupSpecification.ForGroupId(groupId);

			AddGroupSpecification(groupTableGroupSpecification);

			// Reports whether the unescaped base name is non-empty; the specification is added to
			// the table either way.
			return groupTableGroupSpecification.BaseNameIsValid;
		}

		public void AddGroupSpecification(DocumentGroupTableGroupSpecification groupTableGroupSpecification)
		{
			_GroupSpecifications.Add(groupTableGroupSpecification);
		}

		internal void AddGroupSpecifications(IEnumerable<DocumentGroupTableGroupSpecification> groupTableGroupSpecifications)
		{
			_GroupSpecifications.AddRange(groupTableGroupSpecifications);
		}

		public bool AddDocumentEntry(string documentName)
		{
			var documentEntry = new DocumentGroupTableDocumentEntry(documentName);

			return AddDocumentEntry(documentEntry);
		}

		public bool AddDocumentEntry(DocumentGroupTableDocumentEntry documentEntry)
		{
			_DocumentEntries.Add(documentEntry);
			// Duplicate names are not rejected here, and the result is always true. Duplicates are
			// found later by the Detect methods.
			return true;
		}

		public DocumentGroupTableGroupSpecification GetGroupSpecification(int cellIndex)
		{
			// Example: with one document column, cell 3 maps to specification 2. Cells left of the
			// group columns or past the last one yield null.
			var specificationIndex = cellIndex - NumberOfDocumentColumns;
			if (specificationIndex < 0 || specificationIndex >= _GroupSpecifications.Count)
			{
				return null;
			}

			return _GroupSpecifications[specificationIndex];
		}

		internal void AddGroupEntry(DocumentGroupTableGroupEntry groupEntry)
		{
			// Attaches to the most recently added document entry, so a document entry must be
			// added first; with no entries, Last() throws InvalidOperationException.
			_DocumentEntries.Last().AddGroupEntry(groupEntry);
		}

		internal List<string> DetectDuplicateDocumentNames(bool onlyWithGroupEntries)
		{
			var duplicatedDocumentNames = new List<string>();

			var registeredNames = new HashSet<string>();
			foreach (var documentEntry in _DocumentEntries)
			{
				// Names are lowered with the current culture, so "Doc" and "DOC" collide. Null and
				// empty names are skipped and never reported.
				var documentName = (documentEntry.DocumentName ?? "").ToLower(CultureInfo.CurrentCulture);
				if (string.IsNullOrEmpty(documentName))
				{
					continue;
				}
				
				// With onlyWithGroupEntries set, rows in which no group entry is included are
				// ignored and cannot count as duplicates.
				if (onlyWithGroupEntries && !documentEntry.GroupEntries.Any(ge => ge.IsIncluded))
				{
					continue;
				}

				if (registeredNames.Contains(documentName))
				{
					// Reports the original spelling of each repeat after the first, so a name seen
					// three times appears twice.
					duplicatedDocumentNames.Add(documentEntry.DocumentName);
				}
				else
				{
					registeredNames.Add(documentName);
				}
			}

			return duplicatedDocumentNames;
		}

		internal List<string> DetectDuplicateDocumentGroupNames()
		{
			var duplicatedDocumentGroupNames = new List<string>();

			var registeredNames = new HashSet<string>();
			foreach (var groupSpecification in _GroupSpecifications)
			{
				var documentGroupName = (groupSpecification.BaseName ?? "").ToLower(CultureInfo.CurrentCulture);
				if (string.IsNullOrEmpty(documentGroupName))
				{
					continue;
				}

				if (registeredNames.Contains(documentGroupName))
				{
					duplicatedDocumentGroupNames.Add(groupSpecification.BaseName);
				}
				else
				{
					registeredNames.Add(documentGroupName);
				}
			}

			return duplicatedDocumentGroupNames;
		}

		/// <summary>
		/// Same scan as DetectDuplicateDocumentNames, but it stops at the first repeat and returns
		/// its original spelling, or null if there is none.
		/// </summary>
		internal string DetectDuplicateDocumentName(bool onlyWithGroupEntries)
		{
			var registeredNames = new HashSet<string>();
			foreach (var documentEntry in _DocumentEntries)
			{
				var documentName = (documentEntry.DocumentName ?? "").ToLower(CultureInfo.CurrentCulture);
				if (string.IsNullOrEmpty(documentName))
				{
					continue;
				}
				
				if (onlyWithGroupEntries && !documentEntry.GroupEntries.Any(ge => ge.IsIncluded))
				{
					continue;
				}

				if (registeredNames.Contains(documentName))
				{
					return documentEntry.DocumentName;
				}
				registeredNames.Add(documentName);
			}

            return null;
		}
	}
}
