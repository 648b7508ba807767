/*
 * Represents the HEAD section of a generated page and adds its children: at most one title, meta
 * tags written as name/content or http-equiv/content attribute pairs, and style blocks. A private
 * flag records whether a title was added. When the head closes through DisposeOverride without a
 * title, an empty title is added first, so a head closed this way still holds one.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Head : StructureElement
	{

		internal Head(Element parent, IElement documentElement) : base(parent, documentElement)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Head;
			}
		}

		/// <summary>
		/// A second call goes to ThrowElementAlreadyAdded. The flag is set before the Title is
		/// built.
		/// </summary>
		internal Title AddTitle()
		{
			if (HasTitle)
			{
				ThrowElementAlreadyAdded(TagNames.Title);
			}

			HasTitle = true;

			return new Title(this);
		}

		internal void AddTitle(string text)
		{
			using (var title = AddTitle())
			{
				title.AddText(text);
			}
		}

		internal Meta AddMeta()
		{
			return new Meta(this);
		}

		

		/// <summary>
		/// Only name must be non-blank; content is written to the attribute as given.
		/// </summary>
		public void AddMeta(string name, string content)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(name, "name");

			using (var meta = AddMeta())
			{
				meta.Generator.WriteAttributeString(meta, AttributeNames.Name, name);
				meta.Generator.WriteAttributeString(meta, AttributeNames.Content, content);
			}
		}

		public void AddMetaHttpEquiv(string httpEquiv, string content)
		{
			Contract.RequiresNotEmptyOrWhiteSpace(httpEquiv, "httpEquiv");

			using (var meta = AddMeta())
			{
				meta.Generator.WriteAttributeString(meta, AttributeNames.HttpEquiv, httpEquiv);
				meta.Generator.WriteAttributeString(meta, AttributeNames.Content, content);
			}
		}

		public Style AddStyle()
		{
			return new Style(this);
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The documentElement is always assigned when the element is constructed")]
		internal override void DisposeOverride()
		{
			// This runs before the base close, so the empty title is still written inside the open
			// head.
			if (!HasTitle)
			{
				AddTitle(string.Empty);
			}

			base.DisposeOverride();
		}

		private bool HasTitle;
	}

}
