using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Common.Text.DocumentModel
{
	/// <summary>
	/// Contains paragraph style metadata, such as alignment, line spacing, indent and margins.
	/// </summary>
	public sealed class ParagraphStyle : BlockStyle, IEquatable<ParagraphStyle>
	{
		/// <summary>
		/// This is the tab stop spacing used by every constructor that does not take an explicit
		/// spacing, including the parameterless one.
		/// </summary>
		private static readonly Twip StandardDefaultTabStopSpacing = Twip.FromMillimeters(10);
		/// <summary>
		/// Default differs from a style built with the parameterless constructor: it has 8 points
		/// of spacing after, while the parameterless constructor uses zero.
		/// </summary>
		public static readonly ParagraphStyle Default = new ParagraphStyle(Twip.Zero, Twip.Zero, Twip.Zero, Twip.FromPoints(8.0), ParagraphAlignment.Left, Twip.Zero, LineSpacing.Single);

		/// <summary>
		/// The hash is computed once in the constructor. This relies on every contributing property
		/// being immutable after construction.
		/// </summary>
		private readonly int HashCode;

		/// <summary>
		/// Gets the alignment applied to all lines of this paragraph.
		/// </summary>
		public ParagraphAlignment Alignment { get; }

		/// <summary>
		/// Gets the first line indentation. Additional lines are indented by <see cref="LeftIndent"/>.
		/// </summary>
		public Twip FirstLineIndent { get; }

		/// <summary>
		/// Gets the line spacing mode applied to the paragraph.
		/// </summary>
		public LineSpacing LineSpacing { get; }

		/// <summary>
		/// Gets the default spacing between tab stops.
		/// </summary>
		public Twip DefaultTabStopSpacing { get; }

		/// <summary>
		/// Gets the tab stop positions from paragraph start of a sorted ascending series.
		/// </summary>
		public IReadOnlyList<Twip> TabStops { get; }

		/// <summary>
		/// Gets the <see cref="SemanticIntent"/> of this paragraph. Enables the application to pair source paragraphs with target paragraphs from translated target
		/// text, and also identify which paragraphs should not be displayed in text and comments views, etc.
		/// </summary>
		public SemanticIntent SemanticIntent { get; }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class.
		/// </summary>
		public ParagraphStyle() : this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, ParagraphAlignment.Left, Twip.Zero, LineSpacing.Single) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with horizontal alignment set as desired.
		/// </summary>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		public ParagraphStyle(ParagraphAlignment alignment) : this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, alignment, Twip.Zero, LineSpacing.Single) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with line spacing set as desired.
		/// </summary>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		public ParagraphStyle(LineSpacing lineSpacing) : this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, ParagraphAlignment.Left, Twip.Zero, lineSpacing) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with horizontal alignment and line spacing set as desired.
		/// </summary>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		public ParagraphStyle(ParagraphAlignment alignment, LineSpacing lineSpacing) : this(Twip.Zero, Twip.Zero, Twip.Zero, Twip.Zero, alignment, Twip.Zero, lineSpacing) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around this paragraph set as desired.
		/// </summary>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		public ParagraphStyle(Twip spacingBefore, Twip spacingAfter) : this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, ParagraphAlignment.Left, Twip.Zero, LineSpacing.Single) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around and horizontal alignment of all lines of this paragraph set as desired.
		/// </summary>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		public ParagraphStyle(Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment) : this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, alignment, Twip.Zero, LineSpacing.Single) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around and horizontal alignment of all lines of this paragraph set as desired.
		/// </summary>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		public ParagraphStyle(Twip spacingBefore, Twip spacingAfter, LineSpacing lineSpacing) : this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, ParagraphAlignment.Left, Twip.Zero, lineSpacing) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around and horizontal alignment of all lines of this paragraph set as desired.
		/// </summary>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		public ParagraphStyle(Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment, LineSpacing lineSpacing) : this(Twip.Zero, Twip.Zero, spacingBefore, spacingAfter, alignment, Twip.Zero, lineSpacing) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around, horizontal spacing to margins and <see cref="ParagraphAlignment"/> set as desired.
		/// </summary>
		/// <param name="leftIndent">The horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="rightIndent">The horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="firstLineIndent">The first line indentation. Additional lines are indented by <paramref name="leftIndent"/>.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		public ParagraphStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment, Twip firstLineIndent, LineSpacing lineSpacing)
			: this(leftIndent, rightIndent, spacingBefore, spacingAfter, alignment, firstLineIndent, lineSpacing, StandardDefaultTabStopSpacing, null, Direction.LeftToRight) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around, horizontal spacing to margins and <see cref="ParagraphAlignment"/> set as desired.
		/// </summary>
		/// <param name="leftIndent">The horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="rightIndent">The horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="firstLineIndent">The first line indentation. Additional lines are indented by <paramref name="leftIndent"/>.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		/// <param name="defaultTabStopSpacing">The defeault spacing between tab stops.</param>
		/// <param name="tabStops">The ordered list of tab stop locations from paragraph start.</param>
		/// <param name="direction">The paragraph text direction.</param>
		public ParagraphStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment, Twip firstLineIndent, LineSpacing lineSpacing, Twip defaultTabStopSpacing, IReadOnlyList<Twip> tabStops, Direction direction)
			: this(leftIndent, rightIndent, spacingBefore, spacingAfter, alignment, firstLineIndent, lineSpacing, defaultTabStopSpacing, tabStops, direction, SemanticIntent.Body) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around, horizontal spacing to margins and <see cref="ParagraphAlignment"/> set as desired.
		/// </summary>
		/// <param name="leftIndent">The horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="rightIndent">The horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="firstLineIndent">The first line indentation. Additional lines are indented by <paramref name="leftIndent"/>.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		/// <param name="direction">The paragraph text direction.</param>
		/// <param name="semanticIntent">The <see cref="SemanticIntent"/> to apply to the paragraph.</param>
		public ParagraphStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment, Twip firstLineIndent, LineSpacing lineSpacing, Direction direction, SemanticIntent semanticIntent)
			: this(leftIndent, rightIndent, spacingBefore, spacingAfter, alignment, firstLineIndent, lineSpacing, StandardDefaultTabStopSpacing, null, direction, semanticIntent) { }

		/// <summary>
		/// Initializes a new instance of the <see cref="ParagraphStyle"/> class with vertical spacing around, horizontal spacing to margins and <see cref="ParagraphAlignment"/> set as desired.
		/// </summary>
		/// <param name="leftIndent">The horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="rightIndent">The horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <param name="spacingBefore">The vertical space between this paragraph and previous.</param>
		/// <param name="spacingAfter">The vertical space between this paragraph and next.</param>
		/// <param name="alignment">The <see cref="ParagraphAlignment"/> to use for this paragraph.</param>
		/// <param name="firstLineIndent">The first line indentation. Additional lines are indented by <paramref name="leftIndent"/>.</param>
		/// <param name="lineSpacing">The <see cref="ParagraphStyle.LineSpacing"/> to use for this paragraph.</param>
		/// <param name="defaultTabStopSpacing">The defeault spacing between tab stops.</param>
		/// <param name="tabStops">The ordered list of tab stop locations from paragraph start.</param>
		/// <param name="direction">The paragraph text direction.</param>
		/// <param name="semanticIntent">The <see cref="SemanticIntent"/> to apply to the paragraph.</param>
		public ParagraphStyle(Twip leftIndent, Twip rightIndent, Twip spacingBefore, Twip spacingAfter, ParagraphAlignment alignment, Twip firstLineIndent, LineSpacing lineSpacing, Twip defaultTabStopSpacing, IReadOnlyList<Twip> tabStops, Direction direction, SemanticIntent semanticIntent)
			: base(leftIndent, rightIndent, spacingBefore, spacingAfter, direction)
		{
			// Zero or negative spacing is rejected, because a default tab grid needs a positive
			// step.
			if (!defaultTabStopSpacing.IsPositive)
			{
				throw new ArgumentOutOfRangeException(nameof(defaultTabStopSpacing));
			}

			// The first-line indent may be negative (a hanging indent), but it must not pull the
			// first line past the margin on the paragraph's starting side. For example, a left
			// indent of 100 allows a first-line indent of -100 but not -101.
			// GetClampedFirstLineIndent applies the same rule without throwing.
			if (Direction == Direction.LeftToRight)
			{
				if (LeftIndent.Value + firstLineIndent.Value < 0)
				{
					throw new ArgumentOutOfRangeException(nameof(firstLineIndent));
				}
			}
			else
			{
				if (RightIndent.Value + firstLineIndent.Value < 0)
				{
					throw new ArgumentOutOfRangeException(nameof(firstLineIndent));
				}
			}

			Alignment = alignment;
			FirstLineIndent = firstLineIndent;
			LineSpacing = lineSpacing;
			DefaultTabStopSpacing = defaultTabStopSpacing;
			// A null list becomes an empty array. The stops are sorted and copied, so the caller's
			// list can be in any order, and later changes to it do not affect this style.
			// Duplicate stops are kept.
			TabStops = (tabStops ?? Array.Empty<Twip>()).OrderBy(val => val).ToArray();

			// SemanticIntent is assigned before the hash is computed, because GetHashCodeWorker
			// reads it.
			SemanticIntent = semanticIntent;

			// This must stay the last step, after every property it reads has been assigned.
			HashCode = GetHashCodeWorker();
		}

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered vertical spacings around paragraph.
		/// </summary>
		/// <param name="newSpacingBefore">The new spacing before the paragraph.</param>
		/// <param name="newSpacingAfter">The new spacing after the paragraph.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithSpacing(Twip newSpacingBefore, Twip newSpacingAfter)
			=> new ParagraphStyle(LeftIndent, RightIndent, newSpacingBefore, newSpacingAfter, Alignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered first line indent.
		/// </summary>
		/// <param name="newFirstLineIndent">The new first line indentation. Additional lines are indented by <see cref="BlockStyle.LeftIndent"/>.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithIndent(Twip newFirstLineIndent)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, newFirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered left and right indents.
		/// </summary>
		/// <param name="newLeftIndent">The new horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="newRightIndent">The new horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithIndent(Twip newLeftIndent, Twip newRightIndent)
			=> new ParagraphStyle(newLeftIndent, newRightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered left and right indents and first line indent.
		/// </summary>
		/// <param name="newLeftIndent">The new horizontal space between this paragraph and the left margin - in other words left indent.</param>
		/// <param name="newRightIndent">The new horizontal space between this paragraph and the right margin - in other words right indent.</param>
		/// <param name="newFirstLineIndent">The new first line indentation. Additional lines are indented by <paramref name="newLeftIndent"/>.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithIndent(Twip newLeftIndent, Twip newRightIndent, Twip newFirstLineIndent)
			=> new ParagraphStyle(newLeftIndent, newRightIndent, SpacingBefore, SpacingAfter, Alignment, newFirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered alignment.
		/// </summary>
		/// <param name="newAlignment">The new paragraph alignment to use.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithAlignment(ParagraphAlignment newAlignment)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, newAlignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered line spacing.
		/// </summary>
		/// <param name="newLineSpacing">The new line spacing mode to use.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithLineSpacing(LineSpacing newLineSpacing)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, newLineSpacing, DefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered default tab spacing.
		/// </summary>
		/// <param name="newDefaultTabStopSpacing">The new horizontal location of default tab stops.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithDefaultTabStopSpacing(Twip newDefaultTabStopSpacing)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, LineSpacing, newDefaultTabStopSpacing, TabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered array of tab stops.
		/// </summary>
		/// <param name="tabStops">The new horizontal locations of tab stops.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithTabStops(IReadOnlyList<Twip> tabStops)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, tabStops, Direction, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered array of tab stops.
		/// </summary>
		/// <param name="tabStops">The new horizontal locations of tab stops.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithTabStops(params Twip[] tabStops)
			=> DeriveWithTabStops(tabStops as IReadOnlyList<Twip>);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered text direction.
		/// </summary>
		/// <param name="newDirection">The new text direction of paragraph.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithDirection(Direction newDirection)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, newDirection, SemanticIntent);

		/// <summary>
		/// Derives a new paragraph style from the <see cref="ParagraphStyle"/>, but with altered <see cref="SemanticIntent"/>.
		/// </summary>
		/// <param name="newSemanticIntent">The new semantic intent of paragraph.</param>
		/// <returns></returns>
		public ParagraphStyle DeriveWithSemanticIntent(SemanticIntent newSemanticIntent)
			=> new ParagraphStyle(LeftIndent, RightIndent, SpacingBefore, SpacingAfter, Alignment, FirstLineIndent, LineSpacing, DefaultTabStopSpacing, TabStops, Direction, newSemanticIntent);

		/// <inheritdoc />
		public override bool Equals(BlockStyle other) => Equals(other as ParagraphStyle);

		// Keep semi-synced with Equals.
		private int GetHashCodeWorker()
		{
			// XOR of the stop hashes is independent of order, and equal stops cancel each other
			// out. This is acceptable because Equals compares the stops one by one.
			var tabStopsHash = 0;
			foreach (var tabStop in TabStops)
			{
				tabStopsHash ^= tabStop.GetHashCode();
			}

			// Every property that Equals compares must feed into this hash, or equal styles could
			// end up with different hashes.
			return base.GetHashCode()
				^ Alignment.GetHashCode(20)
				^ FirstLineIndent.GetHashCode(24)
				^ LineSpacing.GetHashCode(28)
				^ DefaultTabStopSpacing.GetHashCode()
				^ SemanticIntent.GetHashCode(10)
				^ tabStopsHash;
		}

		/// <inheritdoc />
		public override int GetHashCode() => HashCode;

		/// <inheritdoc />
		public bool Equals(ParagraphStyle other)
		{
			if (ReferenceEquals(this, other))
			{
				return true;
			}

			// A null other is handled by the base comparison; the field reads below rely on it
			// returning false for null.
			if (!base.Equals(other))
			{
				return false;
			}

			// If base equatables do not match, hash code cannot possibly match.
			if (HashCode != other.HashCode)
			{
				return false;
			}

			// Compare each field instead of using HashCode in order to avoid hash collisions spoiling equality.

			if (Alignment != other.Alignment || FirstLineIndent != other.FirstLineIndent || LineSpacing != other.LineSpacing || DefaultTabStopSpacing != other.DefaultTabStopSpacing || SemanticIntent != other.SemanticIntent)
			{
				return false;
			}

			// Both stop lists are sorted when constructed, so an index-by-index comparison is
			// enough to detect any difference in the set of stops.
			if (TabStops.Count != other.TabStops.Count)
			{
				return false;
			}

			for (var i = 0; i < TabStops.Count; i++)
			{
				if (!TabStops[i].Equals(other.TabStops[i]))
				{
					return false;
				}
			}

			return true;
		}

		/// <inheritdoc />
		public override string ToString() => $"{base.ToString()}\r\nIndent-FirstLine: {FirstLineIndent}\r\nAlignment: {Alignment}\r\nLine-Spacing: {LineSpacing}\r\nTab-Stop-Spacing: {DefaultTabStopSpacing}\r\nSemantic-Intent: {SemanticIntent}";

		 /// <summary>
		 /// Gets a clamped value for <see cref="FirstLineIndent"/> (in order to avoid first line welp) based on current <see cref="BlockStyle.Direction"/>
		 /// and <see cref="BlockStyle.LeftIndent"/> or <see cref="BlockStyle.RightIndent"/> values.
		 /// </summary>
		 /// <param name="suggestedIndent">The indentation value, which is suggested for new <see cref="ParagraphStyle"/> object.</param>
		 /// <returns>The resulting <see cref="FirstLineIndent"/> value.</returns>
		public Twip GetClampedFirstLineIndent(Twip suggestedIndent)
		{
			// This mirrors the constructor check. For example, with a left indent of 200 and a
			// suggested indent of -300, it returns -200, so the first line starts exactly at the
			// margin.
			if (Direction == Direction.LeftToRight)
			{
				if (LeftIndent.Value + suggestedIndent.Value < 0)
				{
					return new Twip(-LeftIndent.Value);
				}
			}
			else
			{
				if (RightIndent.Value + suggestedIndent.Value < 0)
				{
					return new Twip(-RightIndent.Value);
				}
			}

			return suggestedIndent;
		}
	}
}
