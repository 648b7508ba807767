/*
 * Declares the routed commands for tab actions in the primary area. Each command is created with
 * its field name as its Name and PrimaryArea as owner type, and no input gestures are attached
 * here. A RoutedCommand has no logic of its own. Executing it routes through the element tree to
 * whichever CommandBinding handles it, so the behaviour lives with that binding.
 */
using System.Windows.Input;

namespace RENVETIX.ElsaTia.UI.Framework.Internal
{
    internal static class PrimaryArea
    {
        #region Primary (commands)

        /// <summary>
        /// The PrimClose family; the bindings that handle them define which tabs each one affects.
        /// </summary>
        public static readonly RoutedCommand PrimClose = new RoutedCommand("PrimClose", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimCloseAllInArea = new RoutedCommand("PrimCloseAllInArea", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimCloseAllInAreaButThis = new RoutedCommand("PrimCloseAllInAreaButThis", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimCloseAll = new RoutedCommand("PrimCloseAll", typeof(PrimaryArea));
        /// <summary>
        /// PrimFloat and PrimDock are separate commands, so each can have its own CanExecute
        /// result.
        /// </summary>
        public static readonly RoutedCommand PrimFloat = new RoutedCommand("PrimFloat", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimDock = new RoutedCommand("PrimDock", typeof(PrimaryArea));
        /// <summary>
        /// Split commands for the four directions plus PrimSplitAnywhere.
        /// </summary>
        public static readonly RoutedCommand PrimSplitLeft = new RoutedCommand("PrimSplitLeft", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimSplitRight = new RoutedCommand("PrimSplitRight", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimSplitAbove = new RoutedCommand("PrimSplitAbove", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimSplitBelow = new RoutedCommand("PrimSplitBelow", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimSplitAnywhere = new RoutedCommand("PrimSplitAnywhere", typeof(PrimaryArea));
        /// <summary>
        /// Move commands, with the same direction set as the split commands.
        /// </summary>
        public static readonly RoutedCommand PrimMoveLeft = new RoutedCommand("PrimMoveLeft", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveRight = new RoutedCommand("PrimMoveRight", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAbove = new RoutedCommand("PrimMoveAbove", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveBelow = new RoutedCommand("PrimMoveBelow", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAnywhere = new RoutedCommand("PrimMoveAnywhere", typeof(PrimaryArea));
        /// <summary>
        /// MoveAll variants, with the same directions as the single move commands.
        /// </summary>
        public static readonly RoutedCommand PrimMoveAllLeft = new RoutedCommand("PrimMoveAllLeft", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAllRight = new RoutedCommand("PrimMoveAllRight", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAllAbove = new RoutedCommand("PrimMoveAllAbove", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAllBelow = new RoutedCommand("PrimMoveAllBelow", typeof(PrimaryArea));
        public static readonly RoutedCommand PrimMoveAllAnywhere = new RoutedCommand("PrimMoveAllAnywhere", typeof(PrimaryArea));

        #endregion
    }
}
