using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// One entry of a report's option tree: what a report writes for an entity (its comments,
    /// its codes, its quotations…), switched on or off, with the entries below it.
    /// </summary>
    public abstract class ReportOptionsElement
    {
        private readonly List<ReportOptionsElement> _SubOptions = new List<ReportOptionsElement>();

        protected ReportOptionsElement(string label, ReportOptionId id, bool active)
        {
            Label = label;
            Id = id;
            IsActive = active;
        }

        /// <summary>
        /// The text shown for the entry.
        /// </summary>
        public string Label { get; }

        public ReportOptionId Id { get; }

        /// <summary>
        /// Whether the report writes what this entry stands for.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// The entry that this one was added to; null for the root.
        /// </summary>
        public ReportOptionsElement Parent { get; private set; }

        /// <summary>
        /// The depth in the tree: 0 for the root, 1 for its sub-options and so on.
        /// </summary>
        public int Level => Parent == null ? 0 : Parent.Level + 1;

        public IReadOnlyList<ReportOptionsElement> SubOptions => _SubOptions;

        /// <summary>
        /// True when at least one sub-option is switched on, so that something is written below
        /// this entry.
        /// </summary>
        public bool HasSubOptions => _SubOptions.Any(o => o.IsActive);

        public void AddSubOption(ReportOptionsElement option)
        {
            option.Parent = this;
            _SubOptions.Add(option);
        }

        /// <summary>
        /// True when a sub-option with the id is switched on.
        /// </summary>
        public bool HasActiveOption(ReportOptionId id)
        {
            return _SubOptions.Any(o => o.Id == id && o.IsActive);
        }

        /// <summary>
        /// Runs the action on the switched-on sub-options in their order, until it returns false.
        /// </summary>
        public void WithSubOptionsDoWhile(Func<ReportOptionsElement, bool> action)
        {
            foreach (var option in _SubOptions.Where(o => o.IsActive).ToArray())
            {
                if (!action(option))
                    return;
            }
        }

        /// <summary>
        /// A copy of the entry and of the entries below it, with their labels, ids and switches.
        /// </summary>
        public ReportOptionsElement CloneBaseSettings()
        {
            var copy = CloneElement();
            foreach (var option in _SubOptions)
                copy.AddSubOption(option.CloneBaseSettings());
            return copy;
        }

        /// <summary>
        /// A copy of this entry alone, without sub-options.
        /// </summary>
        protected abstract ReportOptionsElement CloneElement();
    }

    /// <summary>
    /// An entry below the root of a report's option tree.
    /// </summary>
    public class ReportOption : ReportOptionsElement
    {
        public ReportOption(string label, ReportOptionId id, bool active)
            : base(label, id, active)
        {
        }

        protected override ReportOptionsElement CloneElement()
        {
            return new ReportOption(Label, Id, IsActive);
        }
    }

    /// <summary>
    /// The root of a report's option tree, for one kind of report.
    /// </summary>
    public class ReportOptionsSet : ReportOptionsElement
    {
        public ReportOptionsSet(string label, ReportOptionId id, ReportType reportType)
            : this(label, id, reportType, Array.Empty<ReportOptionsElement>())
        {
        }

        public ReportOptionsSet(string label, ReportOptionId id, ReportType reportType, ReportOptionsElement[] subOptions)
            : base(label, id, true)
        {
            ReportType = reportType;
            foreach (var option in subOptions)
                AddSubOption(option);
        }

        public ReportType ReportType { get; }

        /// <summary>
        /// Adds the default sub-options of the set's id for its kind of report.
        /// </summary>
        public void InitializeDefaultOptions()
        {
            AsposeReportSettings.InitializeDefaultOptions(this, ReportType);
        }

        protected override ReportOptionsElement CloneElement()
        {
            return new ReportOptionsSet(Label, Id, ReportType);
        }
    }
}
