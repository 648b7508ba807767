/*
 * Declares a shared set of WPF routed commands for the quotation reader; each carries only a name
 * and owner type and runs no logic itself. When a control invokes one, WPF routes it through the
 * element tree from the command target until a CommandBinding for that command supplies Executed
 * and CanExecute handlers, so the behaviour lives wherever those bindings are registered.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.ViewModels
{
    /// <summary>
    /// Static so XAML and code-behind refer to the same command instances; a CommandBinding matches
    /// the command object itself, so a separately constructed command with the same name would not
    /// reach these bindings.
    /// </summary>
    public static class QuotationReaderCommands
    {
        /// <summary>
        /// The name string matches the field name and, with the owner type, becomes the command's
        /// Name and OwnerType; no input gestures are passed, so no keyboard shortcut is attached
        /// here.
        /// </summary>
        public static RoutedCommand SizeItemCommand = new RoutedCommand("SizeItemCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand SelectAllCommand = new RoutedCommand("SelectAllCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand UnselectAllCommand = new RoutedCommand("UnselectAllCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand CodingToolCommand = new RoutedCommand("CodingToolCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand QuickCodingCommand = new RoutedCommand("QuickCodingCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand RealizeQuotationCommand = new RoutedCommand("RealizeQuotationCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand RealizeCodingCommand = new RoutedCommand("RealizeCodingCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand UnlinkCommand = new RoutedCommand("UnlinkCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand ShowInContextCommand = new RoutedCommand("ShowInContextCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand OpenNetworkCommand = new RoutedCommand("OpenNetworkCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand RenameCommand = new RoutedCommand("RenameCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand DeleteCommand = new RoutedCommand("DeleteCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand ExportCommand = new RoutedCommand("ExportCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand CopyCommand = new RoutedCommand("CopyCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand SearchCommand = new RoutedCommand("SearchCommand", typeof(QuotationReaderCommands));
        /// <summary>
        /// The two toggle commands hold no on/off state; whether an area is shown has to be tracked
        /// by the code that handles them.
        /// </summary>
        public static RoutedCommand ToggleCommentAreaCommand = new RoutedCommand("ToggleCommentAreaCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand ToggleMarginAreaCommand = new RoutedCommand("ToggleMarginAreaCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand MergeCoocQuotationsCommand = new RoutedCommand("MergeCoocQuotationsCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand SplitCoocQuotationsCommand = new RoutedCommand("SplitCoocQuotationsCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand AuxDockCommand = new RoutedCommand("AuxDockCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand OpenNewWindowCommand = new RoutedCommand("OpenNewWindowCommand", typeof(QuotationReaderCommands));
        public static RoutedCommand InsertQuotationCommand = new RoutedCommand("InsertQuotationCommand", typeof(QuotationReaderCommands));
    }
}
