using System.IO;
using MediaFoundation;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
    /// <summary>
    /// Contains information about an audio stream.
    /// </summary>
    public class AudioStreamInfo : StreamInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AudioStreamInfo"/> class.
        /// </summary>
        public AudioStreamInfo(StreamDescriptor streamDescriptor, bool selected)
            : base(streamDescriptor, selected)
        {
        }

        protected override void InternalSaveLatestVersion(BinaryWriter writer)
        {
            base.InternalSaveLatestVersion(writer);
        }

        /// <summary>
        /// No fields of its own; saving and loading rely entirely on the base class.
        /// </summary>
        internal AudioStreamInfo(BinaryReader reader)
            : base(reader)
        {
        }
    }
}
