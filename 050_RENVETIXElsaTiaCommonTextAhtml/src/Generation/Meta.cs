/*
 * META element inside HEAD; Head.AddMeta creates it and writes its name or http-equiv attribute
 * along with content.
 */
using System.ComponentModel;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	internal class Meta : HeaderElement
	{

		internal Meta(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Meta;
			}
		}

	}

}
