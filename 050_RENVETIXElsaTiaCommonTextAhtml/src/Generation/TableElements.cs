/*
 * Defines the table element family. Table itself is a content block. THEAD, TFOOT and TBODY share
 * a TableElement base and are marked as row containers, while TR, TH and TD are misc content
 * elements, and the cells accept block and inline content. COLGROUP and COL complete the set; COL
 * is the only part here without marker tracking. Every part except Table gets an id and a class
 * setter through MiscElement.
 */
using AngleSharp.Dom;
using EditorBrowsableAttribute = System.ComponentModel.EditorBrowsableAttribute;
using EditorBrowsableState = System.ComponentModel.EditorBrowsableState;



namespace RENVETIX.ElsaTia.Common.Text.Ahtml.Generation
{

	public class Table : ContentBlockElement
	{
		internal Table(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Table;
			}
		}

		public void TODO()
		{
		}


	}

	public abstract class TableElement : MiscContentElement
	{
		internal TableElement(Element parent) : base(parent)
		{
		}
	}

	public class TableHeader : TableElement, ITableRowContainer
	{
		internal TableHeader(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Thead;
			}
		}
	}

	public class TableFooter : TableElement, ITableRowContainer
	{
		internal TableFooter(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Tfoot;
			}
		}
	}

	public class TableBody : TableElement, ITableRowContainer
	{
		internal TableBody(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Tbody;
			}
		}
	}

	public class TableRow : MiscContentElement
	{
		internal TableRow(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Tr;
			}
		}
	}

	/// <summary>
	/// TH and TD are the only table parts that implement IInlineElementContainer, so WriteText
	/// splits their multi-line text into Span and LineBreak children.
	/// </summary>
	public class TableHeaderCell : MiscContentElement, IBlockElementContainer, IInlineElementContainer
	{
		internal TableHeaderCell(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Th;
			}
		}
	}

	public class TableCell : MiscContentElement, IBlockElementContainer, IInlineElementContainer
	{
		internal TableCell(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Td;
			}
		}
	}

	public class TableColumnGroup : TableElement
	{
		internal TableColumnGroup(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Colgroup;
			}
		}
	}

	public class TableColumn : MiscElement
	{
		internal TableColumn(Element parent) : base(parent)
		{
		}

		public override string Name
		{
			get
			{
				return TagNames.Col;
			}
		}
	}

}
