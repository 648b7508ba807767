/*
 * Turns matched ranges of a text segment into search results that carry the hit plus surrounding
 * context, with EnvironmentLength as the total context budget. For each range, CreateResults
 * resolves a location and cuts out the hit. It then fills tail or head first, depending on how
 * much text follows the hit. GetHead and GetTail share the budget through the HitText they both
 * read and write. Align trims the head so it starts at a word boundary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.QuotationLocation;
using RENVETIX.ElsaTia.Model.Services.Text;
using Range = RENVETIX.ElsaTia.Common.Range;

namespace RENVETIX.ElsaTia.Model.BusinessModel.TextQuery
{
    public class TextMatchEnvironment
    {
        private int EnvironmentLength { get; }

        public TextMatchEnvironment(int length)
        {
            this.EnvironmentLength = length;
        }

        public void CreateResults(IEnumerable<Range> codeUnitRanges, TextSegment segment, List<TextSearchResult> result)
        {
            
            // A range without a location, or outside the text, ends processing for this call, so
            // later ranges in the same segment produce no results.
            foreach (Range codeUnitRange in codeUnitRanges)
            {
                ILocation location = segment.GetLocationFromRange(codeUnitRange);
                if (location == null)
                    return;

                if (!this.CodeUnitRangeValid(codeUnitRange, segment.Text.Length))
                    return;

                // end is the first index after the hit, taking Range.End as the hit's last index,
                // as CodeUnitRangeValid also does.
                int end = codeUnitRange.End + 1;
                
                HitText hitText = new HitText(string.Empty, segment.Text.Substring(codeUnitRange.Start, codeUnitRange.Length), string.Empty);

                // Example with budget 400: text length 520, hit at 500 with length 5, end 505.
                // Only 15 characters remain, at most 200, so the whole remainder becomes the tail.
                // GetHead may then take max(400 - 15 - 5, 50) = 380 characters before the hit.
                if (segment.Text.Length - end <= this.EnvironmentLength / 2)
                {
                    if (end >= segment.Text.Length)
                        hitText.Tail = string.Empty;
                    else
                        hitText.Tail = segment.Text.Substring(end);
                }
                this.GetHead(hitText, segment.Text, codeUnitRange.Start);
                if (string.IsNullOrEmpty(hitText.Tail))
                    this.GetTail(hitText, segment.Text, end);

                
                TextSearchResult res = new TextSearchResult(location);
                
                res.HitText = hitText;

                result.Add(res);
            }
        }

        


        private void GetHead(HitText hitText,string text, int start)
        {
            int share = this.EnvironmentLength / 2;
            if (string.IsNullOrEmpty(hitText.Tail))
            {
                if (start < share)
                    hitText.Head = text.Substring(0, start);
                else
                {
                    hitText.Head = this.Align(text.Substring(start - share, share), AllignWords.Start);
                }
            }
            else
            {
                // The head gets what the tail and hit leave of the budget, but never less than 50
                // characters.
                int target = Math.Max(this.EnvironmentLength - hitText.Tail.Length - hitText.Hit.Length, 50);
                if (start < target)
                    hitText.Head = text.Substring(0, start);
                else
                    hitText.Head = this.Align(text.Substring(start - target, target), AllignWords.Start);
            }
        }

        private void GetTail(HitText hitText, string text, int end)
        {
            // we have some space left
            // lets see if the tail is longer then we need.
            int share = this.EnvironmentLength/2;

            int max = text.Length - end;
            int count = hitText.Head.Length - hitText.Hit.Length;
            int target = this.EnvironmentLength - count;
            if (max < target)
                hitText.Tail = text.Substring(end);
            else
                hitText.Tail = text.Substring(end, target);
        }

        /// <summary>
        /// Only AllignWords.Start is used in this class: the text is cut to begin at the second ICU
        /// word range, dropping a possibly partial first word. Text with at most one word range is
        /// returned unchanged.
        /// </summary>
        private string Align(string text, AllignWords allign)
        {
            int start, length;

            Range[] words = TextEnumerationService.GetTextRangesUsingICU(text, true, RENVETIX.ElsaTia.Model.Services.Text.TextEnumerationType.Word).ToArray();
            if (words.Length > 1)
            {
                if (allign == AllignWords.Start)
                {
                    start = words[1].Start;
                    length = text.Length - start;
                }
                else
                {
                    start = 0;
                    length = words[words.Length - 1].End;
                }

                return text.Substring(start, length);
            }

            return text;

        }

        private bool CodeUnitRangeValid(Range range, int textlength)
        {
            return range.Length > 0 && range.Start >= 0 && range.End < textlength;
        }

    }
}
