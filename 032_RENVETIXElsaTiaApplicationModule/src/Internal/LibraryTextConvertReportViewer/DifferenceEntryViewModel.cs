/*
 * Wraps one text difference pair for display; code in this assembly fills its source and target
 * Runs. ToString prints "index(length) => index(length)", for example "12(4) => 15(6)".
 */
namespace RENVETIX.ElsaTia.ApplicationModules.Developer.Internal.LibraryTextConvertReportViewer;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Documents;

internal class DifferenceEntryViewModel : DependencyObject
{
    public TextDifferencePair TextDifference { get; }

    public IReadOnlyCollection<Run> TargetRuns { get; internal set; }

    public IReadOnlyCollection<Run> SourceRuns { get; internal set; }

    public DifferenceEntryViewModel(TextDifferencePair textDifference) => TextDifference = textDifference;

    public override string ToString() => string.Format("{0}({1}) => {2}({3})", TextDifference.Source.Index,
    TextDifference.Source.Length, TextDifference.Target.Index, TextDifference.Target.Length);
}
