/*
 * Supplies the video branch of a topology: it is keyed by the video major type and ends in a video
 * renderer that draws into the given window handle.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class VideoStreamTopologyBuilder : StreamTopologyBuilder
	{
		#region Properties

		protected readonly IntPtr WindowHandle;

		#endregion

		#region Construction

		/// <summary>
		/// Without a handle, IntPtr.Zero is passed to the renderer activation.
		/// </summary>
		public VideoStreamTopologyBuilder()
			: this(IntPtr.Zero)
		{ }
		public VideoStreamTopologyBuilder(IntPtr windowHandle)
		{
			WindowHandle = windowHandle;
		}

		#endregion
		#region Overrides of StreamTopologyBuilder

		protected override Activate CreateMediaSinkActivate()
		{
			return Activate.CreateVideoRendererActivate(WindowHandle);
		}

		#endregion

		#region Overrides of TopologyBuilder

		public override Guid MajorType
		{
			get
			{
				return MFMediaType.MajorType.Video;
			}
		}

		#endregion
	}
}
