using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Blazor;
using Microsoft.AspNetCore.Components;
using Microsoft.AspNetCore.Components.Rendering;
using Microsoft.AspNetCore.Components.Web;
using RENVETIX.ElsaTia.Common.Diagnostics.Maintenance;

namespace RENVETIX.ElsaTia.Common.EmbeddedWebServer.Pages;

/// <summary>
/// The view of Maintenance.razor in plain HTML (the project compiles no Razor markup): the refresh
/// toolbar, the tree of node groups, the selected group's properties and commands, the result of
/// the last command and the popup that edits a value or a command's parameter. The fields and
/// properties are those of the markup's code block.
/// </summary>
public partial class Maintenance : ComponentBase
{
    private const int MaxButtonLength = 60;
    private bool Initialized;

    private INodeGroup? SelectedNodeGroup { get; set; }

    private IList<string>? PropertyTitles { get; set; }

    private bool PopupVisible { get; set; }

    private int PopupParameterValueRows => Math.Min(20, Math.Max(1, PopupParameterValue.Split(Environment.NewLine, StringSplitOptions.None).Length + 2));

    private IList<string>? CommandTitles { get; set; }

    private bool HasPreviousValuesInPopupHistory => SelectedPopupHistory.Count > 0 && PopupHistoryIndex > 0;

    private bool HasNextValuesInPopupHistory => SelectedPopupHistory.Count > 0 && PopupHistoryIndex < SelectedPopupHistory.Count - 1;

    private static readonly (string Name, string Text)[] RefreshIntervals =
    {
        ("Off", "Off"), ("1", "1 second"), ("5", "5 seconds"), ("15", "15 seconds"), ("60", "1 minute")
    };

    protected override void BuildRenderTree(RenderTreeBuilder builder)
    {
        builder.AddMarkupContent(0, "<h3>Index</h3>");

        // The toolbar: refresh now, and the refresh interval.
        builder.OpenElement(1, "div");
        AddButton(builder, 2, "Refresh now", true, () => OnTopToolbarItemClick(new ToolbarItemClickEventArgs("Now")));
        builder.AddContent(3, " " + UpdateTimerInterval + " ");
        foreach (var (name, text) in RefreshIntervals)
        {
            AddButton(builder, 4, text, true, () => OnTopToolbarItemClick(new ToolbarItemClickEventArgs(name)));
        }
        builder.CloseElement();
        builder.AddMarkupContent(5, "<div style=\"height: 5px\"></div>");

        // The tree of node groups, with its filter (two characters or more filter it).
        builder.OpenElement(6, "input");
        builder.AddAttribute(7, "placeholder", "Filter");
        builder.AddAttribute(8, "value", TreeFilterString);
        builder.AddAttribute(9, "oninput", EventCallback.Factory.CreateBinder(this, value => TreeFilterString = value, TreeFilterString));
        builder.CloseElement();
        builder.OpenElement(10, "ul");
        foreach (var nodeGroup in TreeDataSource)
        {
            BuildNodeGroup(builder, nodeGroup);
        }
        builder.CloseElement();

        builder.AddMarkupContent(11, "<div style=\"height: 10px\"></div>");
        builder.AddContent(12, SelectedNodeGroup?.Description);
        BuildProperties(builder);
        builder.AddMarkupContent(13, "<br>");
        BuildCommands(builder);

        if (!string.IsNullOrEmpty(ResultOutput))
        {
            builder.AddMarkupContent(14, "<br>");
            builder.OpenElement(15, "div");
            builder.AddAttribute(16, "style", "padding: 10px; font-family: monospace; font-size: 12px; background-color: darkslategrey; color: cornsilk;");
            foreach (var line in ResultOutput.Split(Environment.NewLine, StringSplitOptions.None))
            {
                builder.OpenElement(17, "div");
                builder.AddContent(18, line);
                builder.CloseElement();
            }
            builder.CloseElement();
        }

        if (PopupVisible)
        {
            BuildPopup(builder);
        }
    }

