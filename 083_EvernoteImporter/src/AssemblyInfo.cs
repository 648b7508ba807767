using System;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Markup;

using Common = RENVETIX.ElsaTia.Common;

[assembly: Common.AssemblyCopyright()]
[assembly: Common.AssemblyTrademark()]

[assembly: ComVisible(false)]
[assembly: CLSCompliant(false)]

[assembly: NeutralResourcesLanguage("en-US")]

[assembly: XmlnsDefinition(Globals.WpfXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter")] // Namespaces of locally defined elements
[assembly: XmlnsDefinition(Globals.I18nXamlNamespace, "RENVETIX.ElsaTia.ApplicationModules.EvernoteImporter.I18n")]
