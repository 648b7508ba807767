/*
 * Builds a submenu of project colors and applies the chosen color to the tags it targets. The
 * entries are rebuilt from either the session's project color definitions or the
 * ProjectColorDefinitions property, whichever changed last, with a No Color entry first. Every
 * entry carries the shared routed ChooseColorCommand. That command bubbles up to the binding this
 * item registers and runs a ChangeTagsColorAction through the UI service's ExecuteWork. Check
 * marks follow the colors of the current Targets and are refreshed each time the submenu opens,
 * since setting Targets alone triggers no update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.BusinessModel.Tags;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class ChooseColorMenuItem : MenuItem
{
    /// <summary>
    /// One static routed command is shared by all instances, and each instance binds it in its own
    /// CommandBindings, so a click on a child entry bubbles up to the nearest ChooseColorMenuItem
    /// and is handled there.
    /// </summary>
    private static RoutedCommand ChooseColorCommand =
        new("ChooseColorCommand", typeof(ChooseColorMenuItem));

    /// <summary>
    /// Optional factory for the UI service; when it is unset or returns null, the handler falls
    /// back to the UiService of the session's main window.
    /// </summary>
    public Func<IUiService> GetUiService;

    private System.Windows.Style? ItemStyle;

    /// <summary>
    /// Foreground color of the No Color entry, resolved once in InitializeResources.
    /// </summary>
    private Color StrokeColor;

    public new static readonly DependencyProperty ProjectSessionProperty =
        DependencyProperty.Register(nameof(ProjectSession), typeof(ProjectUiSession), typeof(ChooseColorMenuItem),
                                    new PropertyMetadata(null, ProjectSessionChanged));

    public static readonly DependencyProperty TargetProperty =
        DependencyProperty.Register(nameof(Target), typeof(Entity), typeof(ChooseColorMenuItem),
                                    new PropertyMetadata(null, TargetChanged));

    public static readonly DependencyProperty TargetsProperty =
        DependencyProperty.Register(nameof(Targets), typeof(IReadOnlyCollection<Entity>), typeof(ChooseColorMenuItem),
                                    new PropertyMetadata(null));

    public static readonly DependencyProperty ProjectColorDefinitionsProperty =
        DependencyProperty.Register(nameof(ProjectColorDefinitions), typeof(IReadOnlyCollection<ColorDefinition>),
                                    typeof(ChooseColorMenuItem),
                                    new PropertyMetadata(null, ProjectColorDefinitionsChanged));

    public IReadOnlyCollection<ColorDefinition> ProjectColorDefinitions
    {
        get => (IReadOnlyCollection<ColorDefinition>)GetValue(ProjectColorDefinitionsProperty);
        set => SetValue(ProjectColorDefinitionsProperty, value);
    }

    public new ProjectUiSession ProjectSession
    {
        get => (ProjectUiSession)GetValue(ProjectSessionProperty);
        set => SetValue(ProjectSessionProperty, value);
    }

    private static void ProjectSessionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ChooseColorMenuItem)d).ProjectSessionChanged((ProjectUiSession)e.OldValue, (ProjectUiSession)e.NewValue);
    }

    /// <summary>
    /// A null session is ignored and leaves the current entries in place; otherwise the entries are
    /// rebuilt from the project's color definitions.
    /// </summary>
    private void ProjectSessionChanged(ProjectUiSession oldValue, ProjectUiSession newValue)
    {
        if (newValue != null)
        {
            UpdateItems(newValue.Project.ColorDefinitions);
        }
    }

    public Entity Target
    {
        get => (Entity)GetValue(TargetProperty);
        set => SetValue(TargetProperty, value);
    }

    private static void TargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ChooseColorMenuItem)d).TargetChanged((Entity)e.OldValue, (Entity)e.NewValue);
    }

    private void TargetChanged(Entity oldValue, Entity newValue)
    {
        // Wraps the single target into Targets so the rest of the code deals only with the
        // collection; a null Target becomes a one-element collection holding null, which the null
        // checks in UpdateCheckedState tolerate.
        Targets = [newValue];
    }

    /// <summary>
    /// No change callback is registered, so setting Targets directly does not refresh check marks
    /// until the submenu next opens.
    /// </summary>
    public IReadOnlyCollection<Entity> Targets
    {
        get => (IReadOnlyCollection<Entity>)GetValue(TargetsProperty);
        set => SetValue(TargetsProperty, value);
    }

    private static void ProjectColorDefinitionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((ChooseColorMenuItem)d).ProjectColorDefinitionsChanged(
            (IReadOnlyCollection<ColorDefinition>)e.OldValue, (IReadOnlyCollection<ColorDefinition>)e.NewValue);
    }

    private void ProjectColorDefinitionsChanged(IReadOnlyCollection<ColorDefinition> oldValue,
                                                IReadOnlyCollection<ColorDefinition> newValue)
    {
        // Null is ignored, keeping the existing entries.
        if (newValue != null)
        {
            UpdateItems(newValue);
        }
    }

    public ChooseColorMenuItem()
    {
        InitializeResources();
    }

    private void InitializeResources()
    {
        CommandBindings.Add(new CommandBinding(ChooseColorCommand, ChooseColorCommand_Executed));
        ItemStyle = TryFindResource("ColorMenuItemStyle".NlsNeutral()) as System.Windows.Style;
        var colorResource = TryFindResource("ContextMenu.NoColorStrokeColor".NlsNeutral());
        // Fallback gray that stays in effect when the resource is missing or not a Color and the
        // theme is neither Dark nor Regular.
        StrokeColor = Color.FromRgb(173, 173, 173);

        // A missing resource and a non-Color resource are handled alike: Dark gets RGB 104,104,104
        // and Regular gets the system window frame color.
        if (colorResource == null)
        {
            if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
            {
                StrokeColor = Color.FromRgb(104, 104, 104);
            }
            else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Regular)
            {
                StrokeColor = SystemColors.WindowFrameColor;
            }
        }
        else if (colorResource is Color color)
        {
            StrokeColor = color;
        }
        else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Dark)
        {
            StrokeColor = Color.FromRgb(104, 104, 104);
        }
        else if (ColorThemeManager.Current.ColorTheme == ColorThemeOption.Regular)
        {
            StrokeColor = SystemColors.WindowFrameColor;
        }

        // WPF applies implicit styles by exact type, so the MenuItem style is assigned explicitly;
        // FindResource throws if no such resource is reachable.
        Style = (System.Windows.Style)FindResource(typeof(MenuItem));
    }

    private void ChooseColorCommand_Executed(object sender, ExecutedRoutedEventArgs e)
    {
        // Nothing happens when the session is missing or disposed, or when no targets are set.
        if (ProjectSession is { State: not SessionState.Disposed } && Targets != null)
        {
            var uiService = GetUiService?.Invoke() ?? ProjectSession.MainWindow?.UiService;
            if (uiService != null)
            {
                // Each target is cast to Tag and the list goes through ExceptNulls; an empty
                // result ends the command.
                var targets = Targets.Cast<Tag>().ExceptNulls().ToList();
                if (targets.Any())
                {
                    // The No Color entry has a null CommandParameter, so color is null when that
                    // entry was chosen.
                    var color = e.Parameter as ColorDefinition;

                    var action = new ChangeTagsColorAction(ProjectSession, color, targets);
                    if (!action.IsValid())
                    {
                        return;
                    }

                    // Work starts only when at least one target would change; for example, picking
                    // Red for two tags that are already Red does nothing.
                    if (targets.Where(t => t.ColorDefinition != color).ToList().Any())
                    {
                        // The action runs inside a work unit titled with the localized Change
                        // color string and reports Success once Execute returns.
                        uiService.ExecuteWork(false, UiStrings.ColorMenuItem__Change_color.UiString(), wu =>
                        {
                            action.Execute(wu);
                            return WorkUnit.WorkOutcome.Success;
                        });
                    }
                }
            }
        }
    }

    private void UpdateItems(IReadOnlyCollection<ColorDefinition> colors)
    {
        // Clearing first makes each call a full rebuild, so switching between the session's list
        // and ProjectColorDefinitions never mixes entries.
        Items.Clear();
        var menuItems = CreateItems(colors);
        foreach (var menuItem in menuItems)
        {
            Items.Add(menuItem);
        }
    }

    private List<MenuItem> CreateItems(IReadOnlyCollection<ColorDefinition> colors)
    {
        List<MenuItem> menuItems = new();
        // No Color always comes first, and its null parameter is how both the handler and
        // UpdateCheckedState recognize it.
        menuItems.Add(BuildNoColorItem());

        // Colors are ordered by ascending ColorSortNumber; sort numbers 3, 1, 2 give entries in
        // the order 1, 2, 3 after No Color.
        foreach (var color in colors.OrderBy(c => c.ForgroundColorValue.ColorSortNumber))
        {
            // Every color entry shares ItemStyle and the routed command, with its ColorDefinition
            // as CommandParameter.
            var item = new ColorMenuItem(color, ChooseColorCommand) { Style = ItemStyle };
            menuItems.Add(item);
        }

        UpdateCheckedState();

        return menuItems;
    }

    private void UpdateCheckedState()
    {
        // Collects the colors in use across all non-null targets; duplicates collapse in the set.
        var usedColors = Targets != null
                             ? new HashSet<ColorDefinition>(Targets.Select(t => t?.ColorDefinition).ExceptNulls())
                             : new();

        foreach (MenuItem menuItem in Items)
        {
            if (menuItem.CommandParameter == null)
            {
                // No Color is checked when any non-null target has no color, so a mixed selection
                // can check several entries: one red tag and one uncolored tag check both Red and
                // No Color.
                menuItem.IsChecked = Targets != null && Targets.Any(t => t != null && t.ColorDefinition == null);
            }
            else if (menuItem.CommandParameter is ColorDefinition colorDefinition)
            {
                // Color entries are matched by ColorDefinition equality against the colors in use.
                menuItem.IsChecked = usedColors.Contains(colorDefinition);
            }
        }
    }

    private MenuItem BuildNoColorItem()
    {
        // A transparent background and the theme-dependent StrokeColor foreground set this entry
        // apart from the color entries, which are painted in their own color.
        var noColorItem = new MenuItem
                          {
                              Header = UiStrings.Global__No_Color.UiString(),
                              Background = System.Windows.Media.Brushes.Transparent,
                              Foreground = new SolidColorBrush(StrokeColor),
                              Style = ItemStyle,
                              CommandParameter = null,
                              Command = ChooseColorCommand
                          };
        return noColorItem;
    }

    protected override void OnSubmenuOpened(RoutedEventArgs e)
    {
        base.OnSubmenuOpened(e);
        // Refreshes check marks on each opening, picking up any Targets or tag color changes made
        // since the entries were built.
        UpdateCheckedState();
    }
}
