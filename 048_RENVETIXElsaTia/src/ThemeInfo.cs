using System.Windows;

// The default styles of the program's own controls (those that set DefaultStyleKey to their own
// type) are in the generic dictionary of this assembly, themes/generic.xaml
// (048_RENVETIXElsaTia/themes/generic.xaml, see ElsaTia.csproj); there are no per-theme dictionaries.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
