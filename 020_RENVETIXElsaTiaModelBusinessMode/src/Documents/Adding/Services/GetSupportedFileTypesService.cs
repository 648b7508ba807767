/*
 * Asks every provider of a multiple-provider service to add the file types it supports and returns
 * the combined list. Execute creates the list, passes it inside Parameters to the session and
 * hands back that same list. Its contents are whatever the providers appended, in the order they
 * appended them.
 */
using System.Collections.Generic;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Common.Services;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.MediaModel;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.Adding.Services
{
    public abstract class GetSupportedFileTypesService : MultipleProviderServiceBase<GetSupportedFileTypesService.Parameters>
    {
        /// <summary>
        /// Because this is a struct, copies share the one FileTypes list reference, so entries
        /// added through any copy land in the list that Execute returns.
        /// </summary>
        public struct Parameters
        {
            public List<FileTypeInfo> FileTypes { get; internal set; }
        }

        public struct FileTypeInfo
        {
            public string FileExtension;
            public UiString Description;
            public MediaContentType MediaContentType;
        }

        public ProjectSession Session { get; }

        public GetSupportedFileTypesService(ProjectSession session)
        {
            session.RequiresNotNull(nameof(session));
            Session = session;
        }

        protected override void CheckParameters(Parameters parameters)
        {
            parameters.RequiresNotNull(nameof(parameters));
            // Rejects a Parameters value whose list was never set, such as default(Parameters).
            parameters.FileTypes.RequiresNotNull(nameof(parameters.FileTypes));
        }

        protected override ServiceMerit InternalQueryMerit(Parameters parameters)
        {
            return new ServiceMerit(ServiceMerit.MeritEnum.Highest);
        }

        public static IReadOnlyList<FileTypeInfo> Execute(ProjectSession session)
        {
            session.RequiresNotNull(nameof(session));

            var parameters = new Parameters
            {
                FileTypes = new List<FileTypeInfo>()
            };

            session.ExecuteMultipleProviderService<GetSupportedFileTypesService, Parameters>(parameters);

            return parameters.FileTypes;
        }
    }
}
