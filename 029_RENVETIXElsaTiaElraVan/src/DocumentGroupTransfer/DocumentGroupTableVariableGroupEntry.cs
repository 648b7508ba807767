/*
 * A cell of a variable group column, holding the list of values parsed from its text; each value
 * names one group, the column's base name joined to the value. A comma written twice in the cell
 * stands for a literal comma inside a value, and EscapedVariableValues turns the values back into
 * that written form. The cell counts only when it yields at least one value.
 */
using RENVETIX.ElsaTia.Model.BusinessModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace RENVETIX.ElsaTia.ElraVan.DocumentGroupTransfer
{
    public class DocumentGroupTableVariableGroupEntry : DocumentGroupTableGroupEntry
    {
        private IEnumerable<string>? _EscapedVariableValues;
        public IEnumerable<string> VariableValues { get; }
                      
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public IEnumerable<string> EscapedVariableValues
        {
            // Computed on first read and cached, so later reads return the same array. Each comma
            // is doubled: "b,c" splits into "b" and "c" and is joined back as "b,,c".
            get
            {
                if (_EscapedVariableValues == null)
                {
                    var listSeparator = RENVETIXDocumentGroupTableReaderUsingAspose.VariableValueListSeparator;
                    var escapeSeparator = new string(listSeparator, 2);
                    var list = new List<string>();
                    foreach (var vV in VariableValues)
                    {
                        var escapedSplit = vV.Split(listSeparator);
                        list.Add(string.Join(escapeSeparator, escapedSplit));
                    }
                    _EscapedVariableValues = list.ToArray();
                }
                return _EscapedVariableValues;
            }
        }

        public DocumentGroupTableVariableGroupEntry(DocumentGroupTableGroupSpecification groupSpecification, IEnumerable<string> variableValues) : base(groupSpecification)
        {
            VariableValues = variableValues;
        }
        public DocumentGroupTableVariableGroupEntry(DocumentGroupTableGroupSpecification groupSpecification, string? cellStringValue) : this(groupSpecification, RetrieveVariableValues(cellStringValue))
        {

        }

        /// <summary>
        /// Walks the text as alternating runs of non-comma and comma characters. Each pair of
        /// commas in a run adds one literal comma to the current value, and an even run of two or
        /// more marks the value as continued, so the next run is appended to it. Tracing "a, b,,c":
        /// "a" is stored, " b" with the ",," run becomes "b," and is marked, then "c" is joined on,
        /// giving "a" and "b,c". A run of three, as in "x,,,y", adds one comma and ends the value,
        /// giving "x," and "y".
        /// </summary>
        public static IEnumerable<string> RetrieveVariableValues(string? cellStringValue)
        {
            if (string.IsNullOrEmpty(cellStringValue))
                return Array.Empty<string>();
            var listSeparator = RENVETIXDocumentGroupTableReaderUsingAspose.VariableValueListSeparator;
            var questioned = new List<string>();
            var remainder = cellStringValue;
            bool wasEscaped = false;
            while (remainder.Any())
            {
                string sub = string.Concat(remainder.TakeWhile(ch => ch != listSeparator));
                remainder = remainder.Substring(sub.Length);
                if (wasEscaped && questioned.Any())
                {
                    sub = questioned.Last() + sub;
                    questioned.RemoveAt(questioned.Count - 1);
                    wasEscaped = false;
                }

                if (remainder.Any())
                {
                    var separators = string.Concat(remainder.TakeWhile(ch => ch == listSeparator));
                    remainder = remainder.Substring(separators.Length);
                    int numBothSeparators = separators.Length / 2;
                    if (numBothSeparators > 0)
                    {
                        sub += new string(listSeparator, numBothSeparators);
                    }
                    var hasOddSeparatorCount = separators.Length % 2 == 1;
                    wasEscaped = numBothSeparators > 0 && !hasOddSeparatorCount;
                }
                sub = sub.Trim();
                // Values are trimmed, and any left empty or made only of commas are dropped.
                if (!string.IsNullOrEmpty(sub) && sub.Any(c => c != ','))
                    questioned.Add(sub);
            }
            return questioned;
        }
        private DocumentGroupTableVariableGroupSpecification? VariableGroupSpecification => GroupSpecification as DocumentGroupTableVariableGroupSpecification;
        public override bool IsIncluded => VariableValues != null && VariableValues.Any();

        /// <summary>
        /// Yields one assembled name per value, in the values' order; with no values it yields
        /// none, which matches IsIncluded being false.
        /// </summary>
        public override IEnumerable<string> GetResultingGroupNames()
        {
            return VariableValues.Select(varVal => DocumentGroupTableVariableGroupSpecification.AssembledGroupName(GroupSpecification.BaseName, varVal));
        }
    }
}
