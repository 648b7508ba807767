/*
 * Holds a document's top-level segments and walks them with short-circuiting callbacks that
 * descend into paragraphs and text fragments. Reading DefaultParaFormat or DefaultCharFormat for
 * the first time runs a slim-down pass: it counts equal formats among visible content, takes the
 * most used one as the document default, strips that default from each paragraph or fragment, and
 * makes equal remaining formats share one instance. Segments that register external resources have
 * them released once, through ReleaseExternalResources, Dispose or the finalizer.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System;

namespace RENVETIX.RtfModel
{
	public class RtfDocument : IRtfSegmentContainer, IRtfFragmentContainer, IVisitableRtfModelElement, IDisposable, IRtfMainSegmentContainer
	{
		private bool Disposed;

		/// <summary>
		/// Paragraphs added here get this document as their container, which is how they reach the
		/// default formats below.
		/// </summary>
		private List<RtfSegment> Segments = new List<RtfSegment>();
		private List<RtfSegment> SegmentsWithExternalResource = new List<RtfSegment>();
		public List<RtfList> Lists = new List<RtfList>();

		public RtfSegment Segment(int segmentIndex)
		{
			return Segments.ElementAtOrDefault(segmentIndex);
		}

		public void AddParagraph(RtfParagraph para)
		{
			para.ContainerInterface = this;
			Segments.Add(para);
		}

		public void RegisterSegmentsWithExternalResource(RtfSegment externalResSegment)
		{
			SegmentsWithExternalResource.Add(externalResSegment);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			// Repeated calls do nothing, and both the Dispose and the finalizer paths end in the
			// same release.
			if (Disposed) return;
			if (disposing)
			{
			}
			ReleaseExternalResources();
			Disposed = true;
		}

		~RtfDocument()
		{
			Dispose(false);
		}

		public void ReleaseExternalResources()
		{
			// The list is swapped out before the loop, so a second call does not release the same
			// segments again and segments registered during the release land in the fresh list.
			List<RtfSegment> tmpSegmentsWithExternalResource = SegmentsWithExternalResource;
			SegmentsWithExternalResource = new List<RtfSegment>();
			foreach (RtfSegment segment in tmpSegmentsWithExternalResource)
			{
				segment.ReleaseExternalResources();
			}
		}

		/// <summary>
		/// Replaces the inclusive range fromIndex..toIndex. With 5 segments, fromIndex 1 and
		/// toIndex 2: segment 0 is kept, the replacements follow, then rangeBefore = 5 - 2 - 1 = 2
		/// keeps segments 3 and 4.
		/// </summary>
		public void ReplaceSegments(int fromIndex, int toIndex, IEnumerable<RtfSegment> replacingSegments)
		{
			List<RtfSegment> newSegments = new List<RtfSegment>();
			int rangeAfter = fromIndex;
			if (rangeAfter > 0)
			{
				newSegments.AddRange(Segments.GetRange(0, fromIndex));
			}
			newSegments.AddRange(replacingSegments);
			int rangeBefore = Segments.Count - toIndex - 1;
			if (rangeBefore > 0)
			{
				newSegments.AddRange(Segments.GetRange(toIndex + 1, rangeBefore));
			}
			Segments = newSegments;
		}

		private RtfParagraphFormat _DefaultParaFormat;

		public RtfParagraphFormat DefaultParaFormat
		{
			get
			{
				// Stays null when no visible paragraph has a format, and then every read repeats
				// the pass.
				if (_DefaultParaFormat == null) SlimDownParaFormats();
				return _DefaultParaFormat;
			}
		}

		private void SlimDownParaFormats()
		{
			Dictionary<RtfParagraphFormat, int> paraFormats = new Dictionary<RtfParagraphFormat, int>();
			// Keys are clones, so each counted format is a separate object from the one the
			// paragraph holds.
			WithAllParaFormatsDoWhile(pf =>
			{
				if (paraFormats.ContainsKey(pf))
					paraFormats[pf] = paraFormats[pf] + 1;
				else
					paraFormats[pf.Clone()] = 1;
				return true;
			});
			int maxUse = 0;
			RtfParagraphFormat defaultParaFormat = null;
			foreach (KeyValuePair<RtfParagraphFormat, int> pfKvp in paraFormats)
			{
				// Only a strictly higher count replaces the current choice, so on a tie the first
				// entry met in enumeration order wins.
				if (pfKvp.Value > maxUse)
				{
					maxUse = pfKvp.Value;
					defaultParaFormat = pfKvp.Key;
				}
			}
			HashSet<RtfParagraphFormat> usedFormats = new HashSet<RtfParagraphFormat>();
			// Must be set before the pass below, because each paragraph's SlimDownParaFormat reads
			// the default back through its container, which returns this field without recomputing
			// it.
			_DefaultParaFormat = defaultParaFormat;
			usedFormats.Add(defaultParaFormat);
			WithAllVisibleParaSegmentsDoWhile(paraSeg =>
			{
				paraSeg.SlimDownParaFormat();
				if (paraSeg.Format != null)
				{
					// Equal formats are made to share the first instance met, so after the pass
					// equality and reference identity agree.
					RtfParagraphFormat finalFormat = usedFormats.FirstOrDefault(pf => pf.Equals(paraSeg.Format));
					if (finalFormat != null)
						paraSeg.Format = finalFormat;
					else
						usedFormats.Add(paraSeg.Format);
				}
				return true;
			});
		}

		private RtfCharFormat _DefaultCharFormat;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		public RtfCharFormat DefaultCharFormat
		{
			get
			{
				if (_DefaultCharFormat == null) SlimDownCharFormats();
				return _DefaultCharFormat;
			}
		}

		private void SlimDownCharFormats()
		{
			Dictionary<RtfCharFormat, int> charFormats = new Dictionary<RtfCharFormat, int>();
			WithAllCharFormatsDoWhile(cf =>
			{
				if (charFormats.ContainsKey(cf))
					charFormats[cf] = charFormats[cf] + 1;
				else
					charFormats[cf.Clone()] = 1;
				return true;
			});
			int maxUse = 0;
			RtfCharFormat defaultCharFormat = null;
			foreach (KeyValuePair<RtfCharFormat, int> cfKvp in charFormats)
			{
				if (cfKvp.Value > maxUse)
				{
					maxUse = cfKvp.Value;
					defaultCharFormat = cfKvp.Key;
				}
			}
			HashSet<RtfCharFormat> usedFormats = new HashSet<RtfCharFormat>();
			// Counting uses the full formats, but the stored default is the winner after
			// WithoutFlags.
			if(defaultCharFormat!=null)
				defaultCharFormat = defaultCharFormat.WithoutFlags();
			// Assigned before the fragment pass for the same reason as the paragraph default: the
			// pass reads it back through the container.
			_DefaultCharFormat = defaultCharFormat;
			usedFormats.Add(defaultCharFormat);
			WithAllVisibleTextFragmentsDoWhile(tf =>
			{
				tf.SlimDownCharFormat();
				if (tf.Format != null)
				{
					RtfCharFormat finalFormat = usedFormats.FirstOrDefault(cf => cf.Equals(tf.Format));
					if (finalFormat != null)
						tf.Format = finalFormat;
					else
						usedFormats.Add(tf.Format);
				}
				return true;
			});
		}

		public bool WithAllCharFormatsDoWhile(Func<RtfCharFormat, bool> action)
		{
			return WithAllVisibleTextFragmentsDoWhile(tf =>
			{
				RtfCharFormat format = tf.Format;
				// Fragments without a format are skipped without ending the walk.
				return (format == null) || action(format);
			});
		}

		public bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
		{
			// All stops at the first segment whose walk returns false, so the whole call returns
			// false as soon as the action does.
			return Segments.All(segment => segment.WithAllTextFragmentsDoWhile(action));
		}

		public bool WithAllVisibleTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
		{
			// A hidden fragment counts as true, so it is skipped rather than ending the walk.
			return WithAllTextFragmentsDoWhile(tf => tf.IsHidden() || action(tf));
		}

		public bool WithAllParaFormatsDoWhile(Func<RtfParagraphFormat, bool> action)
		{
			return WithAllVisibleParaSegmentsDoWhile(ps =>
			{
				RtfParagraphFormat format = ps.Format;
				return (format == null) || action(format);
			});
		}

		public bool WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			return WithAllSegmentsDoWhile(seg => seg.WithAllVisibleParaSegmentsDoWhile(action));
		}

		public bool WithAllParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			return WithAllSegmentsDoWhile(seg => seg.WithAllParaSegmentsDoWhile(action));
		}

		public bool WithAllSegmentsDoWhile(Func<RtfSegment, bool> action)
		{
			return Segments.All(action);
		}

		public bool WithAllListsDoWhile(Func<RtfList, bool> action)
		{
			return Lists.All(rtfList => rtfList.WithAllListsDoWhile(action));
		}

		/// <summary>
		/// These explicit members return the cached fields and never start the slim-down pass,
		/// unlike the public properties.
		/// </summary>
		RtfCharFormat IRtfSegmentContainer.DefaultCharacterFormat
		{
			get { return _DefaultCharFormat; }
		}

		RtfParagraphFormat IRtfSegmentContainer.DefaultParagraphFormat
		{
			get { return _DefaultParaFormat; }
		}

		public void Accept(IRtfModelVisitor visitor)
		{
			visitor.Visit(this);
		}

		/// <summary>
		/// Encode the text of every visible fragment
		/// </summary>
		/// <param name="encodingFunction">function used to encode text</param>
		public void CatchEncodedText(Func<String, String> encodingFunction)
		{
			// The callback always returns true, so every visible fragment is visited.
			WithAllVisibleTextFragmentsDoWhile(
				tf =>
				{
					tf.EncodeTextUsing(encodingFunction);
					return true;
				});
		}

		RtfMainSegmentRef IRtfMainSegmentContainer.SegmentRef(int containerSegmentIndex)
		{
			RtfSegment segment = Segment(containerSegmentIndex);
			return RtfMainSegmentRef.For(this, containerSegmentIndex, segment);
		}

		void IRtfMainSegmentContainer.ReplaceSegments(RtfMainSegmentRef fromRef, RtfMainSegmentRef toRef, IEnumerable<RtfSegment> replacingSegments)
		{
			ReplaceSegments(fromRef.ContainerIndex, toRef.ContainerIndex, replacingSegments);
		}
	}
}