    private void BuildNodeGroup(RenderTreeBuilder builder, INodeGroup nodeGroup)
    {
        if (!MatchesFilter(nodeGroup))
        {
            return;
        }

        builder.OpenRegion(20);
        builder.OpenElement(0, "li");
        builder.OpenElement(1, "a");
        builder.AddAttribute(2, "href", "javascript:void(0)");
        builder.AddAttribute(3, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this,
            () => SelectionChanged(new TreeViewNodeEventArgs(new TreeViewNodeInfo { DataItem = nodeGroup }))));
        if (ReferenceEquals(nodeGroup, SelectedNodeGroup))
        {
            builder.AddAttribute(4, "style", "font-weight: bold");
        }
        builder.AddContent(5, nodeGroup.Title);
        builder.CloseElement();
        if (nodeGroup.HasChildren)
        {
            builder.OpenElement(6, "ul");
            foreach (var child in nodeGroup.Children!)
            {
                BuildNodeGroup(builder, child);
            }
            builder.CloseElement();
        }
        builder.CloseElement();
        builder.CloseRegion();
    }

    private bool MatchesFilter(INodeGroup nodeGroup)
    {
        return TreeFilterString.Length < 2
               || nodeGroup.Title.Contains(TreeFilterString, StringComparison.OrdinalIgnoreCase)
               || (nodeGroup.Children?.Any(MatchesFilter) ?? false);
    }

    private void BuildProperties(RenderTreeBuilder builder)
    {
        builder.OpenRegion(30);
        builder.OpenElement(0, "table");
        if (PropertyTitles is { Count: > 0 })
        {
            foreach (var propertyTitle in PropertyTitles)
            {
                builder.OpenElement(1, "tr");
                builder.OpenElement(2, "td");
                builder.AddAttribute(3, "style", "font-weight: bold; font-size: medium");
                builder.AddContent(4, propertyTitle);
                builder.CloseElement();
                if (SelectedNodeGroup?.Properties is { } properties && properties.TryGetValue(propertyTitle, out var property) && property.ValidValues?.Values is { Count: > 0 })
                {
                    foreach (var validStringValue in property.ValidValues.Values)
                    {
                        builder.OpenElement(5, "td");
                        AddButton(builder, 6, validStringValue, !IsPropertyValueSelected(propertyTitle, validStringValue),
                            () => OnPropertyButtonClick(new MouseEventArgs(), propertyTitle + "(" + validStringValue + ")"));
                        builder.CloseElement();
                    }
                }
                else
                {
                    builder.OpenElement(7, "td");
                    builder.AddAttribute(8, "colspan", "10");
                    if (IsPropertyEditable(propertyTitle))
                    {
                        AddButton(builder, 9, GetPropertyValue(propertyTitle, MaxButtonLength), true,
                            () => OnPropertyButtonClick(new MouseEventArgs(), propertyTitle), GetPropertyValue(propertyTitle));
                    }
                    else
                    {
                        builder.AddContent(10, GetPropertyValue(propertyTitle));
                    }
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
        }
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void BuildCommands(RenderTreeBuilder builder)
    {
        builder.OpenRegion(40);
        builder.OpenElement(0, "table");
        if (CommandTitles is { Count: > 0 })
        {
            foreach (var commandTitle in CommandTitles)
            {
                builder.OpenElement(1, "tr");
                if (SelectedNodeGroup?.Commands is { } commands && commands.TryGetValue(commandTitle, out var command) && command.ValidValues?.Values is { Count: > 0 })
                {
                    builder.OpenElement(2, "td");
                    builder.AddAttribute(3, "style", "font-weight: bold; font-size: medium");
                    builder.AddContent(4, commandTitle);
                    builder.CloseElement();
                    builder.OpenElement(5, "td");
                    foreach (var validStringValue in command.ValidValues.Values)
                    {
                        AddButton(builder, 6, validStringValue, true,
                            () => OnCommandButtonClick(new MouseEventArgs(), commandTitle + "(" + validStringValue + ")"));
                    }
                    builder.CloseElement();
                }
                else
                {
                    builder.OpenElement(7, "td");
                    AddButton(builder, 8, commandTitle, true, () => OnCommandButtonClick(new MouseEventArgs(), commandTitle));
                    builder.CloseElement();
                }
                builder.CloseElement();
            }
        }
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void BuildPopup(RenderTreeBuilder builder)
    {
        builder.OpenRegion(50);
        builder.OpenElement(0, "div");
        builder.AddAttribute(1, "style", "width: 90%; border: 1px solid #888; padding: 8px; margin-top: 10px");
        builder.OpenElement(2, "h4");
        builder.AddContent(3, PopupTitle);
        builder.CloseElement();
        builder.OpenElement(4, "textarea");
        builder.AddAttribute(5, "placeholder", PopupParameterDescription);
        builder.AddAttribute(6, "maxlength", "20000");
        builder.AddAttribute(7, "rows", PopupParameterValueRows);
        builder.AddAttribute(8, "style", "width: 100%");
        builder.AddAttribute(9, "value", PopupParameterValue);
        builder.AddAttribute(10, "onchange", EventCallback.Factory.CreateBinder(this, value => PopupParameterValue = value, PopupParameterValue));
        builder.CloseElement();
        builder.OpenElement(11, "div");
        builder.AddAttribute(12, "style", "display: flex; width: 100%");
        builder.OpenElement(13, "div");
        AddButton(builder, 14, "Previous", HasPreviousValuesInPopupHistory, OnPopupPreviousButtonClick);
        AddButton(builder, 15, "Next", HasNextValuesInPopupHistory, OnPopupNextButtonClick);
        builder.CloseElement();
        builder.OpenElement(16, "div");
        builder.AddAttribute(17, "style", "color: red; flex-grow: 1; margin: auto; font-size: 20px; text-align: center");
        builder.AddContent(18, PopupParameterError);
        builder.CloseElement();
        builder.OpenElement(19, "div");
        AddButton(builder, 20, PopupOkButtonTitle, true, OnPopupOkButtonClick);
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseElement();
        builder.CloseRegion();
    }

    private void AddButton(RenderTreeBuilder builder, int sequence, string text, bool enabled, Func<System.Threading.Tasks.Task> click, string? tooltip = null)
    {
        builder.OpenRegion(sequence);
        builder.OpenElement(0, "button");
        builder.AddAttribute(1, "type", "button");
        builder.AddAttribute(2, "disabled", !enabled);
        builder.AddAttribute(3, "title", tooltip);
        builder.AddAttribute(4, "onclick", EventCallback.Factory.Create<MouseEventArgs>(this, click));
        builder.AddContent(5, text);
        builder.CloseElement();
        builder.CloseRegion();
    }
}
