using System;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// A <see cref="ListItem"/> labelled with a bullet text, e.g. "•\t".
	/// </summary>
	public sealed class UnorderedListItem : ListItem, IEquatable<UnorderedListItem>
	{
		/// <summary>
		/// The default bullet: a bullet character followed by a tab.
		/// </summary>
		public static readonly UnorderedListItem Bullet = new UnorderedListItem("\u2022\t");

		/// <summary>
		/// Initializes a new instance of the <see cref="UnorderedListItem"/> class.
		/// </summary>
		/// <param name="text">The bullet text, displayed before the content of the paragraph.</param>
		public UnorderedListItem(string text)
		{
			Text = text ?? string.Empty;
		}

		/// <inheritdoc />
		public override string Text { get; }

		/// <summary>
		/// A bullet list continues with every further item of the same bullet.
		/// </summary>
		public override bool IsSubsequentItem(ListItem candidate)
			=> candidate is UnorderedListItem item && item.Text == Text;

		/// <inheritdoc />
		protected override int GetHashCodeOverride() => Text.GetHashCode();

		/// <inheritdoc />
		protected override bool EqualsOverride(ListItem other) => Equals(other as UnorderedListItem);

		/// <inheritdoc />
		public bool Equals(UnorderedListItem other) => other is not null && Text == other.Text;

		/// <inheritdoc />
		public override string ToString() => Text;
	}
}
