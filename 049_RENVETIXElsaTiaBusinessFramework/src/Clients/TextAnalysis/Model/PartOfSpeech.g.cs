#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.TextAnalysis.Model {

  #region Enums
  public enum PartOfSpeech {
    [pbr::OriginalName("ADJ")] Adj = 0,
    [pbr::OriginalName("ADP")] Adp = 1,
    [pbr::OriginalName("ADV")] Adv = 2,
    [pbr::OriginalName("AUX")] Aux = 3,
    [pbr::OriginalName("CCONJ")] Cconj = 4,
    [pbr::OriginalName("DET")] Det = 5,
    [pbr::OriginalName("INTJ")] Intj = 6,
    [pbr::OriginalName("NOUN")] Noun = 7,
    [pbr::OriginalName("NUM")] Num = 9,
    [pbr::OriginalName("PART")] Part = 10,
    [pbr::OriginalName("PRON")] Pron = 11,
    [pbr::OriginalName("PROPN")] Propn = 12,
    [pbr::OriginalName("PUNCT")] Punct = 13,
    [pbr::OriginalName("SCONJ")] Sconj = 14,
    [pbr::OriginalName("SYM")] Sym = 15,
    [pbr::OriginalName("VERB")] Verb = 16,
    [pbr::OriginalName("X")] X = 17,
  }

  #endregion

}

#endregion Designer generated code
