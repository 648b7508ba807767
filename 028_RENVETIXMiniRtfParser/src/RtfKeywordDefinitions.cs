/*
 * Builds the parser's keyword table. Each definition turns one RTF tag, or a group of tags, into a
 * KeywordEntry whose action is a closure over the parser. AddToKeywords registers one entry per
 * tag, combining a skip test, an optional start action and a tag-specific action; by default the
 * skip test checks whether the parser's destination state is DsSkip. Property definitions store
 * the keyword's numeric parameter under the tag in a dictionary chosen per context. Border-set
 * definitions instead open a fresh nested dictionary and point the parser's
 * PendingBorderPropertyDict at it, so later border keywords land there. Character, special, table
 * and destination definitions call parser methods or change parser state.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace RENVETIX.MiniRtfParser
{
  /// <summary>
  /// Base for every definition. Subclasses set Tag or TagGroup and supply GetAction, which receives
  /// the concrete tag so that one definition can serve several tags.
  /// </summary>
  abstract class RtfKeywordDefinition {
    protected string Tag;
    /// <summary>
    /// Builds the delegate run for a tag. The delegate receives the keyword's parameter, which
    /// KeywordEntry.Execute passes as 0 when the keyword has none.
    /// </summary>
    protected abstract Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString);
    /// <summary>
    /// Applies the action to every member of TagGroup when it has any, else to the single Tag. A
    /// definition built from a tag group leaves Tag null, so it depends on this branch.
    /// </summary>
    void WithAllTagsDo(Action<string> action) {
      if (TagGroup.Length == 0)
        action(Tag);
      else {
        foreach (string tagString in TagGroup) {
          action(tagString);
        }
      }
    }
    /// <summary>
    /// Assigning by index means a later definition for a tag that is already registered replaces
    /// the earlier entry instead of throwing.
    /// </summary>
    internal void AddToKeywords(MiniRtfParser parser, Dictionary<string, KeywordEntry> keywordsDict) {
      WithAllTagsDo(tagString => keywordsDict[tagString] = CreateEntry(parser, tagString));
    }
    /// <summary>
    /// Each tag gets its own KeywordEntry. The skip test and start action are fetched again for
    /// each tag, so an override can depend on the parser passed in.
    /// </summary>
    protected KeywordEntry CreateEntry(MiniRtfParser parser, string tagString) {
      return new KeywordEntry(GetSkipTestAction(parser), GetStartAction(parser), GetAction(parser, tagString));
    }
    /// <summary>
    /// Returning null makes KeywordEntry keep its built-in no-op start action.
    /// </summary>
    protected virtual Action GetStartAction(MiniRtfParser parser) {
      return null;
    }

    /// <summary>
    /// The lambda reads DestinationState each time the keyword executes, not when the table is
    /// built, so skipping follows the parser's state at that moment.
    /// </summary>
    protected virtual Func<bool> GetSkipTestAction(MiniRtfParser parser) {
      return () => parser.DestinationState == DestinationState.DsSkip;
    }
    /// <summary>
    /// Empty by default, so WithAllTagsDo falls back to the single Tag.
    /// </summary>
    protected string[] TagGroup = new string[0];

    /// <summary>
    /// Any border set already stored under the tag in baseDict is replaced by an empty one, so a
    /// repeated border keyword starts its properties over. PendingBorderPropertyDict keeps pointing
    /// at this set until the next border-set keyword runs.
    /// </summary>
    internal static void EstablishBorderDictionary(string tag, MiniRtfParser parser, Dictionary<string, RtfPropertyValue> baseDict) {
      // create a dictionary for the various border edges:  right, left, top, bottom, and shading
      RtfDictionaryPropertyValue borderSetPropertyDict = RtfPropertyValue.NewDictionary(tag);
      // stick it into the paragraph (or more likely) table row/cell property dictionary
      baseDict[tag] = borderSetPropertyDict;
      // and point pendingBorderPropertyDict at the new border-set dictionary
      parser.PendingBorderPropertyDict = borderSetPropertyDict.Value;
    }
  }

  /// <summary>
  /// Holds the settings shared by property keywords. The direct subclass keeps its own copies of
  /// the default settings and reads those in its action.
  /// </summary>
  abstract class RtfPropertyKeywordDefinition : RtfKeywordDefinition {
    readonly int DefaultValue;
    readonly bool UseDefault;
    readonly string Name;
    protected readonly MainPropertyContext Context;

    internal RtfPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name, MainPropertyContext context) {
      this.Tag = tag;
      this.DefaultValue = defaultValue;
      this.UseDefault = useDefault;
      this.Name = name;
      this.Context = context;
    }

    /// <summary>
    /// Without a default, the keyword's parsed parameter is stored as given.
    /// </summary>
    internal RtfPropertyKeywordDefinition(string tag, string name, MainPropertyContext context) : this(tag, 0, false, name, context) { }

    /// <summary>
    /// Tag-group form: DefaultValue stays 0 and UseDefault stays false, so group members always
    /// store their own parameter.
    /// </summary>
    internal RtfPropertyKeywordDefinition(string[] tagGroup, string name, MainPropertyContext context) {
      this.TagGroup = tagGroup;
      this.Name = name;
      this.Context = context;
    }
  }

  /// <summary>
  /// returns an action that will parse a simple metadata item and store it in the appropriate dictionary
  /// </summary>
  abstract class RtfDirectPropertyKeywordDefinition : RtfPropertyKeywordDefinition {
    
    /// <summary>
    /// Only the four-argument constructor sets these. With the other constructors DirectUseDefault
    /// stays false and the parameter is used.
    /// </summary>
    readonly int DirectDefaultValue;
    readonly bool DirectUseDefault;

    internal RtfDirectPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name, MainPropertyContext context)
      : base(tag, defaultValue, useDefault, name, context) {
      this.DirectDefaultValue = defaultValue;
      this.DirectUseDefault = useDefault;
    }

    internal RtfDirectPropertyKeywordDefinition(string tag, string name, MainPropertyContext context)
      : base(tag, name, context) { }

    internal RtfDirectPropertyKeywordDefinition(string[] tagGroup, string name, MainPropertyContext context)
      : base(tagGroup, name, context) { }

    /// <summary>
    /// Example: a tag defined with useDefault true and default 1 stores 1 even when its parameter
    /// is 0. With useDefault false, a missing parameter arrives as 0 and 0 is stored. The target
    /// dictionary is looked up on every execution, so the value goes to whichever dictionary is
    /// current at that moment.
    /// </summary>
    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
      return param => {
        var dict = PropertyDictionary(parser);
        if (DirectUseDefault)
          param = DirectDefaultValue;
        // When the chosen dictionary is null, the value is discarded and EcOK is still returned. A
        // later keyword with the same tag overwrites the earlier value.
        if(dict!=null)
          dict[tagString] = (RtfPropertyValue)RtfPropertyValue.NewForInt(tagString, param);
        return ErrorCode.EcOK;
      };
    }

    /// <summary>
    /// Default routing goes through the parser by Context. The border, table and list subclasses
    /// override this to return one specific parser dictionary.
    /// </summary>
    protected virtual Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentStatePropertyDictionary(Context);
    }
  }

  /// <summary>
  /// Keywords that start a border set instead of storing a value. The parameter is ignored, and
  /// subclasses choose which dictionary receives the set.
  /// </summary>
  abstract class RtfBorderSetPropertyKeywordDefinition : RtfPropertyKeywordDefinition {

    internal RtfBorderSetPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name, MainPropertyContext context)
      : base(tag, defaultValue, useDefault, name, context) { }

    internal RtfBorderSetPropertyKeywordDefinition(string tag, string name, MainPropertyContext context)
      : base(tag, name, context) { }

    internal RtfBorderSetPropertyKeywordDefinition(string[] tagGroup, string name, MainPropertyContext context) 
      : base(tagGroup, name, context) { }


    protected abstract Dictionary<string, RtfPropertyValue> BasePropertyDictionary(MiniRtfParser parser);

    /// <summary>
    /// Each execution creates the set under the tag in the current base dictionary and makes it the
    /// target for the border property keywords that follow.
    /// </summary>
    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
        return param => {
          EstablishBorderDictionary(tagString, parser, BasePropertyDictionary(parser));
          return ErrorCode.EcOK;
        };
    }
  }

  /// <summary>
  /// Stores its parameter in the Document context dictionary.
  /// </summary>
  class RtfDocumentPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfDocumentPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.Document) { }

    internal RtfDocumentPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.Document) { }
  }
  /// <summary>
  /// Stores its parameter in the Character context dictionary.
  /// </summary>
  class RtfCharacterPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfCharacterPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.Character) { }

    internal RtfCharacterPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.Character) { }
  }
  /// <summary>
  /// Stores its parameter in the Paragraph context dictionary. It also accepts a tag group, where
  /// every tag stores under its own name.
  /// </summary>
  class RtfParagraphPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
     internal RtfParagraphPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name) 
       : base(tag, defaultValue, useDefault, name, MainPropertyContext.Paragraph) { }

     internal RtfParagraphPropertyKeywordDefinition(string tag, string name)
       : base(tag, name, MainPropertyContext.Paragraph) { }

     internal RtfParagraphPropertyKeywordDefinition(string[] tagGroup, string name)
       : base(tagGroup, name, MainPropertyContext.Paragraph) { }
  }
  /// <summary>
  /// Stores its parameter in the Section context dictionary. It accepts single tags or tag groups.
  /// </summary>
  class RtfSectionPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfSectionPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.Section) { }

    internal RtfSectionPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.Section) { }

    internal RtfSectionPropertyKeywordDefinition(string[] tagGroup, string name)
      : base(tagGroup, name, MainPropertyContext.Section) { }
  }

  /// <summary>
  /// Border edge properties go into the border set most recently opened by a border-set keyword,
  /// not into a context dictionary. Before any such keyword has run, that target may be null, and
  /// the value is then dropped.
  /// </summary>
  class RtfBorderPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfBorderPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.Border) { }

    internal RtfBorderPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.Border) { }

    protected override Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
        return parser.PendingBorderPropertyDict;
    }
  }

  /// <summary>
  /// Opens a border set inside the current paragraph's property dictionary.
  /// </summary>
  class RtfParagraphBorderPropertyKeywordDefinition : RtfBorderSetPropertyKeywordDefinition {

    internal RtfParagraphBorderPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.ParagraphBorder) { }

    internal RtfParagraphBorderPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.ParagraphBorder) { }
    protected override Dictionary<string, RtfPropertyValue> BasePropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentParagraphPropertyDictionary();
    }
  }

  /// <summary>
  /// Row properties go into the parser's current table row dictionary instead of a context lookup.
  /// </summary>
  class RtfTableRowPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfTableRowPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.TableRow) { }
    internal RtfTableRowPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.TableRow) { }
    protected override Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentTableRowProperties;
    }
  }

  /// <summary>
  /// Cell properties go into the parser's current table cell dictionary.
  /// </summary>
  class RtfTableCellPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfTableCellPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.TableCell) { }
    internal RtfTableCellPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.TableCell) { }
    protected override Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentTableCellProperties;
    }
  }

  /// <summary>
  /// Opens a border set inside the current table row's properties.
  /// </summary>
  class RtfTableRowBorderPropertyKeywordDefinition : RtfBorderSetPropertyKeywordDefinition {
    internal RtfTableRowBorderPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.TableRowBorder) { }
    internal RtfTableRowBorderPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.TableRowBorder) { }
    protected override Dictionary<string, RtfPropertyValue> BasePropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentTableRowProperties;
    }
  }

  /// <summary>
  /// Opens a border set inside the current table cell's properties.
  /// </summary>
  class RtfTableCellBorderPropertyKeywordDefinition : RtfBorderSetPropertyKeywordDefinition {
    internal RtfTableCellBorderPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.TableCellBorder) { }
    internal RtfTableCellBorderPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.TableCellBorder) { }
    protected override Dictionary<string, RtfPropertyValue> BasePropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentTableCellProperties;
    }
  }

  /// <summary>
  /// Stores into the properties of the list currently being parsed.
  /// </summary>
  class RtfListPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfListPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.List) { }

    internal RtfListPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.List) { }
    protected override Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentListProperties;
    }
  }

  /// <summary>
  /// Stores into the properties of the list level currently being parsed.
  /// </summary>
  class RtfListLevelPropertyKeywordDefinition : RtfDirectPropertyKeywordDefinition {
    internal RtfListLevelPropertyKeywordDefinition(string tag, int defaultValue, bool useDefault, string name)
      : base(tag, defaultValue, useDefault, name, MainPropertyContext.ListLevel) { }

    internal RtfListLevelPropertyKeywordDefinition(string tag, string name)
      : base(tag, name, MainPropertyContext.ListLevel) { }
    protected override Dictionary<string, RtfPropertyValue> PropertyDictionary(MiniRtfParser parser) {
      return parser.CurrentListLevelProperties;
    }
  }

  /// <summary>
  /// Keywords that stand for one literal character. The action passes ResultingChar to the parser
  /// and ignores the parameter.
  /// </summary>
  class RtfCharKeywordDefinition : RtfKeywordDefinition {
    readonly char ResultingChar;

    internal RtfCharKeywordDefinition(string tag, char resultingChar) {
      this.Tag = tag;
      this.ResultingChar = resultingChar;
    }
    /// <summary>
    /// Turns a character code into a one-character tag.
    /// </summary>
    internal RtfCharKeywordDefinition(int tagCharValue, char resultingChar) : this(((char)tagCharValue).ToString(), resultingChar) { }
    /// <summary>
    /// The resulting code is cast to a byte and decoded as ASCII. A value of 256 therefore becomes
    /// 0, and bytes above 127 decode to '?'.
    /// </summary>
    internal RtfCharKeywordDefinition(int tagCharValue, int resultingCharValue) : this(tagCharValue, Encoding.ASCII.GetChars(new[] { (byte)resultingCharValue })[0]) { }
    internal RtfCharKeywordDefinition(string tag, int resultingCharValue) : this(tag, Encoding.ASCII.GetChars(new[] { (byte)resultingCharValue })[0]) { }
    internal RtfCharKeywordDefinition(char tagChar, int resultingCharValue) : this(tagChar.ToString(), resultingCharValue) { }
    internal RtfCharKeywordDefinition(char tagChar, char resultingChar) : this(tagChar.ToString(), resultingChar) { }
    /// <summary>
    /// The tag character is also the character produced.
    /// </summary>
    internal RtfCharKeywordDefinition(char tagChar) : this(tagChar, tagChar) { }

    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
      return param => parser.EcParseChar(ResultingChar);
    }
  }

  /// <summary>
  /// Keywords with one-off handling chosen by tag name. The tag must be one of the cases in the
  /// switch, because any other tag gets a null action, which KeywordEntry would then invoke.
  /// </summary>
  class RtfSpecialKeywordDefinition : RtfKeywordDefinition {
    internal RtfSpecialKeywordDefinition(string tag) {
      this.Tag = tag;
    }

    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
      Func<int, ErrorCode> action = null;
      switch (tagString) {
        // pard, plain and sectd clear the current paragraph, character and section dictionaries in
        // place. Because the dictionary object is kept, anything holding a reference to it sees
        // the cleared state.
        case "pard":
          action = param => {
            parser.CurrentParagraphPropertyDictionary().Clear();
            return ErrorCode.EcOK;
          };
          break;
        case "plain":
          action = param => {
            parser.CurrentCharacterPropertyDictionary().Clear();
            return ErrorCode.EcOK;
          };
          break;
        case "sectd":
          action = param => {
            parser.CurrentSectionPropertyDictionary().Clear();
            return ErrorCode.EcOK;
          };
          break;
        // Switches to binary reading and keeps the parameter as the count of bytes still to
        // consume. With no parameter, that count is 0.
        case "bin":
          action = param => {
            parser.InternalState = InternalState.IsBin;
            parser.PendingBinChars = param;
            return ErrorCode.EcOK;
          };
          break;
        // Only sets a flag on the parser; the parser decides what to do with the next destination.
        case "*":
          action = param => {
            parser.SkipDestinationIfUnknown = true;
            return ErrorCode.EcOK;
          };
          break;
        // Switches the reading mode to hex, so the characters that follow are read as hex-encoded
        // data.
        case "'":
          action = param => {
            parser.InternalState = InternalState.IsHex;
            return ErrorCode.EcOK;
          };
          break;
        // Delegates row-definition handling to the parser and ignores the parameter.
        case "trowd":
          action = (param => parser.EcOnTrowdKeyword());
          break;
      }
      return action;
    }
  }

  /// <summary>
  /// basically a collection of methods that handle tables
  /// </summary>
  class RtfTableSwitchKeywordDefinition : RtfKeywordDefinition {

    internal RtfTableSwitchKeywordDefinition(string tag) {
      this.Tag = tag;
    }

    /// <summary>
    /// Maps each table tag to a parser handler. itap and cellx receive the parameter through a
    /// method group, and the others ignore it. A tag not listed here gets a null action.
    /// </summary>
    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
      Func<int, ErrorCode> action = null;
      switch (tagString) {
        case "itap":
          action = parser.EcOnItapKeyword;
          break;
        case "intbl":
          action = (param => parser.EcOnIntblKeyword());
          break;
        case "nesttableprops":
          action = (param => parser.EcOnNesttablepropsKeyword());
          break;
        case "cell":
          action = (param => parser.EcOnCellKeyword());
          break;
        case "nestcell":
          action = (param => parser.EcOnNestcellKeyword());
          break;
        case "cellx":
          action = parser.EcOnCellxKeyword;
          break;
        case "row":
          action = (param => parser.EcOnRowKeyword());
          break;
        case "nestrow":
          action = (param => parser.EcOnNestrowKeyword());
          break;
      }
      return action;
    }
  }

  /// <summary>
  /// Destination keywords. The Skip kind puts the parser into DsSkip so the group's content is
  /// ignored. The other kinds record which destination is active on the parser and then call the
  /// matching parse routine.
  /// </summary>
  class RtfDestinationKeywordDefinition : RtfKeywordDefinition {
    readonly DestinationAction ActionSpec;
    internal RtfDestinationKeywordDefinition(string tag, DestinationAction actionSpec) {
      ActionSpec = actionSpec;
      this.Tag = tag;
    }

    /// <summary>
    /// While the parser is in DsSkip, every case returns EcOK with no side effects, which matches
    /// the default skip test. An ActionSpec of Unspecified matches no case and yields a null
    /// action.
    /// </summary>
    protected override Func<int, ErrorCode> GetAction(MiniRtfParser parser, string tagString) {
      Func<int, ErrorCode> action = null;
      switch(ActionSpec) {
        // Entering DsSkip has the same effect whether or not it was already set. RtfState.Push
        // keeps DestinationState, so groups nested inside a skipped destination keep skipping.
        case DestinationAction.Skip:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationState = DestinationState.DsSkip;
              return ErrorCode.EcOK;
            }
          };
          break;
        case DestinationAction.ParseColorTable:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              // DestinationAction is set before the routine runs. RtfState.Push resets it to
              // Unspecified for each new group, so it marks only the group that opened this
              // destination.
              parser.DestinationAction = DestinationAction.ParseColorTable;
              return parser.EcParseColorTable();
            }
          };
          break;
        case DestinationAction.ParseLevelNumbers:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationAction = DestinationAction.ParseLevelNumbers;
              return parser.EcParseLevelNumbers();
            }
          };
          break;
        case DestinationAction.ParseLevelText:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationAction = DestinationAction.ParseLevelText;
              return parser.EcParseLevelText();
            }
          };
          break;
        case DestinationAction.ParseList:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationAction = DestinationAction.ParseList;
              return parser.EcParseList();
            }
          };
          break;
        case DestinationAction.ParseListLevel:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationAction = DestinationAction.ParseListLevel;
              return parser.EcParseListLevel();
            }
          };
          break;
        case DestinationAction.ParseListTable:
          action = param => {
            if (parser.DestinationState == DestinationState.DsSkip)
              return ErrorCode.EcOK;
            else {
              parser.DestinationAction = DestinationAction.ParseListTable;
              return parser.EcParseListTable();
            }
          };
          break;
      }
      return action;
    }
  }
}
