/*
 * Makes one TranscriptAssociationStateRepository available through the session's service
 * mechanism. Execute asks the session to run the service with empty parameters. The service
 * instance then returns the repository it was constructed with. The merit query reports the
 * service as unable to run when no repository was supplied. TranscriptAssociationState pairs a
 * location table with active and synchronized flags that only code in this assembly can set.
 */
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model;
using RENVETIX.ElsaTia.Model.BusinessModel;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.UI;
using RENVETIX.ElsaTia.UI.Documents;

namespace RENVETIX.ElsaTia.ApplicationModules.TranscriptImport.Services
{
    public partial class QueryTranscriptAssociationRepositoryService : ServiceBase<QueryTranscriptAssociationRepositoryService.Parameters, TranscriptAssociationStateRepository>
    {
        /// <summary>
        /// The service takes no parameters; callers pass the default value.
        /// </summary>
        public struct Parameters
        {
        }

        private readonly TranscriptAssociationStateRepository Repository;

        /// <summary>
        /// Static entry point that rejects a null session and then has the session run the service
        /// with default parameters.
        /// </summary>
        public static ServiceResult<QueryTranscriptAssociationRepositoryService, TranscriptAssociationStateRepository> Execute(ProjectUiSession session)
        {
            Contract.RequiresNotNull(session, "session");

            return session.ExecuteService<QueryTranscriptAssociationRepositoryService, Parameters, TranscriptAssociationStateRepository>(default(Parameters));
        }

        public QueryTranscriptAssociationRepositoryService(TranscriptAssociationStateRepository repository)
        {
            this.Repository = repository;
        }

        protected override TranscriptAssociationStateRepository InternalExecute(Parameters parameters)
        {
            return this.Repository;
        }

        protected override void CheckParameters(Parameters parameters)
        {
        }

        /// <summary>
        /// Reports Uncapable when the service was built with a null repository and Normal
        /// otherwise.
        /// </summary>
        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            if (this.Repository != null)
            {
                return ServiceMerit.Normal;
            }
            else
            {
                return ServiceMerit.Uncapable;
            }
        }
    }

    public class TranscriptAssociationState
    {
        public LocationTable LocationTable { get; }
        public bool IsActive { get; internal set; }
        public bool IsSynchronized { get; internal set; }

        /// <summary>
        /// Only code in this assembly can create a state, and a null table is rejected.
        /// </summary>
        internal TranscriptAssociationState(LocationTable locationTable)
        {
            Contract.RequiresNotNull(locationTable, "locationTable");

            this.LocationTable = locationTable;
        }

        /// <summary>
        /// Returns the location table's RelatedDocuments set, so the result follows whatever that
        /// table holds.
        /// </summary>
        public System.Collections.Generic.ISet<Document> Documents
        {
            get
            {
                return this.LocationTable.RelatedDocuments;
            }
        }
    }
}
