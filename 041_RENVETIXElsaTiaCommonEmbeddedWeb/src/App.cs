using System;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Shared;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer;

/// <summary>
/// The HTML page around every maintenance page: the document's head, the side menu
/// (<see cref="NavMenu"/>) and the page itself.
/// </summary>
public sealed class App : ComponentBase
{
    /// <summary>The page shown.</summary>
    [Parameter]
    public Type PageType { get; set; } = null!;

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenElement(0, "html");
        builder.AddAttribute(1, "lang", "en");
        builder.AddMarkupContent(2, "<head><meta charset=\"utf-8\" /><meta name=\"viewport\" content=\"width=device-width, initial-scale=1.0\" />"
                                    + "<title>Maintenance</title>"
                                    + "<style>body{font-family:sans-serif;margin:0}.page{display:flex}.sidebar{min-width:200px;background:#2b2b4b}"
                                    + ".sidebar a{color:#ddd;display:block;padding:6px 12px;text-decoration:none}main{flex:1;padding:12px}"
                                    + "table{border-collapse:collapse}th,td{border:1px solid #ccc;padding:2px 6px;text-align:left}</style></head>");
        builder.OpenElement(3, "body");
        builder.OpenElement(4, "div");
        builder.AddAttribute(5, "class", "page");
        builder.OpenElement(6, "div");
        builder.AddAttribute(7, "class", "sidebar");
        builder.OpenComponent<NavMenu>(8);
        builder.CloseComponent();
        builder.CloseElement();
        builder.OpenElement(9, "main");
        builder.OpenComponent(10, PageType);
        builder.CloseComponent();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
    }
}
