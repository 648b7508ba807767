// Stand-in for Microsoft.Xaml.Behaviors.IAttachedObject (XAML behaviors library): an object that
// is attached to one dependency object at a time.
using System.Windows;

namespace Microsoft.Xaml.Behaviors
{
	/// <summary>
	/// An object that can be attached to a <see cref="DependencyObject"/> and detached again.
	/// </summary>
	public interface IAttachedObject
	{
		/// <summary>
		/// The object this one is attached to, or null.
		/// </summary>
		DependencyObject AssociatedObject { get; }

		/// <summary>
		/// Attaches to <paramref name="dependencyObject"/>.
		/// </summary>
		void Attach(DependencyObject dependencyObject);

		/// <summary>
		/// Detaches from the associated object.
		/// </summary>
		void Detach();
	}
}
