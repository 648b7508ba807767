using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// The label of a list paragraph: a bullet (<see cref="UnorderedListItem"/>) or a number
	/// (<see cref="OrderedListItem"/>). Equality compares the concrete type and its values.
	/// </summary>
	public abstract class ListItem : IEquatable<ListItem>
	{
		/// <summary>
		/// Gets the label text of this item, displayed before the content of the paragraph.
		/// </summary>
		public abstract string Text { get; }

		/// <summary>
		/// Whether <paramref name="candidate"/> continues the list that this item is in, as the
		/// next item after this one.
		/// </summary>
		public abstract bool IsSubsequentItem(ListItem candidate);

		/// <summary>
		/// The hash of the values of the derived item.
		/// </summary>
		protected abstract int GetHashCodeOverride();

		/// <summary>
		/// Whether <paramref name="other"/> is an item of the same type with the same values.
		/// </summary>
		protected abstract bool EqualsOverride(ListItem other);

		/// <inheritdoc />
		public bool Equals(ListItem other) => other is not null && (ReferenceEquals(this, other) || EqualsOverride(other));

		/// <inheritdoc />
		public override bool Equals(object obj) => Equals(obj as ListItem);

		/// <inheritdoc />
		public override int GetHashCode() => GetHashCodeOverride();

		/// <summary>
		/// Two nulls are equal; a null compared with a non-null item is unequal.
		/// </summary>
		public static bool operator ==(ListItem left, ListItem right) => left is null ? right is null : left.Equals(right);

		public static bool operator !=(ListItem left, ListItem right) => !(left == right);
	}
}
