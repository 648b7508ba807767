/*
 * TITLE element inside HEAD; only Head creates it, at most once per head, and fills it through
 * AddText.
 */
using System.ComponentModel;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	internal class Title : HeaderElement, ITextContainer
	{

		internal Title(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Title;
			}
		}

	}

}
