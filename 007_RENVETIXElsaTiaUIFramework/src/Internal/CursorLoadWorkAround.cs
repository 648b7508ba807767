/*
 * Loads the cursors used by the document overlay, the drag-and-drop docking manager and
 * GridViewColumnHeader. It hands their three initializers to
 * CursorLoadHelper.TryAndRetryCursorLoad, which decides when and how often they run.
 */
using System;
using System.Reflection;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Documents.Overlay;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;

namespace RENVETIX.ElsaTia.UI.Framework.Internal;

internal static class CursorLoadWorkAround
{
    public static void ForceLoadCursors()
    {
        CursorLoadHelper.TryAndRetryCursorLoad((Action) (() => DocumentOverlay.InitializeCursors()), (Action) (() => MouseDragDropDockingManager.InitializeCursors()), new Action(CursorLoadWorkAround.InitializeGridViewColumnHeader));
    }

    public static void InitializeGridViewColumnHeader()
    {
        // A throwaway header instance is needed because both properties are instance properties.
        GridViewColumnHeader obj = new GridViewColumnHeader();
        Type type = typeof (GridViewColumnHeader);
        // Reads two non-public properties through reflection only to run their getters; the values
        // are discarded. If a property is not found, GetProperty returns null and this line
        // throws.
        type.GetProperty("SplitCursor".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty).GetValue(obj);
        type.GetProperty("SplitOpenCursor".NlsNeutral(), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetProperty).GetValue(obj);
    }
}
