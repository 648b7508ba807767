namespace RENVETIX.RtfModel {
	public interface IRtfSegmentContainer {

		/// <summary>
		/// Default character format
		/// to use when InsertAtCaret
		/// </summary>
		RtfCharFormat DefaultCharacterFormat { get; }

		/// <summary>
		/// Default paragraph format
		/// to use when InsertAtCaret
		/// </summary>
		RtfParagraphFormat DefaultParagraphFormat { get; }
		
	}

}
