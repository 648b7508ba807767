/*
 * Represents one selectable project color as a menu entry that carries its ColorDefinition as the
 * command parameter. The constructor stores the definition, picks a header, paints the entry in
 * the color's foreground value and wires the given command. This lets a parent menu match checked
 * state and receive the chosen definition on execution.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Internal;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;

namespace RENVETIX.ElsaTia.UI.Controls.Custom;

public class ColorMenuItem : MenuItem
{
    public ColorDefinition Definition { get; private set; }

    /// <summary>
    /// Maps fixed color ids to localized names, so built-in colors show translated headers instead
    /// of their stored Name.
    /// </summary>
    public static Dictionary<Guid, string> KnownColors = new()
                                                         {
                                                             { KnownIds.ColorIdBlack, UiStrings.CreateProjectAction__Black },
                                                             { KnownIds.ColorIdRed, UiStrings.Global__Red },
                                                             { KnownIds.ColorIdOrange, UiStrings.CreateProjectAction__Orange },
                                                             { KnownIds.ColorIdYellow, UiStrings.CreateProjectAction__Yellow },
                                                             { KnownIds.ColorIdLightGreen, UiStrings.CreateProjectAction__Light_Green },
                                                             { KnownIds.ColorIdDarkGreen, UiStrings.CreateProjectAction__Dark_Green },
                                                             { KnownIds.ColorIdTurquoise, UiStrings.CreateProjectAction__Turquoise },
                                                             { KnownIds.ColorIdLightBlue, UiStrings.CreateProjectAction__Light_Blue },
                                                             { KnownIds.ColorIdDarkBlue, UiStrings.CreateProjectAction__Dark_Blue },
                                                             { KnownIds.ColorIdPurple, UiStrings.CreateProjectAction__Purple },
                                                             { KnownIds.ColorIdPink, UiStrings.CreateProjectAction__Pink },
                                                             { KnownIds.ColorIdBrown, UiStrings.CreateProjectAction__Brown },
                                                             { KnownIds.ColorIdGray, UiStrings.CreateProjectAction__Gray },
                                                         };

    /// <summary>
    /// THREAD SAFETY: UI Thread
    /// </summary>
    public ColorMenuItem(ColorDefinition color, ICommand command)
    {
        Definition = color;
        SetColor(color);
        Command = command;
        // Passing the definition as the parameter lets the command handler receive it and lets the
        // parent match check marks by definition.
        CommandParameter = color;
    }

    private void SetColor(ColorDefinition color)
    {
        var colorValue = color.ForgroundColorValue;

        // An empty or null name takes precedence over the known-id lookup, so even a built-in
        // color without a name shows the X6-formatted value of its foreground color.
        if (string.IsNullOrEmpty(color.Name))
        {
            Header = colorValue.ToString("X6".NlsNeutral());
        }
        else if (KnownColors.ContainsKey(color.Id))
        {
            // Known ids use the localized label; any other named color shows its Name unchanged.
            Header = KnownColors[color.Id];
        }
        else
        {
            Header = color.Name;
        }

        // Only the red, green and blue channels are used, so the resulting color is fully opaque.
        var curentColor = System.Windows.Media.Color.FromRgb(colorValue.Red, colorValue.Green, colorValue.Blue);
        // Background and Foreground get the same color, so the entry appears as a solid block of
        // that color.
        Background = new SolidColorBrush(curentColor);
        Foreground = new SolidColorBrush(curentColor);
    }
}
