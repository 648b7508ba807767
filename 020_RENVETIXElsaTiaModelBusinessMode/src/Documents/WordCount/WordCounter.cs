/*
 * Holds the settings and per-word records used for word counting. WordCountSettings keeps the
 * special-character string and its char array in step. WordLocation identifies a word by source
 * identifier and start and end offsets, and compares locations by text, source and offsets. It can
 * strip special characters from its text either only at the ends or everywhere.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.MachineLearning;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.Core;
using RENVETIX.ElsaTia.Model.CoreModel;
using RENVETIX.ElsaTia.Model.Services.Documents;
using RENVETIX.ElsaTia.Model.TextualContentIteration;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount
{
    public class WordCountSettings
    {
        private string _SpecialCharacters;
        public string SpecialCharacters
        {
            get { return _SpecialCharacters; }
            set
            {
                _SpecialCharacters = value;
                // Every assignment rebuilds TrimFilter. A null value throws here, because ToArray
                // needs a sequence.
                TrimFilter = _SpecialCharacters.ToArray();
            }
        }
        
        public bool StripSpecialCharacters { get; set; }
        public bool TrimWords { get; set; }

        public bool IgnoreCase { get; set; }
        public string WordListName { get; set; }
        public bool UseLemma { get; set; }

        public WordCountSettings()
        {
            SpecialCharacters = "|\"(){}[]<>/\\#+-_%$&“”´`@^‘„".NlsNeutral();
        }

        /// <summary>
        /// This is filled from SpecialCharacters; assigning it directly is not reflected back into
        /// SpecialCharacters.
        /// </summary>
        public char[] TrimFilter;
    }
    public class WordLocation : IEqualityComparer<WordLocation>
    {
        public string Text { get; set; }
        public string Lemma { get; set; }
        public PartOfSpeech PartOfSpeech { get; set; }
        public string SourceIdentifier { get; }
        public int Start { get; }
        public int End { get; }

        public string Key { get; }

        public WordLocation(string text, string lemma, PartOfSpeech partOfSpeech, string sourceIdentifier, int start,
            int end)
        {
            Text = text;
            Lemma = lemma;
            PartOfSpeech = partOfSpeech;
            SourceIdentifier = sourceIdentifier;
            Start = start;
            End = end;

            // The key uses only the source and offsets, so source "a" with start 5 and end 9 gives
            // "a-5-9" whatever the text or lemma.
            Key = string.Format("{0}-{1}-{2}".NlsNeutral(), sourceIdentifier, start, end);
        }

        /// <summary>
        /// Lemma and part of speech are ignored. A null on either side, even both, gives false.
        /// </summary>
        public bool Equals(WordLocation x, WordLocation y)
        {
            return x != null && y != null && x.Text == y.Text && x.SourceIdentifier == y.SourceIdentifier &&
                   x.Start == y.Start && x.End == y.End;
        }

        /// <summary>
        /// Hashes obj from the same fields that Equals compares, so equal locations get equal hashes.
        /// </summary>
        public int GetHashCode(WordLocation obj)
        {
            return (obj.Text?.GetHashCode() ?? 0) ^ (obj.SourceIdentifier?.GetHashCode() ?? 0) ^ obj.Start.GetHashCode() ^ obj.End.GetHashCode();
        }

        /// <summary>
        /// With trimWords, only filter characters at the ends go, so "(word)" becomes "word" but
        /// "a-b" stays. Without it every filter character goes, so "a-b" becomes "ab". Null or
        /// empty text is left as it is.
        /// </summary>
        internal void StripText(bool trimWords, char[] trimFilter)
        {
            if (string.IsNullOrEmpty(Text))
            {
                return;
            }

            if (trimWords)
            {
                Text = Text.Trim(trimFilter);
                return;
            }

            var filtered = Text.Where(c => !trimFilter.Contains(c));
            Text = new string(filtered.ToArray());
        }

        public WordLocation ToLower()
        {
            // Text and lemma are lowercased with the current culture, so a null Lemma or Text
            // throws here.
            return new WordLocation(Text.ToLower(), Lemma.ToLower(), PartOfSpeech, SourceIdentifier, Start, End);
        }
    }
}
