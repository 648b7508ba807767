/*
 * Renders one request card showing client, a time label, action, short id, size and up to three
 * emoji command buttons, all read from the ViewModel parameter. The time label depends on the swim
 * lane: creation time for new requests, the view model's own text while processing, and
 * last-modified time when complete. Each button runs OnExecuteCommandAsync on a thread-pool task;
 * that method awaits the parent-supplied ToolbarClickedCommandAsync callback with the command and
 * this card's view model, then asks for a re-render through InvokeAsync. ViewModel must be set
 * before the first render.
 */
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Data;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Components;

public class ProcessingCard : ComponentBase
{
    /// <summary>
    /// Every render and each computed property below dereference this without a null check, so a
    /// null view model fails rendering.
    /// </summary>
    [Parameter]
    public ProcessingCardViewModel ViewModel { get; set; }

    /// <summary>
    /// Optional; when null, a button click only re-renders the card.
    /// </summary>
    [Parameter]
    public Func<ProcessingCardCommand, ProcessingCardViewModel, CancellationToken, Task> ToolbarClickedCommandAsync { get; set; }

    /// <summary>
    /// Only cards in the NewRequest lane show the execute (🚀) button; the view and delete buttons
    /// are always present.
    /// </summary>
    bool ExecuteVisible => ViewModel.SwimLane == SwimLane.NewRequest;

