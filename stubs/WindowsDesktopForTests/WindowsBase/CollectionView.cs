// Test-run stand-in for WindowsBase's collection view interfaces (System.ComponentModel): the
// program's model collections name them; views themselves are made only by the user interface.
using System.Collections;

namespace System.ComponentModel
{
	/// <summary>A view over a collection, as the user interface binds to it.</summary>
	public interface ICollectionView : IEnumerable
	{
	}

	/// <summary>A collection that makes its own views.</summary>
	public interface ICollectionViewFactory
	{
		/// <summary>Makes a view over the collection.</summary>
		ICollectionView CreateView();
	}
}
