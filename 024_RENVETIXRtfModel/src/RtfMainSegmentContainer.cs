/*
 * Provides a forward cursor over the segments of an IRtfMainSegmentContainer, addressed by integer
 * index. RtfMainSegmentRef pairs a segment with an optional container id holding its index, and
 * finds its next sibling by asking the container for index plus one through the extension methods
 * below. RtfMainSegmentContainer starts at index 0, advances with MoveToNextSegment, and after a
 * replacement shifts or resets its current reference so it keeps pointing into the changed
 * sequence.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace RENVETIX.RtfModel
{
    /// <summary>
    /// The index is mutable: ReplaceSegments shifts it in place on the current reference.
    /// </summary>
    internal class RtfMainSegmentContainerId
    {
        public IRtfMainSegmentContainer Container;
        public int ContainerSegmentIndex;

        public RtfMainSegmentContainerId(IRtfMainSegmentContainer container, int containerSegmentIndex)
        {
            Container = container;
            ContainerSegmentIndex = containerSegmentIndex;
        }
    }


    public class RtfMainSegmentRef
    {
        internal RtfMainSegmentContainerId ContainerId;
        private readonly IRtfMainSegment SegmentInterface;


        /// <summary>
        /// Without a container id the index reads as 0 and writes are ignored.
        /// </summary>
        public int ContainerIndex
        {
            get { return ContainerId == null ? 0 : ContainerId.ContainerSegmentIndex; }
            set
            {
                if (ContainerId == null) return;
                ContainerId.ContainerSegmentIndex = value;
            }
        }

        public RtfSegment Segment
        {
            get { return SegmentInterface.Segment; }
        }

        public RtfParagraph Paragraph
        {
            get { return SegmentInterface.Paragraph(); }
        }

        internal RtfMainSegmentRef(RtfMainSegmentContainerId containerId, IRtfMainSegment segmentInterface)
        {
            ContainerId = containerId;
            SegmentInterface = segmentInterface;
        }

        /// <summary>
        /// Returns null without a segment; without a container the ref has no id, so NextSibling on
        /// it returns null.
        /// </summary>
        internal static RtfMainSegmentRef For(IRtfMainSegmentContainer containerInterface, int containerIndex,
                                              IRtfMainSegment segmentInterface)
        {
            if (segmentInterface == null) return null;

            RtfMainSegmentContainerId containerId = null;
            if (containerInterface != null) containerId = new RtfMainSegmentContainerId(containerInterface, containerIndex);

            return new RtfMainSegmentRef(containerId, segmentInterface);
        }


        public RtfMainSegmentRef NextSibling()
        {
            return ContainerId == null ? null : ContainerId.Container.NextSegmentRef(this);
        }
    }

    public class RtfMainSegmentContainer
    {
        private readonly IRtfMainSegmentContainer ContainerInterface;
        public RtfMainSegmentRef CurrentSegmentRef;

        public bool HasCurrentSegment
        {
            get { return CurrentSegmentRef != null; }
        }

        public RtfSegment Segment
        {
            get { return !HasCurrentSegment ? null : CurrentSegmentRef.Segment; }
        }

        public RtfParagraph CurrentParagraph
        {
            get { return !HasCurrentSegment ? null : CurrentSegmentRef.Paragraph; }
        }


        public RtfMainSegmentContainer(IRtfMainSegmentContainer containerInterface)
        {
            ContainerInterface = containerInterface;
            CurrentSegmentRef = containerInterface.FirstSegmentRef();
        }


        /// <summary>
        /// Once the current ref is null it stays null, so the walk cannot restart on this object.
        /// </summary>
        public RtfMainSegmentRef MoveToNextSegment()
        {
            if (CurrentSegmentRef != null) CurrentSegmentRef = CurrentSegmentRef.NextSibling();
            return CurrentSegmentRef;
        }

        /// <summary>
        /// Treats fromRef..toRef as an inclusive range replaced by replacingSegments: a current ref
        /// before the range is kept, one inside it is moved to the segment now at fromRef's index,
        /// and one after it is shifted by the size change. For example replacing indices 2 to 4
        /// with one segment moves index 6 to 6 + (1 - 3) = 4.
        /// </summary>
        public void ReplaceSegments(RtfMainSegmentRef fromRef, RtfMainSegmentRef toRef, IEnumerable<RtfSegment> replacingSegments)
        {
            ContainerInterface.ReplaceSegments(fromRef, toRef, replacingSegments);

            if (!HasCurrentSegment) return;
            var currentSegmentRef = CurrentSegmentRef;
            if (currentSegmentRef.ContainerIndex < fromRef.ContainerIndex) return;
            if (currentSegmentRef.ContainerIndex <= toRef.ContainerIndex)
            {
                CurrentSegmentRef = ContainerInterface.SegmentRef(fromRef.ContainerIndex);
                return;
            }
            int recountIndex = replacingSegments.Count() - (toRef.ContainerIndex - fromRef.ContainerIndex + 1);
            currentSegmentRef.ContainerIndex += recountIndex;
        }
    }

    internal static class IRtfMainSegmentExtension
    {
        public static RtfParagraph Paragraph(this IRtfMainSegment segmentInterface)
        {
            // Null when the segment is not an RtfParagraph.
            return segmentInterface.Segment as RtfParagraph;
        }
    }

    internal static class IRtfMainSegmentContainerExtension
    {
        public static RtfMainSegmentRef NextSegmentRef(this IRtfMainSegmentContainer containerInterface, RtfMainSegmentRef currentSegment)
        {
            // A null current ref yields index 0, the first segment.
            int nextIndex = 0;
            if (currentSegment != null) nextIndex = currentSegment.ContainerIndex + 1;
            return containerInterface.SegmentRef(nextIndex);
        }

        public static RtfMainSegmentRef FirstSegmentRef(this IRtfMainSegmentContainer containerInterface)
        {
            return containerInterface.SegmentRef(0);
        }
    }
}
