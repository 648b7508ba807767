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

	[Fact]
	public void AgreementOfTwoCoders()
	{
		using var session = Start.Open(Start.CreateProject("Agreement"));
		var document = AddTextDocument(Start, session, "Weather", Text);
		var codes = Codes(Start, session, "Rain", "Sun");
		User anna = Start.Work(wu => new CreateUserAction("Anna", session).Execute(wu));
		User ben = Start.Work(wu => new CreateUserAction("Ben", session).Execute(wu));

		// Anna codes 0..19 with Rain; Ben codes 10..29 with Rain and 40..49 with Sun. The quotation
		// on 40..49 is trimmed at the space it starts with (CreateQuotationAction): it covers 41..49.
		Start.Work(wu => new SwitchCurrentUserAction(session) { NewCurrentUser = anna }.Execute(wu));
		Code(Start, session, Quote(Start, session, document, 0, 19), codes[0]);
		Start.Work(wu => new SwitchCurrentUserAction(session) { NewCurrentUser = ben }.Execute(wu));
		Code(Start, session, Quote(Start, session, document, 10, 29), codes[0]);
		Code(Start, session, Quote(Start, session, document, 40, 49), codes[1]);

		var continuum = Continuum.FromDocument(document, session);
		// The units are the analytical text's natural units: the text and the separator that closes its paragraph.
		Assert.Equal(Text.Length + 1, continuum.UnitCount);
		Assert.Equal(new[] { "Anna", "Ben" }, continuum.Observers.OfType<UserObserver>().Select(o => o.User.Name).OrderBy(n => n));

		// Intersections 0..9 (Anna), 10..19 (both, Rain), 20..29 (Ben), 41..49 (Ben); 30..40 and
		// 50..60 were coded by neither and do not count. Holsti, weighted by length:
		// 2 * 10 / (20 + 29) = 20 / 49; percent agreement: 10 / 39.
		var intersected = continuum.Intersect();
		Assert.Equal(4, intersected.RelevantIntersectionCount);
		Assert.Equal(20.0 / 49, intersected.CalculateHolsti(), 10);
		Assert.Equal(10.0 / 39, intersected.CalculatePercentAgreement(), 10);

		// Binary alpha over the segments: Anna 20 coded, 41 not; Ben 10 not, 20, 11 not, 9, 11 not.
		// Coincidences both ways: uncoded/uncoded 44, uncoded/coded 29 + 29, coded/coded 20
		// (n = 122, 73 uncoded, 49 coded); Σ l² = 400 + 1681 + 100 + 400 + 121 + 81 + 121 = 2904.
		// Do = 58 / 122; De = 2 * 73 * 49 / (14884 - 2904); alpha = 1 - 694840 / 872788.
		var alpha = continuum.Segment().CalculateKrippendorffAlphaBinary();
		Assert.Equal(1 - 694840.0 / 872788, alpha, 10);
	}
}
