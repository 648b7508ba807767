/*
 * Builds a partial Media Foundation topology from a media source and hands each stream to the
 * builder registered for that stream's major type. The constructor indexes the builders by major
 * type. CreateTopology reads the presentation descriptor, reports it as PresentationInfo and walks
 * every stream descriptor.
 */
using System;
using System.Collections.Generic;
using RENVETIX.ElsaTia.BusinessFramework.Multimedia.Descriptions;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.Construction
{
	using MediaFoundation;

	public class TopologyBuilder
	{
		public IReadOnlyDictionary<Guid, StreamTopologyBuilder> StreamBuilders { get; }

		public TopologyBuilder(params StreamTopologyBuilder[] streamTopologyBuilders)
		{
			var builders = new Dictionary<Guid, StreamTopologyBuilder>();
			if (streamTopologyBuilders != null)
			{
				foreach (var builder in streamTopologyBuilders)
				{
					if (builder == null)
						continue;
					// A later builder with the same major type replaces an earlier one; null
					// entries and a null array are skipped.
					builders[builder.MajorType] = builder;
				}
			}

			StreamBuilders = builders;
		}
		public Topology CreateTopology(MediaSource source)
		{
			PresentationInfo info;
			return CreateTopology(source, out info);
		}
		public Topology CreateTopology(MediaSource source, out PresentationInfo info)
		{
			using (var presentationDescriptor = source.CreatePresentationDescriptor())
			{
				info = PresentationInfo.FromPresentationDescriptor(presentationDescriptor);
				var topology = Topology.Create();
				for (int i = 0; i < presentationDescriptor.StreamDescriptorCount; i++)
				{
					AddBranchToPartialTopology(source, presentationDescriptor, topology, i);
				}
				return topology;
			}
		}

		private void AddBranchToPartialTopology(
			MediaSource source,
			PresentationDescriptor presentationDescriptor,
			Topology topology,
			int streamIndex)
		{
			bool selected;
			using (var streamDescriptor = presentationDescriptor.GetStreamDescriptor(streamIndex, out selected))
			{
				// Streams the source has not selected get no branch.
				if(!selected)
					return;
				using (var mediaTypeHandler = streamDescriptor.GetMediaTypeHandler())
				{
					var majorType = mediaTypeHandler.MajorType;
					AddBranchToPartialTopology(
						topology,
						source,
						presentationDescriptor,
						streamDescriptor,
						majorType);
				}
			}
		}


		private void AddBranchToPartialTopology(
			Topology topology,
			MediaSource source,
			PresentationDescriptor presentationDescriptor,
			StreamDescriptor streamDescriptor,
			Guid majorType)
		{
			StreamTopologyBuilder streamTopologyBuilder;
			StreamBuilders.TryGetValue(majorType, out streamTopologyBuilder);
			// Streams with no matching builder are left out silently. Example: with audio and
			// video builders, a file with a video, an audio and a subtitle stream yields two
			// branches.
			if (streamTopologyBuilder == null)
				return;

			streamTopologyBuilder.AddBranchToPartialTopology(topology, source, presentationDescriptor, streamDescriptor);
		}
	}
}
