/*
 * Read-only switches for what a printed document layout shows.
 */
namespace RENVETIX.ElsaTia.UI.Documents.Printing {
	public interface IDocumentPrintingLayoutParameters {
		bool ShowParagraphNumbers { get;  }
		bool ShowEntityIcons { get;  }
		bool ShowUserIcons { get;  }
		bool ShowMargin { get; }
	}
}
