/*
 * Carries the input that a search tree matches against, either raw text or word locations;
 * whichever constructor is not used leaves its property null.
 */
using System.Collections.Generic;

namespace RENVETIX.ElsaTia.Model.Services.Text.SearchCriteria
{
	public class SearchEnvironment
	{
		public IEnumerable<WordSearchWordLocation> Words
		{
			get;
		}
		
		public string Text
		{
			get;
		}

		public SearchEnvironment (IEnumerable<WordSearchWordLocation> words)
		{
			Words = words;
		}

		public SearchEnvironment (string text)
		{
			Text = text;
		}
	}
}
