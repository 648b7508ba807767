/*
 * Holds one adverb or adjective together with the text matches found for it, plus a font brush
 * that a WPF view can bind through a dependency property. Equality is decided by the matches
 * rather than by the word itself.
 */
using System.Windows;
using System.Windows.Media;
using RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.Internals;
using System.Collections.Generic;
using System.Linq;
using System;

namespace RENVETIX.ElsaTia.ApplicationModules.Tools.NationalLanguageTools.OpinionMining
{
	public class AffectionViewModel : DependencyObject, IEquatable<AffectionViewModel>, IAffectionViewModel
	{
		public static readonly DependencyProperty FontColorProperty = DependencyProperty.Register("FontColor", typeof(SolidColorBrush), typeof(AffectionViewModel));

		public SolidColorBrush FontColor
		{
			get { return (SolidColorBrush)GetValue(FontColorProperty); }
			set { SetValue(FontColorProperty, value); }
		}

		public List<MatchViewModel> Matches { get; private set; } = new List<MatchViewModel>();

		public AffectionViewModel(string adverbOrAdjective)
		{
			AdverbOrAdjective = adverbOrAdjective;
		}

		public string AdverbOrAdjective { get; set; }

		/// <summary>
		/// Returns false when either instance has a null AdverbOrAdjective, even for the same
		/// reference, because that check runs first. Otherwise it returns true when every entry in
		/// Matches has a counterpart in other.Matches with equal Source and AbsoluteRange, so an
		/// empty Matches list yields true.
		/// </summary>
		public bool Equals(AffectionViewModel other)
		{
			if (other == null || AdverbOrAdjective == null || other.AdverbOrAdjective == null)
				return false;

			//Optimization for a common success case.
			if (ReferenceEquals(this, other))
				return true;

			foreach (var match in Matches)
			{
				var matchInOther = other.Matches.FirstOrDefault(m => m.Source == match.Source && m.Match.AbsoluteRange == match.Match.AbsoluteRange);
				if (matchInOther == null)
					return false;
			}
			return true;
		}
	}
}
