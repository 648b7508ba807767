// Stand-in for the TaskDialog interop library's options and results (namespace TaskDialogInterop).
namespace TaskDialogInterop
{
    /// <summary>
    /// The buttons of the standard set that a task dialog shows besides its command buttons.
    /// </summary>
    public enum TaskDialogCommonButtons
    {
        /// <summary>No standard button: only the command buttons.</summary>
        None,
    }

    /// <summary>
    /// The icon that a task dialog shows beside its main instruction.
    /// </summary>
    public enum VistaTaskDialogIcon
    {
        /// <summary>No icon.</summary>
        None,
        /// <summary>An information icon.</summary>
        Information,
        /// <summary>A warning icon.</summary>
        Warning,
        /// <summary>An error icon.</summary>
        Error,
    }

    /// <summary>
    /// How a task dialog was closed.
    /// </summary>
    public enum TaskDialogSimpleResult
    {
        /// <summary>Not closed yet.</summary>
        None,
        /// <summary>Closed without a choice (Escape or the close box), where cancellation is allowed.</summary>
        Cancel,
        /// <summary>Closed by a command button; <see cref="TaskDialogResult.CommandButtonResult"/> tells which.</summary>
        Command,
    }

    /// <summary>
    /// What a task dialog shows.
    /// </summary>
    public class TaskDialogOptions
    {
        /// <summary>The window's title.</summary>
        public string Title { get; set; }

        /// <summary>The large first line of the dialog.</summary>
        public string MainInstruction { get; set; }

        /// <summary>The text below the main instruction.</summary>
        public string Content { get; set; }

        /// <summary>Further text, shown when the user expands the details.</summary>
        public string ExpandedInfo { get; set; }

        /// <summary>
        /// The command buttons, in order; the first line of each is its caption, the following
        /// lines its note.
        /// </summary>
        public string[] CommandButtons { get; set; }

        /// <summary>The standard buttons shown besides the command buttons.</summary>
        public TaskDialogCommonButtons CommonButtons { get; set; }

        /// <summary>The icon beside the main instruction.</summary>
        public VistaTaskDialogIcon MainIcon { get; set; }

        /// <summary>The caption of a check box under the buttons; none when empty.</summary>
        public string VerificationText { get; set; }

        /// <summary>Whether the dialog may be closed without a choice.</summary>
        public bool AllowDialogCancellation { get; set; }
    }

    /// <summary>
    /// How the user closed a task dialog.
    /// </summary>
    public class TaskDialogResult
    {
        /// <summary>How the dialog was closed.</summary>
        public TaskDialogSimpleResult Result { get; internal set; }

        /// <summary>The index of the chosen command button; null when none was chosen.</summary>
        public int? CommandButtonResult { get; internal set; }

        /// <summary>Whether the verification check box was checked; null when there was none.</summary>
        public bool? VerificationChecked { get; internal set; }
    }
}