    /// <summary>
    /// Each frame keeps a fixed sequence number so Blazor's diff can match frames between renders;
    /// these numbers must not be reused or reordered when markup changes.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder __builder)
    {
        __builder.OpenElement(0, "div");
        __builder.AddAttribute(1, "class", "processingcard");
        // Valueless scope attribute that ties these elements to the component's isolated CSS;
        // every element here carries the same one.
        __builder.AddAttribute(2, "b-svdzm1t154");
        __builder.OpenElement(3, "div");
        __builder.AddAttribute(4, "class", "processingcard-top");
        __builder.AddAttribute(5, "b-svdzm1t154");
        __builder.OpenElement(6, "div");
        __builder.AddAttribute(7, "b-svdzm1t154");
        __builder.AddContent(8, ViewModel.Client);
        __builder.CloseElement();
        __builder.AddMarkupContent(9, "\r\n    ");
        __builder.OpenElement(10, "div");
        __builder.AddAttribute(11, "b-svdzm1t154");
        // Text chosen by ProcessingTime, which throws for any SwimLane value outside the three it
        // handles.
        __builder.AddContent(12, ProcessingTime);
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(13, "\r\n  ");
        __builder.OpenElement(14, "div");
        __builder.AddAttribute(15, "class", "processingcard-center");
        __builder.AddAttribute(16, "b-svdzm1t154");
        __builder.AddContent(17, ViewModel.Action);
        __builder.CloseElement();
        __builder.AddMarkupContent(18, "\r\n  ");
        __builder.OpenElement(19, "div");
        __builder.AddAttribute(20, "class", "processingcard-footer");
        __builder.AddAttribute(21, "b-svdzm1t154");
        __builder.OpenElement(22, "div");
        __builder.AddAttribute(23, "class", "processingcard-bottom");
        __builder.AddAttribute(24, "b-svdzm1t154");
        __builder.OpenElement(25, "div");
        __builder.AddAttribute(26, "b-svdzm1t154");
        __builder.AddContent(27, ViewModel.ShortId);
        __builder.CloseElement();
        __builder.AddMarkupContent(28, "\r\n      ");
        __builder.OpenElement(29, "div");
        __builder.AddAttribute(30, "b-svdzm1t154");
        __builder.AddContent(31, MoreMathExtensions.ToHumanReadableByteSize(ViewModel.Size));
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.AddMarkupContent(32, "\r\n    ");
        __builder.OpenElement(33, "div");
        __builder.AddAttribute(34, "class", "processingcard-buttonbar");
        __builder.AddAttribute(35, "b-svdzm1t154");
        // The three buttons share styling and differ only in emoji text, visibility and the
        // ProcessingCardCommand they send.
        __builder.OpenComponent<DxButton>(36);
        __builder.AddComponentParameter(37, "CssClass", "popup-button me-2 mb-2");
        __builder.AddComponentParameter(38, "RenderStyle", ButtonRenderStyle.Primary);
        __builder.AddComponentParameter(39, "Text", "🚀");
        __builder.AddComponentParameter(40, "Visible", ExecuteVisible);
        // Task.Run moves the command off the renderer's context, which is why
        // OnExecuteCommandAsync must marshal its re-render back with InvokeAsync.
        __builder.AddComponentParameter(41, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
            () => Task.Run(async () => await OnExecuteCommandAsync(ProcessingCardCommand.Execute))));
        __builder.CloseComponent();
        __builder.AddMarkupContent(42, "\r\n        ");
        __builder.OpenComponent<DxButton>(43);
        __builder.AddComponentParameter(44, "CssClass", "popup-button me-2 mb-2");
        __builder.AddComponentParameter(45, "RenderStyle", ButtonRenderStyle.Primary);
        __builder.AddComponentParameter(46, "Text", "🔎");
        __builder.AddComponentParameter(47, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
            () => Task.Run(async () => await OnExecuteCommandAsync(ProcessingCardCommand.View))));
        __builder.CloseComponent();
        __builder.AddMarkupContent(48, "\r\n        ");
        __builder.OpenComponent<DxButton>(49);
        __builder.AddComponentParameter(50, "CssClass", "popup-button me-2 mb-2");
        __builder.AddComponentParameter(51, "RenderStyle", ButtonRenderStyle.Primary);
        __builder.AddComponentParameter(52, "Text", "🚮");
        __builder.AddComponentParameter(53, "Click", EventCallback.Factory.Create<MouseEventArgs>(this,
            () => Task.Run(async () => await OnExecuteCommandAsync(ProcessingCardCommand.Delete))));
        __builder.CloseComponent();
        __builder.CloseElement();
        __builder.CloseElement();
        __builder.CloseElement();
    }

    /// <summary>
    /// Bands by elapsed time since the given date, not by calendar day: 30 hours ago gives
    /// TotalDays 1.25 and the "Yesterday" branch, 3 days gives the full yy-MM-dd stamp, anything up
    /// to one day gives "Today".
    /// </summary>
    static string ToHumanReadableDate(DateTime date)
    {
        DateTime dt = DateTime.Now;
        TimeSpan timeSpan = dt - date;
        return timeSpan.TotalDays switch
        {
            > 2 => date.ToString("yy-MM-dd HH:mm:ss"),
            > 1 => "Yesterday" + date.ToString(" HH:mm:ss"),
            _ => "Today " + date.ToString("HH:mm:ss")
        };
    }

    /// <summary>
    /// Fades with age of the last change: over 2 days 0.5, over 1 day 0.75, otherwise fully opaque.
    /// </summary>
    double Opacity => (DateTime.Now - ViewModel.LastModified) switch
    {
        var ts when ts.TotalDays > 2 => 0.5,
        var ts when ts.TotalDays > 1 => 0.75,
        var _ => 1.0,
    };

    /// <summary>
    /// Processing cards show the view model's text as is; the other two lanes format a timestamp
    /// through ToHumanReadableDate.
    /// </summary>
    string ProcessingTime => ViewModel.SwimLane switch
    {
        SwimLane.NewRequest => ToHumanReadableDate(ViewModel.Created),
        SwimLane.Processing => ViewModel.ProcessingTime,
        SwimLane.Complete => ToHumanReadableDate(ViewModel.LastModified),
        _ => throw new ArgumentOutOfRangeException()
    };

    /// <summary>
    /// Maps each lane to a named CSS colour; an unknown lane throws instead of falling back.
    /// </summary>
    string CardColor => ViewModel.SwimLane switch
    {
        SwimLane.NewRequest => "lightskyblue",
        SwimLane.Processing => "lightgoldenrodyellow",
        SwimLane.Complete => "palegreen",
        _ => throw new ArgumentOutOfRangeException()
    };

    /// <summary>
    /// The parent's callback is awaited first, so the re-render reflects whatever it changed in the
    /// view model.
    /// </summary>
    async Task OnExecuteCommandAsync(ProcessingCardCommand command, CancellationToken cancellationToken = default)
    {
        if (ToolbarClickedCommandAsync is not null)
        {
            await ToolbarClickedCommandAsync(command, ViewModel, cancellationToken);
        }

        // Required because this runs on a thread-pool task, and StateHasChanged must run on the
        // renderer's synchronisation context.
        await InvokeAsync(StateHasChanged);
    }
}
