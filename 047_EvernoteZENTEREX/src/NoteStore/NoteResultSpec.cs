using System;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;


#pragma warning disable IDE0079  // remove unnecessary pragmas
#pragma warning disable IDE0017  // object init can be simplified
#pragma warning disable IDE0028  // collection init can be simplified
#pragma warning disable IDE1006  // parts of the code use IDL spelling
#pragma warning disable CA1822   // empty DeepCopy() methods still non-static

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  /// <para>
  /// Specifies which parts of a Note should be returned by the various Note Store
  /// functions.  This is used to make it easier and faster to look up only the part
  /// of the information that you need at a given time.  Each field specified to
  /// findNotes and findNoteOffset gives the ability to include or exclude that portion of
  /// the note's information.
  /// </para>
  /// <para>
  /// This can be used for optimizing performance when dealing with large
  /// text or there are many and/or large resources.
  /// </para>
  /// <para>
  /// Each of the fields defaults to false, and the most minimal NoteResultSpec
  /// returns only Note Tag GUIDs, with all other information excluded.
  /// </para>
  /// 
  /// <para>
  /// true to include the 'content' field of all returned Note elements.
  /// </para>
  /// <para>
  /// true to include the 'resource.data', i.e. the body of the Resource in any
  /// returned Notes.  If this is false, only the attributes and
  /// other metadata are returned with the Resource objects.
  /// </para>
  /// <para>
  /// true to include the 'resource.recognition', i.e. the indexed recognition data of the Resource
  /// object itself if any returned Notes. If this is false, Resource element will include the resource's
  /// 'recognition' field only and replace its value with "false" or "true" to indicate if the
  /// recognition data exists or not.
  /// </para>
  /// <para>
  /// true to include the 'alternateData', i.e. the body of the ALternate form of the Resource in any
  /// returned Notes.  If this is false, only the attributes and
  /// other metadata are returned with the Resource objects.
  /// </para>
  /// <para>
  /// true to include the sharing parameters of the Note in
  /// return Notes.  These specify how the Note has been shared and published
  /// via the other NoteStore.shareNote() and NoteStore.publishNote() functions.
  /// </para>
  /// <para>
  /// true to include the application data of a given note in
  /// return notes.  This includes elements.
  /// </para>
  /// <para>
  /// true to include the resource application data of each resource.
  /// </para>
  /// <para>
  /// true to include information about account limits and its usage.
  /// </para>
  /// </summary>
  public class NoteResultSpec : TBase, TUnionBase
  {
    /// <summary>
    /// Backing values for the properties. Each one only matters while its flag in __isset is true.
    /// </summary>
    private bool _includeContent;
    private bool _includeResourcesData;
    private bool _includeResourcesRecognition;
    private bool _includeResourcesAlternateData;
    private bool _includeSharedNotes;
    private bool _includeNoteAppDataValues;
    private bool _includeResourceAppDataValues;
    private bool _includeAccountLimits;

    /// <summary>
    /// Public and mutable, so a caller can clear a flag to drop a field from the wire without
    /// changing its stored value. Every method below reads these flags rather than the values to
    /// decide whether a field counts.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool includeContent;
      public bool includeResourcesData;
      public bool includeResourcesRecognition;
      public bool includeResourcesAlternateData;
      public bool includeSharedNotes;
      public bool includeNoteAppDataValues;
      public bool includeResourceAppDataValues;
      public bool includeAccountLimits;
    }

    /// <summary>
    /// true to include the 'content' field of all returned Note elements.
    /// </summary>
    public bool IncludeContent
    {
      get
      {
        return _includeContent;
      }
      set
      {
        // Setting marks the field as present even when the value is false. An explicit false is
        // then written on the wire, while a field that was never set is left out completely.
        __isset.includeContent = true;
        this._includeContent = value;
      }
    }

    /// <summary>
    /// true to include the 'resource.data', i.e. the body of the Resource in any
    /// returned Notes.  If this is false, only the attributes and
    /// other metadata are returned with the Resource objects.
    /// </summary>
    public bool IncludeResourcesData
    {
      get
      {
        return _includeResourcesData;
      }
      set
      {
        __isset.includeResourcesData = true;
        this._includeResourcesData = value;
      }
    }

    /// <summary>
    /// true to include the 'resource.recognition', i.e. the indexed recognition data of the Resource
    /// object itself if any returned Notes. If this is false, Resource element will include the resource's
    /// 'recognition' field only and replace its value with "false" or "true" to indicate if the
    /// recognition data exists or not.
    /// </summary>
    public bool IncludeResourcesRecognition
    {
      get
      {
        return _includeResourcesRecognition;
      }
      set
      {
        __isset.includeResourcesRecognition = true;
        this._includeResourcesRecognition = value;
      }
    }

    /// <summary>
    /// true to include the 'alternateData', i.e. the body of the ALternate form of the Resource in any
    /// returned Notes.  If this is false, only the attributes and
    /// other metadata are returned with the Resource objects.
    /// </summary>
    public bool IncludeResourcesAlternateData
    {
      get
      {
        return _includeResourcesAlternateData;
      }
      set
      {
        __isset.includeResourcesAlternateData = true;
        this._includeResourcesAlternateData = value;
      }
    }

    /// <summary>
    /// true to include the sharing parameters of the Note in
    /// return Notes.  These specify how the Note has been shared and published
    /// via the other NoteStore.shareNote() and NoteStore.publishNote() functions.
    /// </summary>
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

    /// <summary>
    /// true to include the application data of a given note in
    /// return notes.  This includes elements.
    /// </summary>
    public bool IncludeNoteAppDataValues
    {
      get
      {
        return _includeNoteAppDataValues;
      }
      set
      {
        __isset.includeNoteAppDataValues = true;
        this._includeNoteAppDataValues = value;
      }
    }

    /// <summary>
    /// true to include the resource application data of each resource.
    /// </summary>
    public bool IncludeResourceAppDataValues
    {
      get
      {
        return _includeResourceAppDataValues;
      }
      set
      {
        __isset.includeResourceAppDataValues = true;
        this._includeResourceAppDataValues = value;
      }
    }

    /// <summary>
    /// true to include information about account limits and its usage.
    /// </summary>
    public bool IncludeAccountLimits
    {
      get
      {
        return _includeAccountLimits;
      }
      set
      {
        __isset.includeAccountLimits = true;
        this._includeAccountLimits = value;
      }
    }


    /// <summary>
    /// All values and flags start false, so nothing is sent until a property is assigned.
    /// </summary>
    public NoteResultSpec()
    {
    }

    /// <summary>
    /// Produces an independent object. Each field keeps both its value and whether it was set, so
    /// the copy writes, compares and hashes exactly like the source.
    /// </summary>
    public NoteResultSpec DeepCopy()
    {
      var tmp138 = new NoteResultSpec();
      if ((__isset.includeContent))
      {
        tmp138.IncludeContent = this.IncludeContent;
      }
      // Copying the flag after the value matters when the source field is unset. The setter is
      // then skipped, and this line keeps the copy unset too. When the field is set, the setter
      // has already raised the flag and this assignment changes nothing.
      tmp138.__isset.includeContent = this.__isset.includeContent;
      if ((__isset.includeResourcesData))
      {
        tmp138.IncludeResourcesData = this.IncludeResourcesData;
      }
      tmp138.__isset.includeResourcesData = this.__isset.includeResourcesData;
      if ((__isset.includeResourcesRecognition))
      {
        tmp138.IncludeResourcesRecognition = this.IncludeResourcesRecognition;
      }
      tmp138.__isset.includeResourcesRecognition = this.__isset.includeResourcesRecognition;
      if ((__isset.includeResourcesAlternateData))
      {
        tmp138.IncludeResourcesAlternateData = this.IncludeResourcesAlternateData;
      }
      tmp138.__isset.includeResourcesAlternateData = this.__isset.includeResourcesAlternateData;
      if ((__isset.includeSharedNotes))
      {
        tmp138.IncludeSharedNotes = this.IncludeSharedNotes;
      }
      tmp138.__isset.includeSharedNotes = this.__isset.includeSharedNotes;
      if ((__isset.includeNoteAppDataValues))
      {
        tmp138.IncludeNoteAppDataValues = this.IncludeNoteAppDataValues;
      }
      tmp138.__isset.includeNoteAppDataValues = this.__isset.includeNoteAppDataValues;
      if ((__isset.includeResourceAppDataValues))
      {
        tmp138.IncludeResourceAppDataValues = this.IncludeResourceAppDataValues;
      }
      tmp138.__isset.includeResourceAppDataValues = this.__isset.includeResourceAppDataValues;
      if ((__isset.includeAccountLimits))
      {
        tmp138.IncludeAccountLimits = this.IncludeAccountLimits;
      }
      tmp138.__isset.includeAccountLimits = this.__isset.includeAccountLimits;
      return tmp138;
    }

    public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // The depth counter is raised before any reading and lowered in the finally block. It stays
      // balanced even when a read throws or is cancelled.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          // Fields may arrive in any order or not at all. The loop runs until the stop marker, and
          // fields that never arrive stay unset.
          if (field.Type == TType.Stop)
          {
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.Bool)
              {
                // Assigning through the property also sets the matching flag. A field read from
                // the wire is therefore treated as set, and is written back out and compared like
                // one.
                IncludeContent = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                // A known field ID arriving with a type other than Bool is skipped rather than
                // rejected. The property and its flag keep whatever they held before.
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.Bool)
              {
                IncludeResourcesData = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.Bool)
              {
                IncludeResourcesRecognition = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.Bool)
              {
                IncludeResourcesAlternateData = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.Bool)
              {
                IncludeSharedNotes = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.Bool)
              {
                IncludeNoteAppDataValues = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.Bool)
              {
                IncludeResourceAppDataValues = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 8:
              if (field.Type == TType.Bool)
              {
                IncludeAccountLimits = await iprot.ReadBoolAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              // Unknown field IDs are skipped, so a message carrying fields this class does not
              // define still reads without error.
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Called after every field, including skipped ones, so the protocol's per-field
          // bookkeeping stays paired with ReadFieldBeginAsync.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      // Same pairing as in ReadAsync. The depth is restored in the finally block even if a write
      // fails midway.
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new TStruct("NoteResultSpec");
        await oprot.WriteStructBeginAsync(struc, cancellationToken);
        // One TField instance is reused for every field. Each block overwrites its name, type and
        // ID before writing.
        var field = new TField();
        // Only fields whose flag is set are written, so a freshly built spec goes out as an empty
        // struct. The IDs written here must match the case labels in ReadAsync, or values would
        // land in the wrong property or be skipped.
        if ((__isset.includeContent))
        {
          field.Name = "includeContent";
          field.Type = TType.Bool;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeContent, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeResourcesData))
        {
          field.Name = "includeResourcesData";
          field.Type = TType.Bool;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResourcesData, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeResourcesRecognition))
        {
          field.Name = "includeResourcesRecognition";
          field.Type = TType.Bool;
          field.ID = 3;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResourcesRecognition, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeResourcesAlternateData))
        {
          field.Name = "includeResourcesAlternateData";
          field.Type = TType.Bool;
          field.ID = 4;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResourcesAlternateData, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeSharedNotes))
        {
          field.Name = "includeSharedNotes";
          field.Type = TType.Bool;
          field.ID = 5;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeSharedNotes, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeNoteAppDataValues))
        {
          field.Name = "includeNoteAppDataValues";
          field.Type = TType.Bool;
          field.ID = 6;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeNoteAppDataValues, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeResourceAppDataValues))
        {
          field.Name = "includeResourceAppDataValues";
          field.Type = TType.Bool;
          field.ID = 7;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeResourceAppDataValues, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((__isset.includeAccountLimits))
        {
          field.Name = "includeAccountLimits";
          field.Type = TType.Bool;
          field.ID = 8;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteBoolAsync(IncludeAccountLimits, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker ends the struct. The reader's loop only exits when it sees TType.Stop,
        // so leaving this out would make the reader run on into whatever follows.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    public override bool Equals(object that)
    {
      var other = that as NoteResultSpec;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Two specs are equal only when the same fields are set and each set field has the same
      // value. A field left unset and a field set to false are not equal. The stored value of an
      // unset field is ignored, whatever it holds.
      return ((__isset.includeContent == other.__isset.includeContent) && ((!__isset.includeContent) || (System.Object.Equals(IncludeContent, other.IncludeContent))))
        && ((__isset.includeResourcesData == other.__isset.includeResourcesData) && ((!__isset.includeResourcesData) || (System.Object.Equals(IncludeResourcesData, other.IncludeResourcesData))))
        && ((__isset.includeResourcesRecognition == other.__isset.includeResourcesRecognition) && ((!__isset.includeResourcesRecognition) || (System.Object.Equals(IncludeResourcesRecognition, other.IncludeResourcesRecognition))))
        && ((__isset.includeResourcesAlternateData == other.__isset.includeResourcesAlternateData) && ((!__isset.includeResourcesAlternateData) || (System.Object.Equals(IncludeResourcesAlternateData, other.IncludeResourcesAlternateData))))
        && ((__isset.includeSharedNotes == other.__isset.includeSharedNotes) && ((!__isset.includeSharedNotes) || (System.Object.Equals(IncludeSharedNotes, other.IncludeSharedNotes))))
        && ((__isset.includeNoteAppDataValues == other.__isset.includeNoteAppDataValues) && ((!__isset.includeNoteAppDataValues) || (System.Object.Equals(IncludeNoteAppDataValues, other.IncludeNoteAppDataValues))))
        && ((__isset.includeResourceAppDataValues == other.__isset.includeResourceAppDataValues) && ((!__isset.includeResourceAppDataValues) || (System.Object.Equals(IncludeResourceAppDataValues, other.IncludeResourceAppDataValues))))
        && ((__isset.includeAccountLimits == other.__isset.includeAccountLimits) && ((!__isset.includeAccountLimits) || (System.Object.Equals(IncludeAccountLimits, other.IncludeAccountLimits))));
    }

    public override int GetHashCode() {
      // Only set fields are mixed in, which matches Equals. With nothing set the result is 157.
      // With only IncludeContent set to true it is 157 * 397 + 1 = 62330. Set to false, it is
      // 62329, which still differs from the empty spec. Unchecked lets the repeated multiplication
      // wrap instead of throwing.
      int hashcode = 157;
      unchecked {
        if((__isset.includeContent))
          hashcode = (hashcode * 397) + IncludeContent.GetHashCode();
        if((__isset.includeResourcesData))
          hashcode = (hashcode * 397) + IncludeResourcesData.GetHashCode();
        if((__isset.includeResourcesRecognition))
          hashcode = (hashcode * 397) + IncludeResourcesRecognition.GetHashCode();
        if((__isset.includeResourcesAlternateData))
          hashcode = (hashcode * 397) + IncludeResourcesAlternateData.GetHashCode();
        if((__isset.includeSharedNotes))
          hashcode = (hashcode * 397) + IncludeSharedNotes.GetHashCode();
        if((__isset.includeNoteAppDataValues))
          hashcode = (hashcode * 397) + IncludeNoteAppDataValues.GetHashCode();
        if((__isset.includeResourceAppDataValues))
          hashcode = (hashcode * 397) + IncludeResourceAppDataValues.GetHashCode();
        if((__isset.includeAccountLimits))
          hashcode = (hashcode * 397) + IncludeAccountLimits.GetHashCode();
      }
      return hashcode;
    }

    public override string ToString()
    {
      var __sb = new StringBuilder("NoteResultSpec(");
      // Counts the fields printed so far, so a separator goes before every field except the first.
      // With nothing set the result is "NoteResultSpec()".
      int tmp139 = 0;
      if((__isset.includeContent))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeContent: ");
        IncludeContent.ToString(__sb);
      }
      if((__isset.includeResourcesData))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeResourcesData: ");
        IncludeResourcesData.ToString(__sb);
      }
      if((__isset.includeResourcesRecognition))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeResourcesRecognition: ");
        IncludeResourcesRecognition.ToString(__sb);
      }
      if((__isset.includeResourcesAlternateData))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeResourcesAlternateData: ");
        IncludeResourcesAlternateData.ToString(__sb);
      }
      if((__isset.includeSharedNotes))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeSharedNotes: ");
        IncludeSharedNotes.ToString(__sb);
      }
      if((__isset.includeNoteAppDataValues))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeNoteAppDataValues: ");
        IncludeNoteAppDataValues.ToString(__sb);
      }
      if((__isset.includeResourceAppDataValues))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeResourceAppDataValues: ");
        IncludeResourceAppDataValues.ToString(__sb);
      }
      if((__isset.includeAccountLimits))
      {
        if(0 < tmp139++) { __sb.Append(", "); }
        __sb.Append("IncludeAccountLimits: ");
        IncludeAccountLimits.ToString(__sb);
      }
      __sb.Append(')');
      return __sb.ToString();
    }
  }

}
