/*
 * Declares the static routed WPF commands for the diagram view. Each command is named after its
 * field and owned by this class. They hold no logic: whatever CommandBinding handles a command
 * decides what it does and whether it can run.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Visualization.Diagrams.Sankey.ViewModel
{
    public static class DiagramVisualizationCommands
    {
        /// <summary>
        /// The name string given to each constructor repeats its field name. Keep the two in step
        /// when renaming.
        /// </summary>
        public static RoutedCommand LinkColorModeCommand = new RoutedCommand("LinkColorModeCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand ToggleLinkColorModeCommand = new RoutedCommand("ToggleLinkColorModeCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand FitToWindowCommand = new RoutedCommand("FitToWindowCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand ToggleOrientationCommand = new RoutedCommand("ToggleOrientationCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand ToggleDarkModeCommand = new RoutedCommand("ToggleDarkModeCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand LayoutCommand = new RoutedCommand("LayoutCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand ToggleLayoutModeCommand = new RoutedCommand("ToggleLayoutModeCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand ToggleAutoLayoutCommand = new RoutedCommand("ToggleAutoLayoutCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand RespectManualNodePlacementCommand = new RoutedCommand("RespectManualNodePlacementCommand", typeof(DiagramVisualizationCommands));

        public static RoutedCommand IsAutoLayoutEnabledCommand = new RoutedCommand("IsAutoLayoutEnabledCommand", typeof(DiagramVisualizationCommands));






    }
}
