/*
 * Shows a page of request and response items taken from the global storage provider, each as a
 * card placed in one of three swim-lane columns (New Request, Processing, Complete). A top toolbar
 * lets the user switch the S3 bucket by region and stage, refresh at once, or set an automatic
 * refresh interval. UpdateDataSourceAsync drives every refresh: it lists "Requests/" and
 * "Responses/", pairs them into cards, keeps the newest ten and re-renders only when something
 * changed. Toolbar clicks arrive as "category:content" item names and go to the region/stage
 * switcher or the timer handler, whose System.Timers.Timer calls back into UpdateDataSourceAsync.
 * Executing a card publishes a processing event, then polls every second until a matching Complete
 * card appears, and the timer is then switched off.
 */
using System.Text.Json;
using System.Timers;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common;
using RENVETIX.ElsaTia.Common.Configuration;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Components;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.Data;
using RENVETIX.ElsaTia.Common.Interfaces;
using RENVETIX.ElsaTia.Common.ProcessingCloud;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Implementations;
using RENVETIX.ElsaTia.Common.ProcessingCloud.Interfaces;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Common.EmbeddedWebServer.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.IO;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Pages;

[Route("/processingcloud")]
public class ProcessingCloud : ComponentBase, IDisposable
{
    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    [Inject]
    private IJSRuntime JSRuntime { get; set; } = null!;

    /// <summary>
    /// Cards currently rendered, one table row each, in the order UpdateDataSourceAsync sorted
    /// them; replaced wholesale only when a refresh yields a different sequence.
    /// </summary>
    private List<ProcessingCardViewModel> ProcessingCardViewModels = new();

    /// <summary>
    /// At most MaxRecords cards are kept; MoreRecordsCount holds how many newer-sorted extras were
    /// cut off, feeding the "… and N more" footer.
    /// </summary>
    private const int MaxRecords = 10;
    private int MoreRecordsCount = 0;

    private string PopupTitle { get; set; } = string.Empty;
    private string PopupOkButtonTitle { get; set; } = "Close";
    private bool PopupVisible { get; set; } = false;

    /// <summary>
    /// Toolbar labels; OnInitializedAsync replaces them with the current stage and region when the
    /// current endpoint is a known bucket.
    /// </summary>
    private string ChangeStage = "Change Bucket Endpoint";
    private string ChangeRegion = "Change Region";

