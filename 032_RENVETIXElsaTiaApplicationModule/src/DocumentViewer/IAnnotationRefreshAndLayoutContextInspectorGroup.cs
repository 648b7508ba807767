using System;
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;
/// <summary>
/// A named group of timing entries shown by the annotation refresh and layout inspector.
/// </summary>
public interface IAnnotationRefreshAndLayoutContextInspectorGroup
{
    /// <summary>
    /// The heading of the group.
    /// </summary>
    string Name { get; }

    /// <summary>
    /// The entries of the group, in the order they were recorded.
    /// </summary>
    IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorEntry> Entries { get; }

    /// <summary>
    /// The time the group covers, in the units of its entries.
    /// </summary>
    double Duration { get; }

    /// <summary>
    /// When the group started.
    /// </summary>
    DateTimeOffset TimeStamp { get; }
}

/// <summary>
/// One timing record of an inspector group.
/// </summary>
public interface IAnnotationRefreshAndLayoutContextInspectorEntry
{
    /// <summary>
    /// A short tag shown before the text.
    /// </summary>
    string Prefix { get; }

    /// <summary>
    /// What was timed.
    /// </summary>
    string Text { get; }

    /// <summary>
    /// Start, relative to the group.
    /// </summary>
    double Start { get; }

    /// <summary>
    /// How long it took.
    /// </summary>
    double Duration { get; }

    /// <summary>
    /// When it was recorded.
    /// </summary>
    DateTimeOffset TimeStamp { get; }
}
