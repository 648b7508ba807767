using System.Windows.Input;

namespace RENVETIX.ElsaTia.ApplicationModules.Managers.QuotationReader.Views;

/// <summary>
/// The routed commands of the coding tool; <see cref="CodingToolControl"/> binds its handlers to
/// these instances, so each is created once and shared.
/// </summary>
public static class CodingToolCommands
{
  /// <summary>
  /// Applies the code of the item given as parameter, or removes it when it is already applied.
  /// </summary>
  public static readonly RoutedCommand LinkUnlink = new RoutedCommand(nameof(LinkUnlink), typeof(CodingToolCommands));

  /// <summary>
  /// Creates the suggested code of the item given as parameter and applies it.
  /// </summary>
  public static readonly RoutedCommand CreateAndLink = new RoutedCommand(nameof(CreateAndLink), typeof(CodingToolCommands));

  /// <summary>
  /// Filters the list by the text of the search box.
  /// </summary>
  public static readonly RoutedCommand Search = new RoutedCommand(nameof(Search), typeof(CodingToolCommands));

  /// <summary>
  /// Applies a code with the name entered in the search box, creating the code if needed.
  /// </summary>
  public static readonly RoutedCommand NewCode = new RoutedCommand(nameof(NewCode), typeof(CodingToolCommands));

  /// <summary>
  /// Applies the selected suggested codes.
  /// </summary>
  public static readonly RoutedCommand ConfirmAICoding = new RoutedCommand(nameof(ConfirmAICoding), typeof(CodingToolCommands));
}
