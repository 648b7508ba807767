/*
 * Root HTML element, bound to the document's existing root node, that enforces the page shape: one
 * HEAD, then one BODY. AddBody refuses to run before a head exists, and closing the element needs
 * both to be present. Head and Body keep references, so the generator's properties can hand them
 * back or check whether they are closed.
 */
using System.Diagnostics.CodeAnalysis;
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{
	public class Html : StructureElement
	{

		internal Html(HtmlGenerator generator, IElement documentElement) : base(generator, documentElement)
		{
		}

		public override string Name => TagNames.Html;

		internal Head Head { get; private set; }

		internal Body Body { get; private set; }

		public Head AddHead()
		{
			if (Head != null)
			{
				ThrowElementAlreadyAdded(TagNames.Head);
			}

			// Wraps the document's existing HEAD node rather than a newly created one.
			Head = new Head(this, DocumentElement.Owner.Head);

			return Head;
		}

		public Head AddHead(string title)
		{
			var head = AddHead();
			head.AddTitle(title);

			return head;
		}

		public Body AddBody()
		{
			if (Head == null)
			{
				ThrowRequiredElementMissing(TagNames.Head);
			}

			if (Body != null)
			{
				ThrowElementAlreadyAdded(TagNames.Body);
			}

			Body = new Body(this, DocumentElement.Owner.Body);

			return Body;
		}

		public Body AddBody(string cssClass)
		{
			var body = AddBody();
			body.SetClass(cssClass);

			return body;
		}

		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "The documentElement is always assigned when the element is constructed")]
		internal override void DisposeOverride()
		{
			// These checks run before the base close, while the root is still open.
			if (Head == null)
			{
				ThrowRequiredElementMissing(TagNames.Head);
			}

			if (Body == null)
			{
				ThrowRequiredElementMissing(TagNames.Body);
			}

			base.DisposeOverride();
		}
	}

}
