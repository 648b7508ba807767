using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.CodeAnalysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Holsti;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed;
using Xunit;
using Code = RENVETIX.ElsaTia.BusinessFramework.Analysis.Code;
using KObserver = RENVETIX.ElsaTia.BusinessFramework.Analysis.Krippendorff.IObserver;
using NObserver = RENVETIX.ElsaTia.BusinessFramework.Analysis.NotUsed.IObserver;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Inter-coder agreement (part 072) on two coders' data: through the module's continuum (codings
/// collected by its analyzer, then intersected or segmented), and as the module hands the data to
/// its calculators (Holsti's index and percent agreement over units, Krippendorff's alpha over
/// segments). Expected values are worked out by hand in the comments.
/// </summary>
public class AgreementCalculationTests
{
	/// <summary>Per unit: coded by coder 1, coded by coder 2, the two agree.</summary>
	private sealed class Units : ITwoObserverData
	{
		private readonly (bool, bool, bool)[] Data;
		public Units(params (bool, bool, bool)[] data) => Data = data;
		public int UnitCount => Data.Length;
		public bool HasAgreement(int unitIndex, out bool isCodedByObserver1, out bool isCodedByObserver2)
		{
			(isCodedByObserver1, isCodedByObserver2, var agree) = Data[unitIndex];
			return agree;
		}
	}

	[Fact]
	public void HolstiAndPercentAgreementCountAsByHand()
	{
		// 6 units coded alike by both, 1 coded differently, 1 coded by coder 1 only, 4 by neither.
		var data = new Units(Enumerable.Repeat((true, true, true), 6)
			.Append((true, true, false)).Append((true, false, false))
			.Concat(Enumerable.Repeat((false, false, true), 4)).ToArray());
		// Holsti: 2 * 6 / (8 + 7) = 0.8; percent agreement: (6 + 4) / 12.
		Assert.Equal(0.8, HolstiIndex.Compute(data), 10);
		Assert.Equal(10.0 / 12, PercentAgreement.Compute(data), 10);
	}

	private sealed class Observer : KObserver, NObserver
	{
	}

	private sealed class Segment : ISegment<string>, ISingleValueSegment<string>
	{
		public Segment(int end, string category = null) => (End, Category) = (end, category);
		public int End { get; }
		public string Category { get; }
		public IEnumerable<string> Categories => Category == null ? [] : [Category];
		public bool IsCategorized => Category != null;
	}

	/// <summary>Two coders' segments; each segment ends before its End.</summary>
	private sealed class Segments : IData<string>, ISegmentedSingleValueData<string>
	{
		private readonly Dictionary<Observer, Segment[]> Data = new();
		private readonly Dictionary<string, string> Domains;

		public Segments(Segment[] coderA, Segment[] coderB, Dictionary<string, string> domains = null)
		{
			Data.Add(new Observer(), coderA);
			Data.Add(new Observer(), coderB);
			Domains = domains ?? new();
		}

		IReadOnlyList<KObserver> IData<string>.Observers => Data.Keys.ToArray();
		IReadOnlyList<NObserver> BusinessFramework.Analysis.NotUsed.IData.Observers => Data.Keys.ToArray();
		public IEqualityComparer<string> Comparer => null;
		public IEnumerable<ISegment<string>> GetSegments(KObserver observer) => Data[(Observer)observer];
		public IEnumerable<ISingleValueSegment<string>> GetSegments(NObserver observer) => Data[(Observer)observer];
		public string GetSemanticDomain(string code) => Domains.GetValueOrDefault(code, code);
	}

	[Fact]
	public void BinaryAlphaOfCodedAgainstUncodedMatter()
	{
		// Coder A codes units 4..7, coder B units 2..7. Pairing both ways gives the coincidences
		// uncoded/uncoded 8, uncoded/coded 2 + 2, coded/coded 8 (n = 20, 10 each). The segments are
		// 4, 4, 2 and 2, 6, 2 long: Σ l² = 80. Do = 4 / 20 = 0.2; De = 2 * 10 * 10 / (400 - 80) = 0.625;
		// alpha = 1 - 0.2 / 0.625 = 0.68.
		var data = new Segments([new(4), new(8, "x"), new(10)], [new(2), new(8, "x"), new(10)]);

		var alpha = Alpha.CalculateBinary(data);

		Assert.False(alpha.AreUndefined);
		Assert.Equal(0.68, alpha, 10);
		Assert.Equal(new[] { 8.0, 2, 2, 8 }, new[] { alpha.ObservedCoincidences[0, 0], alpha.ObservedCoincidences[0, 1], alpha.ObservedCoincidences[1, 0], alpha.ObservedCoincidences[1, 1] });
		// The single-value form of the same data gives the same binary alpha.
		Assert.Equal(0.68, UAlphaNominal.FromData<string>(data).CalculateBarUAlphaBinary(), 10);
	}

	[Fact]
	public void AlphaOverSemanticDomainsAndCodingOfCodedMatter()
	{
		// Codes x1 and x2 belong to domain X, y to domain Y. Coder A: 0..3 uncoded, 4..7 x1, 8..9 y;
		// coder B: 0..1 uncoded, 2..7 x2, 8..9 x1.
		var domains = new Dictionary<string, string> { ["x1"] = "X", ["x2"] = "X", ["y"] = "Y" };
		var data = new Segments([new(4), new(8, "x1"), new(10, "y")], [new(2), new(8, "x2"), new(10, "x1")], domains);

		// Over the domains, both ways: ø/ø 4, ø/X 2 + 2, X/X 8, X/Y 2 + 2; n(ø) = 6, n(X) = 12, n(Y) = 2.
		// Do = 8 / 20 = 0.4; De = 2 * (6 * 12 + 6 * 2 + 12 * 2) / (400 - 80) = 0.675;
		// alpha = 1 - 0.4 / 0.675 = 11 / 27.
		var su = Alpha.CalculateSu(data);
		Assert.Equal(11.0 / 27, su, 10);
		Assert.Equal(3, su.CategorySets.Count);

		// The coding of the coded matter, codes as they are: x1/x2 4 + 4, y/x1 2 + 2; n = 12,
		// n(x1) = 6, n(x2) = 4, n(y) = 2. Only the coded overlaps count as segment lengths: 4, 2, 4, 2,
		// Σ r² = 40. Do = 12 / 12 = 1; De = 2 * (6 * 4 + 6 * 2 + 4 * 2) / (144 - 40) = 88 / 104;
		// alpha = 1 - 104 / 88 = -2 / 11.
		var cu = UAlphaNominal.FromData<string>(data, true);
		Assert.Equal(-2.0 / 11, cu.CalculateCUAlpha(), 10);
		Assert.Contains("x1", cu.PrintStringObservedSubCoincidences);
	}

	private sealed class Coder : RENVETIX.ElsaTia.BusinessFramework.Analysis.Observer
	{
		public Coder(string name) => Name = name;
		public string Name { get; }
		protected override RENVETIX.ElsaTia.BusinessFramework.Analysis.Observer Clone() => new Coder(Name);
		public override bool IsSame(RENVETIX.ElsaTia.BusinessFramework.Analysis.Observer other) => other is Coder coder && coder.Name == Name;
	}

	private sealed class Label : Code
	{
		public Label(string name) => Name = name;
		public string Name { get; }
		protected override Code Clone() => new Label(Name);
		public override bool IsSame(Code other) => other is Label label && label.Name == Name;
	}

	private sealed class Text : Continuum
	{
		public Text(IReadOnlyCollection<RENVETIX.ElsaTia.BusinessFramework.Analysis.Observer> observers, IReadOnlyCollection<Code> codes, int unitCount) : base(observers, codes, unitCount) { }
		protected override Continuum AggregateCodesOverride(IReadOnlyCollection<RENVETIX.ElsaTia.BusinessFramework.Analysis.Observer> observers, IReadOnlyCollection<Code> codes) => new Text(observers, codes, UnitCount);
	}

	/// <summary>Collects codings as the document analyzer does, from (coder, code, first, last unit).</summary>
	private sealed class Analyzer : CodingsAnalyzer<string, string>
	{
		public Analyzer(int unitCount) : base(null, unitCount) { }

		public Analyzer Code(string coder, string code, int first, int last)
		{
			if (!Observers.TryGetValue(coder, out var observer))
				Observers.Add(coder, observer = new Coder(coder));
			if (!Codes.TryGetValue(code, out var label))
				Codes.Add(code, label = new Label(code));
			AcceptCoding(observer, label, RENVETIX.ElsaTia.Common.Range.StartEnd(first, last));
			return this;
		}

		public Continuum ToContinuum()
		{
			NormalizeCodingRanges();
			return new Text(Observers.Values.ToArray(), Codes.Values.ToArray(), UnitCount);
		}
	}

	[Fact]
	public void AgreementThroughTheContinuum()
	{
		// 60 units. Anna codes 0..19 with Rain; Ben codes 10..29 with Rain and 40..49 with Sun.
		var continuum = new Analyzer(60).Code("Anna", "Rain", 0, 19).Code("Ben", "Rain", 10, 29).Code("Ben", "Sun", 40, 49).ToContinuum();

		// Intersections 0..9 (Anna), 10..19 (both, Rain), 20..29 (Ben), 40..49 (Ben); 30..39 and
		// 50..59 were coded by neither and do not count. Holsti, weighted by length:
		// 2 * 10 / (20 + 30) = 0.4; percent agreement: 10 / 40.
		var intersected = continuum.Intersect();
		Assert.Equal((6, 4), (intersected.IntersectionCount, intersected.RelevantIntersectionCount));
		Assert.Equal(0.4, intersected.CalculateHolsti(), 10);
		Assert.Equal(0.25, intersected.CalculatePercentAgreement(), 10);
		// c-alpha binary over the intersections, each unit a value (uncoded matter of irrelevant
		// intersections included): coincidences ø/ø 40, ø/coded 30 + 30, coded/coded 20;
		// 1 - (120 - 1) * (70 - 40) / (70 * (120 - 70)) = -0.02.
		Assert.Equal(-0.02, intersected.CalculateKrippendorffMultiValueCAlphaBinary(), 10);

		// Segments: Anna 20 coded, 40 not; Ben 10 not, 20 Rain, 10 not, 10 Sun, 10 not.
		// Binary: coincidences both ways uncoded/uncoded 40, uncoded/coded 30 + 30, coded/coded 20
		// (n = 120, 70 uncoded, 50 coded); Σ l² = 400 + 1600 + 4 * 100 + 400 = 2800.
		// Do = 60 / 120; De = 2 * 70 * 50 / (14400 - 2800); alpha = 1 - 29 / 35 = 6 / 35.
		var segmented = continuum.Segment();
		Assert.Equal(6.0 / 35, segmented.CalculateKrippendorffAlphaBinary(), 10);

		// With the codes as categories: ø/ø 40, ø/Rain 20 + 20, Rain/Rain 20, ø/Sun 10 + 10;
		// n(ø) = 70, n(Rain) = 40, n(Sun) = 10. Do = 60 / 120;
		// De = 2 * (70 * 40 + 70 * 10 + 40 * 10) / 11600; alpha = 1 - 29 / 39 = 10 / 39.
		Assert.Equal(10.0 / 39, segmented.CalculateKrippendorffAlphaSu(code => code), 10);
	}
}
