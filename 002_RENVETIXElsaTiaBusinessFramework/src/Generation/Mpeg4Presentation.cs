/*
 * A presentation that writes its streams into an MPEG-4 container. Everything else is inherited
 * from Presentation; this class only supplies the container type and forwards both constructor
 * overloads, a params array and any sequence of streams, to the base.
 */
using System;
using System.Collections.Generic;
using MediaFoundation;
using MediaFoundation.Core.Classes;
using MediaFoundation.Misc;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Generation
{
    //================================================================================
    public class Mpeg4Presentation : Presentation
    {
        //............................................................................
        //. public

        public override Guid ContainerType { get => MFTranscodeContainerType.MPEG4; }


        //............................................................................
        //. constructor

        public Mpeg4Presentation(string url, Time duration, params Stream[] streams)
            : base (url, duration, streams)
        { }

        /// <summary>
        /// Same as the params overload, for callers that already hold a collection of streams.
        /// </summary>
        public Mpeg4Presentation(string url, Time duration, IEnumerable<Stream> streams)
            : base(url, duration, streams)
        { }
    }
    //================================================================================
}
