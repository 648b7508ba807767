/*
 * Extension methods that walk a model object's link collections within a transaction and sort the
 * links by the type of object at the far end. Outgoing queries read each link's target relation,
 * and incoming queries read its source relation. Each query has two layers: a link-level filter
 * returns the matching Link objects, and a node-level method reruns that filter, reads the same
 * relation again and casts it to the endpoint type. A third layer concatenates incoming and
 * outgoing results for Memo, Tag and Quotation. Every result is a deferred LINQ sequence, so
 * nothing is read from the model until the caller enumerates it.
 */
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.CoreFramework.Transactions;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.Definitions;

namespace RENVETIX.ElsaTia.Model.CoreModel;

/// <summary>
/// Stateless, so every query depends only on its arguments and on AtlasModelDefinition.Current. All
/// relation lookups go through that shared definition, and each read is made against the
/// transaction passed in.
/// </summary>
public static class LinkExtensions
{
	/// <summary>
	/// Keeps an outgoing link only if its target relation, read in this transaction, is a Tag. The
	/// `is` test rejects null, so a link with no target is skipped rather than throwing, and any
	/// subtype of Tag also passes.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingCodeLinks(this Tag source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Tag);

	/// <summary>
	/// Same filter shape as the Tag overload above, but it matches on Document. For example, if a
	/// Tag has three outgoing links whose targets are a Tag, a Document and null, this returns only
	/// the second link.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingDocumentLinks(this Tag source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Document);

	/// <summary>
	/// Memo counterpart of the Document filter. The overload is chosen by the static type of the
	/// source, so a Memo held in a variable of a base type does not bind to it.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingDocumentLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Document);

	/// <summary>
	/// Matches links whose target is a Group. Among the shown sources, only Memo has this outgoing
	/// filter.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingGroupLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Group);

	/// <summary>
	/// Matches links whose target is a NetworkView. It pairs with the NetworkView incoming filter
	/// further down, which looks at the same kind of link from the other end.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingNetworkLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is NetworkView);

	public static IEnumerable<Link> GetOutgoingMemoLinks(this Tag source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Memo);

	/// <summary>
	/// Quotation filter for a Tag source. A link reaches this result only if its target relation is
	/// a Quotation at the moment of enumeration.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingQuotationLinks(this Tag source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Quotation);