    /// <summary>
    /// Keys are "Region.Stage" and values come from configuration, with a missing key read as an
    /// empty string. The map is also searched by value to recover the current region and stage from
    /// the storage endpoint, so if two keys share a bucket name the first entry found wins.
    /// </summary>
    private readonly Dictionary<string, string> RegionStageToBucketNames = new()
    {
        { "EU.dev", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.EU.dev") ?? string.Empty },
        { "EU.testing", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.EU.testing") ?? string.Empty },
        { "EU.staging", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.EU.staging") ?? string.Empty },
        { "EU.production", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.EU.production") ?? string.Empty },
        { "US.dev", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.US.dev") ?? string.Empty },
        { "US.testing", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.US.testing") ?? string.Empty },
        { "US.staging", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.US.staging") ?? string.Empty },
        { "US.production", ApplicationConfiguration.GetKey("RENVETIX.ProcessingCloud.BucketName.US.production") ?? string.Empty },
    };

    /// <summary>
    /// Keeps the label setup and the timer subscription to the first OnInitializedAsync run, so the
    /// Elapsed handler is attached only once.
    /// </summary>
    private bool Initialized = false;
    /// <summary>
    /// Starts disabled with AutoReset on; OnUpdateTimerItemClick sets its interval and starts or
    /// stops it, and Dispose releases it.
    /// </summary>
    private readonly System.Timers.Timer UpdateTimer = new() { AutoReset = true, Enabled = false };
    private string UpdateTimerInterval { get; set; } = "Refresh: Off";
    private string InfoMessage = "Loading...";
    /// <summary>
    /// Last path segment of a card sent for execution; while set, each refresh checks for a
    /// Complete card ending with it to stop the fast polling.
    /// </summary>
    private string? PendingProcessingIdentifier = null;

    private DxToolbarItem RefreshButton = null!;

    /// <summary>
    /// Builds the page by hand: toolbar, JSON popup, then the swim-lane table. Sequence numbers are
    /// fixed per source position and repeat inside loops, which lets Blazor's diff match repeated
    /// items.
    /// </summary>
    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.OpenComponent<DxToolbar>(0);
        // Only named subitems carry a "category:content" Name; the group headers have none, so
        // clicking them reaches OnTopToolbarItemClick with a null name and is ignored.
        builder.AddComponentParameter(1, "ItemClick", EventCallback.Factory.Create<ToolbarItemClickEventArgs>(this, OnTopToolbarItemClick));
        builder.AddComponentParameter(2, "TitleTemplate", (RenderFragment<object>)(_ => title =>
        {
            title.OpenElement(3, "div");
            title.AddAttribute(4, "class", "info-message");
            title.AddContent(5, InfoMessage);
            title.CloseElement();
        }));
        builder.AddComponentParameter(6, "Items", (RenderFragment)(items =>
        {
            items.OpenComponent<DxToolbarItem>(7);
            items.AddComponentParameter(8, "Text", ChangeRegion);
            items.AddComponentParameter(9, "BeginGroup", true);
            items.AddComponentParameter(10, "Alignment", ToolbarItemAlignment.Right);
            items.AddComponentParameter(11, "Items", (RenderFragment)(regions =>
            {
                // The Name suffixes must match the region parts of the RegionStageToBucketNames
                // keys, since ChangeRegionOrStageAsync joins them into a lookup key.
                foreach (var (text, name) in new[] { ("Europe", "region:EU"), ("United States", "region:US") })
                {
                    regions.OpenComponent<DxToolbarItem>(12);
                    regions.AddComponentParameter(13, "Text", text);
                    regions.AddComponentParameter(14, "Name", name);
                    regions.CloseComponent();
                }
            }));
            items.CloseComponent();

            items.OpenComponent<DxToolbarItem>(15);
            items.AddComponentParameter(16, "Text", ChangeStage);
            items.AddComponentParameter(17, "BeginGroup", true);
            items.AddComponentParameter(18, "Alignment", ToolbarItemAlignment.Right);
            items.AddComponentParameter(19, "Items", (RenderFragment)(stages =>
            {
                // Stage suffixes likewise must match the stage part of the keys, e.g.
                // "stage:staging" with region EU gives "EU.staging".
                foreach (var (text, name) in new[]
                         {
                             ("Development", "stage:dev"),
                             ("Testing", "stage:testing"),
                             ("Staging", "stage:staging"),
                             ("Production", "stage:production")
                         })
                {
                    stages.OpenComponent<DxToolbarItem>(20);
                    stages.AddComponentParameter(21, "Text", text);
                    stages.AddComponentParameter(22, "Name", name);
                    stages.CloseComponent();
                }
            }));
            items.CloseComponent();

            items.OpenComponent<DxToolbarItem>(23);
            items.AddComponentParameter(24, "Text", "Refresh now");
            items.AddComponentParameter(25, "Name", "timer:Now");
            items.AddComponentParameter(26, "Alignment", ToolbarItemAlignment.Right);
            items.AddComponentReferenceCapture(27, reference => RefreshButton = (DxToolbarItem)reference);
            items.CloseComponent();

            items.OpenComponent<DxToolbarItem>(28);
            // The label shows the active interval, e.g. "Refresh: 15 sec." after choosing
            // "timer:15".
            items.AddComponentParameter(29, "Text", UpdateTimerInterval);
            items.AddComponentParameter(30, "BeginGroup", true);
            items.AddComponentParameter(31, "Alignment", ToolbarItemAlignment.Right);
            items.AddComponentParameter(32, "Items", (RenderFragment)(intervals =>
            {
                // The part after "timer:" is parsed as whole seconds by OnUpdateTimerItemClick, so
                // every entry besides "Off" must be an integer; "1 minute" maps to 60.
                foreach (var (text, name) in new[]
                         {
                             ("Off", "timer:Off"),
                             ("1 second", "timer:1"),
                             ("5 seconds", "timer:5"),
                             ("15 seconds", "timer:15"),
                             ("1 minute", "timer:60")
                         })
                {
                    intervals.OpenComponent<DxToolbarItem>(33);
                    intervals.AddComponentParameter(34, "Text", text);
                    intervals.AddComponentParameter(35, "Name", name);
                    intervals.CloseComponent();
                }
            }));
            items.CloseComponent();
        }));
        builder.CloseComponent();

        builder.OpenComponent<DxPopup>(36);
        builder.AddComponentParameter(37, "ShowFooter", true);
        builder.AddComponentParameter(38, "HeaderText", PopupTitle);
        builder.AddComponentParameter(39, "Width", "98%");
        builder.AddComponentParameter(40, "Visible", PopupVisible);
        // Keeps PopupVisible in sync when the popup closes itself, so a later render doesn't
        // reopen it.
        builder.AddComponentParameter(41, "VisibleChanged", EventCallback.Factory.Create<bool>(this, value => { PopupVisible = value; }));
        // The popup body is only an empty div with id JsonEditorId; ShowContentsInPopupAsync fills
        // it through JavaScript once the div exists.
        builder.AddComponentParameter(42, "BodyContentTemplate", (RenderFragment<IPopupElementInfo>)(_ => body =>
        {
            body.OpenElement(43, "div");
            body.AddAttribute(44, "id", JsonEditorId);
            body.CloseElement();
        }));
        builder.CloseComponent();

        builder.OpenElement(45, "div");
        builder.OpenElement(46, "table");
        builder.AddAttribute(47, "class", "swim-lane-table");
        builder.AddMarkupContent(48, "<tr><td class=\"lane-header new-request\">New Request</td>"
                                     + "<td class=\"lane-header processing\">Processing</td>"
                                     + "<td class=\"lane-header complete\">Complete</td></tr>");
        // Each card gets its own row with three cells, and only the cell matching its lane holds
        // the card, so the lanes read as a diagonal timeline rather than stacked columns.
        foreach (var card in ProcessingCardViewModels)
        {
            builder.OpenElement(49, "tr");

            builder.OpenElement(50, "td");
            builder.AddAttribute(51, "class", "new-request");
            if (card.SwimLane == SwimLane.NewRequest)
            {
                builder.OpenComponent<ProcessingCard>(52);
                builder.AddComponentParameter(53, "ViewModel", card);
                // New-request and complete cards get the command callback; processing cards are
                // rendered without one.
                builder.AddComponentParameter(54, "ToolbarClickedCommandAsync", new Func<ProcessingCardCommand, ProcessingCardViewModel, CancellationToken, Task>(OnToolbarClickedCommandAsync));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(55, "td");
            builder.AddAttribute(56, "class", "processing");
            if (card.SwimLane == SwimLane.Processing)
            {
                builder.OpenComponent<ProcessingCard>(57);
                builder.AddComponentParameter(58, "ViewModel", card);
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.OpenElement(59, "td");
            builder.AddAttribute(60, "class", "complete");
            if (card.SwimLane == SwimLane.Complete)
            {
                builder.OpenComponent<ProcessingCard>(61);
                builder.AddComponentParameter(62, "ViewModel", card);
                builder.AddComponentParameter(63, "ToolbarClickedCommandAsync", new Func<ProcessingCardCommand, ProcessingCardViewModel, CancellationToken, Task>(OnToolbarClickedCommandAsync));
                builder.CloseComponent();
            }
            builder.CloseElement();

            builder.CloseElement();
        }

        // The footer row sits inside the table and spans all three lane columns.
        if (MoreRecordsCount > 0)
        {
            builder.OpenElement(64, "tr");
            builder.OpenElement(65, "td");
            builder.AddAttribute(66, "colspan", "3");
            builder.AddAttribute(67, "class", "lane-footer");
            builder.AddMarkupContent(68, "… and ");
            builder.AddContent(69, MoreRecordsCount);
            builder.AddContent(70, " more");
            builder.CloseElement();
            builder.CloseElement();
        }

        builder.CloseElement();
        builder.CloseElement();
    }

    /// <summary>
    /// Fails hard when no global storage provider exists, because every later step reads from it.
    /// Each call, including the first, ends with a full data refresh.
    /// </summary>
    protected override async Task OnInitializedAsync()
    {
        if (!Initialized)
        {
            var storageProvider = IStorageProvider.Global;
            if (storageProvider == null)
            {
                throw new InvalidOperationException("Storage provider is not initialized");
            }

            var currentBucketName = storageProvider.ConnectionEndpoint;
            // Example: if the endpoint equals the bucket configured for "US.staging", the labels
            // become "Change Stage: staging" and "Change Region: US".
            if (RegionStageToBucketNames.ContainsValue(currentBucketName))
            {
                var currentRegionStage = RegionStageToBucketNames.First(kvp => kvp.Value == currentBucketName).Key;
                var currentRegionStageParts = currentRegionStage.Split('.');
                var currentRegion = currentRegionStageParts[0];
                var currentStage = currentRegionStageParts[1];

                ChangeStage = $"Change Stage: {currentStage}";
                ChangeRegion = $"Change Region: {currentRegion}";
            }

            Initialized = true;

            // The timer fires on a thread-pool thread, so InvokeAsync moves the refresh onto the
            // component's dispatcher. The try/catch keeps failures from escaping this async void
            // handler; they are logged instead.
            UpdateTimer.Elapsed += async (sender, e) =>
            {
                try
                {
                    await InvokeAsync(UpdateDataSourceAsync);
                }
                catch (Exception ex)
                {
                    Log.Error(ex, "Timed update of the data source failed");
                }
            };
        }
        await UpdateDataSourceAsync();
        await base.OnInitializedAsync();
    }

    /// <summary>
    /// Either argument may be null, meaning "keep the current one". Returns without change when
    /// there is no provider, the current endpoint is not a known bucket, the target bucket is
    /// unconfigured, or it equals the current bucket.
    /// </summary>
    private async Task ChangeRegionOrStageAsync(string? region, string? stage)
    {
        var storageProvider = IStorageProvider.Global;
        if (storageProvider == null)
        {
            return;
        }

        var currentBucketName = storageProvider.ConnectionEndpoint;
        if (!RegionStageToBucketNames.ContainsValue(currentBucketName))
        {
            Log.Fatal("Could not find the current bucket name {BucketName} in the list of known bucket names", currentBucketName);
            return;
        }

        var currentRegionStage = RegionStageToBucketNames.First(kvp => kvp.Value == currentBucketName).Key;
        var currentRegionStageParts = currentRegionStage.Split('.');
        // Example: current "EU.testing" and a "region:US" click give region "US" and the kept
        // stage "testing", so the lookup key is "US.testing".
        var newRegion = region ?? currentRegionStageParts[0];
        var newStage = stage ?? currentRegionStageParts[1];
        var newRegionStage = $"{newRegion}.{newStage}";

        // The indexer throws for a key outside the map; the toolbar only offers region and stage
        // values that form existing keys.
        var newBucketName = RegionStageToBucketNames[newRegionStage];
        if (string.IsNullOrWhiteSpace(newBucketName))
        {
            Log.Error("Could not find the bucket name for region {Region} and stage {Stage}", newRegion, newStage);
            return;
        }

        if (newBucketName == currentBucketName)
        {
            Log.Warn("The new bucket name {NewBucketName} is the same as the current bucket name {CurrentBucketName}", newBucketName, currentBucketName);
            return;
        }


        // The new provider is always built from an s3 URI, registered as a singleton, and the page
        // then reloads from the storage provider.
        var newStorageProviderUri = new Uri($"s3://{newBucketName}");
        var newStorageProvider = IStorageProvider.FromConnectionUri(newStorageProviderUri);
        ServiceRegistry.Global.RegisterSingletonService(newStorageProvider);

        await UpdateDataSourceAsync();
    }

    /// <summary>
    /// Item names are split at ':' and need exactly two parts, e.g. "timer:5" gives category
    /// "timer" and content "5"; other shapes and unknown categories are silently ignored.
    /// </summary>
    private async Task OnTopToolbarItemClick(ToolbarItemClickEventArgs e)
    {
        var itemName = e.ItemName;
        if (itemName == null)
        {
            return;
        }

        var itemNameParts = itemName.Split(':');
        if (itemNameParts.Length != 2)
        {
            return;
        }

        var category = itemNameParts[0];
        var content = itemNameParts[1];
        switch (category)
        {
            case "region":
                await ChangeRegionOrStageAsync(content, null);
                break;
            case "stage":
                await ChangeRegionOrStageAsync(null, content);
                break;
            case "timer":
                await OnUpdateTimerItemClick(content);
                break;
        }
    }

    /// <summary>
    /// Rebuilds the card list from storage. Called from initialization, toolbar actions and the
    /// timer, so it must run on the component's dispatcher; it throws if the storage provider is
    /// missing.
    /// </summary>
    private async Task UpdateDataSourceAsync()
    {
        var storageProvider = IStorageProvider.Global;
        if (storageProvider == null)
        {
            throw new InvalidOperationException("Storage provider is not initialized");
        }


        if (Log.IsDebugEnabled)
        {
            Log.Debug("Updating data source...");
        }

        // Zero-size objects are dropped, which skips empty placeholder entries under the prefixes.
        var allRequests = await storageProvider.ListAsync("Requests/");
        var requests = allRequests.Where(metadata => metadata.Size > 0)
            .ToHashSet();

        var allResponses = await storageProvider.ListAsync("Responses/");
        // Responses must also have no file extension, e.g. a key ending "abc" is kept but one
        // ending "abc.json" is dropped.
        var responses = allResponses.Where(metadata => metadata.Size > 0 && Path.GetExtension(metadata.StorageKey).Length == 0)
            .ToHashSet();

        // A request found in the response set (by the set's equality for the metadata record)
        // becomes a Complete card carrying the response's LastModified; otherwise it stays a
        // NewRequest card.
        var tasks = requests.Select(request =>
        {
                if (!responses.Contains(request))
                {
                    return new Tuple<SwimLane, StorageItemMetadata>(SwimLane.NewRequest, request);
                }

                var response = responses.First(response => response.StorageKey == request.StorageKey);

                var complete = request with { LastModified = response.LastModified };
                return new Tuple<SwimLane, StorageItemMetadata>(SwimLane.Complete, complete);
            }
        ).ToList();

        // Responses with no matching request are added as Complete cards on their own.
        tasks.AddRange(responses.Where(response => !requests.Contains(response))
            .Select(response => new Tuple<SwimLane, StorageItemMetadata>(SwimLane.Complete, response)));


        // Cards are ordered by SortOrder, highest first, before the cut to MaxRecords, so the
        // retained ten are the highest-sorted.
        var updatedProcessingCardViewModels = tasks.Select(task => ProcessingCardViewModel.FromStorageItemMetadata(task.Item1, task.Item2)).OrderByDescending(card => card.SortOrder).ToList();

        var count = updatedProcessingCardViewModels.Count;
        // Example: 13 cards give MoreRecordsCount 3 and keep the first 10; 7 cards keep all and
        // reset the count to 0.
        if (count > MaxRecords)
        {
            MoreRecordsCount = count - MaxRecords;
            updatedProcessingCardViewModels = (updatedProcessingCardViewModels.Take(MaxRecords)).ToList();
        }
        else
        {
            MoreRecordsCount = 0;
        }

        // Loops over a copy because the list is written by index during the loop. Each card is
        // rebuilt in its same lane from freshly fetched metadata.
        var cards = new List<ProcessingCardViewModel>(updatedProcessingCardViewModels);
        foreach (var card in cards)
        {
            if (card.StorageItemMetadata is { } metadata)
            {
                var oldSwimLane = card.SwimLane;
                var newMetadata = await metadata.RefreshMetadataAsync();
                var newCard = ProcessingCardViewModel.FromStorageItemMetadata(oldSwimLane, newMetadata);
                updatedProcessingCardViewModels[updatedProcessingCardViewModels.IndexOf(card)] = newCard;
            }
        }

        // The time stamp makes the info text change on most refreshes, so even an unchanged card
        // list usually triggers a re-render to update it.
        var endpointInfo = $"records from {storageProvider.ConnectionEndpoint}, last updated: {DateTime.Now:HH:mm:ss}";
        // Element-wise comparison with the rendered list; when equal, the card list is kept and
        // only the info message may change.
        if (updatedProcessingCardViewModels.SequenceEqual(ProcessingCardViewModels))
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug("Nothing changed.");
            }

            // Example: zero cards gives "No records from …", four cards give "4 records from …".
            var updatedInfoMessage = updatedProcessingCardViewModels.Count == 0 ? $"No {endpointInfo}" : $"{updatedProcessingCardViewModels.Count} {endpointInfo}";

            if (InfoMessage != updatedInfoMessage)
            {
                InfoMessage = updatedInfoMessage;
                await InvokeAsync(StateHasChanged);
            }

            return;
        }

        ProcessingCardViewModels = updatedProcessingCardViewModels;
        if (Log.IsDebugEnabled)
        {
            Log.Debug("Updated data source with {Count} records", updatedProcessingCardViewModels.Count);
        }

        InfoMessage = $"{updatedProcessingCardViewModels.Count} {endpointInfo}";


        if (PendingProcessingIdentifier is { } pendingProcessingIdentifier)
        {
            // Matches when a Complete card's identifier ends with the pending segment, e.g.
            // pending "b" matches "a/b".
            var pendingProcessingResponse = updatedProcessingCardViewModels.Any(vm => vm.ProcessingIdentifier.EndsWith(pendingProcessingIdentifier)
                                                                                      && vm.SwimLane == SwimLane.Complete);
            if (pendingProcessingResponse)
            {
                // Cleared before switching the timer off, because that call refreshes again and
                // must not re-enter this branch.
                PendingProcessingIdentifier = null;
                await OnUpdateTimerItemClick("Off");
            }
        }
        await InvokeAsync(StateHasChanged);
    }

    /// <summary>
    /// Execute publishes a processing event and starts fast polling, View opens the content popup,
    /// Delete takes no action, and any other command value throws.
    /// </summary>
    private async Task OnToolbarClickedCommandAsync(ProcessingCardCommand command, ProcessingCardViewModel processingCardViewModel, CancellationToken cancellationToken = default)
    {
        switch (command)
        {
            case ProcessingCardCommand.Execute:
                var storageProvider = IStorageProvider.Global;
                var publisher = IEventPublisher.Global;
                if (storageProvider != null && publisher != null)
                {
                    var protocol = storageProvider.ConnectionEndpoint.StartsWith("/") ? "file" : "s3";
                    var uri = new Uri($"{protocol}://{storageProvider.ConnectionEndpoint}/{"Requests/"}{processingCardViewModel.ProcessingIdentifier}");
                    IProcessStorageUriEvent @event = new ProcessStorageUriEvent(uri);
                    await publisher.PublishAsync(@event, cancellationToken);
                    // Only the part after the last "/" is kept, e.g. "x/y" becomes "y", and
                    // UpdateDataSourceAsync matches it by suffix.
                    PendingProcessingIdentifier = processingCardViewModel.ProcessingIdentifier.Split("/").Last();
                    // Switches to one-second refresh so the response shows up quickly;
                    // UpdateDataSourceAsync switches it off once the Complete card arrives.
                    await OnUpdateTimerItemClick("1");
                }

                break;
            case ProcessingCardCommand.View:
                await ShowContentsInPopupAsync(processingCardViewModel, cancellationToken);
                break;
            case ProcessingCardCommand.Delete:
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }
    }

    private async Task ShowContentsInPopupAsync(ProcessingCardViewModel viewModel, CancellationToken cancellationToken = default)
    {
        // Processing cards return here, so the Processing arm of the switch below is not reached
        // from this path.
        if (viewModel.SwimLane == SwimLane.Processing)
        {
            return;
        }

        var storageProvider = IStorageProvider.Global;
        if (storageProvider == null)
        {
            return;
        }

        var storageKeyPrefix = viewModel.SwimLane switch
        {
            SwimLane.NewRequest => "Requests/",
            SwimLane.Processing => throw new InvalidOperationException("Cannot show contents of a processing item"),
            SwimLane.Complete => "Responses/",
            _ => throw new ArgumentOutOfRangeException()
        };
        var responseStorageKey = storageKeyPrefix + viewModel.ProcessingIdentifier;

        string? jsonString;

        // LoadAsync yields a tuple whose first item is the parsed message and third its metadata;
        // both must be non-null, otherwise the method returns without showing the popup.
        if (viewModel.SwimLane == SwimLane.NewRequest && await storageProvider.LoadAsync(responseStorageKey, ActionRequest.Parser, cancellationToken) is
                { Item1: { } request, Item3: { } requestMetadata })
        {
            // The message's string form is inserted unquoted as a JSON value, so it has to be JSON
            // text for the editor to accept the whole document; the metadata is serialized with
            // System.Text.Json.
            jsonString = "{\"ActionRequest\": " + request + ", \"Metadata\": " + JsonSerializer.Serialize(requestMetadata) + "}";
        }
        else if (viewModel.SwimLane == SwimLane.Complete && await storageProvider.LoadAsync(responseStorageKey, CoreEvent.Parser, cancellationToken) is
                 { Item1: { } response, Item3: { } responseMetadata })
        {
            jsonString = "{\"ActionResponse\": " + response + ", \"Metadata\": " + JsonSerializer.Serialize(responseMetadata) + "}";
        }
        else
        {
            return;
        }

        // The popup is made visible and rendered first, because the editor needs its container div
        // to exist in the DOM.
        PopupTitle = $"Response for {viewModel.ProcessingIdentifier}";
        PopupVisible = true;
        await InvokeAsync(StateHasChanged);

        bool updated = false;
        // Retries every millisecond while the script reports the container as missing; other
        // script errors propagate, and cancellation ends the loop through Task.Delay throwing.
        do
        {
            await Task.Delay(1, cancellationToken);
            try
            {
                await JSRuntime.InvokeVoidAsync("initJsonEditor", JsonEditorId, jsonString);
                updated = true;
            }
            catch (Microsoft.JSInterop.JSException ex) when (ex.Message.Contains("No container element provided."))
            {
                Log.Warn("Could not find the container element for the JSON editor. Trying again...");
            }
        } while (!updated);
    }


    /// <summary>
    /// "Now" refreshes at once and leaves the timer untouched. Any other value stops the timer,
    /// restarts it for a numeric interval, and always ends with a refresh.
    /// </summary>
    private async Task OnUpdateTimerItemClick(string itemName)
    {
        if (itemName == "Now")
        {
            await UpdateDataSourceAsync();
            return;
        }

        UpdateTimer.Stop();
        UpdateTimer.Enabled = false;

        if (itemName != "Off")
        {
            // The value is whole seconds, e.g. "15" gives 15000 ms; a non-numeric value other than
            // "Off" makes int.Parse throw.
            var intervalSeconds = int.Parse(itemName);
            UpdateTimer.Interval = intervalSeconds * 1000;
            UpdateTimer.Start();
            UpdateTimer.Enabled = true;
            UpdateTimerInterval = $"Refresh: {intervalSeconds} sec.";
        }
        else
        {
            UpdateTimerInterval = "Refresh: Off";
        }

        await UpdateDataSourceAsync();
    }

    /// <summary>
    /// Stopping and disposing the timer keeps Elapsed from calling into the component after it has
    /// left the page.
    /// </summary>
    public void Dispose()
    {
        UpdateTimer.Stop();
        UpdateTimer.Dispose();
    }

    // constants
    private const string JsonEditorId = "MyJsonEditor";
}
