using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;


namespace RENVETIX.ElsaTia.ElraVan
{
    /// <summary>
    /// Enthält alle lokalisierbaren Texte. Die Informationen werden als UiString gespeichert.
    /// Eine Lokalisierung kann erst zur Laufzeit erfolgen. D.h.man muß aus diesen Texten nach dem Einlesen der resx-Dateien
    /// fertige Strings bilden und in die 1)FilterDescription für den Basisfilter und 2) in das ReportTitle eintragen.
    /// </summary>
	public class AsposeReportTexts
	{
        // dieser Text wird verwendet, um die aktuelle Filter-Auswahl zu beschreiben (i.d.Regel GUIDEs )
		public UiString FilterSelected { get; set; }
        // Sonderfall: wenn 0 und 1 anstehen, kann die AUswahl durch "ALL" beschrieben werden
        public UiString FilterAll { get; set; }
        // Text um die Summe der Fragmente je GUID beim Zeigen der Filter-Ansicht im Viewer anzuzeigen
        public UiString FilterGeneric { get; set; }

        // enthält den Titel des Reports je Report-Art
        public Dictionary<string, string> ReportTitle { get; set; }

        public AsposeReportTexts()
        {
            ReportTitle = new();
        }

        public AsposeReportTexts(ReportType reportType, string reportTitle)
            : this()
        {
            // Enum.GetName returns null for a value with no named member (for example a cast
            // integer), which then falls back to the Unspecified key.
            string s = Enum.GetName(typeof(ReportType), reportType);
            if (s == null)
            {
                s = Enum.GetName(typeof(ReportType), ReportType.Unspecified);
            }
            // The indexer replaces any title already stored under the same report-type name
            // instead of throwing as Add would.
            ReportTitle[s] = reportTitle;
        }
    }
}
