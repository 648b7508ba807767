/*
 * Models a Thrift struct of sixteen optional fields (fourteen bools, one string and one string
 * set), each paired with a flag in __isset that records whether it was assigned. Property setters
 * raise the flags, and every other member reads them: WriteAsync emits only flagged fields,
 * ReadAsync stores decoded values through the setters so they become flagged, and DeepCopy,
 * Equals, GetHashCode and ToString all ignore unflagged fields. A field explicitly set to false
 * therefore differs from one never set, both on the wire and in equality. Nothing in the class
 * lowers a flag; only direct writes to the public __isset can.
 */
#pragma warning disable 1591
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;

#region User Namespaces
#endregion

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  ///    Specifies which types of content are desired in a full sync 
  ///    operation.  Note that some of these types come as sets of 
  ///    individual objects, which can be requested one at a time instead 
  ///    of pulling down everything at once.  Setting a flag to 'true' does 
  ///    not have an effect if that portion of the account is empty.  
  ///  
  ///    The services may return results in any order, but in general this 
  ///    will be:  Notebooks, Tags, Searches, Resources, Notes, Expunged
  ///  
  /// 
  ///   Includes:
  ///    includeNotes: If true, the chunk should include note bodies 
  ///      in the content added to the chunk.
  /// 
  ///      See also:  requireNoteContentClass
  ///  
  ///    includeNoteResources: If true, the chunk should include the 
  ///      binary contents of each resource 
  ///    includeNoteAttributes: If true, the chunk should include the 
  ///      note attributes for each included note
  ///    includeNotebooks: If true, the chunk should include the complete
  ///      contents of each notebook in the account.
  ///    includeTags: If true, the chunk should include the complete
  ///      contents of each tag in the account
  ///    includeSearches: If true, the chunk should include the complete
  ///      contents of each saved search in the account
  ///    includeResources: If true, the chunk should include the complete
  ///      metadata of each resource in the account, without the binary
  ///      resource contents.
  ///    includeLinkedNotebooks: If true, the chunk should include the
  ///      complete list of linked notebook references in the account
  ///    includeExpunged: If true, this chunk should contain additional
  ///      entries for all elements that have been permanently expunged from
  ///      this account.  For example, Tag.expunged is false for each tag
  ///      in the account, but there may be additional Tag structures in
  ///      the expunged list as well.
  ///    includeNoteApplicationDataFullMap: Deprecated, ignored by the service
  ///    includeResourceAppliationDataFullMap: Deprecated, ignored by the service
  ///    omitSharedNotebooks: if filter.includeNotebooks is true, and this value is true, then
  ///      shared notebooks are excluded from the update. This default to false if not set.
  ///  
  ///    includeSharedNotes: if true, this chunk will contain one SharedNote entry for each note share.
  ///
  ///    notebookGuids: If this set has one or more elements and if the includeNotebooks flag
  ///      is true then only those notebooks with guids in the notebookGuids set
  ///      are included in the sync chunk results. If the includeNotebooks flag is false
  ///      then this setting has no effect.
  /// </summary>
  public class SyncChunkFilter : TBase, TUnionBase
  {
    /// <summary>
    /// Backing values for the fourteen boolean fields. Each defaults to false, so the getters
    /// cannot tell an unassigned field from one assigned false; only the matching __isset flag can,
    /// and it alone decides whether WriteAsync sends the value.
    /// </summary>
    private bool _includeNotes;
    private bool _includeNoteResources;
    private bool _includeNoteAttributes;
    private bool _includeNotebooks;
    private bool _includeTags;
    private bool _includeSearches;
    private bool _includeResources;
    private bool _includeLinkedNotebooks;
    private bool _includeExpunged;
    private bool _includeNoteApplicationDataFullMap;
    private bool _includeResourceApplicationDataFullMap;
    private bool _includeNoteResourceApplicationDataFullMap;
    private bool _includeSharedNotes;
    private bool _omitSharedNotebooks;
    /// <summary>
    /// Stays null until assigned or decoded; WriteAsync, GetHashCode and ToString skip it while
    /// null even if its __isset flag is raised.
    /// </summary>
    private string _requireNoteContentClass;
    /// <summary>
    /// Null until assigned or decoded; ReadAsync replaces it with a fresh set rather than adding to
    /// an existing one, and DeepCopy gives the copy a set of its own.
    /// </summary>
    private Thrift.Collections.THashSet<string> _notebookGuids;

    /// <summary>
    /// The getter returns the backing value whether or not it was assigned, so check
    /// __isset.includeNotes to tell an explicit false from the default.
    /// </summary>
    public bool IncludeNotes
    {
      get
      {
        return _includeNotes;
      }
      set
      {
        // The flag is raised whatever the value, so assigning false still makes WriteAsync emit
        // field 1 and makes Equals treat this filter as different from one where IncludeNotes was
        // never assigned; every setter below follows the same pattern.
        __isset.includeNotes = true;
        this._includeNotes = value;
      }
    }

    public bool IncludeNoteResources
    {
      get
      {
        return _includeNoteResources;
      }
      set
      {
        __isset.includeNoteResources = true;
        this._includeNoteResources = value;
      }
    }

    public bool IncludeNoteAttributes
    {
      get
      {
        return _includeNoteAttributes;
      }
      set
      {
        __isset.includeNoteAttributes = true;
        this._includeNoteAttributes = value;
      }
    }

    public bool IncludeNotebooks
    {
      get
      {
        return _includeNotebooks;
      }
      set
      {
        __isset.includeNotebooks = true;
        this._includeNotebooks = value;
      }
    }

    public bool IncludeTags
    {
      get
      {
        return _includeTags;
      }
      set
      {
        __isset.includeTags = true;
        this._includeTags = value;
      }
    }

    public bool IncludeSearches
    {
      get
      {
        return _includeSearches;
      }
      set
      {
        __isset.includeSearches = true;
        this._includeSearches = value;
      }
    }

    public bool IncludeResources
    {
      get
      {
        return _includeResources;
      }
      set
      {
        __isset.includeResources = true;
        this._includeResources = value;
      }
    }

    public bool IncludeLinkedNotebooks
    {
      get
      {
        return _includeLinkedNotebooks;
      }
      set
      {
        __isset.includeLinkedNotebooks = true;
        this._includeLinkedNotebooks = value;
      }
    }

    public bool IncludeExpunged
    {
      get
      {
        return _includeExpunged;
      }
      set
      {
        __isset.includeExpunged = true;
        this._includeExpunged = value;
      }
    }

    public bool IncludeNoteApplicationDataFullMap
    {
      get
      {
        return _includeNoteApplicationDataFullMap;
      }
      set
      {
        __isset.includeNoteApplicationDataFullMap = true;
        this._includeNoteApplicationDataFullMap = value;
      }
    }

    public bool IncludeResourceApplicationDataFullMap
    {
      get
      {
        return _includeResourceApplicationDataFullMap;
      }
      set
      {
        __isset.includeResourceApplicationDataFullMap = true;
        this._includeResourceApplicationDataFullMap = value;
      }
    }

    public bool IncludeNoteResourceApplicationDataFullMap
    {
      get
      {
        return _includeNoteResourceApplicationDataFullMap;
      }
      set
      {
        __isset.includeNoteResourceApplicationDataFullMap = true;
        this._includeNoteResourceApplicationDataFullMap = value;
      }
    }

    public bool IncludeSharedNotes
    {
      get
      {
        return _includeSharedNotes;
      }
      set
      {
        __isset.includeSharedNotes = true;
        this._includeSharedNotes = value;
      }
    }

    public bool OmitSharedNotebooks
    {
      get
      {
        return _omitSharedNotebooks;
      }
      set
      {
        __isset.omitSharedNotebooks = true;
        this._omitSharedNotebooks = value;
      }
    }

    /// <summary>
    /// Returns null when nothing was assigned or decoded.
    /// </summary>
    public string RequireNoteContentClass
    {
      get
      {
        return _requireNoteContentClass;
      }
      set
      {
        // Assigning null still raises the flag; WriteAsync and GetHashCode then skip the field
        // because of their null checks, but Equals counts it as set, so a filter given null here
        // is not equal to a fresh one.
        __isset.requireNoteContentClass = true;
        this._requireNoteContentClass = value;
      }
    }

    /// <summary>
    /// Returns null until a set is assigned or decoded, so callers must assign a set before adding
    /// guids to it.
    /// </summary>
    public Thrift.Collections.THashSet<string> NotebookGuids
    {
      get
      {
        return _notebookGuids;
      }
      set
      {
        // The set is stored by reference, so later changes the caller makes to that set show up in
        // this filter and in what WriteAsync sends; DeepCopy is the way to get a detached set.
        __isset.notebookGuids = true;
        this._notebookGuids = value;
      }
    }


    /// <summary>
    /// Public and mutable, so outside code can raise or lower flags directly, which changes what is
    /// serialized, compared and hashed without touching any value.
    /// </summary>
    public Isset __isset;
    /// <summary>
    /// One flag per field, named after the wire field. Being a struct, assigning __isset from
    /// another filter copies the flags by value.
    /// </summary>
    public struct Isset
    {
      public bool includeNotes;
      public bool includeNoteResources;
      public bool includeNoteAttributes;
      public bool includeNotebooks;
      public bool includeTags;
      public bool includeSearches;
      public bool includeResources;
      public bool includeLinkedNotebooks;
      public bool includeExpunged;
      public bool includeNoteApplicationDataFullMap;
      public bool includeResourceApplicationDataFullMap;
      public bool includeNoteResourceApplicationDataFullMap;
      public bool includeSharedNotes;
      public bool omitSharedNotebooks;
      public bool requireNoteContentClass;
      public bool notebookGuids;
    }


    /// <summary>
    /// Leaves every flag false, so a new filter serializes as an empty struct holding only the stop
    /// marker.
    /// </summary>
    public SyncChunkFilter()
    {
    }

    /// <summary>
    /// Builds an independent copy: values go through the setters, then each flag is copied
    /// explicitly so the copy's flags match the source exactly. The string is shared, which is
    /// harmless since strings are immutable, while the guid set is duplicated so editing one
    /// filter's set leaves the other's alone.
    /// </summary>
    public SyncChunkFilter DeepCopy()
    {
      var tmp74 = new SyncChunkFilter();
      // Copying only flagged values leaves an unassigned field's backing value at its default
      // false in the copy, which no reader sees since all of them check the flag first.
      if(__isset.includeNotes)
      {
        tmp74.IncludeNotes = this.IncludeNotes;
      }
      // Redundant when the setter above already ran, but it makes the copy's flag equal the
      // source's in every case; the same pair of steps repeats for each field.
      tmp74.__isset.includeNotes = this.__isset.includeNotes;
      if(__isset.includeNoteResources)
      {
        tmp74.IncludeNoteResources = this.IncludeNoteResources;
      }
      tmp74.__isset.includeNoteResources = this.__isset.includeNoteResources;
      if(__isset.includeNoteAttributes)
      {
        tmp74.IncludeNoteAttributes = this.IncludeNoteAttributes;
      }
      tmp74.__isset.includeNoteAttributes = this.__isset.includeNoteAttributes;
      if(__isset.includeNotebooks)
      {
        tmp74.IncludeNotebooks = this.IncludeNotebooks;
      }
      tmp74.__isset.includeNotebooks = this.__isset.includeNotebooks;
      if(__isset.includeTags)
      {
        tmp74.IncludeTags = this.IncludeTags;
      }
      tmp74.__isset.includeTags = this.__isset.includeTags;
      if(__isset.includeSearches)
      {
        tmp74.IncludeSearches = this.IncludeSearches;
      }
      tmp74.__isset.includeSearches = this.__isset.includeSearches;
      if(__isset.includeResources)
      {
        tmp74.IncludeResources = this.IncludeResources;
      }
      tmp74.__isset.includeResources = this.__isset.includeResources;
      if(__isset.includeLinkedNotebooks)
      {
        tmp74.IncludeLinkedNotebooks = this.IncludeLinkedNotebooks;
      }
      tmp74.__isset.includeLinkedNotebooks = this.__isset.includeLinkedNotebooks;
      if(__isset.includeExpunged)
      {
        tmp74.IncludeExpunged = this.IncludeExpunged;
      }
      tmp74.__isset.includeExpunged = this.__isset.includeExpunged;
      if(__isset.includeNoteApplicationDataFullMap)
      {
        tmp74.IncludeNoteApplicationDataFullMap = this.IncludeNoteApplicationDataFullMap;
      }
      tmp74.__isset.includeNoteApplicationDataFullMap = this.__isset.includeNoteApplicationDataFullMap;
      if(__isset.includeResourceApplicationDataFullMap)
      {
        tmp74.IncludeResourceApplicationDataFullMap = this.IncludeResourceApplicationDataFullMap;
      }
      tmp74.__isset.includeResourceApplicationDataFullMap = this.__isset.includeResourceApplicationDataFullMap;
      if(__isset.includeNoteResourceApplicationDataFullMap)
      {
        tmp74.IncludeNoteResourceApplicationDataFullMap = this.IncludeNoteResourceApplicationDataFullMap;
      }
      tmp74.__isset.includeNoteResourceApplicationDataFullMap = this.__isset.includeNoteResourceApplicationDataFullMap;
      if(__isset.includeSharedNotes)
      {
        tmp74.IncludeSharedNotes = this.IncludeSharedNotes;
      }
      tmp74.__isset.includeSharedNotes = this.__isset.includeSharedNotes;
      if(__isset.omitSharedNotebooks)
      {
        tmp74.OmitSharedNotebooks = this.OmitSharedNotebooks;
      }
      tmp74.__isset.omitSharedNotebooks = this.__isset.omitSharedNotebooks;
      // A flagged null is not copied, yet the flag line below still marks the field set, so the
      // copy keeps the same flagged-null state and compares equal to the source.
      if((RequireNoteContentClass != null) && __isset.requireNoteContentClass)
      {
        tmp74.RequireNoteContentClass = this.RequireNoteContentClass;
      }
      tmp74.__isset.requireNoteContentClass = this.__isset.requireNoteContentClass;
      if((NotebookGuids != null) && __isset.notebookGuids)
      {
        // Produces a new set through the Thrift collection DeepCopy, so the copy does not alias
        // this filter's guids.
        tmp74.NotebookGuids = this.NotebookGuids.DeepCopy();
      }
      tmp74.__isset.notebookGuids = this.__isset.notebookGuids;
      return tmp74;
    }

    /// <summary>
    /// Decodes a struct from the protocol into this instance, overwriting each field that arrives
    /// and leaving the rest, flags included, as they were. Call it on a fresh filter to hold
    /// exactly the decoded state; a reused instance keeps flags and values from before.
    /// </summary>
    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
    {
      // Counts nesting so the protocol can enforce its depth limit; the decrement in the finally
      // block runs even when a read throws or is cancelled, keeping the count balanced.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        // Reads fields in whatever order they arrive until the stop marker. Dispatch is by ID, so
        // the case order below need not match the wire order, and a field sent twice keeps its
        // last value.
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop) { 
            break;
          }
          // Any ID without a case goes to the default branch and is skipped, so input carrying
          // extra fields still decodes.
          switch (field.ID)
          {
            case 1:
              // A matching ID with a wire type other than Bool is skipped rather than read,
              // leaving IncludeNotes and its flag untouched; skipping by the actual wire type
              // keeps the stream aligned for the next header. Every case below checks its type the
              // same way.
              if (field.Type == TType.Bool) {
                IncludeNotes = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.Bool) {
                IncludeNoteResources = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.Bool) {
                IncludeNoteAttributes = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.Bool) {
                IncludeNotebooks = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.Bool) {
                IncludeTags = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.Bool) {
                IncludeSearches = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.Bool) {
                IncludeResources = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.Bool) {
                IncludeLinkedNotebooks = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 9:
              if (field.Type == TType.Bool) {
                IncludeExpunged = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 10:
              if (field.Type == TType.Bool) {
                IncludeNoteApplicationDataFullMap = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // IDs jump from 10 to 12 here because field 11 is the string case further down.
            case 12:
              if (field.Type == TType.Bool) {
                IncludeResourceApplicationDataFullMap = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 13:
              if (field.Type == TType.Bool) {
                IncludeNoteResourceApplicationDataFullMap = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 17:
              if (field.Type == TType.Bool) {
                IncludeSharedNotes = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 16:
              if (field.Type == TType.Bool) {
                OmitSharedNotebooks = await iprot.ReadBoolAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 11:
              // Only a String wire type is read; the setter then raises the flag.
              if (field.Type == TType.String) {
                RequireNoteContentClass = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Field 15 must arrive as a Set; any other wire type, a List for instance, is skipped
            // and NotebookGuids keeps its previous value and flag.
            case 15:
              if (field.Type == TType.Set) {
                {
                  // The set header supplies the element count that sizes the new set and bounds
                  // the loop below.
                  TSet _set55 = await iprot.ReadSetBeginAsync(cancellationToken);
                   // Assigning through the property raises the flag and discards any set held
                   // before, so decoded guids never merge with earlier ones.
                   NotebookGuids = new Thrift.Collections.THashSet<string>(_set55.Count);

                  for( int _i56 = 0; _i56 < _set55.Count; ++_i56)
                  {
                    string _elem57 = await iprot.ReadStringAsync(cancellationToken);
                    // Repeated strings collapse into one entry: a header count of 3 with elements
                    // "a", "a", "b" leaves a set of 2.
                    NotebookGuids.Add(_elem57);
                  }
                  // Must follow the last element so the set's begin and end calls stay paired
                  // before ReadFieldEndAsync.
                  await iprot.ReadSetEndAsync(cancellationToken);
                }
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // Skipping consumes the whole value of the unlisted field by its wire type, keeping
            // the stream positioned at the next field header.
            default: 
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Runs for every field, read or skipped, so it stays paired with ReadFieldBeginAsync.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Reached only after the stop marker breaks the loop.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Encodes the flagged fields in ascending ID order, each as a header with name, wire type and
    /// ID followed by its value, then ends with the stop marker ReadAsync waits for. Unflagged
    /// fields are left out entirely, so the reader keeps its defaults and its own flags for them
    /// stay false.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp58 = new TStruct("SyncChunkFilter");
        await oprot.WriteStructBeginAsync(tmp58, cancellationToken);
        // One TField is reused for every field; each branch overwrites Name, Type and ID before
        // writing the header, so nothing carries over from the previous field.
        var tmp59 = new TField();
        // The value is written even when false, because the flag rather than the value decides
        // inclusion.
        if (__isset.includeNotes) {
          tmp59.Name = "includeNotes";
          tmp59.Type = TType.Bool;
          tmp59.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNotes, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeNoteResources) {
          tmp59.Name = "includeNoteResources";
          tmp59.Type = TType.Bool;
          tmp59.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNoteResources, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeNoteAttributes) {
          tmp59.Name = "includeNoteAttributes";
          tmp59.Type = TType.Bool;
          tmp59.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNoteAttributes, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeNotebooks) {
          tmp59.Name = "includeNotebooks";
          tmp59.Type = TType.Bool;
          tmp59.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNotebooks, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeTags) {
          tmp59.Name = "includeTags";
          tmp59.Type = TType.Bool;
          tmp59.ID = 5;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeTags, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeSearches) {
          tmp59.Name = "includeSearches";
          tmp59.Type = TType.Bool;
          tmp59.ID = 6;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeSearches, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeResources) {
          tmp59.Name = "includeResources";
          tmp59.Type = TType.Bool;
          tmp59.ID = 7;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResources, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeLinkedNotebooks) {
          tmp59.Name = "includeLinkedNotebooks";
          tmp59.Type = TType.Bool;
          tmp59.ID = 8;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeLinkedNotebooks, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeExpunged) {
          tmp59.Name = "includeExpunged";
          tmp59.Type = TType.Bool;
          tmp59.ID = 9;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeExpunged, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeNoteApplicationDataFullMap) {
          tmp59.Name = "includeNoteApplicationDataFullMap";
          tmp59.Type = TType.Bool;
          tmp59.ID = 10;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNoteApplicationDataFullMap, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Needs both the flag and a non-null value; a flagged null is left out, so after a round
        // trip the reader sees the field as unset.
        if ((RequireNoteContentClass != null) && __isset.requireNoteContentClass) {
          tmp59.Name = "requireNoteContentClass";
          tmp59.Type = TType.String;
          tmp59.ID = 11;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteStringAsync(RequireNoteContentClass, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Field 12 is written after the string field 11, keeping the output sorted by ID even
        // though the class declares its fields in another order.
        if (__isset.includeResourceApplicationDataFullMap) {
          tmp59.Name = "includeResourceApplicationDataFullMap";
          tmp59.Type = TType.Bool;
          tmp59.ID = 12;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResourceApplicationDataFullMap, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeNoteResourceApplicationDataFullMap) {
          tmp59.Name = "includeNoteResourceApplicationDataFullMap";
          tmp59.Type = TType.Bool;
          tmp59.ID = 13;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNoteResourceApplicationDataFullMap, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Same rule as the string field: a flagged null set is dropped from the output.
        if ((NotebookGuids != null) && __isset.notebookGuids) {
          tmp59.Name = "notebookGuids";
          tmp59.Type = TType.Set;
          tmp59.ID = 15;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          {
            // The header carries the element type and current count, and the loop writes exactly
            // that many strings. An empty set is still written as a header with count 0, which
            // ReadAsync turns back into an empty, flagged set.
            await oprot.WriteSetBeginAsync(new TSet(TType.String, NotebookGuids.Count), cancellationToken);
            foreach (string _iter60 in NotebookGuids)
            {
              await oprot.WriteStringAsync(_iter60, cancellationToken);
            }
            await oprot.WriteSetEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Fields 16 and 17 come last, after the set, following their IDs rather than the case
        // order in ReadAsync.
        if (__isset.omitSharedNotebooks) {
          tmp59.Name = "omitSharedNotebooks";
          tmp59.Type = TType.Bool;
          tmp59.ID = 16;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(OmitSharedNotebooks, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (__isset.includeSharedNotes) {
          tmp59.Name = "includeSharedNotes";
          tmp59.Type = TType.Bool;
          tmp59.ID = 17;
          await oprot.WriteFieldBeginAsync(tmp59, cancellationToken);
          await oprot.WriteBoolAsync(IncludeSharedNotes, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker is what ends ReadAsync's loop; without it the reader would go on
        // treating the following bytes as field headers.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Two filters are equal when every field has the same flag on both and, where raised, the same
    /// value; values behind a lowered flag are ignored. Example: a filter with IncludeTags assigned
    /// false and one that never assigned it are unequal, while two that both never assigned it are
    /// equal on that field.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as SyncChunkFilter;
      // Null and objects of any other type compare unequal; an instance of a derived type passes
      // the cast.
      if (other == null) return false;
      // Same instance: equal without walking the fields.
      if (ReferenceEquals(this, other)) return true;
      // The guid sets go through TCollections.Equals instead of Object.Equals, which would compare
      // the two set references.
      return ((__isset.includeNotes == other.__isset.includeNotes) && ((!__isset.includeNotes) || (global::System.Object.Equals(IncludeNotes, other.IncludeNotes))))
        && ((__isset.includeNoteResources == other.__isset.includeNoteResources) && ((!__isset.includeNoteResources) || (global::System.Object.Equals(IncludeNoteResources, other.IncludeNoteResources))))
        && ((__isset.includeNoteAttributes == other.__isset.includeNoteAttributes) && ((!__isset.includeNoteAttributes) || (global::System.Object.Equals(IncludeNoteAttributes, other.IncludeNoteAttributes))))
        && ((__isset.includeNotebooks == other.__isset.includeNotebooks) && ((!__isset.includeNotebooks) || (global::System.Object.Equals(IncludeNotebooks, other.IncludeNotebooks))))
        && ((__isset.includeTags == other.__isset.includeTags) && ((!__isset.includeTags) || (global::System.Object.Equals(IncludeTags, other.IncludeTags))))
        && ((__isset.includeSearches == other.__isset.includeSearches) && ((!__isset.includeSearches) || (global::System.Object.Equals(IncludeSearches, other.IncludeSearches))))
        && ((__isset.includeResources == other.__isset.includeResources) && ((!__isset.includeResources) || (global::System.Object.Equals(IncludeResources, other.IncludeResources))))
        && ((__isset.includeLinkedNotebooks == other.__isset.includeLinkedNotebooks) && ((!__isset.includeLinkedNotebooks) || (global::System.Object.Equals(IncludeLinkedNotebooks, other.IncludeLinkedNotebooks))))
        && ((__isset.includeExpunged == other.__isset.includeExpunged) && ((!__isset.includeExpunged) || (global::System.Object.Equals(IncludeExpunged, other.IncludeExpunged))))
        && ((__isset.includeNoteApplicationDataFullMap == other.__isset.includeNoteApplicationDataFullMap) && ((!__isset.includeNoteApplicationDataFullMap) || (global::System.Object.Equals(IncludeNoteApplicationDataFullMap, other.IncludeNoteApplicationDataFullMap))))
        && ((__isset.includeResourceApplicationDataFullMap == other.__isset.includeResourceApplicationDataFullMap) && ((!__isset.includeResourceApplicationDataFullMap) || (global::System.Object.Equals(IncludeResourceApplicationDataFullMap, other.IncludeResourceApplicationDataFullMap))))
        && ((__isset.includeNoteResourceApplicationDataFullMap == other.__isset.includeNoteResourceApplicationDataFullMap) && ((!__isset.includeNoteResourceApplicationDataFullMap) || (global::System.Object.Equals(IncludeNoteResourceApplicationDataFullMap, other.IncludeNoteResourceApplicationDataFullMap))))
        && ((__isset.includeSharedNotes == other.__isset.includeSharedNotes) && ((!__isset.includeSharedNotes) || (global::System.Object.Equals(IncludeSharedNotes, other.IncludeSharedNotes))))
        && ((__isset.omitSharedNotebooks == other.__isset.omitSharedNotebooks) && ((!__isset.omitSharedNotebooks) || (global::System.Object.Equals(OmitSharedNotebooks, other.OmitSharedNotebooks))))
        && ((__isset.requireNoteContentClass == other.__isset.requireNoteContentClass) && ((!__isset.requireNoteContentClass) || (global::System.Object.Equals(RequireNoteContentClass, other.RequireNoteContentClass))))
        && ((__isset.notebookGuids == other.__isset.notebookGuids) && ((!__isset.notebookGuids) || (Thrift.Collections.TCollections.Equals(NotebookGuids, other.NotebookGuids))));
    }

    /// <summary>
    /// Folds in only flagged fields in a fixed order as hash = hash * 397 + fieldHash, starting
    /// from 157, so filters that Equals treats as equal get the same hash.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      // Overflow wraps around instead of throwing; with several fields flagged the running value
      // soon passes the int range.
      unchecked {
        if(__isset.includeNotes) {
          // A bool hashes to 1 for true and 0 for false, so with only IncludeNotes assigned true
          // the result is 157 * 397 + 1 = 62330; if IncludeTags is also assigned false it becomes
          // 62330 * 397 + 0 = 24745010. A false value still changes the hash through the multiply,
          // keeping it distinct from an unset field.
          hashcode = (hashcode * 397) + IncludeNotes.GetHashCode();
        }
        if(__isset.includeNoteResources) {
          hashcode = (hashcode * 397) + IncludeNoteResources.GetHashCode();
        }
        if(__isset.includeNoteAttributes) {
          hashcode = (hashcode * 397) + IncludeNoteAttributes.GetHashCode();
        }
        if(__isset.includeNotebooks) {
          hashcode = (hashcode * 397) + IncludeNotebooks.GetHashCode();
        }
        if(__isset.includeTags) {
          hashcode = (hashcode * 397) + IncludeTags.GetHashCode();
        }
        if(__isset.includeSearches) {
          hashcode = (hashcode * 397) + IncludeSearches.GetHashCode();
        }
        if(__isset.includeResources) {
          hashcode = (hashcode * 397) + IncludeResources.GetHashCode();
        }
        if(__isset.includeLinkedNotebooks) {
          hashcode = (hashcode * 397) + IncludeLinkedNotebooks.GetHashCode();
        }
        if(__isset.includeExpunged) {
          hashcode = (hashcode * 397) + IncludeExpunged.GetHashCode();
        }
        if(__isset.includeNoteApplicationDataFullMap) {
          hashcode = (hashcode * 397) + IncludeNoteApplicationDataFullMap.GetHashCode();
        }
        if(__isset.includeResourceApplicationDataFullMap) {
          hashcode = (hashcode * 397) + IncludeResourceApplicationDataFullMap.GetHashCode();
        }
        if(__isset.includeNoteResourceApplicationDataFullMap) {
          hashcode = (hashcode * 397) + IncludeNoteResourceApplicationDataFullMap.GetHashCode();
        }
        if(__isset.includeSharedNotes) {
          hashcode = (hashcode * 397) + IncludeSharedNotes.GetHashCode();
        }
        if(__isset.omitSharedNotebooks) {
          hashcode = (hashcode * 397) + OmitSharedNotebooks.GetHashCode();
        }
        if((RequireNoteContentClass != null) && __isset.requireNoteContentClass) {
          hashcode = (hashcode * 397) + RequireNoteContentClass.GetHashCode();
        }
        // Uses the Thrift collection hash helper, paired with the TCollections.Equals used by
        // Equals.
        if((NotebookGuids != null) && __isset.notebookGuids) {
          hashcode = (hashcode * 397) + Thrift.Collections.TCollections.GetHashCode(NotebookGuids);
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Lists only flagged fields, as SyncChunkFilter(Name: value, ...); a fresh filter prints
    /// SyncChunkFilter().
    /// </summary>
    public override string ToString()
    {
      var tmp61 = new global::System.Text.StringBuilder("SyncChunkFilter(");
      // Counts the fields appended so far. The post-increment test puts a separator before every
      // field but the first: with IncludeNotes and IncludeTags flagged, the first check sees 0 and
      // appends nothing, the second sees 1 and appends a comma and space.
      int tmp62 = 0;
      if(__isset.includeNotes)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNotes: ");
        // Uses the Thrift ToString(StringBuilder) extension, which appends to the builder instead
        // of returning a string.
        IncludeNotes.ToString(tmp61);
      }
      if(__isset.includeNoteResources)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNoteResources: ");
        IncludeNoteResources.ToString(tmp61);
      }
      if(__isset.includeNoteAttributes)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNoteAttributes: ");
        IncludeNoteAttributes.ToString(tmp61);
      }
      if(__isset.includeNotebooks)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNotebooks: ");
        IncludeNotebooks.ToString(tmp61);
      }
      if(__isset.includeTags)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeTags: ");
        IncludeTags.ToString(tmp61);
      }
      if(__isset.includeSearches)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeSearches: ");
        IncludeSearches.ToString(tmp61);
      }
      if(__isset.includeResources)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeResources: ");
        IncludeResources.ToString(tmp61);
      }
      if(__isset.includeLinkedNotebooks)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeLinkedNotebooks: ");
        IncludeLinkedNotebooks.ToString(tmp61);
      }
      if(__isset.includeExpunged)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeExpunged: ");
        IncludeExpunged.ToString(tmp61);
      }
      if(__isset.includeNoteApplicationDataFullMap)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNoteApplicationDataFullMap: ");
        IncludeNoteApplicationDataFullMap.ToString(tmp61);
      }
      if(__isset.includeResourceApplicationDataFullMap)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeResourceApplicationDataFullMap: ");
        IncludeResourceApplicationDataFullMap.ToString(tmp61);
      }
      if(__isset.includeNoteResourceApplicationDataFullMap)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeNoteResourceApplicationDataFullMap: ");
        IncludeNoteResourceApplicationDataFullMap.ToString(tmp61);
      }
      if(__isset.includeSharedNotes)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("IncludeSharedNotes: ");
        IncludeSharedNotes.ToString(tmp61);
      }
      if(__isset.omitSharedNotebooks)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("OmitSharedNotebooks: ");
        OmitSharedNotebooks.ToString(tmp61);
      }
      // A flagged null string is left out here as in WriteAsync, so it does not print even though
      // Equals counts it as set.
      if((RequireNoteContentClass != null) && __isset.requireNoteContentClass)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("RequireNoteContentClass: ");
        RequireNoteContentClass.ToString(tmp61);
      }
      if((NotebookGuids != null) && __isset.notebookGuids)
      {
        if(0 < tmp62++) { tmp61.Append(", "); }
        tmp61.Append("NotebookGuids: ");
        NotebookGuids.ToString(tmp61);
      }
      // Closes the parenthesis opened in the builder's initial text.
      tmp61.Append(')');
      return tmp61.ToString();
    }
  }

}
