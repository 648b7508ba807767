using System.Linq;
using RENVETIX.ElsaTia.UI.DragAndDrop;
using Xunit;

namespace RENVETIX.ElsaTia.Tests;

// The drop services themselves take WPF's drag event, data object and drop effects and can't run
// here; this is the part of a drop that can: the items it carries, as the default drop rules read
// them (the dragged items, and the one drag source that added itself).
public class DragDropDataTests
{
	private sealed class Source : IDragSource
	{
	}

	[Fact]
	public void DropDataGivesTheDraggedItemsAndItsSingleDragSource()
	{
		var data = new DragDropData(null);
		var source = new Source();
		data.AddItems(new object[] { "code A", null, "code B", 7 });
		data.AddItem(typeof(IDragSource), source);
		data.AddItem("code A");

		Assert.Equal(new[] { "code A", "code B" }, data.GetItems<string>());
		Assert.Equal(new[] { typeof(string), typeof(int), typeof(IDragSource) }, data.GetItemTypes());
		Assert.Equal(new object[] { source }, data.GetItems(typeof(IDragSource)).Cast<object>());
		Assert.True(data.HasItems<int>());
		Assert.False(data.HasItems<double>());
		Assert.Same(source, data.GetSingleItem<IDragSource>());

		// Two sources: the drop can't tell where the items came from.
		data.AddItem(typeof(IDragSource), new Source());
		Assert.Null(data.GetSingleItem<IDragSource>());
	}
}
