using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Licensing;
using RENVETIX.ElsaTia.Common.Licensing.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle;
using RENVETIX.ElsaTia.Model.BusinessModel.ApplicationLifecycle.Licensing;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Documents;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.Memos;
using RENVETIX.ElsaTia.Model.BusinessModel.Groups.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.NetworkViews;
using RENVETIX.ElsaTia.Model.BusinessModel.Terms;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Query;
using Xunit;
using static RENVETIX.ElsaTia.Tests.ProjectJobTests;

namespace RENVETIX.ElsaTia.Tests;

/// <summary>
/// Queries over codes: each operator returns the quotations that its codes' quotations give.
/// </summary>
[Collection(CoreCollection.Name)]
public class QueryJobTests
{
	private readonly CoreStart Start;

	public QueryJobTests(CoreStart start) => Start = start;

	[Fact]
	public void OperatorsOverCodesReturnTheirQuotations()
	{
		using var session = Start.Open(Start.CreateProject("Query"));
		var document = AddTextDocument(Start, session, "Interview");
		var (a, b, c) = Codes(Start, session, "A", "B", "C") is var t ? (t[0], t[1], t[2]) : default;
		var first = Quote(Start, session, document, 0, 20);
		var second = Quote(Start, session, document, 21, 47);
		var inner = Quote(Start, session, document, 34, 42);
		Code(Start, session, first, a);
		Code(Start, session, second, a, b);
		Code(Start, session, inner, c);

		ISet<Quotation> Evaluate(Operator<Quotation> op, Tag x, Tag y) =>
			QueryProcessor<Quotation>.EvaluateTerm(new Term<Quotation>(op, AtomicTerm<Quotation>.NewElementsTerm(x), AtomicTerm<Quotation>.NewElementsTerm(y)));

		Assert.Equal(new[] { first, second }.ToHashSet(), Evaluate(new UnionOperator<Quotation>(), a, b));
		Assert.Equal(new[] { second }.ToHashSet(), Evaluate(new IntersectionOperator<Quotation>(), a, b));
		Assert.Equal(new[] { second }.ToHashSet(), Evaluate(new CooccurOperator<Quotation>(), b, c));
		Assert.Empty(Evaluate(new CooccurOperator<Quotation>(), a, c).Except(new[] { second }));
	}

	/// <summary>
	/// Two follows queries over the same codes that differ in their distance are different queries, as
	/// a project merge compares the queries of its entities (CollectProjectMergeConflictsAction).
	/// </summary>
	[Fact]
	public void FollowsQueriesOfOtherDistancesDiffer()
	{
		using var session = Start.Open(Start.CreateProject("Query distance"));
		var codes = Codes(Start, session, "A", "B");
		Term<Quotation> Follows(int distance) =>
			new Term<Quotation>(new FollowsOperator<Quotation>(distance), AtomicTerm<Quotation>.NewElementsTerm(codes[0]), AtomicTerm<Quotation>.NewElementsTerm(codes[1]));

		Assert.True(CompareHelper.IsEqualTo(Follows(2), Follows(2)));
		Assert.False(CompareHelper.IsEqualTo(Follows(2), Follows(5)));
	}

	/// <summary>
	/// A query over a network view, stored and read back as a project stores its queries
	/// (QueryTermSerializer, QueryTermMaterializer, then ResolveReferences), finds its network view again.
	/// </summary>
	[Fact]
	public void StoredQueryFindsItsNetworkViewAgain()
	{
		using var session = Start.Open(Start.CreateProject("Query network view"));
		var view = Start.Work(wu => new CreateNetworkViewAction("Weather", session).Execute(wu));
		var stored = QueryTermSerializer.SerializeToBytes(AtomicTerm<NetworkView>.NewElementsTerm(view));

		var term = Assert.IsType<AtomicTerm<NetworkView>>(QueryTermMaterializer.Materialize(stored));
		term.ResolveReferences(session.CurrentLibrary);
		Assert.Same(view, Assert.Single(term.Arguments));
	}

	[Fact]
	public void SmartGroupFollowsAChangedQueryOfTheSmartGroupItNames()
	{
		using var session = Start.Open(Start.CreateProject("Nested groups"));
		var first = AddTextDocument(Start, session, "Interview 1");
		var second = AddTextDocument(Start, session, "Interview 2", "Another one.");
		var plain = Start.Work(wu =>
		{
			var made = new CreateNormalDocumentGroupAction(session) { Name = "Plain" }.Execute(wu);
			new AddDocumentsToDocumentGroupAction(session, made) { Items = new[] { first } }.Execute(wu);
			return made;
		});
		var inner = Start.Work(wu => new CreateSmartDocumentGroupAction(session) { Name = "Inner", DefaultItems = new[] { plain } }.Execute(wu));
		var outer = Start.Work(wu => new CreateSmartDocumentGroupAction(session) { Name = "Outer", DefaultItems = new[] { inner } }.Execute(wu));
		Assert.Equal(new[] { first }, outer.AllEntries);

		// NOT makes the inner group the documents outside the plain group.
		Start.Work(wu => new InvertTermAction<Document>(session, inner, inner.Term).Execute(wu));
		Assert.Equal(new[] { second }, outer.AllEntries);
	}

