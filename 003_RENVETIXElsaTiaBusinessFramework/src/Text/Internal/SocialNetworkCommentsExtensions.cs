/*
 * Builds a portable SocialNetworkComments from an ExportCommentsImporter. The network enum is
 * mapped value by value. Codes are copied first while their list positions are recorded, and each
 * link then becomes a quotation whose CodeId is the position of its code. Document groups are
 * copied last, without case IDs.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model;
using RENVETIX.ElsaTia.BusinessFramework.Text.Interchange;
using RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments;
using Code = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Code;
using DocumentGroup = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.DocumentGroup;
using Quotation = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Interchange.Types.Quotation;
using SocialNetwork = RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.SocialNetworkComments.Types.SocialNetwork;
using SocialNetworkExportFormatIntermediate =RENVETIX.ElsaTia.BusinessFramework.Text.SocialNetworkComments.SocialNetwork;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Internal
{
    public static class SocialNetworkCommentsExtensions
    {
        public static SocialNetworkComments PortableSocialNetworkComments
            (this ExportCommentsImporter exportCommentsImporter)
        {
            SocialNetworkComments portableSocialNetworkComments =
                new SocialNetworkComments() { FilePath = exportCommentsImporter.FilePath};

            #region exhaustive case analysis
            // Each listed network maps to its portable counterpart; for example, YouTube maps to
            // Youtube and MicrosoftTeams to MsTeams. Any value not listed throws
            // ArgumentOutOfRangeException, so each new importer network needs a case here.
            portableSocialNetworkComments.SocialNetwork =
                exportCommentsImporter.SocialNetwork switch
                {
                    SocialNetworkExportFormatIntermediate.Facebook => SocialNetwork.Facebook,
                    SocialNetworkExportFormatIntermediate.Twitter => SocialNetwork.Twitter,
                    SocialNetworkExportFormatIntermediate.Instagram => SocialNetwork.Instagram,
                    SocialNetworkExportFormatIntermediate.YouTube => SocialNetwork.Youtube,
                    SocialNetworkExportFormatIntermediate.Whatsapp => SocialNetwork.Whatsapp,
                    SocialNetworkExportFormatIntermediate.Discord => SocialNetwork.Discord,
                    SocialNetworkExportFormatIntermediate.MicrosoftTeams => SocialNetwork.MsTeams,
                    SocialNetworkExportFormatIntermediate.PdfGenerator => SocialNetwork.PdfGenerator,
                    SocialNetworkExportFormatIntermediate.Unknown => SocialNetwork.Unknown,
                    _ => throw new ArgumentOutOfRangeException()
                };
            #endregion

            portableSocialNetworkComments.SourceUrl = exportCommentsImporter.SourceUrl;

            // mappings
            Dictionary<BusinessFramework.Text.Interchange.Code, int> codeRefs = new Dictionary<BusinessFramework.Text.Interchange.Code, int>();

            // codes
            var replicatedCodes = portableSocialNetworkComments.Codes;
            // Codes must be processed before links, because codeRefs maps each code to its index
            // in the portable Codes list; the third code, for example, gets 2. Two codes that
            // compare equal are both added to the list, but codeRefs keeps the index of the later
            // one.
            foreach (var code in exportCommentsImporter.Codes)
            {
                var replicatedCode = code.ToPortableCode();

                var position = replicatedCodes.Count;
                replicatedCodes.Add(replicatedCode);

                codeRefs[code] = position;
            }

            // quotations
            var replicatedQuotations = portableSocialNetworkComments.Quotations;
            foreach (var link in exportCommentsImporter.Links)
            {
                var replicatedQuotation = link.Quotation.ToPortableQuotation();

                // A link whose code is not among the importer's Codes has no entry in codeRefs, so
                // the dictionary indexer throws KeyNotFoundException.
                var code = codeRefs[link.Code];
                replicatedQuotation.CodeId = code;

                replicatedQuotations.Add(replicatedQuotation);
            }

            // document groups
            var replicatedDocumentGroups = portableSocialNetworkComments.DocumentGroups;
            // case ids do not have defaults and would defy sorting if we keep them but the can be fetched from the file
            foreach (var documentGroup in exportCommentsImporter.DocumentGroups)
            {
                // No caseIds argument is passed, so the portable group's CaseIds is left
                // untouched.
                var replicatedDocumentGroup = documentGroup.ToPortableDocumentGroup();
                replicatedDocumentGroups.Add(replicatedDocumentGroup);
            }

            return portableSocialNetworkComments;
        }
    }
}
