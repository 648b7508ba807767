/*
 * Read-only view of a group of matches, with proposed code names and a summary flag. CreateMatches
 * turns these matches into location contexts, using the session and text and PDF documents keyed
 * by Guid.
 */
using RENVETIX.ElsaTia.Common.Pdf.Model;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using System;
using System.Collections.Generic;
using TextDocument = RENVETIX.ElsaTia.Common.Text.Analytics.Document;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;

public interface IMatchesViewModel
{
	List<string> ProposedCodeNames { get; }
	string DisplayName { get; }
	int MatchCount { get; }
	List<MatchViewModel> Matches { get; }
	bool IsSummary { get; }
	List<LocationContext> CreateMatches(ProjectUiSession session, Dictionary<Guid, TextDocument> textDocuments, Dictionary<Guid, CompactPdfDocument> pdfDocuments);
}
