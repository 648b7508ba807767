/*
 * Builds the side navigation for the maintenance pages: a fixed header, then a vertical list of
 * links. The Logging link is always rendered, while the Maintenance, Processing Cloud and
 * Telemetry links appear only when the matching static Global service is available. These checks
 * are evaluated inside BuildRenderTree, so they reflect the globals' state at the time the menu
 * renders, and a link appears or disappears only when the component renders again. Each link is a
 * NavLink that wraps an icon span and a label.
 */
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Routing;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.Extensions.Logging;
using static RENVETIX.ElsaTia.Common.Diagnostics.LoggingHelper;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Components;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Data;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Telemetry.Implementations;
using RENVETIX.ElsaTia.Common.Telemetry.Interfaces;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Shared;

public class NavMenu : ComponentBase
{
    /// <summary>
    /// Conditional blocks keep their own fixed sequence numbers, so skipping a block leaves a gap
    /// rather than shifting later frames, which keeps diffing stable when a service appears later.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        // Static header markup added in one frame; the brand anchor has an empty href, so it
        // points at the app's base address.
        __builder.AddMarkupContent(0, "<div class=\"top-row ps-3 navbar navbar-dark\" b-fu4n7oms4b><div class=\"container-fluid\" b-fu4n7oms4b><a class=\"navbar-brand\" href b-fu4n7oms4b>Maintenance</a></div></div>\r\n\r\n");
        __builder.OpenElement(1, "div");
        __builder.AddAttribute(2, "class", "nav-scrollable");
        __builder.AddAttribute(3, "b-fu4n7oms4b");
        __builder.OpenElement(4, "nav");
        __builder.AddAttribute(5, "class", "flex-column");
        __builder.AddAttribute(6, "b-fu4n7oms4b");
        // Shown only when a global maintenance service has been assigned.
        if ((global::RENVETIX.ElsaTia.Common.Diagnostics.Maintenance.IMaintenanceService.Global != null))
        {
            __builder.OpenElement(7, "div");
            __builder.AddAttribute(8, "class", "nav-item px-3");
            __builder.AddAttribute(9, "b-fu4n7oms4b");
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Routing.NavLink>(10);
            __builder.AddComponentParameter(11, "class", "nav-link");
            __builder.AddComponentParameter(12, "href", "maintenance");
            // NavLink receives its content as a RenderFragment; the inner builder adds the icon
            // span and label text as one markup frame.
            __builder.AddAttribute(13, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(14, "<span class=\"oi oi-wrench\" aria-hidden=\"true\" b-fu4n7oms4b></span> Maintenance\r\n                ");
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        // Processing Cloud is shown only when a global storage provider exists.
        if ((global::RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces.IStorageProvider.Global != null))
        {
            __builder.OpenElement(15, "div");
            __builder.AddAttribute(16, "class", "nav-item px-3");
            __builder.AddAttribute(17, "b-fu4n7oms4b");
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Routing.NavLink>(18);
            __builder.AddComponentParameter(19, "class", "nav-link");
            __builder.AddComponentParameter(20, "href", "processingcloud");
            __builder.AddAttribute(21, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(22, "<span class=\"oi oi-cloud\" aria-hidden=\"true\" b-fu4n7oms4b></span> Processing Cloud\r\n                ");
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        // Logging has no service check and is always listed.
        __builder.OpenElement(23, "div");
        __builder.AddAttribute(24, "class", "nav-item px-3");
        __builder.AddAttribute(25, "b-fu4n7oms4b");
        __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Routing.NavLink>(26);
        __builder.AddComponentParameter(27, "class", "nav-link");
        __builder.AddComponentParameter(28, "href", "logging");
        __builder.AddAttribute(29, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
            __builder2.AddMarkupContent(30, "<span class=\"oi oi-list\" aria-hidden=\"true\" b-fu4n7oms4b></span> Logging\r\n            ");
        }
        ));
        __builder.CloseComponent();
        __builder.CloseElement();
        // A type test rather than a null check: any other telemetry implementation, and a null
        // Global, both hide the link, while LogTraceTelemetryService or a subclass of it shows it.
        if ((global::RENVETIX.ElsaTia.Common.Telemetry.Interfaces.ITelemetryService.Global is global::RENVETIX.ElsaTia.Common.Telemetry.Implementations.LogTraceTelemetryService))
        {
            __builder.OpenElement(31, "div");
            __builder.AddAttribute(32, "class", "nav-item px-3");
            __builder.AddAttribute(33, "b-fu4n7oms4b");
            __builder.OpenComponent<global::Microsoft.AspNetCore.Components.Routing.NavLink>(34);
            __builder.AddComponentParameter(35, "class", "nav-link");
            __builder.AddComponentParameter(36, "href", "telemetry");
            __builder.AddAttribute(37, "ChildContent", (global::Microsoft.AspNetCore.Components.RenderFragment)((__builder2) => {
                __builder2.AddMarkupContent(38, "<span class=\"oi oi-bar-chart\" aria-hidden=\"true\" b-fu4n7oms4b></span> Telemetry\r\n                ");
            }
            ));
            __builder.CloseComponent();
            __builder.CloseElement();
        }
        // Closes the nav element, then the scrollable wrapper div.
        __builder.CloseElement();
        __builder.CloseElement();
    }
}
