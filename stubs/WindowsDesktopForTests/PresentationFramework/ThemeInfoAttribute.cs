// Test-run stand-in for PresentationFramework's ThemeInfo attribute (System.Windows): the program's
// assembly says with it where its theme dictionaries are, the served WebView2 WPF assembly carries it
// too, and the start's AssemblyInitializerAttribute.Activate() reads every loaded assembly's attributes.
namespace System.Windows
{
	/// <summary>Where an assembly's theme and generic resource dictionaries are.</summary>
	public enum ResourceDictionaryLocation
	{
		/// <summary>No dictionary.</summary>
		None = 0,

		/// <summary>In the assembly itself.</summary>
		SourceAssembly = 1,

		/// <summary>In assemblies of their own beside it.</summary>
		ExternalAssembly = 2,
	}

	/// <summary>Names where the assembly's theme dictionaries are.</summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ThemeInfoAttribute : Attribute
	{
		/// <summary>The locations of the theme-specific and of the generic dictionaries.</summary>
		public ThemeInfoAttribute(ResourceDictionaryLocation themeDictionaryLocation, ResourceDictionaryLocation genericDictionaryLocation)
		{
			ThemeDictionaryLocation = themeDictionaryLocation;
			GenericDictionaryLocation = genericDictionaryLocation;
		}

		/// <summary>Where the theme-specific dictionaries are.</summary>
		public ResourceDictionaryLocation ThemeDictionaryLocation { get; }

		/// <summary>Where the generic dictionary is.</summary>
		public ResourceDictionaryLocation GenericDictionaryLocation { get; }
	}
}