	public static IEnumerable<Link> GetOutgoingCodeLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Tag);

	public static IEnumerable<Link> GetOutgoingMemoLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Memo);

	public static IEnumerable<Link> GetOutgoingQuotationLinks(this Memo source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Quotation);

	/// <summary>
	/// Quotation to Quotation outgoing links. The incoming filter for Quotation sources is the
	/// other half used by GetQuotationLinks.
	/// </summary>
	public static IEnumerable<Link> GetOutgoingQuotationLinks(this Quotation source, Transaction transaction) =>
		source.OutgoingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction) is Quotation);




	/// <summary>
	/// Node-level query: it reuses the link filter, then reads the target relation a second time
	/// and casts it. The Cast relies on the filter having just tested that same relation in the
	/// same transaction. If the two reads disagreed, Cast would throw InvalidCastException during
	/// enumeration.
	/// </summary>
	public static IEnumerable<Tag> GetOutgoingCodes(this Tag source, Transaction transaction) =>
		source.GetOutgoingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Tag>();

	/// <summary>
	/// Projects the Document-filtered links of a Tag to their target Documents. One Document
	/// appears once for each link that points to it, because no Distinct is applied.
	/// </summary>
	public static IEnumerable<Document> GetOutgoingDocument(this Tag source, Transaction transaction) =>
		source.GetOutgoingDocumentLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Document>();

	public static IEnumerable<Memo> GetOutgoingMemos(this Tag source, Transaction transaction) =>
		source.GetOutgoingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Memo>();

	public static IEnumerable<Quotation> GetOutgoingQuotations(this Tag source, Transaction transaction) =>
		source.GetOutgoingQuotationLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Quotation>();

	public static IEnumerable<Tag> GetOutgoingCodes(this Memo source, Transaction transaction) =>
		source.GetOutgoingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Tag>();

	public static IEnumerable<Memo> GetOutgoingMemos(this Memo source, Transaction transaction) =>
		source.GetOutgoingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Memo>();

	public static IEnumerable<Quotation> GetOutgoingQuotations(this Memo source, Transaction transaction) =>
		source.GetOutgoingQuotationLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Quotation>();

	public static IEnumerable<Document> GetOutgoingDocuments(this Memo source, Transaction transaction) =>
		source.GetOutgoingDocumentLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction)).Cast<Document>();

	/// <summary>
	/// Group targets of a Memo, built on GetOutgoingGroupLinks. A Memo linked twice to the same
	/// Group yields that Group twice.
	/// </summary>
	public static IEnumerable<Group> GetOutgoingGroups(this Memo source, Transaction transaction) =>
		source.GetOutgoingGroupLinks(transaction)
			.Select(link => link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction))
			.Cast<Group>();

	public static IEnumerable<NetworkView> GetOutgoingNetworks(this Memo source, Transaction transaction) =>
		source.GetOutgoingNetworkLinks(transaction)
			.Select(link => link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction))
			.Cast<NetworkView>();

	/// <summary>
	/// Quotation targets reached from a Quotation. The relation is read twice per link, once in the
	/// filter and once in the Select.
	/// </summary>
	public static IEnumerable<Quotation> GetOutgoingQuotations(this Quotation source, Transaction transaction) =>
		source.GetOutgoingQuotationLinks(transaction)
			.Select(link => link.GetProperty(AtlasModelDefinition.Current.Link.TargetRelation, transaction))
			.Cast<Quotation>();





	/// <summary>
	/// Incoming filters mirror the outgoing ones, but they walk IncomingLinks and test the source
	/// relation instead of the target relation. This one keeps links whose source is a Tag.
	/// </summary>
	public static IEnumerable<Link> GetIncomingCodeLinks(this Tag target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Tag);

	/// <summary>
	/// Document appears here only as a target. The shown code offers no outgoing queries from a
	/// Document, only incoming Tag and Memo links.
	/// </summary>
	public static IEnumerable<Link> GetIncomingCodeLinks(this Document target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Tag);

	public static IEnumerable<Link> GetIncomingMemoLinks(this Document target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	public static IEnumerable<Link> GetIncomingCodeLinks(this Memo target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Tag);

	public static IEnumerable<Link> GetIncomingCodeLinks(this Quotation target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Tag);

	public static IEnumerable<Link> GetIncomingMemoLinks(this Tag target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	public static IEnumerable<Link> GetIncomingMemoLinks(this Memo target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	public static IEnumerable<Link> GetIncomingMemoLinks(this Quotation target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	/// <summary>
	/// Keeps incoming links whose source is another Quotation. GetQuotationLinks and
	/// GetIncomingQuotations build on it.
	/// </summary>
	public static IEnumerable<Link> GetIncomingQuotationLinks(this Quotation target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Quotation);



	/// <summary>
	/// Reads the source relation of each filtered incoming link and casts it to Tag. As with the
	/// outgoing projections, the cast depends on the filter's earlier check against the same
	/// transaction.
	/// </summary>
	public static IEnumerable<Tag> GetIncomingCodes(this Tag source, Transaction transaction) =>
		source.GetIncomingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Tag>();

	public static IEnumerable<Tag> GetIncomingCodes(this Document source, Transaction transaction) =>
		source.GetIncomingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Tag>();

	public static IEnumerable<Memo> GetIncomingMemos(this Document source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	public static IEnumerable<Tag> GetIncomingCodes(this Memo source, Transaction transaction) =>
		source.GetIncomingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Tag>();

	public static IEnumerable<Tag> GetIncomingCodes(this Quotation source, Transaction transaction) =>
		source.GetIncomingCodeLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Tag>();

	public static IEnumerable<Memo> GetIncomingMemos(this Tag source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	public static IEnumerable<Memo> GetIncomingMemos(this Memo source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	public static IEnumerable<Memo> GetIncomingMemos(this Quotation source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	/// <summary>
	/// The call binds to the Group overload of GetIncomingMemoLinks declared just below. The order
	/// of declarations does not affect overload resolution.
	/// </summary>
	public static IEnumerable<Memo> GetIncomingMemos(this Group source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	/// <summary>
	/// Incoming Memo links for a Group target. It is used only by the Group overload of
	/// GetIncomingMemos above.
	/// </summary>
	public static IEnumerable<Link> GetIncomingMemoLinks(this Group target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	/// <summary>
	/// Memos whose links point at this NetworkView, resolved through the NetworkView overload
	/// declared next.
	/// </summary>
	public static IEnumerable<Memo> GetIncomingMemos(this NetworkView source, Transaction transaction) =>
		source.GetIncomingMemoLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Memo>();

	/// <summary>
	/// Filter behind the NetworkView overload of GetIncomingMemos. A link is kept only if its
	/// source relation reads as a Memo in this transaction.
	/// </summary>
	public static IEnumerable<Link> GetIncomingMemoLinks(this NetworkView target, Transaction transaction) =>
		target.IncomingLinks.AsEnumerableInTransaction(transaction).Where(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction) is Memo);

	/// <summary>
	/// Source Quotations of a Quotation's incoming Quotation links. It is combined with the
	/// outgoing side in GetLinkedQuotations.
	/// </summary>
	public static IEnumerable<Quotation> GetIncomingQuotations(this Quotation source, Transaction transaction) =>
		source.GetIncomingQuotationLinks(transaction).Select(link =>
			link.GetProperty(AtlasModelDefinition.Current.Link.SourceRelation, transaction)).Cast<Quotation>();



	/// <summary>
	/// Concat puts incoming links first, then outgoing ones, without removing duplicates. A link
	/// that occurs in both collections of this Memo is returned twice. Both halves stay lazy, and
	/// each is evaluated only when enumeration reaches it.
	/// </summary>
	public static IEnumerable<Link> GetMemoLinks(this Memo self, Transaction transaction) =>
		self.GetIncomingMemoLinks(transaction).Concat(self.GetOutgoingMemoLinks(transaction));

	/// <summary>
	/// Tag-sourced incoming links plus Tag-targeted outgoing links of a Memo, in that order.
	/// </summary>
	public static IEnumerable<Link> GetTagLinks(this Memo self, Transaction transaction) =>
		self.GetIncomingCodeLinks(transaction).Concat(self.GetOutgoingCodeLinks(transaction));

	/// <summary>
	/// Both directions of Quotation to Quotation links. Enumerating the result reads IncomingLinks
	/// first and OutgoingLinks afterwards.
	/// </summary>
	public static IEnumerable<Link> GetQuotationLinks(this Quotation self, Transaction transaction) =>
		self.GetIncomingQuotationLinks(transaction).Concat(self.GetOutgoingQuotationLinks(transaction));

	/// <summary>
	/// Memo links of a Tag in both directions, incoming ones first.
	/// </summary>
	public static IEnumerable<Link> GetMemoLinks(this Tag self, Transaction transaction) =>
		self.GetIncomingMemoLinks(transaction).Concat(self.GetOutgoingMemoLinks(transaction));

	/// <summary>
	/// Tag to Tag links of a Tag in both directions, incoming ones first.
	/// </summary>
	public static IEnumerable<Link> GetTagLinks(this Tag self, Transaction transaction) =>
		self.GetIncomingCodeLinks(transaction).Concat(self.GetOutgoingCodeLinks(transaction));

	/// <summary>
	/// Node-level version of GetMemoLinks. Incoming sources come first, then outgoing targets. A
	/// Memo linked in both directions to this Memo appears once for each link.
	/// </summary>
	public static IEnumerable<Memo> GetLinkedMemos(this Memo self, Transaction transaction) =>
		self.GetIncomingMemos(transaction).Concat(self.GetOutgoingMemos(transaction));

	/// <summary>
	/// Tags at the other end of this Memo's Tag links, incoming sources first. Each one is read
	/// from the relation facing away from this Memo.
	/// </summary>
	public static IEnumerable<Tag> GetLinkedCodes(this Memo self, Transaction transaction) =>
		self.GetIncomingCodes(transaction).Concat(self.GetOutgoingCodes(transaction));

	/// <summary>
	/// Quotations at the far end of this Quotation's Quotation links. The ordering and duplicate
	/// rules are the same as in GetLinkedMemos.
	/// </summary>
	public static IEnumerable<Quotation> GetLinkedQuotations(this Quotation self, Transaction transaction) =>
		self.GetIncomingQuotations(transaction).Concat(self.GetOutgoingQuotations(transaction));

	/// <summary>
	/// Memos linked to this Tag in either direction, incoming sources first.
	/// </summary>
	public static IEnumerable<Memo> GetLinkedMemos(this Tag self, Transaction transaction) =>
		self.GetIncomingMemos(transaction).Concat(self.GetOutgoingMemos(transaction));

	/// <summary>
	/// Tags linked to this Tag in either direction. A Tag linked to itself is returned for each
	/// link collection that contains the link.
	/// </summary>
	public static IEnumerable<Tag> GetLinkedCodes(this Tag self, Transaction transaction) =>
		self.GetIncomingCodes(transaction).Concat(self.GetOutgoingCodes(transaction));
}
