using System.Collections.Generic;
using System.Linq;
using RENVETIX.ElsaTia.Common.Cloud;

namespace RENVETIX.ElsaTia.Model.BusinessModel.Documents
{
	/// <summary>
	/// A word of a word count: its text and how often it occurs (the weight), shown in word
	/// clouds, lists and treemaps. <see cref="LemmaWord"/> groups several forms under one base
	/// form.
	/// </summary>
	public class Word : CloudItem
	{
		public Word(string text, int occurrences)
			: base(text, occurrences)
		{
			_ToolTipTitle = global::RENVETIX.ElsaTia.I18N.I18N.UiStrings.Word__this__ToolTipTitle;
		}

		/// <summary>
		/// The texts that stand for this word when searching for it: the word's own text.
		/// </summary>
		public virtual string[] WordContent => new[] { Text };

		/// <summary>
		/// True when one of the texts that stand for this word (<see cref="WordContent"/>) is in
		/// the stop or go list's words.
		/// </summary>
		public bool IsInStopOrGoList(HashSet<string> stopGoWords)
		{
			return IsInStopOrGoList(stopGoWords, WordContent);
		}

		/// <summary>
		/// True when one of <paramref name="words"/> is in the stop or go list's words.
		/// </summary>
		protected static bool IsInStopOrGoList(HashSet<string> stopGoWords, IEnumerable<string> words)
		{
			return stopGoWords != null && words.Any(stopGoWords.Contains);
		}
	}
}
