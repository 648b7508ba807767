namespace RENVETIX.ElsaTia.ApplicationModules.Developer.DocumentViewer;

using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.UI.Documents;
using RENVETIX.ElsaTia.UI.Documents.AnnotationModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using static DiagnosticAnnotationRefreshAndLayoutContextFactory;

public class DiagnosticAnnotationRefreshAndLayoutContext : AnnotationRefreshAndLayoutContext, IAnnotationRefreshAndLayoutContextInspectorGroup, INotifyPropertyChanged,
    IDiagnosticStartupTimerOwner
{
    /// <summary>
    /// Entries is the collection the UI binds to and changes only inside the dispatcher callback;
    /// AddedEntries is the buffer between callers and that callback, guarded by locking on itself.
    /// </summary>
    private readonly ObservableCollection<DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry> Entries = new();
    private readonly List<DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry> AddedEntries = new();

    public DiagnosticAnnotationRefreshAndLayoutContext(AnnotationRefreshAndLayoutReason layoutReason)
        : base(DiagnosticStartupTimer.CreateStartupTimer, layoutReason)
    { }

    public DiagnosticAnnotationRefreshAndLayoutContext(RefreshContentsEventArgs args)
        : base(DiagnosticStartupTimer.CreateStartupTimer, args)
    { }

    public DiagnosticAnnotationRefreshAndLayoutContext(AnnotationBoundsChangedEventArgs args)
        : base(DiagnosticStartupTimer.CreateStartupTimer, args)
    { }

    string IAnnotationRefreshAndLayoutContextInspectorGroup.Name => base.DiagnosticPurpose;

    IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorEntry> IAnnotationRefreshAndLayoutContextInspectorGroup.Entries => Entries;

    /// <summary>
    /// The duration is the end of the last entry added: its Start plus its Duration. For example,
    /// Start 12.5 and Duration 3.0 give 15.5; with no entries it is 0.
    /// </summary>
    double IAnnotationRefreshAndLayoutContextInspectorGroup.Duration => (Entries.LastOrDefault()?.Start ?? 0) + (Entries.LastOrDefault()?.Duration ?? 0);

    /// <summary>
    /// With no entries this is default(DateTimeOffset), not the time the context was created.
    /// </summary>
    DateTimeOffset IAnnotationRefreshAndLayoutContextInspectorGroup.TimeStamp => Entries.FirstOrDefault()?.TimeStamp ?? default;

    public event PropertyChangedEventHandler? PropertyChanged;

    void IDiagnosticStartupTimerOwner.AddEntry(DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry entry)
    {
        // The buffer is locked here and in the callback because the two run at different times and
        // may run on different threads.
        lock (AddedEntries)
        {
            AddedEntries.Add(entry);
        }

        // Each call queues its own callback, but the first callback to run takes everything that
        // is buffered. Later callbacks may find the buffer empty and only raise PropertyChanged
        // again.
        _ = Application.Current.Dispatcher.InvokeAsync(() =>
        {
            lock (AddedEntries)
            {
                Entries.AddRange(AddedEntries);
                AddedEntries.Clear();
            }
            // A null property name tells WPF bindings that every property of this object may have
            // changed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        });
    }
}


public class DiagnosticAnnotationRefreshAndLayoutContextFactory : IAnnotationRefreshAndLayoutContextFactory
{
    public static readonly DiagnosticAnnotationRefreshAndLayoutContextFactory Default = new DiagnosticAnnotationRefreshAndLayoutContextFactory();
    /// <summary>
    /// A plain object gives a key that matches only by reference, so no other code can create the
    /// same key by accident.
    /// </summary>
    public static readonly object ContextPropertyKey = new();

    public AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost,
        AnnotationRefreshAndLayoutReason reason)
        => RegisterContext(documentViewerHost, new DiagnosticAnnotationRefreshAndLayoutContext(reason));

    public AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost,
        RefreshContentsEventArgs e)
        => RegisterContext(documentViewerHost, new DiagnosticAnnotationRefreshAndLayoutContext(e));

    public AnnotationRefreshAndLayoutContext Create(DocumentViewerHost documentViewerHost,
        AnnotationBoundsChangedEventArgs e)
        => RegisterContext(documentViewerHost, new DiagnosticAnnotationRefreshAndLayoutContext(e));

    private static DiagnosticAnnotationRefreshAndLayoutContext RegisterContext(DocumentViewerHost documentViewerHost, DiagnosticAnnotationRefreshAndLayoutContext context)
    {
        // With a null host or no CustomProperties the context is still returned, but it is not
        // recorded for the inspector.
        GetDiagnosticCollection(documentViewerHost)?.Add(context);
        return context;
    }

    /// <summary>
    /// GetOrAdd creates the collection once for each host; the as cast gives null if a value of
    /// another type is already stored under the key.
    /// </summary>
    public static ObservableCollection<IAnnotationRefreshAndLayoutContextInspectorGroup> GetDiagnosticCollection(DocumentViewerHost? documentViewerHost)
        => documentViewerHost?.CustomProperties?.GetOrAdd(ContextPropertyKey, _ => new ObservableCollection<IAnnotationRefreshAndLayoutContextInspectorGroup>()) as ObservableCollection<IAnnotationRefreshAndLayoutContextInspectorGroup>;
}


