/*
 * Defines two message types for the text client model, ImageInfo and Attribute, and converts each
 * between objects and the protocol buffers binary format through the Google.Protobuf runtime.
 * ImageInfo carries three independent fields; a field that is empty is treated as unset, so it is
 * never written and never overwrites on merge. Attribute holds a oneof: a single object slot plus
 * a case marker, so setting any member replaces whichever member was set before. In both types,
 * InternalWriteTo and CalculateSize must stay in step, and InternalMergeFrom must accept the same
 * tags that InternalWriteTo emits. Tags that are not recognised are kept in _unknownFields and
 * written back out unchanged.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model {

#region Messages
[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class ImageInfo : pb::IMessage<ImageInfo>
    , pb::IBufferMessage
{
  /// <summary>
  /// Holds every field read with a tag this class does not handle, so re-serialising does not lose
  /// it; stays null until the first such field arrives.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Shared parser whose factory creates a fresh, empty ImageInfo for each parse, so parsed
  /// messages never share state.
  /// </summary>
  private static readonly pb::MessageParser<ImageInfo> _parser = new pb::MessageParser<ImageInfo>(() => new ImageInfo());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<ImageInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up this message's descriptor by its zero-based position in TextClientReflection's
    // message list; the index must follow the order of messages in that list.
    get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextClientReflection.Descriptor.MessageTypes[21]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ImageInfo() {
    // Hook for another part of this partial class; when no part gives it a body, the language
    // drops the call entirely.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ImageInfo(ImageInfo other) : this() {
    // Assigns the three field references directly; only the unknown field set is cloned below.
    extension_ = other.extension_;
    hashData_ = other.hashData_;
    imageData_ = other.imageData_;
    // Clone copes with a null source, so a message with no unknown fields yields a copy with none.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public ImageInfo Clone() {
    // Uses the copy constructor, so the clone has its own unknown field set but the same string
    // and ByteString instances.
    return new ImageInfo(this);
  }

  /// <summary>Field number for the "extension" field.</summary>
  public const int ExtensionFieldNumber = 1;
  /// <summary>
  /// Starts as an empty string rather than null, so readers never see null; an empty value also
  /// means "not set" on the wire.
  /// </summary>
  private string extension_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Extension {
    get { return extension_; }
    set {
      // Rejects null with an ArgumentNullException; callers clear the field by assigning ""
      // instead.
      extension_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "hash_data" field.</summary>
  public const int HashDataFieldNumber = 2;
  /// <summary>
  /// Starts as ByteString.Empty; like Extension, an empty value is not written when serialising.
  /// </summary>
  private pb::ByteString hashData_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString HashData {
    get { return hashData_; }
    set {
      hashData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "image_data" field.</summary>
  public const int ImageDataFieldNumber = 3;
  private pb::ByteString imageData_ = pb::ByteString.Empty;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public pb::ByteString ImageData {
    get { return imageData_; }
    set {
      imageData_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    // A null argument, or an object of any other type, becomes null through the cast and so
    // compares unequal.
    return Equals(other as ImageInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(ImageInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String and ByteString comparisons use value equality, so two separately built messages with
    // the same contents compare equal.
    if (Extension != other.Extension) return false;
    if (HashData != other.HashData) return false;
    if (ImageData != other.ImageData) return false;
    // Unknown fields take part, so two messages that differ only in unrecognised data are not
    // equal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    // Starts at 1 and XORs in the hash of each non-empty field, so empty fields leave the hash
    // unchanged, matching how Equals treats them.
    int hash = 1;
    if (Extension.Length != 0) hash ^= Extension.GetHashCode();
    if (HashData.Length != 0) hash ^= HashData.GetHashCode();
    if (ImageData.Length != 0) hash ^= ImageData.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    // Produces JSON meant for reading in logs and the debugger, not for data exchange.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    // Hands the stream to the buffer-based writer, which calls InternalWriteTo below.
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Empty fields are skipped, so a default ImageInfo serialises to zero bytes.
    if (Extension.Length != 0) {
      // Tag 10 is field 1 shifted left by three bits, combined with wire type 2
      // (length-delimited); 18 and 26 encode fields 2 and 3 the same way.
      output.WriteRawTag(10);
      output.WriteString(Extension);
    }
    if (HashData.Length != 0) {
      output.WriteRawTag(18);
      output.WriteBytes(HashData);
    }
    if (ImageData.Length != 0) {
      output.WriteRawTag(26);
      output.WriteBytes(ImageData);
    }
    if (_unknownFields != null) {
      // Unknown fields go last, after the known fields, in the order they were read.
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Must count exactly what InternalWriteTo writes, because callers size buffers from this
    // result.
    int size = 0;
    if (Extension.Length != 0) {
      // One byte for the tag plus the length prefix and content; for example, Extension "png"
      // gives 1 + (1 + 3) = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Extension);
    }
    if (HashData.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(HashData);
    }
    if (ImageData.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeBytesSize(ImageData);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(ImageInfo other) {
    // Merging from null does nothing.
    if (other == null) {
      return;
    }
    // An empty source field never overwrites a value already set here; only non-empty fields are
    // copied.
    if (other.Extension.Length != 0) {
      Extension = other.Extension;
    }
    if (other.HashData.Length != 0) {
      HashData = other.HashData;
    }
    if (other.ImageData.Length != 0) {
      ImageData = other.ImageData;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    // Parses from the stream into this instance, merging into any values it already holds.
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop.
    while ((tag = input.ReadTag()) != 0) {
      // The low three bits carry the wire type; wire type 4 ends a group, so parsing of this
      // message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Any tag not matched below, including a known field number with the wrong wire type
          // (for example, field 1 sent as a varint with tag 8), is kept as an unknown field.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // A later occurrence of the same field replaces an earlier one.
          Extension = input.ReadString();
          break;
        }
        case 18: {
          HashData = input.ReadBytes();
          break;
        }
        case 26: {
          ImageData = input.ReadBytes();
          break;
        }
      }
    }
  }

}

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class Attribute : pb::IMessage<Attribute>
    , pb::IBufferMessage
{
  /// <summary>
  /// Same role as in ImageInfo: keeps unrecognised fields so they can be written back.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;
  /// <summary>
  /// Each case's number equals its field number; None means that no member of the oneof is set.
  /// </summary>
  public enum PropertyOneofCase {
    None = 0,
    ParagraphStyle = 1,
    ForegroundColor = 2,
    Font = 3,
    BackgroundColor = 4,
    UnderlineStyle = 5,
    StrikeThroughStyle = 6,
    SuperScript = 7,
    Language = 8,
    Link = 9,
  }

  /// <summary>
  /// Factory gives each parse a new, empty Attribute.
  /// </summary>
  private static readonly pb::MessageParser<Attribute> _parser = new pb::MessageParser<Attribute>(() => new Attribute());

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pb::MessageParser<Attribute> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public static pbr::MessageDescriptor Descriptor {
    // Descriptor at zero-based position 22 of TextClientReflection's message list, directly after
    // ImageInfo's.
    get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.TextClientReflection.Descriptor.MessageTypes[22]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Attribute() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Attribute(Attribute other) : this() {
    // Copies only the active member: message members are deep-copied through Clone, while strings,
    // enums and ints are assigned.
    switch (other.PropertyCase) {
      case PropertyOneofCase.ParagraphStyle:
        ParagraphStyle = other.ParagraphStyle.Clone();
        break;
      case PropertyOneofCase.ForegroundColor:
        ForegroundColor = other.ForegroundColor;
        break;
      case PropertyOneofCase.Font:
        Font = other.Font.Clone();
        break;
      case PropertyOneofCase.BackgroundColor:
        BackgroundColor = other.BackgroundColor;
        break;
      case PropertyOneofCase.UnderlineStyle:
        UnderlineStyle = other.UnderlineStyle;
        break;
      case PropertyOneofCase.StrikeThroughStyle:
        StrikeThroughStyle = other.StrikeThroughStyle;
        break;
      case PropertyOneofCase.SuperScript:
        SuperScript = other.SuperScript;
        break;
      case PropertyOneofCase.Language:
        Language = other.Language;
        break;
      case PropertyOneofCase.Link:
        Link = other.Link;
        break;
    }

    // Unknown fields are cloned whichever member is active, including when none is.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public Attribute Clone() {
    return new Attribute(this);
  }

  /// <summary>Field number for the "paragraphStyle" field.</summary>
  public const int ParagraphStyleFieldNumber = 1;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle ParagraphStyle {
    // Returns null whenever the active member is a different one, even if a ParagraphStyle had
    // been set earlier.
    get { return propertyCase_ == PropertyOneofCase.ParagraphStyle ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle) property_ : null; }
    set {
      property_ = value;
      // Assigning null clears the whole oneof; assigning a value makes it the active member and
      // discards whatever was set before.
      propertyCase_ = value == null ? PropertyOneofCase.None : PropertyOneofCase.ParagraphStyle;
    }
  }

  /// <summary>Field number for the "foregroundColor" field.</summary>
  public const int ForegroundColorFieldNumber = 2;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string ForegroundColor {
    // Returns "" when another member is active, so check HasForegroundColor to tell an unset value
    // from an explicit empty string.
    get { return HasForegroundColor ? (string) property_ : ""; }
    set {
      // Null is rejected with an exception rather than clearing the oneof; use
      // ClearForegroundColor or ClearProperty to clear it.
      property_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      propertyCase_ = PropertyOneofCase.ForegroundColor;
    }
  }
  /// <summary>Gets whether the "foregroundColor" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasForegroundColor {
    get { return propertyCase_ == PropertyOneofCase.ForegroundColor; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "foregroundColor"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearForegroundColor() {
    // Clears only when this member is the active one; calling it while Font is set leaves Font
    // untouched.
    if (HasForegroundColor) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "font" field.</summary>
  public const int FontFieldNumber = 3;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font Font {
    get { return propertyCase_ == PropertyOneofCase.Font ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font) property_ : null; }
    set {
      property_ = value;
      // As with ParagraphStyle, null sets the case to None instead of throwing.
      propertyCase_ = value == null ? PropertyOneofCase.None : PropertyOneofCase.Font;
    }
  }

  /// <summary>Field number for the "backgroundColor" field.</summary>
  public const int BackgroundColorFieldNumber = 4;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string BackgroundColor {
    // Returns "" unless BackgroundColor is the active member.
    get { return HasBackgroundColor ? (string) property_ : ""; }
    set {
      property_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      propertyCase_ = PropertyOneofCase.BackgroundColor;
    }
  }
  /// <summary>Gets whether the "backgroundColor" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasBackgroundColor {
    get { return propertyCase_ == PropertyOneofCase.BackgroundColor; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "backgroundColor"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearBackgroundColor() {
    if (HasBackgroundColor) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "underlineStyle" field.</summary>
  public const int UnderlineStyleFieldNumber = 5;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle UnderlineStyle {
    // Falls back to LineStyle.None when this member is not active, so HasUnderlineStyle is the
    // only way to tell an explicit None from unset.
    get { return HasUnderlineStyle ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle) property_ : global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle.None; }
    set {
      // The enum value is boxed into the shared object slot; the getter unboxes it with a cast.
      property_ = value;
      propertyCase_ = PropertyOneofCase.UnderlineStyle;
    }
  }
  /// <summary>Gets whether the "underlineStyle" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasUnderlineStyle {
    get { return propertyCase_ == PropertyOneofCase.UnderlineStyle; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "underlineStyle"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearUnderlineStyle() {
    if (HasUnderlineStyle) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "strikeThroughStyle" field.</summary>
  public const int StrikeThroughStyleFieldNumber = 6;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle StrikeThroughStyle {
    // Shares the LineStyle type with UnderlineStyle but has its own case, so the two never
    // coexist.
    get { return HasStrikeThroughStyle ? (global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle) property_ : global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.LineStyle.None; }
    set {
      property_ = value;
      propertyCase_ = PropertyOneofCase.StrikeThroughStyle;
    }
  }
  /// <summary>Gets whether the "strikeThroughStyle" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasStrikeThroughStyle {
    get { return propertyCase_ == PropertyOneofCase.StrikeThroughStyle; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "strikeThroughStyle"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearStrikeThroughStyle() {
    if (HasStrikeThroughStyle) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "superScript" field.</summary>
  public const int SuperScriptFieldNumber = 7;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int SuperScript {
    // Returns 0 when unset; an explicit SuperScript of 0 is still reported as set by
    // HasSuperScript and is still written.
    get { return HasSuperScript ? (int) property_ : 0; }
    set {
      property_ = value;
      propertyCase_ = PropertyOneofCase.SuperScript;
    }
  }
  /// <summary>Gets whether the "superScript" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasSuperScript {
    get { return propertyCase_ == PropertyOneofCase.SuperScript; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "superScript"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearSuperScript() {
    if (HasSuperScript) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "language" field.</summary>
  public const int LanguageFieldNumber = 8;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Language {
    // Returns "" unless Language is the active member.
    get { return HasLanguage ? (string) property_ : ""; }
    set {
      property_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      propertyCase_ = PropertyOneofCase.Language;
    }
  }
  /// <summary>Gets whether the "language" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLanguage {
    get { return propertyCase_ == PropertyOneofCase.Language; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "language"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLanguage() {
    if (HasLanguage) {
      ClearProperty();
    }
  }

  /// <summary>Field number for the "link" field.</summary>
  public const int LinkFieldNumber = 9;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public string Link {
    // Returns "" unless Link is the active member.
    get { return HasLink ? (string) property_ : ""; }
    set {
      property_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      propertyCase_ = PropertyOneofCase.Link;
    }
  }
  /// <summary>Gets whether the "link" field is set</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool HasLink {
    get { return propertyCase_ == PropertyOneofCase.Link; }
  }
  /// <summary>Clears the value of the oneof if it's currently set to "link"</summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearLink() {
    if (HasLink) {
      ClearProperty();
    }
  }

  /// <summary>
  /// Single storage slot shared by all nine members; what it holds is valid only together with
  /// propertyCase_.
  /// </summary>
  private object property_;
  /// <summary>
  /// Records which member property_ holds; every getter checks this before casting the slot.
  /// </summary>
  private PropertyOneofCase propertyCase_ = PropertyOneofCase.None;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public PropertyOneofCase PropertyCase {
    // Read-only; it changes only through the member setters, ClearProperty and parsing.
    get { return propertyCase_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void ClearProperty() {
    // Resets the case and drops the slot's reference, so the old member can be collected.
    propertyCase_ = PropertyOneofCase.None;
    property_ = null;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override bool Equals(object other) {
    return Equals(other as Attribute);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public bool Equals(Attribute other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Getters return defaults for inactive members, so each comparison is meaningful even when the
    // two messages hold different members.
    if (!object.Equals(ParagraphStyle, other.ParagraphStyle)) return false;
    if (ForegroundColor != other.ForegroundColor) return false;
    if (!object.Equals(Font, other.Font)) return false;
    if (BackgroundColor != other.BackgroundColor) return false;
    if (UnderlineStyle != other.UnderlineStyle) return false;
    if (StrikeThroughStyle != other.StrikeThroughStyle) return false;
    if (SuperScript != other.SuperScript) return false;
    if (Language != other.Language) return false;
    if (Link != other.Link) return false;
    // Needed because defaults can hide a difference: one message holding ForegroundColor "" and
    // another holding Link "" match on every getter but differ here.
    if (PropertyCase != other.PropertyCase) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override int GetHashCode() {
    int hash = 1;
    // At most one member's hash is mixed in, because only one case can be active.
    if (propertyCase_ == PropertyOneofCase.ParagraphStyle) hash ^= ParagraphStyle.GetHashCode();
    if (HasForegroundColor) hash ^= ForegroundColor.GetHashCode();
    if (propertyCase_ == PropertyOneofCase.Font) hash ^= Font.GetHashCode();
    if (HasBackgroundColor) hash ^= BackgroundColor.GetHashCode();
    if (HasUnderlineStyle) hash ^= UnderlineStyle.GetHashCode();
    if (HasStrikeThroughStyle) hash ^= StrikeThroughStyle.GetHashCode();
    if (HasSuperScript) hash ^= SuperScript.GetHashCode();
    if (HasLanguage) hash ^= Language.GetHashCode();
    if (HasLink) hash ^= Link.GetHashCode();
    // Mixing in the case number separates messages whose active members share a hash but differ in
    // which member is set.
    hash ^= (int) propertyCase_;
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void WriteTo(pb::CodedOutputStream output) {
    output.WriteRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
    // Presence comes from the case, not from the value, so the active member is written even when
    // it is empty or zero.
    if (propertyCase_ == PropertyOneofCase.ParagraphStyle) {
      output.WriteRawTag(10);
      output.WriteMessage(ParagraphStyle);
    }
    if (HasForegroundColor) {
      // Tags 18, 34, 66 and 74 are fields 2, 4, 8 and 9 with wire type 2 (length-delimited).
      output.WriteRawTag(18);
      output.WriteString(ForegroundColor);
    }
    if (propertyCase_ == PropertyOneofCase.Font) {
      output.WriteRawTag(26);
      output.WriteMessage(Font);
    }
    if (HasBackgroundColor) {
      output.WriteRawTag(34);
      output.WriteString(BackgroundColor);
    }
    if (HasUnderlineStyle) {
      // Tags 40, 48 and 56 are fields 5, 6 and 7 with wire type 0 (varint).
      output.WriteRawTag(40);
      // The enum is written as its underlying integer.
      output.WriteEnum((int) UnderlineStyle);
    }
    if (HasStrikeThroughStyle) {
      output.WriteRawTag(48);
      output.WriteEnum((int) StrikeThroughStyle);
    }
    if (HasSuperScript) {
      output.WriteRawTag(56);
      output.WriteInt32(SuperScript);
    }
    if (HasLanguage) {
      output.WriteRawTag(66);
      output.WriteString(Language);
    }
    if (HasLink) {
      output.WriteRawTag(74);
      output.WriteString(Link);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(ref output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public int CalculateSize() {
    // Mirrors InternalWriteTo branch for branch; at most one member branch contributes, plus the
    // unknown fields.
    int size = 0;
    if (propertyCase_ == PropertyOneofCase.ParagraphStyle) {
      // ComputeMessageSize includes the length prefix of the nested message; the leading 1 is its
      // one-byte tag.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(ParagraphStyle);
    }
    if (HasForegroundColor) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(ForegroundColor);
    }
    if (propertyCase_ == PropertyOneofCase.Font) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Font);
    }
    if (HasBackgroundColor) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(BackgroundColor);
    }
    if (HasUnderlineStyle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) UnderlineStyle);
    }
    if (HasStrikeThroughStyle) {
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) StrikeThroughStyle);
    }
    if (HasSuperScript) {
      // For example, SuperScript 0 costs 1 + 1 = 2 bytes, while a negative value such as -1 is
      // encoded as a ten-byte varint, giving 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(SuperScript);
    }
    if (HasLanguage) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Language);
    }
    if (HasLink) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Link);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(Attribute other) {
    if (other == null) {
      return;
    }
    // Takes the source's active member; if the source has none, this oneof stays as it is.
    switch (other.PropertyCase) {
      case PropertyOneofCase.ParagraphStyle:
        // The getter returns null when another member is active, so a new instance replaces that
        // member before the merge.
        if (ParagraphStyle == null) {
          ParagraphStyle = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle();
        }
        // Merges field by field into an existing ParagraphStyle instead of replacing it, as
        // protocol buffers merging requires for nested messages.
        ParagraphStyle.MergeFrom(other.ParagraphStyle);
        break;
      case PropertyOneofCase.ForegroundColor:
        // Scalar and string members simply overwrite, switching the active case to the source's.
        ForegroundColor = other.ForegroundColor;
        break;
      case PropertyOneofCase.Font:
        // Same rule as ParagraphStyle: merge into a Font that is already active, otherwise start
        // from a new one.
        if (Font == null) {
          Font = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font();
        }
        Font.MergeFrom(other.Font);
        break;
      case PropertyOneofCase.BackgroundColor:
        BackgroundColor = other.BackgroundColor;
        break;
      case PropertyOneofCase.UnderlineStyle:
        UnderlineStyle = other.UnderlineStyle;
        break;
      case PropertyOneofCase.StrikeThroughStyle:
        StrikeThroughStyle = other.StrikeThroughStyle;
        break;
      case PropertyOneofCase.SuperScript:
        SuperScript = other.SuperScript;
        break;
      case PropertyOneofCase.Language:
        Language = other.Language;
        break;
      case PropertyOneofCase.Link:
        Link = other.Link;
        break;
    }

    // Unknown fields are combined whichever member was merged.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  public void MergeFrom(pb::CodedInputStream input) {
    input.ReadRawMessage(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute, global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
  void pb::IBufferMessage.InternalMergeFrom(ref pb::ParseContext input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of the input.
    while ((tag = input.ReadTag()) != 0) {
      // Wire type 4 marks the end of a group, so parsing of this message stops there.
      if ((tag & 7) == 4) {
        // Abort on any end group tag.
        return;
      }
      switch(tag) {
        default:
          // Tags not listed below, such as a known field number with the wrong wire type, are kept
          // rather than rejected.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
          break;
        case 10: {
          // Builds a new instance each time so the parsed value never changes an object that
          // callers may still hold.
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.ParagraphStyle();
          // When ParagraphStyle is already active, its contents are copied in first, so repeated
          // occurrences of field 1 merge instead of replacing each other.
          if (propertyCase_ == PropertyOneofCase.ParagraphStyle) {
            subBuilder.MergeFrom(ParagraphStyle);
          }
          // Reads the length-delimited nested message into subBuilder.
          input.ReadMessage(subBuilder);
          // Setting through the property makes ParagraphStyle the active member, dropping any
          // other member.
          ParagraphStyle = subBuilder;
          break;
        }
        case 18: {
          ForegroundColor = input.ReadString();
          break;
        }
        case 26: {
          // Same merge-then-read pattern as field 1, applied to Font.
          global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font subBuilder = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.Text.Model.Font();
          if (propertyCase_ == PropertyOneofCase.Font) {
            subBuilder.MergeFrom(Font);
          }
          input.ReadMessage(subBuilder);
          Font = subBuilder;
          break;
        }
        case 34: {
          BackgroundColor = input.ReadString();
          break;
        }
        case 40: {
          // Stores the raw number and sets the case directly, bypassing the setter, so numbers
          // with no name in LineStyle are kept unchanged.
          property_ = input.ReadEnum();
          propertyCase_ = PropertyOneofCase.UnderlineStyle;
          break;
        }
        case 48: {
          // Same as field 5, but the case is marked as StrikeThroughStyle.
          property_ = input.ReadEnum();
          propertyCase_ = PropertyOneofCase.StrikeThroughStyle;
          break;
        }
        case 56: {
          // The last value read for any oneof member wins, because each setter replaces the slot.
          SuperScript = input.ReadInt32();
          break;
        }
        case 66: {
          // A later Language or Link tag replaces whatever member was parsed before it.
          Language = input.ReadString();
          break;
        }
        case 74: {
          Link = input.ReadString();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
