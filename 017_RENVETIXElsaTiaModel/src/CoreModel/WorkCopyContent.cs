/*
 * Records one content file of a work copy, taking its filename from the media content handle's
 * location and linking it back to the owning WorkCopyInfo.
 */
using RENVETIX.ElsaTia.Model.MediaModel;
using RENVETIX.ElsaTia.Core.Common;

namespace RENVETIX.ElsaTia.Model.CoreModel
{
    [InternalDoNotObfuscate]
	public class WorkCopyContent
	{
		public WorkCopyContent(WorkCopyInfo info, MediaContentHandle handle)
		{
			this.ContentFilename = handle.ContentLocation;
			this.WorkCopy = info;
		}

		public long Id { get; private set; }

		public long WorkCopyId { get; private set; }

		public WorkCopyInfo WorkCopy { get; private set; }

		public string ContentFilename { get; set; }
	}
}