/// <summary>
/// One timing row; all its values are set once in the constructor and exposed read-only.
/// </summary>
public class DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry : IAnnotationRefreshAndLayoutContextInspectorEntry, INotifyPropertyChanged
{
    public DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry(string prefix, string text, double start, double duration, DateTimeOffset timeStamp)
    {
        Prefix = prefix;
        Text = text;
        Start = start;
        Duration = duration;
        TimeStamp = timeStamp;
    }

    public string Prefix { get; }

    public string Text { get; }

    public double Start { get; }

    public double Duration { get; }

    public DateTimeOffset TimeStamp { get; }

    public event PropertyChangedEventHandler? PropertyChanged;

    protected void OnPropertyChanged(string propertyName)
        => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
}


/// <summary>
/// A group that is not tied to a layout context, with a settable name. It buffers entries and moves
/// them on the dispatcher in the same way as the context above.
/// </summary>
public class DiagnosticAnnotationRefreshAndLayoutContextInspectorGroup : IAnnotationRefreshAndLayoutContextInspectorGroup, INotifyPropertyChanged,
    IDiagnosticStartupTimerOwner
{
    public string Name { get; set; }

    private readonly ObservableCollection<DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry> Entries = new();
    private readonly List<DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry> AddedEntries = new();

    public DiagnosticAnnotationRefreshAndLayoutContextInspectorGroup(string name)
    {
        Name = name;
    }

    double IAnnotationRefreshAndLayoutContextInspectorGroup.Duration => (Entries.LastOrDefault()?.Start ?? 0) + (Entries.LastOrDefault()?.Duration ?? 0);

    DateTimeOffset IAnnotationRefreshAndLayoutContextInspectorGroup.TimeStamp => Entries.FirstOrDefault()?.TimeStamp ?? default;

    IReadOnlyList<IAnnotationRefreshAndLayoutContextInspectorEntry> IAnnotationRefreshAndLayoutContextInspectorGroup.Entries => Entries;

    public event PropertyChangedEventHandler? PropertyChanged;

    void IDiagnosticStartupTimerOwner.AddEntry(DiagnosticAnnotationRefreshAndLayoutContextInspectorEntry entry)
    {
        lock (AddedEntries)
        {
            AddedEntries.Add(entry);
        }

        _ = Application.Current.Dispatcher.InvokeAsync(() =>
        {
            lock (AddedEntries)
            {
                Entries.AddRange(AddedEntries);
                AddedEntries.Clear();
            }
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        });
    }

    /// <summary>
    /// Pending buffered entries are dropped under the lock, then the visible list is cleared on the
    /// calling thread, which for a WPF-bound collection has to be the UI thread. An entry added
    /// after this shows up again when its queued callback runs.
    /// </summary>
    public void ClearEntries()
    {
        lock (AddedEntries)
        {
            AddedEntries.Clear();
        }
        Entries.Clear();
    }
}
