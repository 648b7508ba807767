using System;
using RENVETIX.ElsaTia.Common;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	/// <summary>
	/// Builds the branch of a playback topology for the streams of one major type: a source-stream
	/// node for the stream, connected to an output node whose sink the subclass creates.
	/// </summary>
	public abstract class StreamTopologyBuilder
	{
		/// <summary>
		/// The major type of the streams that this builder routes.
		/// </summary>
		public abstract Guid MajorType { get; }

		/// <summary>
		/// The activation object of the media sink that renders the stream.
		/// </summary>
		protected abstract Activate CreateMediaSinkActivate();

		/// <summary>
		/// Adds the stream's source node and output node to the topology and connects them.
		/// </summary>
		public void AddBranchToPartialTopology(
			Topology topology,
			MediaSource source,
			PresentationDescriptor presentationDescriptor,
			StreamDescriptor streamDescriptor)
		{
			Contract.RequiresNotNull(topology, nameof(topology));
			Contract.RequiresNotNull(source, nameof(source));
			Contract.RequiresNotNull(presentationDescriptor, nameof(presentationDescriptor));
			Contract.RequiresNotNull(streamDescriptor, nameof(streamDescriptor));
			using (var sourceNode = TopologyNode.Create(MFTopologyType.SourceStreamNode))
			using (var outputNode = TopologyNode.Create(MFTopologyType.OutputNode))
			using (var activate = CreateMediaSinkActivate())
			{
				sourceNode.SetUnknown(MFTopologyNodeAttribute.MF_TOPONODE_SOURCE, source);
				sourceNode.SetUnknown(MFTopologyNodeAttribute.MF_TOPONODE_PRESENTATION_DESCRIPTOR, presentationDescriptor);
				sourceNode.SetUnknown(MFTopologyNodeAttribute.MF_TOPONODE_STREAM_DESCRIPTOR, streamDescriptor);
				outputNode.SetObject(activate);
				topology.AddNode(sourceNode);
				topology.AddNode(outputNode);
				sourceNode.ConnectOutput(0, outputNode, 0);
			}
		}
	}
}
