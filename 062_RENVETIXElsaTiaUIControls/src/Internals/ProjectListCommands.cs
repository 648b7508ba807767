/*
 * Declares fifteen routed commands for project list actions, such as pinning, selecting, opening,
 * renaming, duplicating, deleting, showing, hiding, uploading, downloading, refreshing and
 * inviting members. Each command is one static instance shared by the whole application. The
 * commands carry no logic of their own: an element that adds a CommandBinding for a command
 * supplies what it does and whether it can run, and invoking it routes through the element tree to
 * that binding.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Controls.Internals
{
    public static class ProjectListCommands
    {
        /// <summary>
        /// The name string is what RoutedCommand.Name reports, and the owner type records the class
        /// that declares the command; neither changes how it is routed.
        /// </summary>
        public static readonly RoutedCommand PinItem = new RoutedCommand(nameof(PinItem), typeof(ProjectListCommands));
        public static readonly RoutedCommand UnpinItem = new RoutedCommand(nameof(UnpinItem), typeof(ProjectListCommands));
        public static readonly RoutedCommand SelectItem = new RoutedCommand(nameof(SelectItem), typeof(ProjectListCommands));
        /// <summary>
        /// The name is only the text given to the command; invoking it still goes through the
        /// ordinary RoutedCommand.Execute path, which calls the bound handler directly.
        /// </summary>
        public static readonly RoutedCommand OpenProjectAsync = new RoutedCommand(nameof(OpenProjectAsync), typeof(ProjectListCommands));
        public static readonly RoutedCommand RenameProject = new RoutedCommand(nameof(RenameProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand DuplicateProject = new RoutedCommand(nameof(DuplicateProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand DeleteProject = new RoutedCommand(nameof(DeleteProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand RemoveFromCloudProject = new RoutedCommand(nameof(RemoveFromCloudProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand ShowProject = new RoutedCommand(nameof(ShowProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand HideProject = new RoutedCommand(nameof(HideProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand UploadProject = new RoutedCommand(nameof(UploadProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand DownloadProject = new RoutedCommand(nameof(DownloadProject), typeof(ProjectListCommands));
        public static readonly RoutedCommand RefreshProjectList = new RoutedCommand(nameof(RefreshProjectList), typeof(ProjectListCommands));
        public static readonly RoutedCommand OpenContextMenu = new RoutedCommand(nameof(OpenContextMenu), typeof(ProjectListCommands));
        public static readonly RoutedCommand InviteMembersToProject = new RoutedCommand(nameof(InviteMembersToProject), typeof(ProjectListCommands));
    }
}
