namespace RENVETIX.MiniRtfParser
{
  /// <summary>
  /// the error codes returned by the parser's methods
  /// </summary>
  public enum ErrorCode {
    EcOK,   // Everything's fine!
    EcStackUnderflow,  // Unmatched '}'
    EcStackOverflow,  // Too many '{' -- memory exhausted
    EcUnmatchedBrace,  // RTF ended during an open group.
    EcInvalidHex,   // invalid hex character found in data
    EcBadTable,   // RTF table (sym or prop) invalid
    EcAssertion,   // Assertion failure
    EcEndOfFile,  // End of file reached while reading RTF
    EcInvalidKeyword,  // the keyword processed is (currently) invalid
    EcInvalidParam,  // the parameter (if any) on the keyword is invalid
    EcUnexpectedKeyword,  // a keyword is not allowed in the current group
  }

  /// <summary>
  /// what the parser is up to when the current character is being examined
  /// </summary>
  enum InternalState {
    /// <summary>
    /// The value Push resets the active state to when a group opens.
    /// </summary>
    IsNorm,  // reading normally
    IsBin,  // reading binary data
    IsHex,  // grabbing hex-encoded characters
  }

  /// <summary>
  /// describes whether or not a keyword and its content is to be skipped
  /// </summary>
  enum DestinationState {
    DsNorm,  // no special properties: metadata to be assigned, text sent to text handler
    DsSkip,  // throw away metadata
    DsCollect,
  }

  /// <summary>
  /// describes nature of current custom metadata (if any) to be parsed
  /// </summary>
  enum DestinationAction {
    /// <summary>
    /// The value Push resets to when a group opens; no destination action is built for it.
    /// </summary>
    Unspecified,
    Skip,
    ParseColorTable,
    ParseLevelNumbers,
    ParseLevelText,
    ParseListTable,
    ParseList,
    ParseListLevel,
  }

  /// <summary>
  /// the valid keyword types
  /// </summary>
  enum KeywordTypes {
    Char = 0,
    Destination,
    Property,
    Special,
    ParaBorderProperty,
    BorderProperty,
    ListProperty,
    ListLevelProperty,
    TableSwitch,
    TableRowProperty,
    TableRowBorderProperty,
    TableCellProperty,
    TableCellBorderProperty,
  };

  /// <summary>
  /// the parts of the RTF doc whose metadata may be nested inside of other metadata
  /// </summary>
  enum MainPropertyContext {
    /// <summary>
    /// Only Character through Document have a dictionary in every RtfState; the other contexts are
    /// served by parser members.
    /// </summary>
    Character = 0,
    Paragraph,
    Section,
    Document,
    ParagraphBorder,
    Border,
    TableRow,
    TableRowBorder,
    TableCell,
    TableCellBorder,
    List,
    ListLevel,
  };

  enum TableRowMode {
    /// <summary>
    /// Values are explicit, so reordering the names does not change their numbers.
    /// </summary>
    Unspecified = 0,
    Definition = 1,
    Content = 2,
    Finished = 3,
  }
}
