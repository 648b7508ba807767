/*
 * Exception type that carries only a message and adds no members.
 */
using System;

namespace RENVETIX.ElsaTia.Common.ShareCloud
{
    public sealed class ShareCloudUploadException : Exception
    {
        public ShareCloudUploadException(string message) : base(message) { }
    }
}
