/*
 * Builds a new document association (a LocationTable) from a start document and partner documents
 * and adds it to the project in a required transaction. Only PDF, Markdown and plain-text
 * documents qualify, and a group needs two or more documents including a PDF and a text or
 * Markdown file. Setting the start document or partners resets the related documents, the desired
 * name and validation results. InternalCheckRules then recomputes the group and a default name,
 * which InternalExecute uses. Helpers scan the project's documents for partner candidates.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using System;
using RENVETIX.ElsaTia.CoreFramework.Model;
using RENVETIX.ElsaTia.I18N;
using RENVETIX.ElsaTia.Model.MediaModel;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.AssociatedDocuments
{
    public class DocumentAssociationCreateAction : ProjectBusinessAction<LocationTable, NoExecuteParameters>
    {
        private Document _StartDocument;
        /// <summary>
        /// A new start document discards the related documents and any desired name, since a
        /// default name derived from the old group would no longer fit.
        /// </summary>
        public Document StartDocument
        {
            get { return _StartDocument; }
            private set
            {
                _StartDocument = value;
                RelatedDocuments = Array.Empty<Document>();
                ClearName();
                ClearValidationResults();
            }
        }

        private IReadOnlyCollection<Document> _PartnerDocuments = Array.Empty<Document>();
        /// <summary>
        /// Set only through AcceptPartnerDocument, which always replaces the partners with a single
        /// document.
        /// </summary>
        private IReadOnlyCollection<Document> PartnerDocuments {
            get { return _PartnerDocuments; }
            set
            {
                _PartnerDocuments = value;
                RelatedDocuments = Array.Empty<Document>();
                ClearName();
                ClearValidationResults();
            }
        }

        private void ClearName() => _DesiredName = null;

        private string _DesiredName;
        public string DesiredName
        {
            get { return _DesiredName; }
            set
            {
                _DesiredName = value;
                ClearValidationResults();
            }
        }

        /// <summary>
        /// Filled by InternalCheckRules once a group passes the media checks; InternalExecute hands
        /// it to the new LocationTable.
        /// </summary>
        private IReadOnlyCollection<Document> RelatedDocuments = Array.Empty<Document>();

        public DocumentAssociationCreateAction(ProjectSession projectSession, Document startDocument)
            : base(projectSession)
        {
            this.StartDocument = startDocument;
        }

        protected override TransactionRequirementEnum TransactionRequirement
        {
            get { return TransactionRequirementEnum.Requires; }
        }

        public bool IsStartDocumentValid => StartDocument != null && IsSupported(StartDocument);

        protected override void InternalCheckRules()
        {
            base.InternalCheckRules();

            IReadOnlyCollection<Document> documents = Array.Empty<Document>();
            // A group of two or more accepted by an earlier check is reused; otherwise it is the
            // partners plus the start document, where Union drops a partner equal to the start
            // document, so a start PDF with one TXT partner gives two documents.
            if (RelatedDocuments.Count >= 2)
                documents = RelatedDocuments;
            else if (StartDocument != null)
                documents = PartnerDocuments.Union(new[] { StartDocument }).ToArray();

            if (documents.Count < 2)
            {
                ValidationErrors.Add(new NotEnoughDocumentsError());
                return;
            }

            if (!AreAllowed(documents))
            {
                ValidationErrors.Add(new InvalidDocumentMediaTypesError());
                return;
            }

            RelatedDocuments = documents;
            // A name the caller set is kept; otherwise one is derived from the group, which is why
            // the start document and partner setters clear it.
            _DesiredName = _DesiredName ??
                DocumentAssociationNamingRule.DefaultName(documents);

            // A caller-set name that is empty or only whitespace fails here even though the
            // documents passed.
            if (!DocumentAssociationNamingRule.IsValidName(DesiredName))
            {
                ValidationErrors.Add(new InvalidAssociationNameError());
                return;
            }
        }

        protected override LocationTable InternalExecute(BusinessActionExecuteParameters executeParameters)
        {
            var association = new LocationTable(this.DesiredName, Session.CurrentUser, Session.CurrentUser, RelatedDocuments);
            Session.Project.LocationTables.Add(association);
            return association;
        }

        public static Boolean IsSupported(Document document)
        {
            // A document without a medium has no media type and counts as unsupported.
            if (document == null || document.Medium == null)
                return false;
            return IsSupported(document.Medium.MediaType);
        }

        public static Boolean IsSupported(MediaContentType mediaType)
        {
            var supportedMediaTypes = new[] { MediaContentType.Pdf, MediaContentType.Md, MediaContentType.Txt };
            return supportedMediaTypes.Contains(mediaType);
        }

        public static Boolean AreAllowed(IReadOnlyCollection<Document> documents)
        {
            if (documents == null ||documents.Count < 2)
                return false;
            if (documents.Any(doc => !IsSupported(doc)))
                return false;
            var mediaTypes = documents.Select(doc => doc.Medium.MediaType).ToArray();

            // PDF with TXT or PDF with MD passes; two PDFs, or MD with TXT, fail because both
            // kinds are required.
            return mediaTypes.Contains(MediaContentType.Pdf) &&
                   (mediaTypes.Contains(MediaContentType.Txt) || mediaTypes.Contains(MediaContentType.Md));
        }

        public static Boolean AreSupportedPartners(Document startDocument, IReadOnlyCollection<Document> otherDocuments) =>
            startDocument != null && AreAllowed(otherDocuments.Union(new[] { startDocument }).ToArray());

        public static Boolean IsSupportedPartner(Document startDocument, Document otherDocument) =>
            otherDocument != null && AreSupportedPartners(startDocument, new[] { otherDocument });

        public Boolean IsSupportedPartner(Document otherDocument) => IsSupportedPartner(StartDocument, otherDocument);

        public bool AcceptPartnerDocument(Document document)
        {
            if (!IsSupportedPartner(document))
                return false;

            PartnerDocuments = new[] { document };
            return true;
        }

        public bool PartnerDocumentCandidateExists()
        {
            var partnerExists = false;
            // The callback sets the flag and returns false, so the scan stops at the first
            // candidate.
            WithPartnerDocumentCandidatesDoWhile(doc => !(partnerExists = true));
            return partnerExists;
        }

        private void WithPartnerDocumentCandidatesDoWhile(Func<Document, Boolean> candidateAction)
        {
            // Without a supported start document there is nothing to pair with, so no candidate is
            // reported.
            if (!IsStartDocumentValid)
                return;

            foreach (var doc in Session.Project.Documents)
            {
                // A false result from the callback ends the scan early.
                if (IsSupportedPartner(doc) && !candidateAction(doc))
                    return;
            }
        }

        public IReadOnlyCollection<Document> GetPossiblePartnerDocuments()
        {
            var candidates = new List<Document>();
            WithPartnerDocumentCandidatesDoWhile(doc =>
            {
                candidates.Add(doc);
                return true;
            });
            return candidates;
        }
    }
}
