/*
 * Picks an item container Style for a sub-annotation by its runtime type, returning whichever of
 * six settable Style properties matches.
 */
using System.Windows;
using System.Windows.Controls;
using RENVETIX.ElsaTia.UI.Documents.DocumentAnnotations;

namespace RENVETIX.ElsaTia.UI.Framework.Documents
{
	internal class DocumentSubAnnotationItemStyleSelector : StyleSelector
	{
		#region Properties

		public Style TagSubAnnotationStyle { get;set; }
		public Style MemoSubAnnotationStyle { get; set; }
		public Style HyperlinkSubAnnotationStyle { get; set; }
		public Style TagGroupSubAnnotationStyle { get; set; }
		public Style MemoGroupSubAnnotationStyle { get; set; }
		public Style NetworkViewSubAnnotationStyle { get; set; }

		#endregion Properties

		#region Public Members

		/// <summary>
		/// The checks run in a fixed order and the first match returns, so an object that is an
		/// instance of more than one listed type gets the earlier style. Null, any other type or an
		/// unset property yields null, which leaves the container without a selected style.
		/// </summary>
		public override Style SelectStyle(object item, DependencyObject container)
		{
			if (item is TagSubAnnotation)
			{
				return TagSubAnnotationStyle;
			}

			if (item is MemoSubAnnotation)
			{
				return MemoSubAnnotationStyle;
			}

			if (item is HyperlinkSubAnnotation)
			{
				return HyperlinkSubAnnotationStyle;
			}

			if (item is TagGroupSubAnnotation)
			{
				return TagGroupSubAnnotationStyle;
			}

			if (item is MemoGroupSubAnnotation)
			{
				return MemoGroupSubAnnotationStyle;
			}

			if (item is NetworkViewSubAnnotation)
			{
				return NetworkViewSubAnnotationStyle;
			}

			return null;
		}
		#endregion Public Members
	}
}
