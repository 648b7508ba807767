/*
 * Holds a notebook-share template of four optional fields (notebook GUID, recipient contacts,
 * privilege level and recipient thread ID) and moves it to and from a Thrift protocol stream. Each
 * property setter raises a matching flag in the public Isset struct, and every other member
 * consults those flags to decide whether a field is present. ReadAsync fills fields from the
 * stream by field ID, and WriteAsync emits only the flagged ones, so an object read back from its
 * own output carries the same flags. DeepCopy, Equals, GetHashCode and ToString follow the same
 * presence rules, so unset fields never affect copies, comparisons or text.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
#pragma warning disable IDE0079 // Remove unnecessary suppression
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0083 // Use pattern matching
#pragma warning disable IDE0060 // Remove unused parameter
#pragma warning disable RCS1171 // Simplify (coalesce) expression.
#pragma warning disable RCS1124 // Inline local variable.
#pragma warning disable RCS1243 // Duplicate word in a comment.
#pragma warning disable RCS1138 // Add summary to documentation comment.
#pragma warning disable RCS1090 // Add call to 'ConfigureAwait' (or vice versa).
#pragma warning disable RCS1118 // Mark local variable as const.
#pragma warning disable RCS1139 // Add summary element to documentation comment.
#pragma warning disable RCS1146 // Convert conditional expression to null propagating expression.

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  /// Implements both TBase and TUnionBase, yet nothing here limits it to one field at a time; any
  /// combination of the four may be set.
  /// </summary>
  public class NotebookShareTemplate : TBase, TUnionBase
  {
    private string _notebookGuid;
    private long _recipientThreadId;
    private List<Evernote.ZENTEREX.Type.Contact> _recipientContacts;
    private Evernote.ZENTEREX.Type.SharedNotebookPrivilegeLevel _privilege;

    public string NotebookGuid
    {
      get
      {
        return _notebookGuid;
      }
      set
      {
        // The flag goes up even when value is null, so a field can read as set while holding no
        // value; later checks test both.
        __isset.notebookGuid = true;
        this._notebookGuid = value;
      }
    }

    public long RecipientThreadId
    {
      get
      {
        return _recipientThreadId;
      }
      set
      {
        __isset.recipientThreadId = true;
        this._recipientThreadId = value;
      }
    }

    public List<Evernote.ZENTEREX.Type.Contact> RecipientContacts
    {
      get
      {
        return _recipientContacts;
      }
      set
      {
        __isset.recipientContacts = true;
        this._recipientContacts = value;
      }
    }

    /// <summary>
    /// 
    /// <seealso cref="Evernote.ZENTEREX.Type.SharedNotebookPrivilegeLevel"/>
    /// </summary>
    public Evernote.ZENTEREX.Type.SharedNotebookPrivilegeLevel Privilege
    {
      get
      {
        return _privilege;
      }
      set
      {
        __isset.privilege = true;
        this._privilege = value;
      }
    }


    /// <summary>
    /// Public and mutable, so callers can clear a flag directly to drop a field from writes, copies
    /// and equality without touching the stored value.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool notebookGuid;
      public bool recipientThreadId;
      public bool recipientContacts;
      public bool privilege;
    }

    public NotebookShareTemplate()
    {
    }

    public NotebookShareTemplate DeepCopy()
    {
      var tmp286 = new NotebookShareTemplate();
      // A GUID that is flagged but null is not assigned, yet the next line still copies the flag,
      // so the copy keeps the "set but null" state.
      if((NotebookGuid != null) && __isset.notebookGuid)
      {
        tmp286.NotebookGuid = this.NotebookGuid;
      }
      tmp286.__isset.notebookGuid = this.__isset.notebookGuid;
      if(__isset.recipientThreadId)
      {
        tmp286.RecipientThreadId = this.RecipientThreadId;
      }
      tmp286.__isset.recipientThreadId = this.__isset.recipientThreadId;
      if((RecipientContacts != null) && __isset.recipientContacts)
      {
        // Uses the list's DeepCopy extension rather than assigning the same reference, so adding
        // or removing entries in the copy leaves this list's membership unchanged.
        tmp286.RecipientContacts = this.RecipientContacts.DeepCopy();
      }
      tmp286.__isset.recipientContacts = this.__isset.recipientContacts;
      if(__isset.privilege)
      {
        tmp286.Privilege = this.Privilege;
      }
      tmp286.__isset.privilege = this.__isset.privilege;
      return tmp286;
    }

    public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
    {
      // Tracks nesting depth on the protocol while the Contact elements are read; the finally
      // block restores it even when reading throws or is cancelled.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        // Fields may arrive in any order and any may be absent; the loop runs until the Stop
        // marker, and absent fields keep their flags false.
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop)
          {
            break;
          }

          // Cases are keyed by wire ID, not declaration order: 1 GUID, 2 contacts, 3 privilege, 4
          // thread ID. A known ID carrying an unexpected type is skipped rather than rejected.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String)
              {
                NotebookGuid = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.I64)
              {
                RecipientThreadId = await iprot.ReadI64Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.List)
              {
                {
                  TList _list275 = await iprot.ReadListBeginAsync(cancellationToken);
                  // The wire count only sizes the initial capacity; a count of zero yields an
                  // empty list whose flag is still set, unlike an absent field.
                  RecipientContacts = new List<Evernote.ZENTEREX.Type.Contact>(_list275.Count);
                  for(int _i276 = 0; _i276 < _list275.Count; ++_i276)
                  {
                    // Each Contact is created fresh and reads its own nested struct before being
                    // added, so elements keep their wire order.
                    Evernote.ZENTEREX.Type.Contact _elem277 = new Evernote.ZENTEREX.Type.Contact();
                    await _elem277.ReadAsync(iprot, cancellationToken);
                    RecipientContacts.Add(_elem277);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.I32)
              {
                // Any 32-bit value is cast, including numbers that match no named
                // SharedNotebookPrivilegeLevel member.
                Privilege = (Evernote.ZENTEREX.Type.SharedNotebookPrivilegeLevel)await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              // Unknown IDs are skipped entirely, so data from peers with extra fields reads
              // without error.
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        // One TField instance is reused for every field; Name, Type and ID are overwritten before
        // each WriteFieldBeginAsync.
        var tmp278 = new TStruct("NotebookShareTemplate");
        await oprot.WriteStructBeginAsync(tmp278, cancellationToken);
        var tmp279 = new TField();
        // Reference fields need both a set flag and a non-null value to be written; value fields
        // need only the flag.
        if((NotebookGuid != null) && __isset.notebookGuid)
        {
          tmp279.Name = "notebookGuid";
          tmp279.Type = TType.String;
          tmp279.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp279, cancellationToken);
          await oprot.WriteStringAsync(NotebookGuid, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if((RecipientContacts != null) && __isset.recipientContacts)
        {
          tmp279.Name = "recipientContacts";
          tmp279.Type = TType.List;
          tmp279.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp279, cancellationToken);
          {
            // The list header declares element type Struct and the current count, so the list must
            // not change while it is being written.
            await oprot.WriteListBeginAsync(new TList(TType.Struct, RecipientContacts.Count), cancellationToken);
            foreach (Evernote.ZENTEREX.Type.Contact _iter280 in RecipientContacts)
            {
              await _iter280.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if(__isset.privilege)
        {
          tmp279.Name = "privilege";
          tmp279.Type = TType.I32;
          tmp279.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp279, cancellationToken);
          await oprot.WriteI32Async((int)Privilege, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Written last because fields go out in ascending ID order, even though the thread ID is
        // declared second.
        if(__isset.recipientThreadId)
        {
          tmp279.Name = "recipientThreadId";
          tmp279.Type = TType.I64;
          tmp279.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp279, cancellationToken);
          await oprot.WriteI64Async(RecipientThreadId, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The Stop marker is what ends the reader's field loop on the other side.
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
      var other = that as NotebookShareTemplate;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Flags must match first; a value is compared only when its field is set, so two objects
      // with the same unset field are equal whatever they store there. Contacts are compared
      // element-wise through TCollections.Equals.
      return ((__isset.notebookGuid == other.__isset.notebookGuid) && ((!__isset.notebookGuid) || (System.Object.Equals(NotebookGuid, other.NotebookGuid))))
        && ((__isset.recipientThreadId == other.__isset.recipientThreadId) && ((!__isset.recipientThreadId) || (System.Object.Equals(RecipientThreadId, other.RecipientThreadId))))
        && ((__isset.recipientContacts == other.__isset.recipientContacts) && ((!__isset.recipientContacts) || (TCollections.Equals(RecipientContacts, other.RecipientContacts))))
        && ((__isset.privilege == other.__isset.privilege) && ((!__isset.privilege) || (System.Object.Equals(Privilege, other.Privilege))));
    }

    public override int GetHashCode() {
      unchecked {
        // Starts at 157 and, for each present field in declaration order, multiplies by 397 and
        // adds its hash. With only RecipientThreadId = 5 set: 157 * 397 + 5 = 62334. unchecked
        // lets the arithmetic wrap instead of throwing.
        var hashcode = 157;
        // Skipping unset or null fields mirrors Equals, which ignores unset fields, so equal
        // objects give equal hashes.
        if((NotebookGuid != null) && __isset.notebookGuid)
        {
          hashcode = (hashcode * 397) + NotebookGuid.GetHashCode();
        }
        if(__isset.recipientThreadId)
        {
          hashcode = (hashcode * 397) + RecipientThreadId.GetHashCode();
        }
        if((RecipientContacts != null) && __isset.recipientContacts)
        {
          hashcode = (hashcode * 397) + TCollections.GetHashCode(RecipientContacts);
        }
        if(__isset.privilege)
        {
          hashcode = (hashcode * 397) + Privilege.GetHashCode();
        }
        return hashcode;
      }
    }

    public override string ToString()
    {
      var __sb = new global::System.Text.StringBuilder("NotebookShareTemplate(");
      // Counts appended fields so the comma separator goes before every field except the first;
      // with only GUID and privilege set the text is "NotebookShareTemplate(NotebookGuid: ...,
      // Privilege: ...)".
      int tmp281 = 0;
      if((NotebookGuid != null) && __isset.notebookGuid)
      {
        if(0 < tmp281++) { __sb.Append(", "); }
        __sb.Append("NotebookGuid: ");
        // Calls the ToString(StringBuilder) extension, which appends to __sb.
        NotebookGuid.ToString(__sb);
      }
      if(__isset.recipientThreadId)
      {
        if(0 < tmp281++) { __sb.Append(", "); }
        __sb.Append("RecipientThreadId: ");
        RecipientThreadId.ToString(__sb);
      }
      if((RecipientContacts != null) && __isset.recipientContacts)
      {
        if(0 < tmp281++) { __sb.Append(", "); }
        __sb.Append("RecipientContacts: ");
        RecipientContacts.ToString(__sb);
      }
      if(__isset.privilege)
      {
        if(0 < tmp281++) { __sb.Append(", "); }
        __sb.Append("Privilege: ");
        Privilege.ToString(__sb);
      }
      // An object with no fields set prints as "NotebookShareTemplate()".
      __sb.Append(')');
      return __sb.ToString();
    }

  }
}
