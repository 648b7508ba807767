// Part of the Media Foundation stand-in: the playback pipeline (MediaFoundation.Topology,
// TopologyNode, Activate, MediaSession), only what part 002 calls. A topology and its nodes keep
// what their builder sets; renderers are devices that can't be had here, so the stand-in plays
// nothing (a session holds its topology and does not start).
using System;
using System.Collections.Generic;
using MediaFoundation.Core.Interfaces;
using MediaFoundation.Misc.Classes;

namespace MediaFoundation
{
    /// <summary>MF_TOPOLOGY_TYPE: the kind of a topology node.</summary>
    public enum MFTopologyType
    {
        OutputNode = 0,
        SourceStreamNode = 1,
        TransformNode = 2,
        TeeNode = 3,
    }

    /// <summary>
    /// Attribute keys of topology nodes.
    /// </summary>
    public static class MFTopologyNodeAttribute
    {
        public static readonly Guid MF_TOPONODE_SOURCE = new("835c58ec-e075-4bc7-bcba-4de000df9ae6");
        public static readonly Guid MF_TOPONODE_PRESENTATION_DESCRIPTOR = new("835c58ed-e075-4bc7-bcba-4de000df9ae6");
        public static readonly Guid MF_TOPONODE_STREAM_DESCRIPTOR = new("835c58ee-e075-4bc7-bcba-4de000df9ae6");
    }

    /// <summary>IMFTopology.</summary>
    public interface IMFTopology : IMFAttributes
    {
    }

    /// <summary>IMFTopologyNode.</summary>
    public interface IMFTopologyNode : IMFAttributes
    {
    }

    /// <summary>IMFActivate.</summary>
    public interface IMFActivate : IMFAttributes
    {
    }

    /// <summary>IMFMediaSession.</summary>
    public interface IMFMediaSession : IMFAttributes
    {
    }

    internal sealed class TopologyObject : AttributeStore, IMFTopology
    {
        public readonly List<TopologyNodeObject> Nodes = new();
    }

    internal sealed class TopologyNodeObject : AttributeStore, IMFTopologyNode
    {
        public MFTopologyType Type;
        public object Object;
        public readonly Dictionary<int, (TopologyNodeObject Node, int Input)> Outputs = new();
    }

    internal sealed class ActivateObject : AttributeStore, IMFActivate
    {
        public string Renderer;
        public nint WindowHandle;
    }

    internal sealed class MediaSessionObject : AttributeStore, IMFMediaSession
    {
    }

    /// <summary>
    /// Wrapper of a topology: the nodes of a playback pipeline and their connections.
    /// </summary>
    public sealed class Topology : Attributes<IMFTopology>
    {
        private Topology(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static Topology FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            Topology result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new, empty topology (MFCreateTopology).</summary>
        public static Topology Create()
        {
            nint unknown = Native.Add(new TopologyObject());
            return FromUnknown(ref unknown);
        }

        /// <summary>Adds a node.</summary>
        public void AddNode(TopologyNode node)
        {
            var topology = (TopologyObject)AccessInterface();
            topology.Nodes.Add((TopologyNodeObject)node.AccessInterface());
        }
    }

    /// <summary>
    /// Wrapper of a topology node.
    /// </summary>
    public sealed class TopologyNode : Attributes<IMFTopologyNode>
    {
        private TopologyNode(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static TopologyNode FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            TopologyNode result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new node of the given kind (MFCreateTopologyNode).</summary>
        public static TopologyNode Create(MFTopologyType type)
        {
            nint unknown = Native.Add(new TopologyNodeObject { Type = type });
            return FromUnknown(ref unknown);
        }

        /// <summary>Sets an attribute that holds an object (IMFAttributes::SetUnknown).</summary>
        public void SetUnknown(Guid key, COM value)
        {
            using var item = new ConstPropVariant(value?.AccessInterface());
            COM.ThrowIfNotOK(Interface.SetItem(key, item));
        }

        /// <summary>Sets the node's object (for an output node, the sink's activation object).</summary>
        public void SetObject(COM value)
        {
            ((TopologyNodeObject)AccessInterface()).Object = value?.AccessInterface();
        }

        /// <summary>Connects an output of this node to an input of another.</summary>
        public void ConnectOutput(int outputIndex, TopologyNode downstreamNode, int inputIndex)
        {
            ((TopologyNodeObject)AccessInterface()).Outputs[outputIndex] = ((TopologyNodeObject)downstreamNode.AccessInterface(), inputIndex);
        }
    }

    /// <summary>
    /// Wrapper of an activation object, which creates a media sink when the pipeline starts.
    /// </summary>
    public sealed class Activate : Attributes<IMFActivate>
    {
        private Activate(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static Activate FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            Activate result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>The activation object of the audio renderer (MFCreateAudioRendererActivate).</summary>
        public static Activate CreateAudioRendererActivate()
        {
            nint unknown = Native.Add(new ActivateObject { Renderer = "Audio" });
            return FromUnknown(ref unknown);
        }

        /// <summary>The activation object of the video renderer on a window (MFCreateVideoRendererActivate).</summary>
        public static Activate CreateVideoRendererActivate(IntPtr windowHandle)
        {
            nint unknown = Native.Add(new ActivateObject { Renderer = "Video", WindowHandle = windowHandle });
            return FromUnknown(ref unknown);
        }
    }

    /// <summary>
    /// Wrapper of a media session, which plays a topology. The stand-in has no renderers: it plays
    /// nothing.
    /// </summary>
    public sealed class MediaSession : Attributes<IMFMediaSession>
    {
        private MediaSession(nint unknown) : base(unknown)
        {
        }

        /// <summary>
        /// Create a wrapper for a COM object from its IUnknown representation
        /// </summary>
        public static MediaSession FromUnknown(ref nint unknown)
        {
            if (unknown == 0)
                return null;
            MediaSession result = new(unknown);
            unknown = 0;
            return result;
        }

        /// <summary>A new media session with the given configuration (MFCreateMediaSession).</summary>
        public static MediaSession Create(Attributes configuration)
        {
            nint unknown = Native.Add(new MediaSessionObject());
            return FromUnknown(ref unknown);
        }
    }
}
