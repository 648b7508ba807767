// Stand-in for DevExpress.Office (DevExpress): IDocumentModel, DocumentUnit.
// Written from the desktop program's callers: only the members that they use.
using System;
using System.Collections.Generic;

namespace DevExpress.Office
{
	/// <summary>A document model of an office document.</summary>
	public interface IDocumentModel
	{
	}

	/// <summary>The unit of a document's measures.</summary>
	public enum DocumentUnit
	{
		/// <summary>Document.</summary>
		Document,
		/// <summary>Inch.</summary>
		Inch,
		/// <summary>Millimeter.</summary>
		Millimeter,
		/// <summary>Centimeter.</summary>
		Centimeter,
		/// <summary>Point.</summary>
		Point,
	}

}
