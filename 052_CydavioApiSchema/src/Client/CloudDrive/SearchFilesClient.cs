/*
 * Defines the request and reply shapes for a cloud drive file search by text pattern.
 * SearchFilesClientInput wraps the pattern in a SearchFiles request, and SearchFilesClientOutput
 * turns the reply's entries into CloudDriveEntry values.
 */
using System.Collections.Generic;
using System.Linq;
using Cydavio.Api.Schema.Actions;
using Cydavio.Api.Schema.Actions.Requests;

namespace Cydavio.Api.Schema.Client.CloudDrive
{
    /// <summary>
    /// A readonly struct representing the input for the SearchFiles client.
    /// </summary>
    public readonly struct SearchFilesClientInput
    {
        public string Pattern { get; init; }

        public SearchFilesClientInput(string pattern)
        {
            Pattern = pattern;
        }

        /// <summary>
        /// Builds a new Services message on each call. A null Pattern, which a default struct can
        /// hold, is sent as string.Empty.
        /// </summary>
        public Actions.Requests.Services ToServiceRequest()
        {
            return new Actions.Requests.Services
            {
                CloudDriveRequest = new Actions.Requests.Services.Types.CloudDriveRequest
                {
                    SearchFiles = new Actions.Requests.Services.Types.CloudDriveRequest.Types.SearchFiles
                    {
                        Pattern = Pattern ?? string.Empty
                    }
                }
            };
        }
    }

    /// <summary>
    /// A readonly struct representing the output for the SearchFiles client.
    /// </summary>
    public readonly struct SearchFilesClientOutput
    {
        public IEnumerable<CloudDriveEntry> Entries { get; init; }

        public SearchFilesClientOutput(IEnumerable<CloudDriveEntry> entries)
        {
            Entries = entries;
        }

        /// <summary>
        /// Returns null without a SearchFiles payload. Otherwise Entries is a deferred Select, so
        /// FromProtobuf runs for each entry every time the sequence is enumerated.
        /// </summary>
        public static SearchFilesClientOutput? FromServiceReply(ActionReply actionReply)
        {
            var searchFiles = actionReply.Success.Services.CloudDriveReply.SearchFiles;
            if (searchFiles == null)
            {
                return null;
            }

            return new SearchFilesClientOutput(
                searchFiles.Entries.Select(CloudDriveEntry.FromProtobuf));
        }
    }
}
