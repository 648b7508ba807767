/*
 * Describes one group column of a document-group table. The abstract base holds the base name and
 * the header escaping rules: an odd number of leading variable-group indicator characters marks a
 * variable group, and each doubled indicator stands for one literal indicator. Subclasses turn
 * spreadsheet cells into group entries and hold the project groups the column refers to (its
 * universe). For one document, they also work out which existing groups to join or leave and which
 * absent groups to create. The simple subclass covers a single plain group.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using Aspose.Cells;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public abstract class DocumentGroupTableGroupSpecification
    {
		public abstract bool SpecifiesVariableGroup { get; }
		public abstract IEnumerable<DocumentGroup> GroupUniverse { get; }

		internal abstract DocumentGroupTableGroupEntry CreateEntry(Cell cell);
		internal abstract void TakeUniverseFrom(DocumentGroupTableGroupSpecification groupSpecification);
		public abstract IEnumerable<string> GetResultingGroupNames();
		internal abstract void RetrieveGroupRequest(
			DocumentGroupTableGroupEntry groupEntryForDocument,
			Func<string, string, bool> isSameNameFunc,
			ref List<DocumentGroup> existingGroupsToBeAddedTo,
			out IEnumerable<DocumentGroup> existingGroupsToBeRemovedFrom,
			out IEnumerable<string> namesOfAbsentGroupsToBeAddedTo);

		internal abstract void AddToUniverse(IEnumerable<DocumentGroup> additionalGroups);

		public string BaseName { get; private set; } = null;
		public bool BaseNameIsValid => !string.IsNullOrEmpty(BaseName);

		protected DocumentGroupTableGroupSpecification(string baseName)
		{
			BaseName = baseName;
		}

		public virtual string TableHeaderName()
		{
			return EscapedGroupBaseNameName();
		}

		public static DocumentGroupTableGroupSpecification ForGroupId(string groupId)
		{
			// Example with indicator character c: "cccName" has three leading indicators, an odd
			// count, so it gives a variable specification with base name "cName". "ccName" has
			// two, an even count, so it gives a simple specification with base name "cName".
			if (UnescapedGroupBaseName(groupId, out var unescapedBaseName))
			{
				return new DocumentGroupTableVariableGroupSpecification(unescapedBaseName);
			}

			return new DocumentGroupTableSimpleGroupSpecification(unescapedBaseName);
		}

		private string EscapedGroupBaseNameName()
		{
			var baseName = BaseName;
			if (string.IsNullOrEmpty(baseName))
			{
				return baseName;
			}

			// Doubles the leading indicators, so base name "cName" becomes header "ccName", which
			// ForGroupId reads back as the simple group "cName".
			var indicators = baseName.TakeWhile(ch => ch == RENVETIXDocumentGroupTableReaderUsingAspose.VariableGroupIndicator).Count();
			if (indicators == 0)
			{
				return baseName;
			}

			return new string(RENVETIXDocumentGroupTableReaderUsingAspose.VariableGroupIndicator, indicators * 2) + baseName.Substring(indicators);
		}

		private static bool UnescapedGroupBaseName(string groupId, out string baseName) {
			var indicators = groupId.TakeWhile(ch => ch == RENVETIXDocumentGroupTableReaderUsingAspose.VariableGroupIndicator).Count();

			var escaped = indicators % 2 != 0;

			baseName = new string(RENVETIXDocumentGroupTableReaderUsingAspose.VariableGroupIndicator, indicators / 2) + groupId.Substring(indicators);
			
			return escaped;
		}

		public static string GroupVariableValueSeparator = "::".NlsNeutral();

		public static bool DetectAndSplitVariableGroupName(string groupName, out string baseName, out string variableValue)
		{
			var separatorString = GroupVariableValueSeparator;
			var separatorStringlength = separatorString.Length;
			var separatorStringIndex = groupName.IndexOf(separatorString);
			var result =
				separatorStringIndex >= 1 // at least one character present 
				&& separatorStringIndex != groupName.Length - separatorStringlength; // something after the separator

			if (result)
			{
				baseName = groupName.Substring(0, separatorStringIndex).Trim();
				variableValue = groupName.Substring(separatorStringIndex + separatorStringlength).Trim();
			}
			else
			{
				baseName = groupName;
				variableValue = null;
			}

			return result;
		}

		internal void ChangeBaseName(string preferredName) {
			BaseName = preferredName;
		}
	}

	public class DocumentGroupTableSimpleGroupSpecification : DocumentGroupTableGroupSpecification
	{
		/// <summary>
		/// A simple specification refers to at most one project group, so its universe is either
		/// empty or that single group.
		/// </summary>
		public override IEnumerable<DocumentGroup> GroupUniverse
		{
			get
			{
				if (_DocumentGroup != null)
				{
					return new[] { _DocumentGroup };
				}

				return Array.Empty<DocumentGroup>();
			}
		}
        public override bool SpecifiesVariableGroup { get { return false; } }

        private DocumentGroup _DocumentGroup;

		public DocumentGroupTableSimpleGroupSpecification(string baseName)
			: base(baseName)
		{ }

		public DocumentGroupTableSimpleGroupSpecification(DocumentGroup group)
			: this(group.Name)
		{
			_DocumentGroup = group;
		}

		internal override DocumentGroupTableGroupEntry CreateEntry(Cell cell)
		{
			// A cell counts as ticked when it holds true, the number 1 or any non-empty text.
			// False, 0, other numbers and blank cells give an unticked entry.
			var isTrue =
				(cell.Type == CellValueType.IsBool && cell.BoolValue)
				|| (cell.Type == CellValueType.IsNumeric && cell.IntValue == 1)
				|| (cell.Type == CellValueType.IsString && !string.IsNullOrEmpty(cell.StringValue));

			return new DocumentGroupTableSimpleGroupEntry(this, isTrue);
		}

		internal override void TakeUniverseFrom(DocumentGroupTableGroupSpecification groupSpecification)
		{
			// Only another simple specification can supply the group; any other type leaves the
			// current group unchanged.
			if (!(groupSpecification is DocumentGroupTableSimpleGroupSpecification simpleGroupSpecification))
			{
				return;
			}

			_DocumentGroup = simpleGroupSpecification._DocumentGroup;
		}

		public override IEnumerable<string> GetResultingGroupNames()
		{
			return new[] { BaseName };
		}

		internal override void AddToUniverse(IEnumerable<DocumentGroup> additionalGroups)
		{
			// Keeps only the first group and replaces the current one; an empty sequence clears
			// it.
			_DocumentGroup = additionalGroups.FirstOrDefault();
		}

		internal override void RetrieveGroupRequest(
			DocumentGroupTableGroupEntry groupEntryForDocument,
			Func<string, string, bool> isSameNameFunc,
			ref List<DocumentGroup> existingGroupsToBeAddedTo,
			out IEnumerable<DocumentGroup> existingGroupsToBeRemovedFrom,
			out IEnumerable<string> namesOfAbsentGroupsToBeAddedTo)
		{
			// An entry of another type, or null, counts as not included.
			var isIncluded = groupEntryForDocument is DocumentGroupTableSimpleGroupEntry groupEntry && groupEntry.IsIncluded;

			existingGroupsToBeRemovedFrom = Array.Empty<DocumentGroup>();
			namesOfAbsentGroupsToBeAddedTo = Array.Empty<string>();

 			// An existing ticked group is appended to the caller's list, and an existing unticked
 			// group is reported for removal. A missing ticked group is reported by name for
 			// creation, and a missing unticked group yields nothing.
 			if (_DocumentGroup != null)
 			{
				if (isIncluded)
				{
					existingGroupsToBeAddedTo.Add(_DocumentGroup);
					return;
				}

				existingGroupsToBeRemovedFrom = new[] { _DocumentGroup };
				return;
			}

			if (isIncluded)
			{
				namesOfAbsentGroupsToBeAddedTo = new[] { BaseName };
			}
		}
	}
}
