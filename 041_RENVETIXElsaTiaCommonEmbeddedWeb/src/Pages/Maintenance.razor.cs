/*
 * Code-behind for the maintenance page served at "/" and "/maintenance": it shows the global
 * maintenance service's node-group tree, lists the properties and commands of the selected group,
 * and lets the user set values or run commands. Selecting a tree node stores SelectedNodeGroup,
 * which every later property and command handler reads. A bare button argument opens a popup whose
 * fields and value history are prepared by SetupPopupHistory, and the popup's OK, Previous and
 * Next handlers then act on that state. Popup history is loaded from protected browser local
 * storage after the first render and written back when a new value is accepted. An optional timer
 * re-renders the page periodically.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using System.Timers;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Server.ProtectedBrowserStorage;
using Microsoft.AspNetCore.Components.Web;
using NLog;
using RENVETIX.ElsaTia.Common.Async;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Pages;

[Route("/")]
[Route("/maintenance")]
public partial class Maintenance
{
    protected override async Task OnInitializedAsync()
    {
        // Without a global service the tree data source stays empty and the page shows no nodes.
        var service = IMaintenanceService.Global;
        if (service != null)
        {
            TreeDataSource.Add(service.RootNodeGroup);
        }

        // The Initialized guard keeps the Elapsed handler from being attached more than once while
        // the flag stays set.
        if (!Initialized)
        {
            Initialized        =  true;
            // Elapsed fires on a thread-pool thread, so InvokeAsync is needed to run
            // StateHasChanged on the renderer's synchronization context.
            UpdateTimer.Elapsed += async (sender, e) => 
            {
                await InvokeAsync(StateHasChanged);
            };
        }
        
        await base.OnInitializedAsync();
    }

    protected override async Task OnAfterRenderAsync(bool firstRender)
    {
        // Browser storage goes through JS interop, which is unavailable during prerendering, so
        // the history is loaded only after the first render.
        if (firstRender)
        {
            var reset = false;
            try
            {
                // This first read only probes the stored entry. If it cannot be read or
                // deserialized, the entry is deleted so the real read below starts from a clean
                // state.
                await BrowserStorage.GetAsync<Dictionary<string, List<string>>>(PopupHistoryAccessKey);
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to get PopupHistory from BrowserStorage, resetting…");
                reset = true;
            }

            if (reset)
            {
                try
                {
                    await BrowserStorage.DeleteAsync(PopupHistoryAccessKey);
                }
                catch (Exception e)
                {
                    Log.Error(e, "Failed to delete PopupHistory from BrowserStorage");
                }
            }

            try
            {
                var result = await BrowserStorage.GetAsync<Dictionary<string, List<string>>>(PopupHistoryAccessKey);
                // If nothing is stored, PopupHistory keeps its empty dictionary. StateHasChanged
                // is called because the data arrives after rendering has already happened.
                if (result.Success && result.Value != null)
                {
                    PopupHistory = result.Value;
                    StateHasChanged();
                }
            }
            catch (Exception e)
            {
                Log.Error(e, "Failed to get PopupHistory from BrowserStorage");
            }
        }
    }

    private async Task OnTopToolbarItemClick(ToolbarItemClickEventArgs e)
    {
        switch (e.ItemName)
        {
            case "Now":
                await InvokeAsync(StateHasChanged);
                break;
            
            case "Off":
                UpdateTimer.Stop();
                UpdateTimer.Enabled    = false;
                UpdateTimerInterval = $"Refresh: Off";
                await InvokeAsync(StateHasChanged);
                break;
            
            // Item names are seconds. For example, "15" gives Interval = 15 * 1000 = 15000 and the
            // label "Refresh: 15 sec.". The timer is stopped before the interval changes and then
            // restarted. Unknown item names are ignored.
            case "1":
            case "5":
            case "15":
            case "60":
                UpdateTimer.Stop();
                UpdateTimer.Interval   = int.Parse(e.ItemName) * 1000;
                UpdateTimer.Start();
                UpdateTimer.Enabled    = true;
                UpdateTimerInterval = $"Refresh: {int.Parse(e.ItemName)} sec.";
                await InvokeAsync(StateHasChanged);
                break;
        }
    }

    private async Task BeforeNodeExpansion(TreeViewNodeEventArgs e)
    {
        if (e.NodeInfo.DataItem is INodeGroup nodeGroup)
        {
            await InvokeAsync(StateHasChanged);
        }
    }

    private async Task SelectionChanged(TreeViewNodeEventArgs e)
    {
        // Everything is cleared first, so selecting a node that is not an INodeGroup leaves the
        // property, command and result areas empty.
        PropertyTitles        = null;
        CommandTitles         = null;
        SelectedNodeGroup = null;
        ResultOutput          = string.Empty;
        if (e.NodeInfo.DataItem is INodeGroup nodeGroup)
        {
            SelectedNodeGroup = nodeGroup;
            var properties = nodeGroup.Properties;
            if (properties != null)
            {
                PropertyTitles = properties.Keys.ToList();
            }

            var commands = nodeGroup.Commands;
            if (commands != null)
            {
                CommandTitles = commands.Keys.ToList();
            }
        }
        await InvokeAsync(StateHasChanged);
    }

    private string GetPropertyValue(string propertyName, int maxLength = 0)
    {
        var properties = SelectedNodeGroup?.Properties;
        if (properties != null && properties.TryGetValue(propertyName, out var property))
        {
            // String interpolation turns a null value into an empty string. With maxLength 10, a
            // 15-character value becomes its first 10 characters plus "…". A maxLength of 0 or
            // less means no limit.
            var value = $"{property.GetValue()}";
            if (maxLength > 0 && value.Length > maxLength) value = value[..maxLength] + "…";
            return value;
        }
        return string.Empty;
    }

    private bool IsPropertyValueSelected(string propertyName, string currentValue)
    {
        var properties = SelectedNodeGroup?.Properties;
        // This is true only when the property defines ValidValues and currentValue equals the
        // string form of the property's current value. A missing selection or property gives
        // false.
        return properties != null && properties.TryGetValue(propertyName, out var property) && property.ValidValues != null && currentValue == property.GetValue()?.ToString();
    }

    private bool IsPropertyEditable(string propertyName)
    {
        var properties = SelectedNodeGroup?.Properties;
        return properties != null && properties.TryGetValue(propertyName, out var property) && !property.IsReadOnly;
    }

    private async Task OnPropertyButtonClick(MouseEventArgs e, string propertyAndValue)
    {
        var propertyName = propertyAndValue;
        // The argument is either "Name(Value)" for a direct set or a bare "Name" that opens the
        // popup. PropertyName is greedy, so the split happens at the last "(" that is followed by
        // a ")". For example, "Level(3)" gives Level and 3.
        var regex        = new Regex("(?<PropertyName>.*)\\((?<Value>.*)\\)");
        var match        = regex.Match(propertyAndValue);
        if (match.Success)
        {
            propertyName = match.Groups["PropertyName"].Value;
            var value    = match.Groups["Value"].Value;
            var properties    = SelectedNodeGroup?.Properties;
            if (properties != null && properties.TryGetValue(propertyName, out var property))
            {
                // A direct set goes through the same ValidValues check as the popup. If the
                // property is missing or has no setter, the method returns without re-rendering.
                if (property.SetValue != null)
                {
                    if (property.ValidValues == null || property.ValidValues.IsValid(value))
                    {
                        property.SetValue(value);
                        Log.Info("Changed value of {Property} to {NewValue}", propertyName, value);
                        ResultOutput =  $"{DateTime.Now:HH:mm:ss}" + $" Changed value of '{propertyName}' to '{value}'";
                        PopupVisible = false;
                    }
                    else
                    {
                        PopupParameterError = "Invalid value";
                    }
                    await InvokeAsync(StateHasChanged);
                }
            }
            return;
        }
        // Bare name: the popup is prefilled with the current value, uses "Set" as its OK title,
        // and PopupTitle later serves as the lookup key in OnPopupOkButtonClick.
        if (SelectedNodeGroup is { Properties: not null } nodeGroup)
        {
            if (nodeGroup.Properties.TryGetValue(propertyName, out var property))
            {
                PopupTitle                = propertyName;
                PopupParameterValue       = $"{property.GetValue()}";
                PopupParameterDescription = string.Empty;
                PopupParameterError       = string.Empty;
                PopupOkButtonTitle        = "Set";
                SetupPopupHistory(nodeGroup.Title, propertyName);
                PopupVisible              = true;
                await InvokeAsync(StateHasChanged);
            }
        }
    }

    private void SetupPopupHistory(string nodeGroupTitle, string propertyName)
    {
        // Histories are kept per node group and name. For example, group "Drive" and property
        // "Speed" use the key "Drive_Speed". The new list is held only in memory until
        // UpdatePopupHistoryAsync writes the whole dictionary.
        PopupHistoryKey = nodeGroupTitle + "_" + propertyName;
        if (!PopupHistory.ContainsKey(PopupHistoryKey))
        {
            PopupHistory.Add(PopupHistoryKey, new List<string>());
        }
        SelectedPopupHistory = PopupHistory[PopupHistoryKey];
        // A non-empty current value is added to the history, so a property's history always
        // contains the value it was opened with.
        if (!string.IsNullOrEmpty(PopupParameterValue) && !SelectedPopupHistory.Contains(PopupParameterValue))
        {
            SelectedPopupHistory.Add(PopupParameterValue);
        }
        // The index points at the current value. For an empty value, such as a freshly opened
        // command popup, it is Count, one past the end, so Previous shows the last entry. With
        // ["a","b"] and value "", the index is 2.
        PopupHistoryIndex = string.IsNullOrEmpty(PopupParameterValue) || !SelectedPopupHistory.Contains(PopupParameterValue) ? SelectedPopupHistory.Count : SelectedPopupHistory.IndexOf(PopupParameterValue);
    }

    private async Task OnPopupPreviousButtonClick()
    {
        // PopupHistoryIndex must be at least 1 here and at most Count - 2 in
        // OnPopupNextButtonClick, or the list indexer throws. With ["a","b","c"] and index 2,
        // Previous shows "b" and sets the index to 1.
        PopupParameterValue = SelectedPopupHistory[--PopupHistoryIndex];
        await InvokeAsync(StateHasChanged);
    }

    private async Task OnPopupNextButtonClick()
    {
        PopupParameterValue = SelectedPopupHistory[++PopupHistoryIndex];
        await InvokeAsync(StateHasChanged);
    }

    private async Task UpdatePopupHistoryAsync()
    {
        // Only a value not already in the history triggers a storage write, and the whole
        // dictionary under one key is written each time.
        if (!SelectedPopupHistory.Contains(PopupParameterValue))
        {
            SelectedPopupHistory.Add(PopupParameterValue);
            await BrowserStorage.SetAsync(PopupHistoryAccessKey, PopupHistory);
        }
    }

    private async Task OnPopupOkButtonClick()
    {
        // PopupTitle is looked up as a property first. The command branch is reached only when no
        // property with that name exists.
        if (SelectedNodeGroup is { Properties: not null } nodeGroup && nodeGroup.Properties.TryGetValue(PopupTitle, out var property))
        {
            if (property.SetValue != null)
            {
                if (property.ValidValues == null || property.ValidValues.IsValid(PopupParameterValue))
                {
                    property.SetValue(PopupParameterValue);
                    Log.Info("Changed value of {Property} to {NewValue}", PopupTitle, PopupParameterValue);
                    ResultOutput =  $"{DateTime.Now:HH:mm:ss}" + $" Changed value of '{PopupTitle}' to '{PopupParameterValue}'";
                    await UpdatePopupHistoryAsync();
                    PopupVisible = false;
                }
                else
                {
                    PopupParameterError = "Invalid value";
                }
            }
        }
        else if (SelectedNodeGroup is { Commands: not null } node)
        {
            if (node.Commands.TryGetValue(PopupTitle, out var popupCommand))
            {
                // The command branch needs ValidValues, matching OnCommandButtonClick, which opens
                // the popup only for such commands. On an invalid value the popup stays open and
                // shows the error.
                if (popupCommand.ValidValues != null)
                {
                    if (popupCommand.ValidValues.IsValid(PopupParameterValue))
                    {
                        await ExecuteCommandAsync(PopupTitle, PopupParameterValue);
                        await UpdatePopupHistoryAsync();
                        PopupVisible = false;
                    }
                    else
                    {
                        PopupParameterError = "Invalid value";
                    }
                }
            }
        }
        await InvokeAsync(StateHasChanged);
    }

    private async Task OnCommandButtonClick(MouseEventArgs e, string commandAndParameter)
    {
        var commandName = commandAndParameter;
        // "Name(Param)" runs the command directly with Param and skips ValidValues validation. A
        // bare name runs with a null parameter when the command has no ValidValues, and otherwise
        // opens an empty "Execute" popup.
        var regex       = new Regex("(?<CommandName>.*)\\((?<Parameter>.*)\\)");
        var match       = regex.Match(commandAndParameter);
        if (match.Success)
        {
            commandName = match.Groups["CommandName"].Value;
            var parameter    = match.Groups["Parameter"].Value;
            await ExecuteCommandAsync(commandName, parameter);
            return;
        }
        if (SelectedNodeGroup is { Commands: not null } node)
        {
            if (node.Commands.TryGetValue(commandName, out var command))
            {
                if (command.ValidValues == null)
                {
                    await ExecuteCommandAsync(commandName);
                }
                else
                {
                    PopupTitle                = commandName;
                    PopupParameterValue       = string.Empty;
                    PopupParameterDescription = command.ParameterDescription ?? string.Empty;
                    PopupParameterError       = string.Empty;
                    PopupOkButtonTitle        = "Execute";
                    SetupPopupHistory(node.Title, commandName);
                    PopupVisible = true;
                    await InvokeAsync(StateHasChanged);
                }
            }
        }
    }

    private async Task ExecuteCommandAsync(string commandName, string? parameter = null)
    {
        // Output and logging happen only when the command returns a non-null result. After the
        // immediate re-render, another one is queued through DebouncedExecutor.
        if (SelectedNodeGroup?.Commands != null && SelectedNodeGroup.Commands.TryGetValue(commandName, out var commandMethod) && await commandMethod.Command(parameter) is { } result)
        {
            Log.Info("Result from command: {Command}: {Result}", commandName, result);
            ResultOutput = $"{DateTime.Now:HH:mm:ss}" + $" Result from command: '{commandName}'" + Environment.NewLine + result;
            await InvokeAsync(StateHasChanged);
            DebouncedExecutor.Schedule(() => InvokeAsync(StateHasChanged));
        }
    }

    [Inject]
    private ProtectedLocalStorage BrowserStorage { get; set; } = null!;

    private DebouncedExecutor DebouncedExecutor { get; } = new DebouncedExecutor(1000L);

    private string TreeFilterString { get; set; } = string.Empty;

    /// <summary>
    /// If there is no entry assembly, the null name concatenates as empty and the key is just
    /// "PopupHistory".
    /// </summary>
    private readonly string PopupHistoryAccessKey = Assembly.GetEntryAssembly()?.GetName().Name + "PopupHistory";

    /// <summary>
    /// AutoReset makes Elapsed repeat at each interval. The timer stays disabled until a refresh
    /// interval is chosen on the toolbar.
    /// </summary>
    private readonly System.Timers.Timer UpdateTimer = new System.Timers.Timer { AutoReset = true, Enabled = false };

    private string UpdateTimerInterval { get; set; } = "Refresh: Off";

    private string PopupTitle { get; set; } = string.Empty;

    private string PopupOkButtonTitle { get; set; } = string.Empty;

    private string PopupParameterValue { get; set; } = string.Empty;

    private string PopupParameterDescription { get; set; } = string.Empty;

    private string PopupParameterError { get; set; } = string.Empty;

    private string ResultOutput { get; set; } = string.Empty;

    /// <summary>
    /// Maps "groupTitle_name" keys to the values entered for that property or command, in insertion
    /// order.
    /// </summary>
    private Dictionary<string, List<string>> PopupHistory = new Dictionary<string, List<string>>();

    /// <summary>
    /// The value -1 marks no popup prepared yet. SetupPopupHistory sets it before the Previous and
    /// Next buttons can use it.
    /// </summary>
    private int PopupHistoryIndex { get; set; } = -1;

    private string PopupHistoryKey = string.Empty;

    /// <summary>
    /// This is the same list instance as the PopupHistory entry for PopupHistoryKey, so adding to
    /// it updates the dictionary that gets saved.
    /// </summary>
    private List<string> SelectedPopupHistory = new List<string>();

    /// <summary>
    /// Holds the service's root node group, and only when a global maintenance service exists.
    /// </summary>
    private readonly List<INodeGroup> TreeDataSource = new List<INodeGroup>();

    private static readonly Logger Log = LogManager.GetCurrentClassLogger();
}
