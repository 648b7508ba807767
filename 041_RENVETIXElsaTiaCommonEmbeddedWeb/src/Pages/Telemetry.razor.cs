/*
 * Shows telemetry tracks in a DevExpress grid on a Blazor page routed at /Telemetry. On start, if
 * the global telemetry service is a LogTraceTelemetryService, the page copies the tracks it
 * already holds into a list and subscribes to its static new-track event. Each later track is
 * appended to that same list on the renderer's thread. Rows are coloured from the view model, and
 * Dispose removes the event handler.
 */
using DevExpress.Blazor;

using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;

using RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

using static RENVETIX.ElsaTia.Common.Telemetry.Implementations.LogTraceTelemetryService;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Pages;

[Route("/Telemetry")]
public class Telemetry : ComponentBase, IDisposable
{
    /// <summary>
    /// The grid's Data is this list, which stays empty when the global service is not a
    /// LogTraceTelemetryService.
    /// </summary>
    private List<TelemetryItemViewModel> TelemetryData { get; set; } = [];
    private DxGrid TelemetryGrid;

    /// <summary>
    /// The render tree is built by hand, and each sequence number identifies one call site for
    /// Blazor's diffing, so the numbers must stay constant and unique per site; gaps such as 15 and
    /// 19 are harmless.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "div");
        builder.OpenComponent<DxGrid>(1);
        builder.AddComponentParameter(2, "ShowFilterRow", true);
        builder.AddComponentParameter(3, "ColumnResizeMode", GridColumnResizeMode.NextColumn);
        builder.AddComponentParameter(4, "CustomizeElement", new Action<GridCustomizeElementEventArgs>(Grid_CustomizeElement));
        builder.AddComponentParameter(5, "Data", (object)TelemetryData);
        // The starting page size of 48 is one of the selector's choices.
        builder.AddComponentParameter(6, "PageSize", 48);
        builder.AddComponentParameter(7, "PageSizeSelectorVisible", true);
        builder.AddComponentParameter(8, "PageSizeSelectorAllRowsItemVisible", true);
        builder.AddComponentParameter(9, "PageSizeSelectorItems", (IReadOnlyList<int>)new[] { 32, 48, 64, 128 });
        builder.AddComponentParameter(10, "PagerVisible", true);
        builder.AddAttribute(11, "Columns", (RenderFragment)(columns =>
        {
            columns.OpenComponent<DxGridDataColumn>(12);
            columns.AddComponentParameter(13, "FieldName", "DateTime");
            columns.AddComponentParameter(14, "Width", "100px");
            columns.CloseComponent();
            columns.OpenComponent<DxGridDataColumn>(16);
            columns.AddComponentParameter(17, "FieldName", "Type");
            columns.AddComponentParameter(18, "Width", "20px");
            columns.CloseComponent();
            columns.OpenComponent<DxGridDataColumn>(20);
            columns.AddComponentParameter(21, "FieldName", "Content");
            columns.CloseComponent();
        }));
        builder.AddComponentReferenceCapture(22, value => TelemetryGrid = (DxGrid)value);
        builder.CloseComponent();
        builder.CloseElement();
    }

    protected override void OnInitialized()
    {
        // Only this implementation exposes the static Tracks list and event, so other services get
        // no rows and no subscription.
        if (ITelemetryService.Global is LogTraceTelemetryService log) 
        {
            this.TelemetryData.AddRange(LogTraceTelemetryService.Tracks.Select(TelemetryItemViewModel.FromTrack));       
            LogTraceTelemetryService.NewTrackMessageEvent += OnNewTrackMessageEvent;
        }
        base.OnInitialized();
    }

    private void OnNewTrackMessageEvent(object? sender, NewTrackMessageEventArgs args)
    {
        // The grid is bound to this same list instance, so appending here and re-rendering is
        // enough for the new row to show.
        // The event may fire on a thread other than the renderer's, so the append and re-render are
        // marshalled through InvokeAsync.
        this.InvokeAsync(() =>
        {
            this.TelemetryData.Add(TelemetryItemViewModel.FromTrack(args.Track));
            StateHasChanged();
        });
    }

    private void Grid_CustomizeElement(GridCustomizeElementEventArgs e)
    {
        // Rows whose item is not a TelemetryItemViewModel keep their style, and the `+=` with a
        // leading space keeps any style already set.
        if (e.Grid.GetDataItem(e.VisibleIndex) is TelemetryItemViewModel person)
            e.Style += $" font-family: monospace; font-size: 12px; background-color: {person.BackgroundColor}; color: {person.Color};";
    }

    public void Dispose()
    {
        // The event is static, so without this unsubscribe the service would keep the disposed
        // page alive and go on invoking its handler.
        LogTraceTelemetryService.NewTrackMessageEvent -= OnNewTrackMessageEvent;
    }
}
