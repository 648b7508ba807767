/*
 * Video stream description that adds no data of its own; saving and loading use only the base
 * stream fields.
 */
using System.IO;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions
{
	using MediaFoundation;

	public class VideoStreamInfo : StreamInfo
	{
		public VideoStreamInfo(StreamDescriptor streamDescriptor, bool selected)
			: base(streamDescriptor, selected)
		{ }

		protected override void InternalSaveLatestVersion(BinaryWriter writer)
		{
			base.InternalSaveLatestVersion(writer);
		}

		internal VideoStreamInfo(BinaryReader reader)
			: base(reader)
		{
		}
	}
}
