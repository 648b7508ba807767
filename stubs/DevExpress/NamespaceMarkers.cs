// Stand-in for namespaces of the DevExpress libraries that the desktop program's files import
// (using directives) without naming any of their types: each gets a marker class so that the
// namespace exists. Also the few types that the program names only to load their assemblies
// (typeof) or in aliases.
namespace DevExpress.Data.Extensions { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Data.Utils { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Export.Xl { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Mvvm { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Mvvm.Native { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Mvvm.POCO { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Mvvm.UI.Interactivity { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Office.Services.Implementation { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Printing.Native { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Utils.Extensions { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Utils.Graphics { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Utils.Services { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Xpf.Core.Native { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Xpf.Core.ServerMode { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Xpf.Office.UI { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.Xpf.RichEdit.Themes { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraPrinting.Drawing { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.API.Internal { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Export.WordML { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Layout { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Layout.Engine { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Menu { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Tables.Native { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Utils { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }
namespace DevExpress.XtraRichEdit.Commands.Internal { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }

namespace DevExpress.Data
{
	/// <summary>A binding source of entities; the program names it only to load its library.</summary>
	public class EntityBindingSource { }
}

namespace DevExpress.Xpf.Core
{
	/// <summary>A controller of the WPF controls; the program names it only to load its library.</summary>
	public class Controller { }
}

namespace DevExpress.Xpf.Layout.Core
{
	/// <summary>The elements of a layout; the program names it only to load its library.</summary>
	public class LayoutElementCollection { }
}

namespace DevExpress.XtraRichEdit.API.Native
{
	/// <summary>How the caret moves through the text.</summary>
	public enum EditingOptionsNavigation
	{
		/// <summary>As the control decides.</summary>
		Default,
	}
}

namespace DevExpress.XtraRichEdit.Commands
{
	/// <summary>The common command helpers; the program imports its static members.</summary>
	public static class RichEditCommandCore { }
}

namespace DevExpress.Utils
{
	/// <summary>Argument checks.</summary>
	public static class Guard
	{
		/// <summary>Throws <see cref="System.ArgumentNullException"/> when <paramref name="value"/> is null.</summary>
		public static void ArgumentNotNull(object value, string name)
		{
			if (value == null)
				throw new System.ArgumentNullException(name);
		}
	}
}
namespace DevExpress.Xpf.Layout { /// <summary>Marks the namespace, which the callers import.</summary>
	public static class NamespaceDoc { } }

namespace DevExpress.Utils
{
	/// <summary>A list that can be read by index.</summary>
	public interface IVectorReadOnly<T>
	{
		/// <summary>The number of items.</summary>
		int Count { get; }

		/// <summary>The item at <paramref name="index"/>.</summary>
		T this[int index] { get; }
	}
}
