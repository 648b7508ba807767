/*
 * Supplies the audio branch of a topology: it is keyed by the audio major type and ends in an
 * audio renderer sink.
 */
namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using System;
	using MediaFoundation;

	public class AudioStreamTopologyBuilder : StreamTopologyBuilder
	{
		#region Overrides of StreamTopologyBuilder

		protected override Activate CreateMediaSinkActivate()
		{
			return Activate.CreateAudioRendererActivate();
		}

		#endregion

		#region Overrides of TopologyBuilder

		public override Guid MajorType
		{
			get
			{
				return MFMediaType.MajorType.Audio;
			}
		}

		#endregion
	}
}
