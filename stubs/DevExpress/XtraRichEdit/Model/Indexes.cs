// Stand-in for the rich-text model's index types (DevExpress.XtraRichEdit.Model): ParagraphIndex,
// RunIndex, DocumentLogPosition, SectionIndex, NumberingListIndex and AbstractNumberingListIndex,
// integer values of their own type with the arithmetic and comparisons that the callers use.
using System;

namespace DevExpress.XtraRichEdit.Model
{
	/// <summary>A value that converts to the integer it wraps.</summary>
	public interface IConvertToInt<T>
	{
		/// <summary>The wrapped integer.</summary>
		int ToInt();
	}

	/// <summary>The index of a paragraph of a piece table.</summary>
	public readonly struct ParagraphIndex : IConvertToInt<ParagraphIndex>, IComparable<ParagraphIndex>, IEquatable<ParagraphIndex>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly ParagraphIndex Zero = new ParagraphIndex(0);
		/// <summary>The first index, 0: below it stands DontCare (-1), the index of no paragraph.</summary>
		public static readonly ParagraphIndex MinValue = new ParagraphIndex(0);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly ParagraphIndex MaxValue = new ParagraphIndex(int.MaxValue);
		/// <summary>The index -1.</summary>
		public static readonly ParagraphIndex DontCare = new ParagraphIndex(-1);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public ParagraphIndex(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(ParagraphIndex other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(ParagraphIndex other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is ParagraphIndex other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static ParagraphIndex operator +(ParagraphIndex a, int b) => new ParagraphIndex(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static ParagraphIndex operator -(ParagraphIndex a, int b) => new ParagraphIndex(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(ParagraphIndex a, ParagraphIndex b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static ParagraphIndex operator ++(ParagraphIndex a) => new ParagraphIndex(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static ParagraphIndex operator --(ParagraphIndex a) => new ParagraphIndex(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(ParagraphIndex a, ParagraphIndex b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(ParagraphIndex a, ParagraphIndex b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(ParagraphIndex a, ParagraphIndex b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(ParagraphIndex a, ParagraphIndex b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(ParagraphIndex a, ParagraphIndex b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(ParagraphIndex a, ParagraphIndex b) => a.value >= b.value;
	}

	/// <summary>The index of a run of a piece table.</summary>
	public readonly struct RunIndex : IConvertToInt<RunIndex>, IComparable<RunIndex>, IEquatable<RunIndex>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly RunIndex Zero = new RunIndex(0);
		/// <summary>The index int.MinValue.</summary>
		public static readonly RunIndex MinValue = new RunIndex(int.MinValue);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly RunIndex MaxValue = new RunIndex(int.MaxValue);
		/// <summary>The index -1.</summary>
		public static readonly RunIndex DontCare = new RunIndex(-1);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public RunIndex(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(RunIndex other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(RunIndex other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is RunIndex other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static RunIndex operator +(RunIndex a, int b) => new RunIndex(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static RunIndex operator -(RunIndex a, int b) => new RunIndex(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(RunIndex a, RunIndex b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static RunIndex operator ++(RunIndex a) => new RunIndex(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static RunIndex operator --(RunIndex a) => new RunIndex(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(RunIndex a, RunIndex b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(RunIndex a, RunIndex b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(RunIndex a, RunIndex b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(RunIndex a, RunIndex b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(RunIndex a, RunIndex b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(RunIndex a, RunIndex b) => a.value >= b.value;
	}

	/// <summary>The index of a character of a piece table (its offset from the start of the text).</summary>
	public readonly struct DocumentLogPosition : IConvertToInt<DocumentLogPosition>, IComparable<DocumentLogPosition>, IEquatable<DocumentLogPosition>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly DocumentLogPosition Zero = new DocumentLogPosition(0);
		/// <summary>The index int.MinValue.</summary>
		public static readonly DocumentLogPosition MinValue = new DocumentLogPosition(int.MinValue);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly DocumentLogPosition MaxValue = new DocumentLogPosition(int.MaxValue);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public DocumentLogPosition(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(DocumentLogPosition other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(DocumentLogPosition other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is DocumentLogPosition other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static DocumentLogPosition operator +(DocumentLogPosition a, int b) => new DocumentLogPosition(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static DocumentLogPosition operator -(DocumentLogPosition a, int b) => new DocumentLogPosition(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(DocumentLogPosition a, DocumentLogPosition b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static DocumentLogPosition operator ++(DocumentLogPosition a) => new DocumentLogPosition(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static DocumentLogPosition operator --(DocumentLogPosition a) => new DocumentLogPosition(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(DocumentLogPosition a, DocumentLogPosition b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(DocumentLogPosition a, DocumentLogPosition b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(DocumentLogPosition a, DocumentLogPosition b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(DocumentLogPosition a, DocumentLogPosition b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(DocumentLogPosition a, DocumentLogPosition b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(DocumentLogPosition a, DocumentLogPosition b) => a.value >= b.value;
	}

	/// <summary>The index of a section of a document.</summary>
	public readonly struct SectionIndex : IConvertToInt<SectionIndex>, IComparable<SectionIndex>, IEquatable<SectionIndex>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly SectionIndex Zero = new SectionIndex(0);
		/// <summary>The index int.MinValue.</summary>
		public static readonly SectionIndex MinValue = new SectionIndex(int.MinValue);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly SectionIndex MaxValue = new SectionIndex(int.MaxValue);
		/// <summary>The index -1.</summary>
		public static readonly SectionIndex DontCare = new SectionIndex(-1);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public SectionIndex(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(SectionIndex other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(SectionIndex other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is SectionIndex other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static SectionIndex operator +(SectionIndex a, int b) => new SectionIndex(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static SectionIndex operator -(SectionIndex a, int b) => new SectionIndex(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(SectionIndex a, SectionIndex b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static SectionIndex operator ++(SectionIndex a) => new SectionIndex(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static SectionIndex operator --(SectionIndex a) => new SectionIndex(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(SectionIndex a, SectionIndex b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(SectionIndex a, SectionIndex b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(SectionIndex a, SectionIndex b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(SectionIndex a, SectionIndex b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(SectionIndex a, SectionIndex b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(SectionIndex a, SectionIndex b) => a.value >= b.value;
	}

	/// <summary>The index of a numbering list of a document model.</summary>
	public readonly struct NumberingListIndex : IConvertToInt<NumberingListIndex>, IComparable<NumberingListIndex>, IEquatable<NumberingListIndex>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly NumberingListIndex Zero = new NumberingListIndex(0);
		/// <summary>The index int.MinValue.</summary>
		public static readonly NumberingListIndex MinValue = new NumberingListIndex(int.MinValue);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly NumberingListIndex MaxValue = new NumberingListIndex(int.MaxValue);
		/// <summary>The index -1.</summary>
		public static readonly NumberingListIndex NoNumberingList = new NumberingListIndex(-1);
		/// <summary>The index -2.</summary>
		public static readonly NumberingListIndex ListIndexNotSetted = new NumberingListIndex(-2);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public NumberingListIndex(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(NumberingListIndex other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(NumberingListIndex other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is NumberingListIndex other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static NumberingListIndex operator +(NumberingListIndex a, int b) => new NumberingListIndex(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static NumberingListIndex operator -(NumberingListIndex a, int b) => new NumberingListIndex(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(NumberingListIndex a, NumberingListIndex b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static NumberingListIndex operator ++(NumberingListIndex a) => new NumberingListIndex(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static NumberingListIndex operator --(NumberingListIndex a) => new NumberingListIndex(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(NumberingListIndex a, NumberingListIndex b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(NumberingListIndex a, NumberingListIndex b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(NumberingListIndex a, NumberingListIndex b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(NumberingListIndex a, NumberingListIndex b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(NumberingListIndex a, NumberingListIndex b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(NumberingListIndex a, NumberingListIndex b) => a.value >= b.value;
	}

	/// <summary>The index of an abstract numbering list of a document model.</summary>
	public readonly struct AbstractNumberingListIndex : IConvertToInt<AbstractNumberingListIndex>, IComparable<AbstractNumberingListIndex>, IEquatable<AbstractNumberingListIndex>
	{
		private readonly int value;

		/// <summary>The index 0.</summary>
		public static readonly AbstractNumberingListIndex Zero = new AbstractNumberingListIndex(0);
		/// <summary>The index int.MinValue.</summary>
		public static readonly AbstractNumberingListIndex MinValue = new AbstractNumberingListIndex(int.MinValue);
		/// <summary>The index int.MaxValue.</summary>
		public static readonly AbstractNumberingListIndex MaxValue = new AbstractNumberingListIndex(int.MaxValue);
		/// <summary>The index -1.</summary>
		public static readonly AbstractNumberingListIndex InvalidValue = new AbstractNumberingListIndex(-1);

		/// <summary>Makes the index <paramref name="value"/>.</summary>
		public AbstractNumberingListIndex(int value) { this.value = value; }

		/// <summary>The wrapped integer.</summary>
		public int ToInt() => value;
		/// <summary>Compares by the wrapped integer.</summary>
		public int CompareTo(AbstractNumberingListIndex other) => value.CompareTo(other.value);
		/// <summary>Equal when the wrapped integers are.</summary>
		public bool Equals(AbstractNumberingListIndex other) => value == other.value;
		/// <inheritdoc/>
		public override bool Equals(object obj) => obj is AbstractNumberingListIndex other && value == other.value;
		/// <inheritdoc/>
		public override int GetHashCode() => value;
		/// <inheritdoc/>
		public override string ToString() => value.ToString(System.Globalization.CultureInfo.InvariantCulture);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static AbstractNumberingListIndex operator +(AbstractNumberingListIndex a, int b) => new AbstractNumberingListIndex(a.value + b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static AbstractNumberingListIndex operator -(AbstractNumberingListIndex a, int b) => new AbstractNumberingListIndex(a.value - b);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static int operator -(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value - b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static AbstractNumberingListIndex operator ++(AbstractNumberingListIndex a) => new AbstractNumberingListIndex(a.value + 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static AbstractNumberingListIndex operator --(AbstractNumberingListIndex a) => new AbstractNumberingListIndex(a.value - 1);
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator ==(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value == b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator !=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value != b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value < b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value > b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator <=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value <= b.value;
		/// <summary>Index arithmetic and comparison on the wrapped integers.</summary>
		public static bool operator >=(AbstractNumberingListIndex a, AbstractNumberingListIndex b) => a.value >= b.value;
	}
}
