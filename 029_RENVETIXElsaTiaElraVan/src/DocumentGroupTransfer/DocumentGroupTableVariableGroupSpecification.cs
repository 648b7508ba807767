/*
 * Describes a variable group column: its header carries the variable indicator, each cell lists
 * values, and each value names a group built from the column's base name, the group separator and
 * the value. It keeps a map from variable value to existing document group, filled by
 * AddToUniverse, RegisterGroup or TakeUniverseFrom, and records the values met while cells are
 * turned into entries. RetrieveGroupRequest matches a row's values against that map, so the map
 * must be filled before rows are resolved, or each value is reported as an absent group.
 */
using Aspose.Cells;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class DocumentGroupTableVariableGroupSpecification : DocumentGroupTableGroupSpecification
    {
        /// <summary>
        /// Keyed by variable value, not by the full group name; its values form GroupUniverse.
        /// </summary>
        private Dictionary<string, DocumentGroup> _DocumentGroups = new();
        public override IEnumerable<DocumentGroup> GroupUniverse => _DocumentGroups.Values;
        private readonly HashSet<string> AllVariableValues = new();

        public override bool SpecifiesVariableGroup => true;

        public override string TableHeaderName()
        {
            var headerName = base.TableHeaderName();
            // A blank base header is returned as it is, without the indicator prefix.
            if (string.IsNullOrEmpty(headerName))
                return headerName;
            return RENVETIXDocumentGroupTableReaderUsingAspose.VariableGroupIndicator + headerName;
        }

        public DocumentGroupTableVariableGroupSpecification(string baseName) : base(baseName)
        { }

        /// <summary>
        /// Each cell's values are also added to AllVariableValues, so GetResultingGroupNames covers
        /// the values seen in this column across all rows read so far.
        /// </summary>
        internal override DocumentGroupTableGroupEntry? CreateEntry(Cell cell)
        {
            var cellStringValue = cell.StringValue;
            var entry = new DocumentGroupTableVariableGroupEntry(this, cellStringValue);
            AllVariableValues.AddRange(entry.VariableValues);
            return entry;
        }

        public static string AssembledGroupName(string baseName, string variableValue)
        {
            return baseName + GroupVariableValueSeparator + variableValue;
        }

        public string AssembledGroupName(string variableValue)
        {
            return AssembledGroupName(BaseName, variableValue);
        }

        /// <summary>
        /// Copies the other specification's map into a new dictionary, so groups registered here
        /// afterwards do not appear in it; a specification of another kind leaves this one
        /// unchanged.
        /// </summary>
        internal override void TakeUniverseFrom(DocumentGroupTableGroupSpecification groupSpecification)
        {
            if (groupSpecification is not DocumentGroupTableVariableGroupSpecification vSpec)
                return;

            _DocumentGroups = new Dictionary<string, DocumentGroup>(vSpec._DocumentGroups);
        }

        /// <summary>
        /// Assigning by key replaces a group already registered for the same value.
        /// </summary>
        internal void RegisterGroup(string variableValue, DocumentGroup documentGroup)
        {
            _DocumentGroups[variableValue] = documentGroup;
        }

        public override IEnumerable<string> GetResultingGroupNames()
        {
            if (AllVariableValues == null)
                return Array.Empty<string>();
            return AllVariableValues.Select(varVal => this.AssembledGroupName(varVal));
        }

        /// <summary>
        /// Each group is keyed by the variable value that DetectAndSplitVariableGroupName splits
        /// from its name.
        /// </summary>
        internal override void AddToUniverse(IEnumerable<DocumentGroup> additionalGroups)
        {
            foreach (var group in additionalGroups)
            {
                DetectAndSplitVariableGroupName(group.Name, out var _, out var variableValue);
                RegisterGroup(variableValue, group);
            }
        }

        /// <summary>
        /// For each value of the row's cell, the first map entry whose key isSameNameFunc accepts
        /// is taken, and a value with no match becomes an assembled name for a group to create.
        /// Found groups go into the caller's list only when the cell is included. Example: with map
        /// north→G1, south→G2 and cell "north, east", G1 is added, the name for "east" is reported
        /// absent, and G2 is to be removed from.
        /// </summary>
        internal override void RetrieveGroupRequest(DocumentGroupTableGroupEntry groupEntryForDocument,
            Func<string, string, bool> isSameNameFunc,
            ref List<DocumentGroup> existingGroupsToBeAddedTo, 
            out IEnumerable<DocumentGroup> existingGroupsToBeRemovedFrom, 
            out IEnumerable<string> namesOfAbsentGroupsToBeAddedTo)
        {
            var groupEntry = groupEntryForDocument as DocumentGroupTableVariableGroupEntry;
            var isTrue = groupEntry?.IsIncluded == true;
            var variableValues = groupEntry?.VariableValues ?? Array.Empty<string>();
            var namesOfAbsentGroupsToBeAddedToList = new List<string>();
            foreach (var requestedGroupVariableValue in variableValues)
            {
                var existingGroup = _DocumentGroups
                    .FirstOrDefault(dgKV => isSameNameFunc.Invoke(dgKV.Key, requestedGroupVariableValue)).Value;
                if (existingGroup == null)
                {
                    var newGroupName = this.AssembledGroupName(requestedGroupVariableValue);
                    namesOfAbsentGroupsToBeAddedToList.Add(newGroupName);
                    continue;
                }
                if (isTrue)
                    existingGroupsToBeAddedTo.Add(existingGroup);
            }
            // Everything in the caller's list, including groups it held before this call, is kept
            // out of the removal set; a cell that is not a variable entry yields no values, so the
            // whole universe is to be removed from.
            existingGroupsToBeRemovedFrom = GroupUniverse
                .Except(existingGroupsToBeAddedTo)
                .ToArray();
            // Absent names are only requested when the cell is included.
            namesOfAbsentGroupsToBeAddedTo = isTrue ? namesOfAbsentGroupsToBeAddedToList : Array.Empty<string>();
        }
    }
}
