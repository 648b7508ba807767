/*
 * Turns share-cloud library and project interface objects into the portable SharedLibraryInfo and
 * SharedProjectInfo model objects that replies carry. The library converter copies version, size
 * and quota, then passes each project through the project converter. Both converters catch any
 * exception, log it at fatal level and return null instead of throwing, so callers get a null
 * field rather than a failed action.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using NLog;
using RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Model;
using RENVETIX.ElsaTia.Common.ShareCloud.Interfaces;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.ShareCloud.Internal
{
    public static class ShareCloudExtensions
    {
        /// <summary>
        /// Version is sent as its string form. A null libraryInfo, Version or ProjectInfos throws
        /// inside the try block, so the method returns null in those cases.
        /// </summary>
        internal static SharedLibraryInfo ToPortableLSharedLibraryInfo(
            this ILibraryInfo libraryInfo)
        {
            try
            {
                var portableLibraryInfo = new SharedLibraryInfo
                {
                    Version = libraryInfo.Version.ToString(),
                    SizeBytes = libraryInfo.SizeBytes,
                    QuotaSizeBytes = libraryInfo.QuotaSizeBytes
                };

                foreach (var projectInfo in libraryInfo.ProjectInfos)
                {
                    // Each project is converted by ToPortableProjectInfo, so a failure in a single
                    // project is logged there first.
                    portableLibraryInfo.SharedProjectInfos.Add(projectInfo.ToPortableProjectInfo());
                }

                return portableLibraryInfo;
            }
            catch (Exception e)
            {
                Log.Fatal(e, "Could not convert license pool");
            }

            return null;
        }

        internal static SharedProjectInfo ToPortableProjectInfo(
            this IProjectInfo projectInfo)
        {
            try
            {
                // CloudId and SaveId are Guids and are sent as strings. SizeBytes is cast to ulong
                // to fit the portable field.
                var portableShareProjectInfo = new SharedProjectInfo
                {
                    OwnerId = projectInfo.OwnerId.ToString(),
                    CloudId = projectInfo.CloudId.ToString(),
                    SaveId = projectInfo.SaveId.ToString(),
                    SizeBytes = (ulong)projectInfo.SizeBytes,
                    ProjectFolderPath = projectInfo.ProjectFolderPath
                };

                // Metadata pairs are copied one by one into the portable object's own map, so it
                // does not share the source collection.
                foreach (var (key, value) in projectInfo.Metadata)
                {
                    portableShareProjectInfo.Metadata.Add(key, value);
                }

                return portableShareProjectInfo;
            }
            catch (Exception e)
            {
                Log.Fatal(e, "Could not convert license pool");
            }

            return null;
        }

        /// <summary>
        /// One logger is shared by both converters.
        /// </summary>
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
    }
}
