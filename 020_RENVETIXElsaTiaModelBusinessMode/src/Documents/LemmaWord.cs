/*
 * Groups the inflected forms found for one lemma and counts how often each occurs. Each location
 * passed to AddLocation either finds a matching form in Words and raises its weight, or adds a new
 * form with weight 1. The same count is kept per form text in the tooltip detail map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common;
using RENVETIX.ElsaTia.Model.BusinessModel.Documents.WordCount;
using RENVETIX.ElsaTia.Model.NaturalLanguageProcessing.StopAndGo;
using RENVETIX.ElsaTia.Common.Text.Ahtml.Internal;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
	public class LemmaWord : Word
	{
		public List<Word> Words { get; private set; } = new List<Word>();

		public LemmaWord(string text, int occurrences)
			: base(text, occurrences)
		{
			_ToolTipTitle = global::RENVETIX.ElsaTia.I18N.UiStrings.LemmaWord__Inflected_Form.UiString();
			foreach (Word word in Words)
			{
				_ToolTipDetails[word.Text] = word.Weight;
			}
		}

		public void AddLocation(WordCount.WordLocation location, bool ignoreCase)
		{
			// Check whether we have not added this word already, if so, increase weight or create if not.
			Word w = null;

			// The comparison uses the current culture. With ignoreCase, "Run" and "run" become one
			// form, and the spelling seen first is the one kept.
			if (ignoreCase)
			{ w = Words.FirstOrDefault(w1 => w1.Text.Equals(location.Text, StringComparison.CurrentCultureIgnoreCase)); }
			else
			{ w = Words.FirstOrDefault(w1 => w1.Text.Equals(location.Text, StringComparison.CurrentCulture)); }

			if (w == null)
			{
				Word word = new Word(location.Text, 1);
				Words.Add(word);
				_ToolTipDetails[word.Text] = word.Weight;
			}
			else
			{
				w.IncreaseWeigth(1);
				// Counts are keyed by the stored form's text, not by location.Text. If the entry
				// is missing it restarts at 1 rather than failing.
				if (_ToolTipDetails.ContainsKey(w.Text))
					_ToolTipDetails[w.Text] = _ToolTipDetails[w.Text] + 1;
				else
					_ToolTipDetails[w.Text] = 1;
			}
		}

		public override string ToString()
		{
			return "{0}:{1} - {2}".NlsNeutral().FormatWith(Text, Weight.ToString());
		}

		/// <summary>
		/// Returns the form texts sorted, for example ["ran", "run", "runs"], whatever order they
		/// were added in.
		/// </summary>
		public override string[] WordContent => this.Words.Select(w => w.Text).ToList().With(l => {l.Sort();}).ToArray();

		/// <summary>
		/// Hands the texts of all inflected forms, not the lemma text, to the base overload that
		/// takes a string list.
		/// </summary>
		public bool IsInStopOrGoList(HashSet<string> stopGowords)
		{
			List<string> list = Words
				.Select<Word, string>(w => w.Text)
				.ToList<string>();
			return IsInStopOrGoList(stopGowords, list);
		}
	}
}
