/*
 * Paragraph in the RTF model that owns an ordered list of basic segments and a flat list of the
 * text fragments they contain. Fragments added here may pass leading combining marks to the
 * fragment before them. Its format is either its own or inherited, and format slimming strips the
 * document default from it. CompressTextFragments merges neighbouring joinable segments, with an
 * optional gap segment between them, and then rebuilds both lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RENVETIX.RtfModel
{
	public class RtfParagraph : RtfSegment
	{
		readonly private int _OriginalStartIndex;
		public override int OriginalStartIndex
		{
			get { return _OriginalStartIndex; }
		}
		public int OriginalNumber;

		public override RtfParagraph BaseParagraph
		{
			get { return this; }
		}

		private RtfParagraphFormat _Format;

		public RtfParagraphFormat Format
		{
			get
			{
				// The paragraph's own format wins; the inherited one is used only when no own
				// format is set.
				return _Format ?? InheritedFormat;
			}
			set
			{
				_Format = value;
				// Setting an own format, even null, drops the inherited one, so a later read
				// cannot fall back to it.
				InheritedFormat = null;
			}
		}

		public RtfParagraphFormat InheritedFormat
		{
			get;
			private set;
		}

		public bool DirectionIsRightToLeft
		{
			get;
			private set;
		}

		public List<RtfBasicSegment> BasicSegments = new List<RtfBasicSegment>();
		public List<RtfTextFragment> TextFragments = new List<RtfTextFragment>();

		public RtfParagraph(int originalStartIndex, int originalNumber, RtfParagraphFormat format, bool ownFormat)
		{
			_OriginalStartIndex = originalStartIndex;
			OriginalNumber = originalNumber;
			if (ownFormat)
				Format = format;
			else
				InheritedFormat = format;

			// Direction comes from the format passed in, whether it was own or inherited.
			DirectionIsRightToLeft = format != null && format.DirectionIsRightToLeft;
		}

		public void AddBasicSegment(RtfBasicSegment basicSegment)
		{
			basicSegment.Paragraph = this;
			BasicSegments.Add(basicSegment);
			// The segment's fragments go through AddTextFragment one by one, so combining-mark
			// handling also applies where two segments meet.
			basicSegment.WithAllTextFragmentsDoWhile(
				tf =>
					{
						AddTextFragment(tf);
						return true;
					});
		}

		public TextualContentRepresentationPart BreakingPart()
		{
			RtfTextFragment lastRtfTextFragment = LastTextFragment();
			return lastRtfTextFragment == null ? null : lastRtfTextFragment.TextRepresentation.RemovedBreakPartAtEnd;
		}

		public void AddTextFragment(RtfTextFragment textFragment)
		{
			textFragment.Paragraph = this;
			String combiningDiacriticalMarksAtStart = textFragment.GetCombiningDiacriticalMarksAtStart();
			// Combining marks at the start of a fragment belong to the character before them. They
			// move to the end of the previous fragment, or are excluded when no fragment comes
			// first.
			if (!String.IsNullOrEmpty(combiningDiacriticalMarksAtStart))
			{
				if (TextFragments.Any())
				{
					TextFragments.Last().AppendMisleadedText(combiningDiacriticalMarksAtStart);
					textFragment.RemoveMisleadedTextAtStart(combiningDiacriticalMarksAtStart);
				}
				else
				{
					textFragment.ExcludeMisleadedTextAtStart(combiningDiacriticalMarksAtStart);
				}
			}
			TextFragments.Add(textFragment);
		}

		public override bool WithAllTextFragmentsDoWhile(Func<RtfTextFragment, bool> action)
		{
			return TextFragments.All(action);
		}

		public bool WithVisibleCharsDoWhile(Func<char, bool> action)
		{
			return TextFragments.Where(tf => !tf.IsHidden())
				.All(tf => tf.WithCharsDoWhile(action));
		}

		public bool WithAllBasicSegmentsDoWhile(Func<RtfBasicSegment, bool> action)
		{
			return BasicSegments.All(action);
		}

		public override bool WithAllVisibleParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			return action(this);
		}

		public override bool WithAllParaSegmentsDoWhile(Func<RtfParagraph, bool> action)
		{
			return action(this);
		}

		public RtfTextFragment TextFragmentAt(int fragmentIndex)
		{
			return TextFragments.ElementAtOrDefault(fragmentIndex);
		}

		public override void Accept(IRtfModelVisitor visitor)
		{
			visitor.Visit(this);
		}

		public bool IsEmpty()
		{
			bool isEmpty = true;
			// The walk stops at the first fragment that is visible and not empty, which leaves
			// isEmpty false. The result is true for no fragments or when every fragment is empty
			// or hidden.
			WithAllTextFragmentsDoWhile(tf =>
			{
				isEmpty = tf.IsEmpty() || tf.IsHidden();
				return isEmpty;
			});
			return isEmpty;
		}

		internal void SlimDownParaFormat()
		{
			RtfParagraphFormat defaultParaFormat = DefaultParagraphFormat;
			if (defaultParaFormat == null || Format == null) return;
			// Leaves only the settings that differ from the document default, which the container
			// supplies after the document's slim-down pass has set it.
			Format = Format.Without(defaultParaFormat);
		}

		internal RtfTextFragment LastTextFragment()
		{
			return TextFragments.LastOrDefault();
		}

		public override bool DescribesStartOfGroup()
		{
			return TextFragments.Count == 1 && TextFragments[0].DescribesStartOfGroup();
		}

		public override bool DescribesEndOfGroup()
		{
			return TextFragments.Count == 1 && TextFragments[0].DescribesEndOfGroup();
		}

		public override bool ContainsCellEndTag()
		{
			RtfTextFragment lastTextFragmentOfParagraph = LastTextFragment();
			return lastTextFragmentOfParagraph != null && lastTextFragmentOfParagraph.ContainsCellEndTag();
		}

		public void TrimInternalTableCharacters()
		{
			RtfTextFragment lastTextFragmentOfParagraph = LastTextFragment();
			// When trimming empties the last fragment, the fragment before it is trimmed too.
			lastTextFragmentOfParagraph.TrimInternalTableCharacters();
			if (lastTextFragmentOfParagraph.IsEmpty() && TextFragments.Count > 1)
			{
				lastTextFragmentOfParagraph = TextFragments[TextFragments.Count - 2];
				lastTextFragmentOfParagraph.TrimInternalTableCharacters();
			}
		}

		public RtfSegment DummySegmentDescribingBreakAtEnd()
		{
			int dummyStart;
			int temporaryDummyEnd;
			// An empty paragraph's break spans the whole paragraph; otherwise it covers only the
			// last position, so an end of 20 gives a break from 19 to 20.
			if (IsEmpty())
			{
				dummyStart = OriginalStartIndex;
				temporaryDummyEnd = OriginalEndIndex;
			}
			else
			{
				temporaryDummyEnd = OriginalEndIndex;
				dummyStart = temporaryDummyEnd - 1;
			}
			RtfTextFragment dummySegment = new RtfTextFragment(dummyStart, temporaryDummyEnd, "\u000B")
			{
				Paragraph = this
			};
			return dummySegment;
		}

		public void CompressTextFragments()
		{
			// With fewer than two segments there is nothing to merge.
			if (BasicSegments.Count < 2) return;
			List<RtfBasicSegment> newBasicSegments = new List<RtfBasicSegment>();
			RtfBasicSegment pendingSegment = null;
			RtfBasicSegment gapSegment = null;
			// Saves any waiting joinable segment to the output, then makes the new segment the
			// waiting one if it can start a join, or outputs it directly.
			Action<RtfBasicSegment> lookForJoinStartSegment = desiredSegment =>
			{
				if (pendingSegment != null)
				{
					newBasicSegments.Add(pendingSegment);
					pendingSegment = null;
				}
				if (desiredSegment.IsJoinable())
					pendingSegment = desiredSegment;
				else
					newBasicSegments.Add(desiredSegment);
			};
			// Holds at most one gap segment behind a waiting joinable segment. A second candidate
			// first flushes the held gap through lookForJoinStartSegment.
			Action<RtfBasicSegment> lookForJoinGapSegment = desiredSegment =>
			{
				if (gapSegment != null)
				{
					lookForJoinStartSegment(gapSegment);
					gapSegment = null;
				}
				if (pendingSegment != null && desiredSegment.IsJoinableGap())
					gapSegment = desiredSegment;
				else
					lookForJoinStartSegment(desiredSegment);
			};

			// Trace A(joinable), G(gap), B (joinable by A): A becomes pending, G is held as gap,
			// then A.JoinWith(G, B) leaves only A in the output. With C not joinable by A in place
			// of B, the output is A, G, C.
			WithAllBasicSegmentsDoWhile(currentSegment =>
			{
				if (pendingSegment == null)
					lookForJoinStartSegment(currentSegment);
				else if (pendingSegment.IsJoinable(currentSegment))
				{
					if (gapSegment == null)
						pendingSegment.JoinWith(currentSegment);
					else
					{
						pendingSegment.JoinWith(gapSegment, currentSegment);
						gapSegment = null;
					}
				}
				else
					lookForJoinGapSegment(currentSegment);
				return true;
			});
			// A pending segment or a held gap left at the end is kept, in that order.
			if (pendingSegment != null)
				newBasicSegments.Add(pendingSegment);
			if (gapSegment != null)
				newBasicSegments.Add(gapSegment);

			// An unchanged count means no join happened, so the current lists stay.
			if (newBasicSegments.Count == BasicSegments.Count) return;

			BasicSegments = new List<RtfBasicSegment>();
			TextFragments = new List<RtfTextFragment>();
			foreach (RtfBasicSegment rtfSegment in newBasicSegments)
			{
				BasicSegments.Add(rtfSegment);
				// Fragments are gathered again from the merged segments, in segment order.
				rtfSegment.WithAllTextFragmentsDoWhile(tf =>
				{
					TextFragments.Add(tf);
					return true;
				});
			}
		}
	}
}
