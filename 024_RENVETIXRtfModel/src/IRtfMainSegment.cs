namespace RENVETIX.RtfModel {
	/// <summary>
	/// Indicates that implementing type
	/// represents a direct child of RtfSegmentedModel
	/// which corresponds to RtfSegment
	/// </summary>
	internal interface IRtfMainSegment {

		/// <summary>
		/// The segment this direct child of RtfSegmentedModel stands for.
		/// </summary>
		RtfSegment Segment { get; }

	}

}
