// Test-run stand-in for PresentationCore's content file attribute (System.Windows.Resources): the
// WPF build marks the program's assembly with it for each loose content file (WebView2's loader),
// and the runtime reads the assembly's attributes when it looks for resources.
namespace System.Windows.Resources
{
	/// <summary>Names a content file that belongs to the assembly.</summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class AssemblyAssociatedContentFileAttribute : Attribute
	{
		/// <summary>Names the content file by its path relative to the assembly.</summary>
		public AssemblyAssociatedContentFileAttribute(string relativeContentFilePath)
		{
			RelativeContentFilePath = relativeContentFilePath;
		}

		/// <summary>The content file's path relative to the assembly.</summary>
		public string RelativeContentFilePath { get; }
	}
}
