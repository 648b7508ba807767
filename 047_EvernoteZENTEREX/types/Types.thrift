// The note, resource and tag structs with the fields that the parts read; the C# files beside this one
// are generated from it by the Thrift compiler (thrift --gen netstd Types.thrift).
namespace netstd Evernote.ZENTEREX.Type

struct Data {
  1: optional binary bodyHash,
  2: optional i32 size,
  3: optional binary body
}

struct ResourceAttributes {
  10: optional string fileName
}

struct Resource {
  1: optional string guid,
  3: optional Data data,
  4: optional string mime,
  11: optional ResourceAttributes attributes
}

struct NoteAttributes {
  14: optional string source,
  15: optional string sourceURL
}

struct Note {
  1: optional string guid,
  2: optional string title,
  3: optional string content,
  4: optional binary contentHash,
  5: optional i32 contentLength,
  12: optional list<string> tagGuids,
  13: optional list<Resource> resources,
  14: optional NoteAttributes attributes
}

struct Tag {
  1: optional string guid,
  2: optional string name
}
