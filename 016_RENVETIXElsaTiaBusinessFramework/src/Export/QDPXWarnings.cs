/*
 * Defines the warnings raised when project content cannot be carried into the exchange format
 * unchanged. Each warning sets a Severity and a Title in its constructor and supplies its message
 * through DefaultErrorText. Warnings tied to one entity take their title from that entity's
 * display name, while the rest use a fixed localized title. Two of them, for dropped network nodes
 * and split PDF quotations, build their message once at construction from a sorted list of names,
 * each on its own line and prefixed with " + ".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.CoreModel.Groups;
using RENVETIX.ElsaTia.Model.QuotationLocation;

namespace RENVETIX.ElsaTia.BusinessFramework.QDAProjectExchange.Export
{
	/// <summary>
	/// Common base for the export-side warnings; it adds nothing to QDPXWarning and only groups
	/// them in the hierarchy.
	/// </summary>
	public abstract class QDPXExportWarning : QDPXWarning
	{
		protected QDPXExportWarning() : base()
		{
		}
	}

	public class QDPXRelationTypesWillBeDroppedExportWarning : QDPXExportWarning
	{
		public QDPXRelationTypesWillBeDroppedExportWarning() : base()
		{
			Severity = QDPXWarningSeverity.Low;
			// Title is a plain string, so the localized text is resolved once, when the warning is
			// created.
			Title = (string)UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relation_Types.UiString();
		}

		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning__Relations_may_lose_some_of_their_character_〳ParenOpen〵short_name〳Comma〵.UiString();
	}

	public class QDPXStopAndGoListsWillBeDroppedExportWarning : QDPXExportWarning
	{
		public QDPXStopAndGoListsWillBeDroppedExportWarning() : base()
		{
			// Low severity, with a fixed title and message and no entity attached.
			Severity = QDPXWarningSeverity.Low;
			Title = (string)UiStrings.Global__Stop_and_Go_Lists.UiString();
		}

		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning__Stop_and_go_lists_were_not_exported〳Period〵_The_exchange.UiString();
	}

	public class QDPXPasswordProtectedExportWarning : QDPXExportWarning
	{
		public QDPXPasswordProtectedExportWarning() : base()
		{
			// Medium severity, with a fixed title and text and no entity attached.
			Severity = QDPXWarningSeverity.Medium;
			Title = (string)UiStrings.Global__Password.UiString();
		}

		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning__The_exchange_file_will_not_be_password_protected〳Exclamation〵_The.UiString();
	}

	/// <summary>
	/// Base for warnings about one entity, kept in Entity; the title is that entity's display name,
	/// obtained through the base class's GetDisplayName.
	/// </summary>
	public abstract class QDPXEntityRelatedExportWarning : QDPXExportWarning
	{
		public Entity Entity { get; }

		protected QDPXEntityRelatedExportWarning(Entity entity) : base()
		{
			Entity = entity;
			// This runs inside the base constructor, before a subclass constructor body sets
			// Severity, so the title cannot depend on anything a subclass assigns.
			InitTitle();
		}

		private void InitTitle()
		{
			Title = GetDisplayName(Entity);
		}
	}

	public class QDPXEmptyGroupExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning__The_group_does_not_have_any_members〳Period〵〳Newline〵〳ParenOpen〵Empty_groups_might.UiString();

		public QDPXEmptyGroupExportWarning(Group group) : base(group)
		{
			// The group passed in becomes the warning's Entity and so supplies the title.
			Severity = QDPXWarningSeverity.Medium;
		}
	}

	public class QDPXNetworkGroupDroppedExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning__Network_groups_cannot_be_exported〳Period〵_The_format_does_not.UiString();

		public QDPXNetworkGroupDroppedExportWarning(Group group) : base(group)
		{
			// High severity, with the network group as Entity.
			Severity = QDPXWarningSeverity.High;
		}
	}

	public class QDPXGeoDocumentDroppedExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning__Geo_Document_was_not_exported〳Period〵_The_exchange_format_does.UiString();

		public QDPXGeoDocumentDroppedExportWarning(Document document) : base(document)
		{
			// High severity; the geo document supplies the title.
			Severity = QDPXWarningSeverity.High;
		}
	}

	public class QDPXSurveyDocumentDroppedExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.Global__Survey_document_was_not_exported〳Period〵_The_exchange_format_does.UiString();

		public QDPXSurveyDocumentDroppedExportWarning(Document document) : base(document)
		{
			// High severity; the survey document supplies the title.
			Severity = QDPXWarningSeverity.High;
		}
	}

	public class QDPXConvertedSmartCodeExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning__Smart_code_was_converted_to_a_normal_code〳Period〵_The.UiString();

		public QDPXConvertedSmartCodeExportWarning(Tag smartCode) : base(smartCode)
		{
			// Low severity; the smart code supplies the title.
			Severity = QDPXWarningSeverity.Low;
		}
	}

	public class QDPXConvertedSmartGroupExportWarning : QDPXEntityRelatedExportWarning
	{
		public override UiString DefaultErrorText => UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning__Smart_group_was_converted_to_a_normal_group〳Period〵_The.UiString();

		public QDPXConvertedSmartGroupExportWarning(Group smartGroup) : base(smartGroup)
		{
			// Low severity; the smart group supplies the title.
			Severity = QDPXWarningSeverity.Low;
		}
	}

	public class QDPXNetworkNodeDroppedExportWarning : QDPXEntityRelatedExportWarning
	{
		/// <summary>
		/// Holds the message built in the constructor; DefaultErrorText falls back to UiString.Null
		/// only while this is null, and on every read it wraps the string into a UiString.
		/// </summary>
		private readonly string _DefaultErrorText = null;
		public override UiString DefaultErrorText => _DefaultErrorText != null ? (UiString)_DefaultErrorText : UiString.Null;

		/// <summary>
		/// The warning is attached to the network rather than to the nodes, so the title is the
		/// network's display name.
		/// </summary>
		public QDPXNetworkNodeDroppedExportWarning(NetworkView network, IEnumerable<NetworkViewNode> droppedNodes) : base(network)
		{
			Severity = QDPXWarningSeverity.High;
			// Exactly one dropped node selects the singular wording; any other count, zero
			// included, selects the plural one.
			var format = (string)(droppedNodes.Count() == 1 ? UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Node_has_been_removed_from_network_because_the_entity.UiString()
				: UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning__Nodes_have_been_removed_from_network_because_the_entities.UiString());
			var snns = new List<string>(droppedNodes.Select(dn => GetDisplayName(dn.Entity)));
			// Sorting with the default string comparer makes the listed order independent of the
			// order the nodes were passed in.
			snns.Sort();
			// Joins the names into lines, each prefixed " + " and separated by "\n": ["Beta",
			// "Alpha"] sorted to ["Alpha", "Beta"] gives " + Alpha\n + Beta". An empty list yields
			// an empty string. The seed test works because once the first name is added the seed
			// is never empty again.
			var eligibleSnns = snns.Aggregate(string.Empty, (seed, snn) => (seed == string.Empty ? seed : seed + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("\n")) + string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(" + {0}"), snn));
			// The joined list fills the format's placeholder, and the finished text is stored for
			// DefaultErrorText.
			_DefaultErrorText = string.Format(format, eligibleSnns);
		}
	}

	public class QDPXFoldersNotExportedWarning : QDPXExportWarning
	{
		/// <summary>
		/// Only the entity type is kept, so the message is looked up again on every read of
		/// DefaultErrorText.
		/// </summary>
		private readonly EntityType _entityType;
		public override UiString DefaultErrorText => GetErrorText(_entityType);

		public QDPXFoldersNotExportedWarning(EntityType entityType) : base()
		{
			_entityType = entityType;
			Severity = QDPXWarningSeverity.Medium;
			Title = GetTitle(entityType);
		}

		/// <summary>
		/// Document, Memo and Network have titles; any other entity type gives a null Title.
		/// </summary>
		private static string GetTitle(EntityType entityType)
		{
			return entityType switch {
				EntityType.Document => (string)UiStrings.TEMP__Document_Folders.UiString(),
				EntityType.Memo => (string)UiStrings.TEMP__Memo_Folders.UiString(),
				EntityType.Network => (string)UiStrings.TEMP__Network_Folders.UiString(),
				_ => null
			};
		}

		/// <summary>
		/// Matches the cases in GetTitle; any other entity type gets UiString.Null as its text.
		/// </summary>
		private static UiString GetErrorText(EntityType entityType)
		{
			return entityType switch {
				EntityType.Document => UiStrings.TEMP__Document_folders_were_not_exported__The_exchange_format_does_not_support_document_folders_.UiString(),
				EntityType.Memo => UiStrings.TEMP__Memo_folders_were_not_exported__The_exchange_format_does_not_support_memo_folders_.UiString(),
				EntityType.Network => UiStrings.TEMP__Network_folders_were_not_exported__The_exchange_format_does_not_support_network_view_folders_.UiString(),
				_ => UiString.Null
			};
		}
	}

	public class QDPXPDFQuotationsSplittedExportWarning : QDPXEntityRelatedExportWarning
	{
		private readonly string _DefaultErrorText = null;
		public override UiString DefaultErrorText => _DefaultErrorText != null ? (UiString)_DefaultErrorText : UiString.Null;

		/// <summary>
		/// The document holding the split quotations supplies the title.
		/// </summary>
		public QDPXPDFQuotationsSplittedExportWarning(Document document, IEnumerable<Quotation> splittedQuotations) : base(document)
		{
			Severity = QDPXWarningSeverity.Low;

			// Counted once to choose the wording: a count of one selects the singular line, any
			// other count selects the plural one.
			int splittedQuotationsCount = splittedQuotations.Count();
			var introduction = (string)UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_exchange_format_does_not_support_multi〳Hyphen〵page_PDF_quotations〳Period〵.UiString();
			var format = (string)(splittedQuotationsCount == 1
					? UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotation_has_been_splitted〳Colon〵〳Newline〵〳0〵.UiString()
					: UiStrings.QDPXExportWarning_QDPXRelationTypesWillBeDroppedExportWarning_QDPXStopAndGoListsWillBeDroppedExportWarning_QDPXPasswordProtectedExportWarning_QDPXEntityRelatedExportWarning_QDPXEmptyGroupExportWarning_QDPXNetworkGroupDroppedExportWarning_QDPXGeoDocumentDroppedExportWarning_QDPXConvertedSmartCodeExportWarning_QDPXConvertedSmartGroupExportWarning_QDPXNetworkNodeDroppedExportWarning_QDPXPDFQuotationsSplittedExportWarning__The_following_quotations_have_been_splitted〳Colon〵〳Newline〵〳0〵.UiString());
			// The introduction and the count-specific line are joined with "\n" into one format
			// string, which is then filled with the quotation list.
			format = string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("{0}\n{1}"), introduction, format);

			var splittedQuotationsList = new List<Quotation>(splittedQuotations);
			// Quotations are ordered by Number, not by display name, so numbers 7, 2 and 5 are
			// listed as 2, 5, 7.
			splittedQuotationsList.Sort((q1, q2) => q1.Number.CompareTo(q2.Number));
			var snns = new List<string>(splittedQuotationsList.Select(sq => GetDisplayName(sq)));
			// Joins the names the same way as the node warning: one per line, each prefixed " + ",
			// and an empty string when there are no quotations.
			var eligibleSnns = snns.Aggregate(string.Empty, (seed, snn) => (seed == string.Empty ? seed : seed + RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral("\n")) + string.Format(RENVETIX.ElsaTia.Common.StringExtensions.NlsNeutral(" + {0}"), snn));
			_DefaultErrorText = string.Format(format, eligibleSnns);
		}
	}
}
