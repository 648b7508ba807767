/*
 * Reports how primary and auxiliary items are docked or floated, through ITelemetry.TrackEvent.
 * Each method sends a fixed event name with a dictionary of string properties, and passes null as
 * the third argument.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.UI.Framework;

public static class TelemetryHelper
{
    public static void SendFloatedStateTelemetry(string primaryItem, FloatingState state, FloatingPointInTime pointInTime)
    {
        ITelemetry.TrackEvent("PrimaryItem.FloatedState", new Dictionary<string, string>
        {
            {"PrimaryItem", primaryItem},
            {"State", state.ToString("G") },
            {"PointInTime",  pointInTime.ToString("G") }
        }, null);
    }

    public static void SendPrimaryItemDockedSideBySide(string primaryItem)
    {
        ITelemetry.TrackEvent("PrimaryItem.DockedSideBySide", new Dictionary<string, string>
            {
                {"PrimaryItem", primaryItem}
            }, null);
    }

    public static void SendAuxiliaryItemDockingState(string auxiliaryItem, string area, bool floated)
    {
        ITelemetry.TrackEvent("AuxiliaryItem.DockingState", new Dictionary<string, string>
        {
            {"AuxiliaryItem", auxiliaryItem},
            {"Area", area},
            {"Floated", floated ? "true" : "false"}
        }, null);
    }

}
