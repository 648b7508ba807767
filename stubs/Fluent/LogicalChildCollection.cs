// Part of the stand-in for the Fluent ribbon library: the collections of a ribbon (tabs, groups...)
// whose items become logical children of their owner, as in the real library, so that names,
// data context and resources reach them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Fluent
{
	/// <summary>
	/// An observable collection that tells its owner about every item that comes in or goes out,
	/// so the owner can add it to or remove it from its logical children.
	/// </summary>
	internal sealed class LogicalChildCollection<T> : ObservableCollection<T>
	{
		private readonly Action<object> attach;
		private readonly Action<object> detach;

		public LogicalChildCollection(Action<object> attach, Action<object> detach)
		{
			this.attach = attach;
			this.detach = detach;
		}

		protected override void InsertItem(int index, T item)
		{
			attach(item);
			base.InsertItem(index, item);
		}

		protected override void SetItem(int index, T item)
		{
			detach(this[index]);
			attach(item);
			base.SetItem(index, item);
		}

		protected override void RemoveItem(int index)
		{
			detach(this[index]);
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (T item in new List<T>(this))
			{
				detach(item);
			}
			base.ClearItems();
		}
	}
}
