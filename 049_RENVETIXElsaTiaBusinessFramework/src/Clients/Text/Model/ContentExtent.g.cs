#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

  #region Enums
  /// <summary>
  ///Specifies the extent of effect of a technique when it is applied to a position.
  /// </summary>
  public enum ContentExtent {
    /// <summary>
    ///The amount of content affected or selected by an action is extended to include the word frontier. The word frontier varies depending on context. For example, in Latin-based languages, the word frontier is a space and is relatively simple; however, for Arabic or Japanese languages, the word frontier is more complex.
    ///The actual token frontier is defined by the linguistic analyzer being used for the annotation graph or in-memory text.
    ///
    ///A word frontier can represent a valid grammatical phrase that expresses a complete thought or idea. This can be used to express a command or question.
    ///
    ///A phrase differs from a clause in that a phrase has a contains a verb phrase while a clause has a main verb. A phrase can then be considered to have one clause but could also have more than one clause.
    ///
    ///A phrase typically has no finite verb. The subject and predicate are typically implied rather than stated. Here are some examples:
    ///
    ///    /* A phrase including a single clause can be used to answer a question such as: */
    ///    "In an all-girl school."
    ///
    ///    /* A phrase having multiple clauses can follow an introductory word: */
    ///    "Oooh, puuuur-leaaaase."
    ///
    ///    /* A compound adjective is also a phrase because it contains at least one adjective phrase: */
    ///    "finish-what-you-started attitude"
    /// </summary>
    [pbr::OriginalName("WORD")] Word = 0,
    /// <summary>
    ///Specifies the extent of effect of a technique when it is applied to a position in the current in-memory text. The amount of content affected or selected by an action is extended to include the sentence frontier.The sentence frontier  is defined by the linguistic analyzer being used for the annotation graph or in-memory text.
    ///
    ///A sentence is a linguistic unit consisting of one or more words. The structure of the sentence differs depending on the language. In English and most European languages, sentences contain one or more phrases and at least one clause. Certain phrases and words are designated as inseparable from the sentence when splitting them into smaller linguistic units.
    ///In this way, these smaller linguistic units are associated with their respective sentences.
    /// </summary>
    [pbr::OriginalName("SENTENCE")] Sentence = 1,
    /// <summary>
    ///Specifies the extent of effect of a technique when it is applied to a document. The amount of content affected by an action will be an ATLAS.ti Line. An ATLAS.ti Line will always produce a line break, and there will always be one ATLAS.ti Line per paragraph.
    ///An ATLAS.ti Line in a document can be visually larger than in the ATLAS.ti workbench since some techniques can create a visually larger line for emphasis or aesthetics.
    /// </summary>
    [pbr::OriginalName("LINE")] Line = 2,
    ///<summary>
    ///Paragraph is an extend of text which belongs to one paragraph.
    /// </summary>
    [pbr::OriginalName("PARAGRAPH")] Paragraph = 3,
    /// <summary>
    ///Specifies the extent of effect of a technique when it is applied to a section in the current in-memory text. The amount of content affected will be a chapter frontier. The chapter frontier is defined by the linguistic analyzer being used for the annotation graph or in-memory text.
    ///
    ///Each paragraph in an in-memory text is a chapter. In documents generated from the legacy ATLAS.ti format, a chapter is typically something relevant to the document, such as a speakers turn in an interview or information about the structure of the document.
    /// </summary>
    [pbr::OriginalName("CHAPTER")] Chapter = 4,
    /// <summary>
    ///Specifies the extent of effect of a technique when it is applied to a position in the current in-memory text. The amount of content affected is effectively the position. This is not usually useful for display techniques, but is typically useful for setting a new technique parameter.
    /// </summary>
    [pbr::OriginalName("NO_EXTEND")] NoExtend = 5,
  }

  #endregion

}

#endregion Designer generated code