	[Fact]
	public void DeletingMemoGroupsKeepsTheOneASmartGroupStillUses()
	{
		using var session = Start.Open(Start.CreateProject("Delete memo groups"));
		var free = Start.Work(wu => new CreateNormalMemoGroupAction(session) { Name = "Free" }.Execute(wu));
		var used = Start.Work(wu => new CreateNormalMemoGroupAction(session) { Name = "Used" }.Execute(wu));
		Start.Work(wu => new CreateSmartMemoGroupAction(session) { Name = "Smart", DefaultItems = new[] { used } }.Execute(wu));

		// The memo manager's delete command: the free group goes, the used one stays.
		var delete = new DeleteMemoGroupsAction(session, new[] { free, used });
		Start.Work(wu => delete.Execute(wu));
		Assert.Equal(new[] { "Smart", "Used" }, Items<Entity>(session.Project.MemoGroups).Select(g => g.Name).OrderBy(n => n));
		Assert.Same(used, Assert.Single(delete.NotDeletedGroups));
	}

	[Fact]
	public void DeletingASmartNetworkGroupThatStaysInUseKeepsTheGroupItsQueryUses()
	{
		using var session = Start.Open(Start.CreateProject("Delete network groups"));
		var plain = Start.Work(wu => new CreateNormalNetworkViewGroupAction(session) { Name = "Plain" }.Execute(wu));
		var inner = Start.Work(wu => new CreateSmartNetworkViewGroupAction(session) { Name = "Inner", DefaultItems = new[] { plain } }.Execute(wu));
		Start.Work(wu => new CreateSmartNetworkViewGroupAction(session) { Name = "Outer", DefaultItems = new[] { inner } }.Execute(wu));

		Start.Work(wu => new DeleteNetworkViewGroupsAction(session, new[] { plain, inner }).Execute(wu));
		Assert.Equal(new[] { "Inner", "Outer", "Plain" }, Items<Entity>(session.Project.NetworkViewGroups).Select(g => g.Name).OrderBy(n => n));
	}
}

/// <summary>
/// The licence service that the start asks for a lease: with no sign-in it gives none. Its licence
/// managers share one hasher (026 StringExtensions), so the classes that make them don't run at once.
/// </summary>
[Collection("Licence")]
public class LicenceTests
{
	/// <summary>A user who signs in to nothing and asks for no offline lease.</summary>
	private sealed class NoUser : ILicensingUserInterface
	{
		public bool SignInResourceOwnerPasswordFlow(LicenseManager licenseManager) => false;
		public Uri SignInCodeFlowPkce(LicenseManager licenseManager, Uri authenticationUri) => null;
		public void ShowSignInFailed(LicenseManager licenseManager) { }
		public LicensePool SelectLicensPool(LicenseManager licenseManager, IList<LicensePool> licensePools) => null;
		public Lease RequestOfflineLease(LicenseManager licenseManager) => null;
		public void ShowLicenseExpiring(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
		public void ShowLicenseExpiredGrace(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
		public void ShowLicenseExpiredFinal(LicenseManager licenseManager, UiString title, UiString message, JoinPoolResponse joinPoolResponse) { }
		public void ShowNoLicense(LicenseManager licenseManager, UiString title, UiString message, LeaseResponseCode? responseCode, JoinPoolResponse joinPoolResponse) { }
		public void ShowThankYou(LicenseManager licenseManager) { }
	}

	[Fact]
	public void NoLeaseWithoutSignIn()
	{
		var folder = Path.Combine(Path.GetTempPath(), "elsatia-licence-" + Guid.NewGuid().ToString("N"));
		// The sign-in and licence servers named on this machine's loopback, where nothing answers.
		var servers = new StageParameters { AuthenticationUrl = "http://127.0.0.1:9", ClientId = "tests", LicenseServiceUrl = "http://127.0.0.1:9" };
		var settings = LicenseService.GetSettings(Path.Combine(folder, "roaming"), Path.Combine(folder, "local"), "test-machine", stageParameters: servers);
		var manager = new LicenseManager(settings, null);
		var errors = new HashSet<ValidationError>();

		Assert.Null(LicenseService.RenewLease(manager, new NoUser(), validationErrors: errors));
		Assert.NotEmpty(errors);
		manager.Shutdown();
	}
}
