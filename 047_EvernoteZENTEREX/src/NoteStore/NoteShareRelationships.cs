/*
 * Holds a note's share relationships (lists of invitation and membership relationships, plus
 * restrictions on invitations) and moves them to and from a Thrift protocol. Each property setter
 * marks its field as present in __isset, and ReadAsync fills fields through those setters.
 * DeepCopy, WriteAsync, GetHashCode and ToString act only on fields that are both flagged and
 * non-null, while Equals compares the flags first and then only the flagged values. ReadAsync and
 * WriteAsync agree on field IDs 1 to 3, so the two must change together.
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

namespace Evernote.ZENTEREX.NoteStore
{
  /// <summary>
  /// Every field is optional: a field counts as present only through its __isset flag, not through
  /// its value alone.
  /// </summary>
  public class NoteShareRelationships : TBase, TUnionBase
  {
    /// <summary>
    /// Backing fields are private, so outside code can only change them through the properties,
    /// which always set the matching flag.
    /// </summary>
    private List<NoteInvitationShareRelationship> _invitations;
    private List<NoteMemberShareRelationship> _memberships;
    private NoteShareRelationshipRestrictions _invitationRestrictions;

    public List<NoteInvitationShareRelationship> Invitations
    {
      get
      {
        return _invitations;
      }
      set
      {
        // The flag is set even when value is null; such a field is then skipped by WriteAsync,
        // DeepCopy, GetHashCode and ToString, but still counts as set in Equals.
        __isset.invitations = true;
        _invitations = value;
      }
    }

    public List<NoteMemberShareRelationship> Memberships
    {
      get
      {
        return _memberships;
      }
      set
      {
        __isset.memberships = true;
        _memberships = value;
      }
    }

    public NoteShareRelationshipRestrictions InvitationRestrictions
    {
      get
      {
        return _invitationRestrictions;
      }
      set
      {
        __isset.invitationRestrictions = true;
        _invitationRestrictions = value;
      }
    }


    /// <summary>
    /// Public and mutable, so a caller can clear a flag to drop a field from writing, copying and
    /// comparison without touching the stored value.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool invitations;
      public bool memberships;
      public bool invitationRestrictions;
    }

    public NoteShareRelationships() {
    }

    /// <summary>
    /// Copies only flagged, non-null values, but always copies each flag afterwards, so a field
    /// that is set but null stays set and null in the copy.
    /// </summary>
    public NoteShareRelationships DeepCopy()
    {
      var tmp303 = new NoteShareRelationships();
      if ((Invitations != null) && __isset.invitations)
      {
        tmp303.Invitations = this.Invitations.DeepCopy();
      }
      tmp303.__isset.invitations = this.__isset.invitations;
      if ((Memberships != null) && __isset.memberships)
      {
        tmp303.Memberships = this.Memberships.DeepCopy();
      }
      tmp303.__isset.memberships = this.__isset.memberships;
      if ((InvitationRestrictions != null) && __isset.invitationRestrictions)
      {
        tmp303.InvitationRestrictions = (NoteShareRelationshipRestrictions)this.InvitationRestrictions.DeepCopy();
      }
      tmp303.__isset.invitationRestrictions = this.__isset.invitationRestrictions;
      return tmp303;
    }

    /// <summary>
    /// Reads fields until the Stop marker; an unknown ID, or a known ID arriving with the wrong
    /// wire type, is skipped, so that field stays unset. The recursion depth is raised for this
    /// struct and lowered in finally, so it is restored even when a read throws.
    /// </summary>
    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop) { 
            break;
          }
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.List)
              {
                {
                  TList _list308 = await iprot.ReadListBeginAsync(cancellationToken);
                  // Sized from the list header's count; this replaces any earlier list and sets
                  // the flag, even for a count of zero.
                  Invitations = new List<NoteInvitationShareRelationship>(_list308.Count);
                  for(int _i309 = 0; _i309 < _list308.Count; ++_i309)
                  {
                    NoteInvitationShareRelationship _elem310;
                    _elem310 = new NoteInvitationShareRelationship();
                    await _elem310.ReadAsync(iprot, cancellationToken);
                    Invitations.Add(_elem310);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              }
              else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.List)
              {
                {
                  TList _list311 = await iprot.ReadListBeginAsync(cancellationToken);
                  Memberships = new List<NoteMemberShareRelationship>(_list311.Count);
                  for(int _i312 = 0; _i312 < _list311.Count; ++_i312)
                  {
                    NoteMemberShareRelationship _elem313;
                    _elem313 = new NoteMemberShareRelationship();
                    await _elem313.ReadAsync(iprot, cancellationToken);
                    Memberships.Add(_elem313);
                  }
                  await iprot.ReadListEndAsync(cancellationToken);
                }
              }
              else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.Struct)
              {
                // A fresh instance is always created, so a repeated field 3 overwrites the earlier
                // value rather than merging into it.
                InvitationRestrictions = new NoteShareRelationshipRestrictions();
                await InvitationRestrictions.ReadAsync(iprot, cancellationToken);
              }
              else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default:
              // Skipping consumes the whole unknown value, so the next ReadFieldBeginAsync starts
              // on a field boundary.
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

    /// <summary>
    /// Emits only flagged, non-null fields, in ascending ID order, reusing a single TField
    /// descriptor by resetting its name, type and ID for each one.
    /// </summary>
    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var tmp314 = new TStruct("NoteShareRelationships");
        await oprot.WriteStructBeginAsync(tmp314, cancellationToken);
        var tmp315 = new TField();
        if ((Invitations != null) && __isset.invitations)
        {
          tmp315.Name = "invitations";
          tmp315.Type = TType.List;
          tmp315.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp315, cancellationToken);
          {
            // The header declares struct elements and the current count; each element then writes
            // itself, so the count must not change while writing.
            await oprot.WriteListBeginAsync(new TList(TType.Struct, Invitations.Count), cancellationToken);
            foreach (NoteInvitationShareRelationship _iter316 in Invitations)
            {
              await _iter316.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Memberships != null) && __isset.memberships)
        {
          tmp315.Name = "memberships";
          tmp315.Type = TType.List;
          tmp315.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp315, cancellationToken);
          {
            await oprot.WriteListBeginAsync(new TList(TType.Struct, Memberships.Count), cancellationToken);
            foreach (NoteMemberShareRelationship _iter317 in Memberships)
            {
              await _iter317.WriteAsync(oprot, cancellationToken);
            }
            await oprot.WriteListEndAsync(cancellationToken);
          }
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((InvitationRestrictions != null) && __isset.invitationRestrictions)
        {
          tmp315.Name = "invitationRestrictions";
          tmp315.Type = TType.Struct;
          tmp315.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp315, cancellationToken);
          await InvitationRestrictions.WriteAsync(oprot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // This Stop marker is what ends the loop in ReadAsync; without it a reader would run on
        // into whatever follows.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Two objects are equal when every flag matches and each flagged pair of values is equal;
    /// unflagged values are ignored. For example, if invitations is unflagged on both sides,
    /// differing lists still compare equal, but set-and-null against set-with-a-list is unequal.
    /// TCollections.Equals compares the lists by their contents.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as NoteShareRelationships;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.invitations == other.__isset.invitations) && ((!__isset.invitations) || (TCollections.Equals(Invitations, other.Invitations))))
        && ((__isset.memberships == other.__isset.memberships) && ((!__isset.memberships) || (TCollections.Equals(Memberships, other.Memberships))))
        && ((__isset.invitationRestrictions == other.__isset.invitationRestrictions) && ((!__isset.invitationRestrictions) || (System.Object.Equals(InvitationRestrictions, other.InvitationRestrictions))));
    }

    /// <summary>
    /// Starts at 157 and folds in each present field as hash times 397 plus the field hash,
    /// wrapping on overflow because of unchecked. With only memberships present and a list hash h,
    /// the result is 62329 + h. Unflagged fields are left out, as Equals ignores them, so equal
    /// objects hash alike.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      unchecked {
        if ((Invitations != null) && __isset.invitations)
        {
          hashcode = (hashcode * 397) + TCollections.GetHashCode(Invitations);
        }
        if ((Memberships != null) && __isset.memberships)
        {
          hashcode = (hashcode * 397) + TCollections.GetHashCode(Memberships);
        }
        if ((InvitationRestrictions != null) && __isset.invitationRestrictions)
        {
          hashcode = (hashcode * 397) + InvitationRestrictions.GetHashCode();
        }
      }
      return hashcode;
    }

    public override string ToString()
    {
      var tmp318 = new StringBuilder("NoteShareRelationships(");
      // Counts the fields appended so far; the post-increment check adds ", " only before the
      // second and later fields.
      int tmp319 = 0;
      if ((Invitations != null) && __isset.invitations)
      {
        if(0 < tmp319++) { tmp318.Append(", "); }
        tmp318.Append("Invitations: ");
        // Appends the list's text directly into the same builder rather than building a separate
        // string.
        Invitations.ToString(tmp318);
      }
      if ((Memberships != null) && __isset.memberships)
      {
        if(0 < tmp319++) { tmp318.Append(", "); }
        tmp318.Append("Memberships: ");
        Memberships.ToString(tmp318);
      }
      if ((InvitationRestrictions != null) && __isset.invitationRestrictions)
      {
        if(0 < tmp319++) { tmp318.Append(", "); }
        tmp318.Append("InvitationRestrictions: ");
        InvitationRestrictions.ToString(tmp318);
      }
      // With no fields present the result is just the type name in parentheses.
      tmp318.Append(')');
      return tmp318.ToString();
    }
  }

}
