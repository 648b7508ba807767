/*
 * Holds one related-content record of sixteen optional fields and converts it to and from the
 * Thrift wire format. Every property setter also raises a matching flag in __isset. That flag, not
 * the stored value, is what DeepCopy, WriteAsync, Equals, GetHashCode and ToString check to decide
 * whether a field is present. ReadAsync fills properties by field ID through those same setters,
 * and WriteAsync emits present fields in ID order ending with a stop marker, so one's output can
 * be read back by the other. Reference-typed fields count only when flagged and non-null, while
 * Date, ContentType and AccessType depend on the flag alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;
using Microsoft.Extensions.Logging;

namespace Evernote.ZENTEREX.Type
{
  /// <summary>
  /// A new instance has every flag false, so WriteAsync emits only the struct framing and stop
  /// marker, and ToString returns "RelatedContent()".
  /// </summary>
  public class RelatedContent : TBase, TUnionBase
  {
    /// <summary>
    /// These backing fields are reached from outside only through the properties. Code in this
    /// class that assigned one directly would leave its __isset flag unchanged, and every method
    /// below would then treat the value as absent.
    /// </summary>
    private string _contentId;
    private string _title;
    private string _url;
    private string _sourceId;
    private string _sourceUrl;
    private string _sourceFaviconUrl;
    private string _sourceName;
    /// <summary>
    /// A default 0 and an explicitly set 0 look the same here; only __isset.date tells them apart.
    /// </summary>
    private long _date;
    private string _teaser;
    /// <summary>
    /// The setter keeps the caller's list by reference, so later changes to that list show up in
    /// this object and in what WriteAsync sends.
    /// </summary>
    private List<RelatedContentImage> _thumbnails;
    /// <summary>
    /// The wire supplies an unchecked integer for this field, so the value may not match any named
    /// member of the enum.
    /// </summary>
    private RelatedContentType _contentType;
    private RelatedContentAccess _accessType;
    private string _visibleUrl;
    private string _clipUrl;
    private Contact _contact;
    private List<string> _authors;

    public string ContentId
    {
      get
      {
        return _contentId;
      }
      set
      {
        // The flag is raised even when value is null. Equals then counts the field as set, but
        // WriteAsync, GetHashCode and ToString skip it because they also require non-null.
        __isset.contentId = true;
        this._contentId = value;
      }
    }

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        __isset.title = true;
        this._title = value;
      }
    }

    public string Url
    {
      get
      {
        return _url;
      }
      set
      {
        __isset.url = true;
        this._url = value;
      }
    }

    public string SourceId
    {
      get
      {
        return _sourceId;
      }
      set
      {
        __isset.sourceId = true;
        this._sourceId = value;
      }
    }

    public string SourceUrl
    {
      get
      {
        return _sourceUrl;
      }
      set
      {
        __isset.sourceUrl = true;
        this._sourceUrl = value;
      }
    }

    public string SourceFaviconUrl
    {
      get
      {
        return _sourceFaviconUrl;
      }
      set
      {
        __isset.sourceFaviconUrl = true;
        this._sourceFaviconUrl = value;
      }
    }

    public string SourceName
    {
      get
      {
        return _sourceName;
      }
      set
      {
        __isset.sourceName = true;
        this._sourceName = value;
      }
    }

    public long Date
    {
      get
      {
        return _date;
      }
      set
      {
        // Setting Date to 0 still flags it, so WriteAsync sends the 0 instead of omitting the
        // field.
        __isset.date = true;
        this._date = value;
      }
    }

    public string Teaser
    {
      get
      {
        return _teaser;
      }
      set
      {
        __isset.teaser = true;
        this._teaser = value;
      }
    }

    public List<RelatedContentImage> Thumbnails
    {
      get
      {
        return _thumbnails;
      }
      set
      {
        __isset.thumbnails = true;
        this._thumbnails = value;
      }
    }

    public RelatedContentType ContentType
    {
      get
      {
        return _contentType;
      }
      set
      {
        __isset.contentType = true;
        this._contentType = value;
      }
    }

    public RelatedContentAccess AccessType
    {
      get
      {
        return _accessType;
      }
      set
      {
        __isset.accessType = true;
        this._accessType = value;
      }
    }

    public string VisibleUrl
    {
      get
      {
        return _visibleUrl;
      }
      set
      {
        __isset.visibleUrl = true;
        this._visibleUrl = value;
      }
    }

    public string ClipUrl
    {
      get
      {
        return _clipUrl;
      }
      set
      {
        __isset.clipUrl = true;
        this._clipUrl = value;
      }
    }

    public Contact Contact
    {
      get
      {
        return _contact;
      }
      set
      {
        __isset.contact = true;
        this._contact = value;
      }
    }

    public List<string> Authors
    {
      get
      {
        return _authors;
      }
      set
      {
        __isset.authors = true;
        this._authors = value;
      }
    }


    /// <summary>
    /// This field is public and mutable. Clearing a flag hides its value from every method below
    /// without erasing it. Setting a flag by hand marks the field present with whatever value it
    /// holds, which may be null or a default.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// Because this is a struct, assigning one instance's flag from another copies a bool value,
    /// not shared state.
    /// </summary>
    public struct Isset
    {
      public bool contentId;
      public bool title;
      public bool url;
      public bool sourceId;
      public bool sourceUrl;
      public bool sourceFaviconUrl;
      public bool sourceName;
      public bool date;
      public bool teaser;
      public bool thumbnails;
      public bool contentType;
      public bool accessType;
      public bool visibleUrl;
      public bool clipUrl;
      public bool contact;
      public bool authors;
    }

    public RelatedContent()
    {
    }

    /// <summary>
    /// Builds a new instance and copies each field in two steps. First the value is assigned
    /// through its setter, but only when flagged and non-null. Then the source flag is copied over
    /// unconditionally. The result compares equal to the source under Equals.
    /// </summary>
    public RelatedContent DeepCopy()
    {
      var tmp225 = new RelatedContent();
      // Strings are immutable, so sharing the same reference with the copy is harmless.
      if ((ContentId != null) && __isset.contentId)
      {
        tmp225.ContentId = ContentId;
      }
      // Copying the flag after the conditional carries over the flagged-but-null state, since the
      // setter was not called in that case.
      tmp225.__isset.contentId = this.__isset.contentId;
      if ((Title != null) && __isset.title)
      {
        tmp225.Title = Title;
      }
      tmp225.__isset.title = this.__isset.title;
      if ((Url != null) && __isset.url)
      {
        tmp225.Url = Url;
      }
      tmp225.__isset.url = this.__isset.url;
      if ((SourceId != null) && __isset.sourceId)
      {
        tmp225.SourceId = SourceId;
      }
      tmp225.__isset.sourceId = this.__isset.sourceId;
      if ((SourceUrl != null) && __isset.sourceUrl)
      {
        tmp225.SourceUrl = SourceUrl;
      }
      tmp225.__isset.sourceUrl = this.__isset.sourceUrl;
      if ((SourceFaviconUrl != null) && __isset.sourceFaviconUrl)
      {
        tmp225.SourceFaviconUrl = SourceFaviconUrl;
      }
      tmp225.__isset.sourceFaviconUrl = this.__isset.sourceFaviconUrl;
      if ((SourceName != null) && __isset.sourceName)
      {
        tmp225.SourceName = SourceName;
      }
      tmp225.__isset.sourceName = this.__isset.sourceName;
      // Date is a value type, so there is no null check and the flag alone decides.
      if (__isset.date)
      {
        tmp225.Date = Date;
      }
      tmp225.__isset.date = this.__isset.date;
      if ((Teaser != null) && __isset.teaser)
      {
        tmp225.Teaser = Teaser;
      }
      tmp225.__isset.teaser = this.__isset.teaser;
      if ((Thumbnails != null) && __isset.thumbnails)
      {
        // Unlike the string fields, the list is not assigned by reference; its DeepCopy result is
        // stored instead.
        tmp225.Thumbnails = this.Thumbnails.DeepCopy();
      }
      tmp225.__isset.thumbnails = this.__isset.thumbnails;
      if (__isset.contentType)
      {
        tmp225.ContentType = ContentType;
      }
      tmp225.__isset.contentType = this.__isset.contentType;
      if (__isset.accessType)
      {
        tmp225.AccessType = AccessType;
      }
      tmp225.__isset.accessType = this.__isset.accessType;
      if ((VisibleUrl != null) && __isset.visibleUrl)
      {
        tmp225.VisibleUrl = VisibleUrl;
      }
      tmp225.__isset.visibleUrl = this.__isset.visibleUrl;
      if ((ClipUrl != null) && __isset.clipUrl)
      {
        tmp225.ClipUrl = ClipUrl;
      }
      tmp225.__isset.clipUrl = this.__isset.clipUrl;
      if ((Contact != null) && __isset.contact)
      {
        // The cast narrows DeepCopy's return value back to Contact before it is stored.
        tmp225.Contact = (Contact)this.Contact.DeepCopy();
      }
      tmp225.__isset.contact = this.__isset.contact;
      if ((Authors != null) && __isset.authors)
      {
        tmp225.Authors = this.Authors.DeepCopy();
      }
      tmp225.__isset.authors = this.__isset.authors;
      return tmp225;
    }

    /// <summary>
    /// Reads one struct from iprot into this instance, taking fields in whatever order the stream
    /// sends them until a Stop field arrives. Each recognised ID with the expected wire type goes
    /// through its setter, which also flags it. Fields missing from the stream keep their current
    /// values and flags, so reading into a reused instance mixes old and new data.
    /// </summary>
    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // The protocol tracks nesting depth. The finally block lowers it again even when a read
      // throws, so one failed read does not leave the counter raised for later calls.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          // A Stop field carries no ID or payload, so the loop exits before the switch and before
          // ReadFieldEndAsync.
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                ContentId = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                // A known ID arriving with an unexpected wire type is consumed whole instead of
                // being misread. For example, field 1 sent as an I32 is skipped, and ContentId and
                // its flag stay as they were.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Title = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Url = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                SourceId = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                SourceUrl = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                SourceFaviconUrl = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.String) {
                SourceName = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.I64) {
                // A field 8 sent with any type other than I64 never reaches this line, so Date
                // cannot take a value of another width.
                Date = await iprot.ReadI64Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.String) {
                Teaser = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.List) {
                {
                  // The list header gives the element count. The loop reads exactly that many
                  // elements, and ReadListEndAsync then closes the list.
                  TList _list207 = await iprot.ReadListBeginAsync(cancellationToken);
                  // The count read from the stream is used as the initial capacity, so a negative
                  // count reaching this constructor throws ArgumentOutOfRangeException. The list
                  // is assigned, and so flagged, before any element is read, so a failure partway
                  // through leaves Thumbnails holding only the elements read so far.
                  Thumbnails = new List<RelatedContentImage>(_list207.Count);
                  for(int _i208 = 0; _i208 < _list207.Count; ++_i208)
                  {
                    // Each element is a fresh object that reads its own struct from the same
                    // protocol, one nesting level deeper.
                    RelatedContentImage _elem209 = new RelatedContentImage();
                    await _elem209.ReadAsync(iprot, cancellationToken);
                    Thumbnails.Add(_elem209);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              if (field.Type == TType.I32) {
                // The I32 is cast straight to the enum without checking it against the enum's
                // members. An unknown number such as 99 is kept as is and written back as 99.
                ContentType = (RelatedContentType)await iprot.ReadI32Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 12:
              if (field.Type == TType.I32) {
                AccessType = (RelatedContentAccess)await iprot.ReadI32Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.String) {
                VisibleUrl = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 14:
              if (field.Type == TType.String) {
                ClipUrl = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 15:
              if (field.Type == TType.Struct) {
                // The new Contact is assigned before it is read, so if its read fails, a partly
                // filled Contact remains flagged as set.
                Contact = new Contact();
                await Contact.ReadAsync(iprot, cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 16:
              if (field.Type == TType.List) {
                {
                  TList _list210 = await iprot.ReadListBeginAsync(cancellationToken);
                  // As with Thumbnails, the list is created and flagged before its elements
                  // arrive.
                  Authors = new List<string>(_list210.Count);
                  for(int _i211 = 0; _i211 < _list210.Count; ++_i211)
                  {
                    string _elem212 = await iprot.ReadStringAsync(cancellationToken);
                    Authors.Add(_elem212);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              // IDs outside 1 to 16 are consumed and dropped, so a stream carrying extra fields,
              // such as ID 17, still reads without error.
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // ReadFieldEndAsync runs after every field, including skipped ones, keeping field
          // framing balanced for the protocol.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes present fields in ascending ID order. One TField object is reused, and its Name, Type
    /// and ID are all reset before each field. No field is required, so an empty instance produces
    /// only the struct begin, the stop marker and the struct end.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      // As in ReadAsync, the finally block keeps the depth counter balanced if a write throws.
      oprot.IncrementRecursionDepth();
      try
      {
        TStruct struc = new TStruct("RelatedContent");
        await oprot.WriteStructBeginAsync(struc, cancellationToken);
        var field = new TField();
        // A field is written only when it is both flagged and non-null. A flagged null is left out
        // without error, so a reader sees that field as absent.
        if ((ContentId != null) && __isset.contentId)
        {
          field.Name = "contentId";
          field.Type = TType.String;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(ContentId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Title != null) && __isset.title)
        {
          field.Name = "title";
          field.Type = TType.String;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(Title, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Url != null) && __isset.url)
        {
          field.Name = "url";
          field.Type = TType.String;
          field.ID = 3;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(Url, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((SourceId != null) && __isset.sourceId)
        {
          field.Name = "sourceId";
          field.Type = TType.String;
          field.ID = 4;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(SourceId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((SourceUrl != null) && __isset.sourceUrl)
        {
          field.Name = "sourceUrl";
          field.Type = TType.String;
          field.ID = 5;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(SourceUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((SourceFaviconUrl != null) && __isset.sourceFaviconUrl)
        {
          field.Name = "sourceFaviconUrl";
          field.Type = TType.String;
          field.ID = 6;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(SourceFaviconUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((SourceName != null) && __isset.sourceName)
        {
          field.Name = "sourceName";
          field.Type = TType.String;
          field.ID = 7;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(SourceName, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Date is written whenever flagged, including the default 0.
        if (__isset.date)
        {
          field.Name = "date";
          field.Type = TType.I64;
          field.ID = 8;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI64Async(Date, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Teaser != null) && __isset.teaser)
        {
          field.Name = "teaser";
          field.Type = TType.String;
          field.ID = 9;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(Teaser, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Thumbnails != null) && __isset.thumbnails)
        {
          field.Name = "thumbnails";
          field.Type = TType.List;
          field.ID = 10;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // The list header declares Struct elements and the current count, which tells ReadAsync
          // how many element structs to read. Changing the list while this loop runs makes its
          // enumerator throw InvalidOperationException.
          await oprot.WriteListBeginAsync(new TList(TType.Struct, Thumbnails.Count), cancellationToken);
          foreach (RelatedContentImage _iter215 in Thumbnails)
          {
            await _iter215.WriteAsync(oprot, cancellationToken);
          }
          await oprot.WriteListEndAsync(cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.contentType)
        {
          field.Name = "contentType";
          field.Type = TType.I32;
          field.ID = 11;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // The enum is sent as its underlying int, matching the I32 that ReadAsync casts back.
          await oprot.WriteI32Async((int)ContentType, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.accessType)
        {
          field.Name = "accessType";
          field.Type = TType.I32;
          field.ID = 12;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI32Async((int)AccessType, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((VisibleUrl != null) && __isset.visibleUrl)
        {
          field.Name = "visibleUrl";
          field.Type = TType.String;
          field.ID = 13;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(VisibleUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((ClipUrl != null) && __isset.clipUrl)
        {
          field.Name = "clipUrl";
          field.Type = TType.String;
          field.ID = 14;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(ClipUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Contact != null) && __isset.contact)
        {
          field.Name = "contact";
          field.Type = TType.Struct;
          field.ID = 15;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await Contact.WriteAsync(oprot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Authors != null) && __isset.authors)
        {
          field.Name = "authors";
          field.Type = TType.List;
          field.ID = 16;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          // Authors elements are declared as String, matching the ReadStringAsync loop in
          // ReadAsync.
          await oprot.WriteListBeginAsync(new TList(TType.String, Authors.Count), cancellationToken);
          foreach (string _iter216 in Authors)
          {
            await oprot.WriteStringAsync(_iter216, cancellationToken);
          }
          await oprot.WriteListEndAsync(cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker is what ends the field loop in ReadAsync; without it a reader would keep
        // reading past this struct.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Two instances are equal when, for every field, their flags agree and, where flagged, their
    /// values are equal. Values of unflagged fields are ignored, so instances that differ only in a
    /// hidden value compare equal. Lists are compared with TCollections.Equals rather than List's
    /// own Equals, which compares references.
    /// </summary>
    public override bool Equals(object that)
    {
      // The type pattern returns false for null and for any object that is not a RelatedContent.
      if (!(that is RelatedContent other)) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.contentId == other.__isset.contentId) && ((!__isset.contentId) || (System.Object.Equals(ContentId, other.ContentId))))
        && ((__isset.title == other.__isset.title) && ((!__isset.title) || (System.Object.Equals(Title, other.Title))))
        && ((__isset.url == other.__isset.url) && ((!__isset.url) || (System.Object.Equals(Url, other.Url))))
        && ((__isset.sourceId == other.__isset.sourceId) && ((!__isset.sourceId) || (System.Object.Equals(SourceId, other.SourceId))))
        && ((__isset.sourceUrl == other.__isset.sourceUrl) && ((!__isset.sourceUrl) || (System.Object.Equals(SourceUrl, other.SourceUrl))))
        && ((__isset.sourceFaviconUrl == other.__isset.sourceFaviconUrl) && ((!__isset.sourceFaviconUrl) || (System.Object.Equals(SourceFaviconUrl, other.SourceFaviconUrl))))
        && ((__isset.sourceName == other.__isset.sourceName) && ((!__isset.sourceName) || (System.Object.Equals(SourceName, other.SourceName))))
        && ((__isset.date == other.__isset.date) && ((!__isset.date) || (System.Object.Equals(Date, other.Date))))
        && ((__isset.teaser == other.__isset.teaser) && ((!__isset.teaser) || (System.Object.Equals(Teaser, other.Teaser))))
        && ((__isset.thumbnails == other.__isset.thumbnails) && ((!__isset.thumbnails) || (TCollections.Equals(Thumbnails, other.Thumbnails))))
        && ((__isset.contentType == other.__isset.contentType) && ((!__isset.contentType) || (System.Object.Equals(ContentType, other.ContentType))))
        && ((__isset.accessType == other.__isset.accessType) && ((!__isset.accessType) || (System.Object.Equals(AccessType, other.AccessType))))
        && ((__isset.visibleUrl == other.__isset.visibleUrl) && ((!__isset.visibleUrl) || (System.Object.Equals(VisibleUrl, other.VisibleUrl))))
        && ((__isset.clipUrl == other.__isset.clipUrl) && ((!__isset.clipUrl) || (System.Object.Equals(ClipUrl, other.ClipUrl))))
        && ((__isset.contact == other.__isset.contact) && ((!__isset.contact) || (System.Object.Equals(Contact, other.Contact))))
        && ((__isset.authors == other.__isset.authors) && ((!__isset.authors) || (TCollections.Equals(Authors, other.Authors))));
    }

    /// <summary>
    /// Starts at 157 and, for each present field in ID order, multiplies by 397 and adds that
    /// field's hash. With only Date set to 5, the result is 157 * 397 + 5 = 62334. Fields that
    /// Equals ignores (unflagged) or that match on both sides (flagged null) add nothing, so
    /// instances that Equals calls equal get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      // Unchecked lets the repeated multiplication wrap around on overflow instead of throwing in
      // a checked build.
      unchecked {
        if((ContentId != null) && __isset.contentId)
        {
          hashcode = (hashcode * 397) + ContentId.GetHashCode();
        }
        if((Title != null) && __isset.title)
        {
          hashcode = (hashcode * 397) + Title.GetHashCode();
        }
        if((Url != null) && __isset.url)
        {
          hashcode = (hashcode * 397) + Url.GetHashCode();
        }
        if((SourceId != null) && __isset.sourceId)
        {
          hashcode = (hashcode * 397) + SourceId.GetHashCode();
        }
        if((SourceUrl != null) && __isset.sourceUrl)
        {
          hashcode = (hashcode * 397) + SourceUrl.GetHashCode();
        }
        if((SourceFaviconUrl != null) && __isset.sourceFaviconUrl)
        {
          hashcode = (hashcode * 397) + SourceFaviconUrl.GetHashCode();
        }
        if((SourceName != null) && __isset.sourceName)
        {
          hashcode = (hashcode * 397) + SourceName.GetHashCode();
        }
        if(__isset.date)
        {
          hashcode = (hashcode * 397) + Date.GetHashCode();
        }
        if((Teaser != null) && __isset.teaser)
        {
          hashcode = (hashcode * 397) + Teaser.GetHashCode();
        }
        if((Thumbnails != null) && __isset.thumbnails)
        {
          // Lists are hashed through TCollections.GetHashCode, in line with Equals using
          // TCollections.Equals for them.
          hashcode = (hashcode * 397) + TCollections.GetHashCode(Thumbnails);
        }
        if(__isset.contentType)
        {
          hashcode = (hashcode * 397) + ContentType.GetHashCode();
        }
        if(__isset.accessType)
        {
          hashcode = (hashcode * 397) + AccessType.GetHashCode();
        }
        if((VisibleUrl != null) && __isset.visibleUrl)
        {
          hashcode = (hashcode * 397) + VisibleUrl.GetHashCode();
        }
        if((ClipUrl != null) && __isset.clipUrl)
        {
          hashcode = (hashcode * 397) + ClipUrl.GetHashCode();
        }
        if((Contact != null) && __isset.contact)
        {
          hashcode = (hashcode * 397) + Contact.GetHashCode();
        }
        if((Authors != null) && __isset.authors)
        {
          hashcode = (hashcode * 397) + TCollections.GetHashCode(Authors);
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Lists present fields by property name, in ID order, with the same flagged-and-non-null rule
    /// that WriteAsync uses. Each value is written into __sb through a ToString overload that takes
    /// the builder.
    /// </summary>
    public override string ToString()
    {
      var __sb = new StringBuilder("RelatedContent(");
      // Counts the fields appended so far. Because of the post-increment, the first check compares
      // 0 < 0 and is false, and every later check is true, so ", " goes between fields but never
      // before the first.
      int tmp226 = 0;
      if((ContentId != null) && __isset.contentId)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("ContentId: ");
        ContentId.ToString(__sb);
      }
      if((Title != null) && __isset.title)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Title: ");
        Title.ToString(__sb);
      }
      if((Url != null) && __isset.url)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Url: ");
        Url.ToString(__sb);
      }
      if((SourceId != null) && __isset.sourceId)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("SourceId: ");
        SourceId.ToString(__sb);
      }
      if((SourceUrl != null) && __isset.sourceUrl)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("SourceUrl: ");
        SourceUrl.ToString(__sb);
      }
      if((SourceFaviconUrl != null) && __isset.sourceFaviconUrl)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("SourceFaviconUrl: ");
        SourceFaviconUrl.ToString(__sb);
      }
      if((SourceName != null) && __isset.sourceName)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("SourceName: ");
        SourceName.ToString(__sb);
      }
      if(__isset.date)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Date: ");
        Date.ToString(__sb);
      }
      if((Teaser != null) && __isset.teaser)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Teaser: ");
        Teaser.ToString(__sb);
      }
      if((Thumbnails != null) && __isset.thumbnails)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Thumbnails: ");
        Thumbnails.ToString(__sb);
      }
      if(__isset.contentType)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("ContentType: ");
        ContentType.ToString(__sb);
      }
      if(__isset.accessType)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("AccessType: ");
        AccessType.ToString(__sb);
      }
      if((VisibleUrl != null) && __isset.visibleUrl)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("VisibleUrl: ");
        VisibleUrl.ToString(__sb);
      }
      if((ClipUrl != null) && __isset.clipUrl)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("ClipUrl: ");
        ClipUrl.ToString(__sb);
      }
      if((Contact != null) && __isset.contact)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Contact: ");
        Contact.ToString(__sb);
      }
      if((Authors != null) && __isset.authors)
      {
        if(0 < tmp226++) { __sb.Append(", "); }
        __sb.Append("Authors: ");
        Authors.ToString(__sb);
      }
      // The closing parenthesis is appended even when no field was present, giving
      // "RelatedContent()".
      __sb.Append(')');
      return __sb.ToString();
    }
  }

}
