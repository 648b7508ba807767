using System.Linq;
using RENVETIX.ElsaTia.BusinessFramework.Analysis;
using RENVETIX.ElsaTia.BusinessFramework.Analysis.ModelMappings;
using RENVETIX.ElsaTia.Model.BusinessModel.Management.Users;
using RENVETIX.ElsaTia.Model.Cooccurrence;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Analysis over projects made by the test: the code co-occurrence counts, and inter-coder agreement
/// (part 072) on two coders' codings of one text of 60 characters, through the continuum that the
/// module builds from the document. The same agreement without a project runs in
/// <see cref="AgreementCalculationTests"/>.
/// </summary>
[Collection(CoreCollection.Name)]
public class AnalysisJobTests
{
	private const string Text = "Rain fell all day long. The sun came out late in the evening";

	private readonly CoreStart Start;

	public AnalysisJobTests(CoreStart start) => Start = start;

	[Fact]
	public void CooccurrenceOfOverlappingCodings()
	{
		using var session = Start.Open(Start.CreateProject("Cooccurrence"));
		var document = AddTextDocument(Start, session, "Weather", Text);
		var codes = Codes(Start, session, "Rain", "Sun");
		Tag rain = codes[0], sun = codes[1];
		// Rain on 0..19 and 40..49, Sun on 10..29 (overlapping the first), 40..49 (the same
		// quotation) and 52..55 (alone).
		var first = Quote(Start, session, document, 0, 19);
		var second = Quote(Start, session, document, 10, 29);
		var both = Quote(Start, session, document, 40, 49);
		var alone = Quote(Start, session, document, 52, 55);
		Code(Start, session, first, rain);
		Code(Start, session, second, sun);
		Code(Start, session, both, rain, sun);
		Code(Start, session, alone, sun);

		var calculator = new CooccurrenceCalculator(new Entity[] { rain, sun });

		// Two co-occurrences: the overlapping pair and the quotation coded with both; the
		// coefficient is 2 / (2 + 3 - 2).
		var value = calculator.GetCooccurrence(rain, sun);
		Assert.Equal(2, value.Count);
		Assert.Equal(2.0 / 3, value.Coefficient, 10);
		Assert.Equal(2, calculator.GetCooccurrence(sun, rain).Count);
		// Quotation identity counts only the quotation coded with both.
		Assert.Equal(1, calculator.CalculateQuotationIdentity(rain, sun).Count);
		Assert.Equal(0, calculator.GetCooccurrence(rain, rain).Count);
	}

	[Fact(Skip = CoreStart.NeedsTextPlugin)]
	public void AgreementOfTwoCoders()
	{
		using var session = Start.Open(Start.CreateProject("Agreement"));
		var document = AddTextDocument(Start, session, "Weather", Text);
		var codes = Codes(Start, session, "Rain", "Sun");
		User anna = Start.Work(wu => new CreateUserAction("Anna", session).Execute(wu));
		User ben = Start.Work(wu => new CreateUserAction("Ben", session).Execute(wu));

		// Anna codes 0..19 with Rain; Ben codes 10..29 with Rain and 40..49 with Sun.
		Start.Work(wu => new SwitchCurrentUserAction(session) { NewCurrentUser = anna }.Execute(wu));
		Code(Start, session, Quote(Start, session, document, 0, 19), codes[0]);
		Start.Work(wu => new SwitchCurrentUserAction(session) { NewCurrentUser = ben }.Execute(wu));
		Code(Start, session, Quote(Start, session, document, 10, 29), codes[0]);
		Code(Start, session, Quote(Start, session, document, 40, 49), codes[1]);

		var continuum = Continuum.FromDocument(document, session);
		Assert.Equal(Text.Length, continuum.UnitCount);
		Assert.Equal(new[] { "Anna", "Ben" }, continuum.Observers.OfType<UserObserver>().Select(o => o.User.Name).OrderBy(n => n));

		// Intersections 0..9 (Anna), 10..19 (both, Rain), 20..29 (Ben), 40..49 (Ben); 30..39 and
		// 50..59 were coded by neither and do not count. Holsti, weighted by length:
		// 2 * 10 / (20 + 30) = 0.4; percent agreement: 10 / 40.
		var intersected = continuum.Intersect();
		Assert.Equal(4, intersected.RelevantIntersectionCount);
		Assert.Equal(0.4, intersected.CalculateHolsti(), 10);
		Assert.Equal(0.25, intersected.CalculatePercentAgreement(), 10);

		// Binary alpha over the segments: Anna 20 coded, 40 not; Ben 10 not, 20, 10 not, 10, 10 not.
		// Coincidences both ways: uncoded/uncoded 40, uncoded/coded 30 + 30, coded/coded 20
		// (n = 120, 70 uncoded, 50 coded); Σ l² = 400 + 1600 + 4 * 100 + 400 = 2800.
		// Do = 60 / 120; De = 2 * 70 * 50 / (14400 - 2800); alpha = 1 - 29 / 35 = 6 / 35.
		var alpha = continuum.Segment().CalculateKrippendorffAlphaBinary();
		Assert.Equal(6.0 / 35, alpha, 10);
	}
}
