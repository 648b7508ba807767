/*
 * Shows the messages held by the NLog target named "LimitedMemoryTarget" in a paged, filterable
 * DevExpress grid at /Logging. On initialization the page copies the buffered messages into
 * LogData and subscribes to the target's new-message event. Each later message is parsed and
 * appended on the component's dispatcher, and then the page re-renders. Dispose detaches the
 * handler.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using static RENVETIX.ElsaTia.Common.Diagnostics.LoggingHelper;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Pages
{
    [Route("/Logging")]
    public class Logging : ComponentBase, System.IDisposable
    {
        /// <summary>
        /// Offered in the page-size selector next to an all-rows item; the starting size of 48 is
        /// one of them.
        /// </summary>
        private static readonly IReadOnlyList<int> PageSizes = new[] { 32, 48, 64, 128 };

        private DxGrid LogGrid;
        private LimitedMemoryTarget MemoryTarget;
        /// <summary>
        /// The grid's Data is this same list, which grows as messages arrive and is never trimmed
        /// here.
        /// </summary>
        private List<LogItemViewModel> LogData { get; set; } = new();

        protected override void BuildRenderTree(RenderTreeBuilder builder)
        {
            builder.OpenElement(0, "div");
            builder.OpenComponent<DxGrid>(1);
            builder.AddComponentParameter(2, "ShowFilterRow", true);
            builder.AddComponentParameter(3, "ColumnResizeMode", GridColumnResizeMode.NextColumn);
            builder.AddComponentParameter(4, "CustomizeElement", new System.Action<GridCustomizeElementEventArgs>(Grid_CustomizeElement));
            builder.AddComponentParameter(5, "Data", LogData);
            builder.AddComponentParameter(6, "PageSize", 48);
            builder.AddComponentParameter(7, "PageSizeSelectorVisible", true);
            builder.AddComponentParameter(8, "PageSizeSelectorAllRowsItemVisible", true);
            builder.AddComponentParameter(9, "PageSizeSelectorItems", PageSizes);
            builder.AddComponentParameter(10, "PagerVisible", true);
            builder.AddAttribute(11, "Columns", (RenderFragment)BuildColumns);
            builder.AddComponentReferenceCapture(12, component => LogGrid = (DxGrid)component);
            builder.CloseComponent();
            builder.CloseElement();
        }

        private void BuildColumns(RenderTreeBuilder builder)
        {
            AddColumn(builder, 0, "DateTime", "100px");
            AddColumn(builder, 1, "LogLevel", "20px");
            AddColumn(builder, 2, "ThreadNumber", "20px");
            AddColumn(builder, 3, "Message", null);
        }

        private static void AddColumn(RenderTreeBuilder builder, int sequence, string fieldName, string width)
        {
            // Each column gets its own region keyed by its sequence, so the inner sequence numbers
            // 0 to 2 can repeat across columns without clashing.
            builder.OpenRegion(sequence);
            builder.OpenComponent<DxGridDataColumn>(0);
            builder.AddComponentParameter(1, "FieldName", fieldName);
            // A null width, passed only for Message, sets no Width parameter, so the grid's
            // default sizing applies.
            if (width != null)
            {
                builder.AddComponentParameter(2, "Width", width);
            }
            builder.CloseComponent();
            builder.CloseRegion();
        }

        protected override void OnInitialized()
        {
            // Prepopulate log data
            if (NLog.LogManager.Configuration.FindTargetByName("LimitedMemoryTarget") is LimitedMemoryTarget target)
            {
                LogData.AddRange(target.Logs.Select(LogItemViewModel.FromMessageString));
                // Subscribed after the existing entries are copied, so a message logged between
                // the two steps is neither in the copy nor delivered here. Dispose unsubscribes,
                // so the target does not keep this page alive after it is left.
                MemoryTarget = target;
                target.NewLogMessageEvent += OnMemoryTargetOnNewLogMessageEvent;
            }

            base.OnInitialized();
        }

        private void OnMemoryTargetOnNewLogMessageEvent(object sender, LimitedMemoryTarget.NewLogMessageEventArgs args)
        {
            // The event can be raised on a logging thread, so the list change and the re-render
            // are moved onto the renderer's dispatcher.
            InvokeAsync(() =>
            {
                LogData.Add(LogItemViewModel.FromMessageString(args.Message));
                StateHasChanged();
            });
        }

        public void Dispose()
        {
            if (MemoryTarget != null)
            {
                MemoryTarget.NewLogMessageEvent -= OnMemoryTargetOnNewLogMessageEvent;
            }
        }

        private void Grid_CustomizeElement(GridCustomizeElementEventArgs e)
        {
            // Elements whose visible index yields no LogItemViewModel keep their style.
            if (e.Grid.GetDataItem(e.VisibleIndex) is LogItemViewModel item)
            {
                // The leading space makes this extend any existing style rather than replace it.
                e.Style += $" font-family: monospace; font-size: 12px; background-color: {item.BackgroundColor}; color: {item.Color};";
            }
        }
    }
}
