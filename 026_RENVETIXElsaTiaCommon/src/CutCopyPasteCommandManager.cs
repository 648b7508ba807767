using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace RENVETIX.ElsaTia.Common;

/// <summary>
/// Holds the cut, copy and paste commands (and extra context menu entries) of the content area
/// that is active in a project session. A content area registers its commands with
/// <see cref="UpdateCommands"/> when it becomes active and releases them with
/// <see cref="Deactivated"/>; while nothing is registered, the commands are disabled
/// <see cref="DefaultCutCopyPasteCommand"/>s and the menu entries are empty.
/// </summary>
public class CutCopyPasteCommandManager : INotifyPropertyChanged
{
    private static readonly ICommand NoCommand = new DefaultCutCopyPasteCommand();

    /// <summary>
    /// The object whose commands are registered, or null.
    /// </summary>
    public object Source { get; private set; }

    public ICommand CutCommand { get; private set; } = NoCommand;

    public ICommand CopyCommand { get; private set; } = NoCommand;

    public ICommand PasteCommand { get; private set; } = NoCommand;

    public List<MenuItem> ContextMenuItems { get; private set; } = new List<MenuItem>();

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// Registers the commands of <paramref name="source"/>, replacing whatever was registered
    /// before (also when it came from another source). A null command stands for a disabled one,
    /// a null list for no extra menu entries.
    /// </summary>
    public void UpdateCommands(object source, ICommand cutCommand, ICommand copyCommand, ICommand pasteCommand, List<MenuItem> contextMenuItems)
    {
        Set(source, cutCommand ?? NoCommand, copyCommand ?? NoCommand, pasteCommand ?? NoCommand, contextMenuItems ?? new List<MenuItem>());
    }

    /// <summary>
    /// Releases the commands when <paramref name="source"/> is the one that registered them; the
    /// commands of another source stay registered.
    /// </summary>
    public void Deactivated(object source)
    {
        if (source == null || !ReferenceEquals(Source, source))
            return;
        Set(null, NoCommand, NoCommand, NoCommand, new List<MenuItem>());
    }

    private void Set(object source, ICommand cutCommand, ICommand copyCommand, ICommand pasteCommand, List<MenuItem> contextMenuItems)
    {
        Source = source;
        CutCommand = cutCommand;
        CopyCommand = copyCommand;
        PasteCommand = pasteCommand;
        ContextMenuItems = contextMenuItems;
        OnPropertyChanged(nameof(Source));
        OnPropertyChanged(nameof(CutCommand));
        OnPropertyChanged(nameof(CopyCommand));
        OnPropertyChanged(nameof(PasteCommand));
        OnPropertyChanged(nameof(ContextMenuItems));
    }

    protected virtual void OnPropertyChanged(string propertyName)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }
}
