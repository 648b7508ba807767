// Stand-in for yFiles namespaces that the desktop program's parts import but take nothing from
// that the stand-in holds elsewhere, and the serialization attribute of yWorks.Controls.Utils.
// Written from the callers' using directives; each namespace keeps one small type so that it exists.
using System;

namespace yWorks.Controls.Utils
{
	/// <summary>Marks a member that the graph serialization leaves out.</summary>
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class DoNotSerializeAttribute : Attribute
	{
	}
}

namespace yWorks.Algorithms
{
	/// <summary>Marks a parameter that must not be null.</summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RequiredAttribute : Attribute
	{
	}
}

namespace yWorks.Graph.Animations
{
	/// <summary>Runs animations: the stand-in shows their end state at once.</summary>
	public static class Animator
	{
		/// <summary>Runs the animation to its end.</summary>
		public static void Animate(yWorks.Geometry.IAnimation animation)
		{
			if (animation == null)
				return;
			animation.Initialize();
			animation.Animate(1);
			animation.CleanUp();
		}
	}
}

namespace yWorks.Graph.Labels
{
	internal static class NamespaceAnchor
	{
	}
}

namespace yWorks.Graph.Model
{
	internal static class NamespaceAnchor
	{
	}
}

namespace yWorks.Graph.Highlight
{
	internal static class NamespaceAnchor
	{
	}
}

namespace yWorks.Structure
{
	internal static class NamespaceAnchor
	{
	}
}

namespace yWorks.Drawing
{
	internal static class NamespaceAnchor
	{
	}
}
