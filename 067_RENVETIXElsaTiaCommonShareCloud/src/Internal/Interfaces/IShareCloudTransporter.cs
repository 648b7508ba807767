/*
 * Internal contract for moving one stream to or from a URI, with a secret passed on every call.
 * Unlike the public service, it takes IMultiLevelProgress directly rather than an IProgress
 * wrapper. Upload returns a long, while download receives an expected length, writes into a stream
 * the caller supplies and returns a bool.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

using RENVETIX.ElsaTia.Common.Interfaces;

namespace RENVETIX.ElsaTia.Common.ShareCloud.Internal.Interfaces
{
    internal interface IShareCloudTransporter
    {
        Task<long> UploadAsync(
            Uri                     uploadUri,
            Stream                  inputStream,
            string                  secret,
            IMultiLevelProgress     progress = null,
            CancellationToken       cancellationToken = default
        );

        Task<bool> DownloadAsync(
            Uri                     downloadUri,
            long                    expectedLength,
            Stream                  outputStream,
            string                  secret,
            IMultiLevelProgress     progress          = null,
            CancellationToken       cancellationToken = default
        );
    }
}
