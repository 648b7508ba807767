using RENVETIX.ElsaTia.Core.Common;
using RENVETIX.ElsaTia.Model.CoreModel;
using System;
using System.IO;

namespace RENVETIX.ElsaTia.Model.MediaModel
{
    /// <summary>
    /// content provider supporting the provision of readable content  
    /// </summary>
    public interface IReadContentProvider : IContentProviderBase
    {
        /// <summary>
        /// returns a default content read access for the content related to the media content handle
        /// </summary>
        /// <param name="handle"></param>
        /// <returns></returns>
        /// <exception cref="InternalELSATIAException"></exception>
        IContentReadAccess GetReadContentAccess(MediaContentHandle handle);

        /// <summary>
        /// performs an action on a read only content stream for the provided loaded content handle
        /// this function ensures stream disposal
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="action"></param>
        /// <exception cref="InternalELSATIAException"></exception>
        void WithContentReadStreamDo(MediaContentHandle handle, Action<Stream> action);

        /// <summary>
        /// provides a read only serial content stream for the provided loaded content handle
        /// as caller you must ensure to dispose the stream either by the using statement
        /// or if you wish to keep the stream around finally disposing it at some point.
        /// { using(var stream = GetContentReadStream()) {}}
        /// </summary>
        /// <param name="handle"></param>
        /// <exception cref="InternalELSATIAException"></exception>
        Stream GetContentReadStream(MediaContentHandle handle);
    }
}
