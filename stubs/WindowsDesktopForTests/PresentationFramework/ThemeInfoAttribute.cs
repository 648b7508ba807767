// Test-run stand-in for PresentationFramework's theme info attribute (System.Windows): the
// program's assembly says with it where its theme dictionaries are, and the runtime reads the
// assembly's attributes when it looks for resources.
namespace System.Windows
{
	/// <summary>Where an assembly's theme dictionaries are.</summary>
	public enum ResourceDictionaryLocation
	{
		/// <summary>There are none.</summary>
		None = 0,
		/// <summary>In the assembly itself.</summary>
		SourceAssembly = 1
	}

	/// <summary>Says where the assembly's theme-specific and generic dictionaries are.</summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public sealed class ThemeInfoAttribute : Attribute
	{
		/// <summary>Names the places of the theme-specific and of the generic dictionaries.</summary>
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
