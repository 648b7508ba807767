/*
 * Provides Equals, GetHashCode and DeepCopy extension methods for the Dictionary, List and
 * THashSet types declared below, one group of three per collection type, so value comparison and
 * cloning of collection-valued data can go through one static class. Each Equals casts the other
 * argument to the exact same collection type and returns false when that fails. It returns true
 * when both refer to one object, and otherwise hands both collections to Thrift's
 * TCollections.Equals. Each DeepCopy returns null for null input and otherwise fills a new
 * collection of the same type in source enumeration order, copying ints, longs and strings
 * directly and the generated element types through their own DeepCopy. The methods keep no state,
 * so they can be called in any order.
 */
namespace Evernote.ZENTEREX.NoteStore
{
  using Thrift.Collections;
  using Thrift;
  using Thrift.Protocol;
  using Thrift.Transport;
  using System;
  using Evernote.ZENTEREX.Error;
  using Evernote.ZENTEREX.Type;


  /// <summary>
  /// Stateless holder whose members are all extension methods taking the collection as their first
  /// parameter. Dictionary, List and THashSet already have instance Equals(object) and
  /// GetHashCode(), and C# prefers an applicable instance method over an extension method. So
  /// a.Equals(b) and a.GetHashCode() bind to those instance methods, and the bodies here run only
  /// when called as NoteStoreExtensions.Equals(a, b) or NoteStoreExtensions.GetHashCode(a).
  /// DeepCopy has no instance counterpart on List or Dictionary and binds through the ordinary
  /// a.DeepCopy() call.
  /// </summary>
  public static class NoteStoreExtensions
  {
    /// <summary>
    /// Determines whether the two Dictionary instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.Dictionary<string, int> instance, object that)
    {
      // The as cast gives null both for a null argument and for any object that is not a
      // Dictionary<string, int> or a subclass of it. A Dictionary<string, string> or a List
      // therefore compares unequal here instead of throwing an InvalidCastException.
      var other = that as global::System.Collections.Generic.Dictionary<string, int>;
      if (other == null)
        return false;

      // A dictionary compared with itself returns true at once, without walking its entries.
      if (object.ReferenceEquals(instance, other))
        return true;

      // Two distinct dictionaries reach Thrift's TCollections.Equals, which alone decides whether
      // their contents match; this method adds no content check of its own.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.Dictionary<string, int> instance)
    {
      // The hash also comes from TCollections, so Equals and GetHashCode both rest on Thrift's
      // view of the contents. Changing how one of them treats the contents without changing the
      // other would let equal dictionaries hash differently.
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Builds an independent dictionary from the source's own keys and values. With string keys and
    /// int values this is enough for a full copy, because strings can't be changed in place and
    /// ints are copied by value. Example: {"a": 1, "b": 2} gives a new {"a": 1, "b": 2}, and adding
    /// or removing entries in either leaves the other unchanged.
    /// </summary>
    public static global::System.Collections.Generic.Dictionary<string, int> DeepCopy(this global::System.Collections.Generic.Dictionary<string, int> source)
    {
      // Null maps to null rather than to an empty dictionary, so callers can still tell an absent
      // collection from an empty one.
      if (source == null)
        return null;

      // Passing source.Count as the initial capacity lets the loop add every entry without the
      // dictionary growing its storage midway.
      var tmp399 = new global::System.Collections.Generic.Dictionary<string, int>(source.Count);
      foreach (var item400 in source)
      {
        // A Dictionary key is never null, so the conditional always takes its first branch and
        // reuses the same string reference. Add can't meet a duplicate key because the source's
        // keys are already distinct.
        tmp399.Add(((item400.Key!= null) ? (item400.Key) : null), item400.Value);
      }
      return tmp399;
    }


    /// <summary>
    /// Determines whether the two Dictionary instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.Dictionary<string, string> instance, object that)
    {
      // Only another Dictionary<string, string> passes this cast. A Dictionary<string, int>
      // holding the same keys returns false, because the generic arguments must match.
      var other = that as global::System.Collections.Generic.Dictionary<string, string>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Content comparison of two separate string-to-string dictionaries is left entirely to
      // TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.Dictionary<string, string> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Follows the int-valued copy above, except that values here are strings and may be null.
    /// </summary>
    public static global::System.Collections.Generic.Dictionary<string, string> DeepCopy(this global::System.Collections.Generic.Dictionary<string, string> source)
    {
      if (source == null)
        return null;

      // An empty source yields an empty dictionary with capacity zero, not null.
      var tmp405 = new global::System.Collections.Generic.Dictionary<string, string>(source.Count);
      foreach (var item406 in source)
      {
        // Both conditionals return their input unchanged, so keys and values are the source's
        // string references. A null value stays null. Example: {"k": null, "m": "x"} copies to
        // {"k": null, "m": "x"}.
        tmp405.Add(((item406.Key!= null) ? (item406.Key) : null), ((item406.Value!= null) ? (item406.Value) : null));
      }
      return tmp405;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason> instance, object that)
    {
      // Equality for this list type follows the same cast, identity and TCollections steps as the
      // dictionary overloads.
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason> instance)
    {
      // Left to TCollections, like the other hashes, so it stays consistent with the
      // TCollections-based Equals of this list type.
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Unlike the lists of generated types further down, these elements are appended as they are,
    /// with no DeepCopy call and no null test. The copy holds exactly the source's element values
    /// in the same order.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason> source)
    {
      if (source == null)
        return null;

      // An empty source gives an empty list, not null. Only a null source returns null.
      var tmp411 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Error.ZENTEREXInvalidContactReason>(source.Count);
      foreach (var item412 in source)
      {
        tmp411.Add(item412);
      }
      return tmp411;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<InvitationShareRelationship> instance, object that)
    {
      // A list of a related type, such as List<NoteInvitationShareRelationship>, fails this cast
      // even when its items look alike.
      var other = that as global::System.Collections.Generic.List<InvitationShareRelationship>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<InvitationShareRelationship> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Deep copy by element: each non-null item is replaced by the result of its own DeepCopy, and
    /// each null item stays null, so count and order match the source. Example: [a, null, b]
    /// becomes [copy of a, null, copy of b].
    /// </summary>
    public static global::System.Collections.Generic.List<InvitationShareRelationship> DeepCopy(this global::System.Collections.Generic.List<InvitationShareRelationship> source)
    {
      if (source == null)
        return null;

      var tmp417 = new global::System.Collections.Generic.List<InvitationShareRelationship>(source.Count);
      foreach (var item418 in source)
      {
        // The null test lets null elements pass through without calling DeepCopy on them, so a
        // list holding nulls can be copied as-is.
        tmp417.Add(((item418 != null) ? (item418.DeepCopy()) : null));
      }
      return tmp417;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<ManageNoteSharesError> instance, object that)
    {
      // A List<ManageNotebookSharesError> fails this cast even with matching contents, since the
      // generic argument must be ManageNoteSharesError.
      var other = that as global::System.Collections.Generic.List<ManageNoteSharesError>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<ManageNoteSharesError> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// The new list holds new element objects made by DeepCopy rather than the source's references.
    /// Null slots are the only ones that line up directly between source and copy.
    /// </summary>
    public static global::System.Collections.Generic.List<ManageNoteSharesError> DeepCopy(this global::System.Collections.Generic.List<ManageNoteSharesError> source)
    {
      if (source == null)
        return null;

      var tmp423 = new global::System.Collections.Generic.List<ManageNoteSharesError>(source.Count);
      foreach (var item424 in source)
      {
        tmp423.Add(((item424 != null) ? (item424.DeepCopy()) : null));
      }
      return tmp423;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<ManageNotebookSharesError> instance, object that)
    {
      // Returns false for a null argument as well as for any object of another type. The instance
      // parameter itself is not null-checked.
      var other = that as global::System.Collections.Generic.List<ManageNotebookSharesError>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<ManageNotebookSharesError> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// The loop walks the source in order and appends, so index i of the copy always corresponds to
    /// index i of the source.
    /// </summary>
    public static global::System.Collections.Generic.List<ManageNotebookSharesError> DeepCopy(this global::System.Collections.Generic.List<ManageNotebookSharesError> source)
    {
      if (source == null)
        return null;

      var tmp429 = new global::System.Collections.Generic.List<ManageNotebookSharesError>(source.Count);
      foreach (var item430 in source)
      {
        tmp429.Add(((item430 != null) ? (item430.DeepCopy()) : null));
      }
      return tmp429;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<MemberShareRelationship> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<MemberShareRelationship>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Two distinct lists of this type, even two empty ones, reach TCollections here. Only the
      // very same list object short-circuits to true.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<MemberShareRelationship> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Work grows with the list length plus whatever each MemberShareRelationship's DeepCopy does
    /// for its element.
    /// </summary>
    public static global::System.Collections.Generic.List<MemberShareRelationship> DeepCopy(this global::System.Collections.Generic.List<MemberShareRelationship> source)
    {
      if (source == null)
        return null;

      var tmp435 = new global::System.Collections.Generic.List<MemberShareRelationship>(source.Count);
      foreach (var item436 in source)
      {
        tmp435.Add(((item436 != null) ? (item436.DeepCopy()) : null));
      }
      return tmp435;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<NoteInvitationShareRelationship> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<NoteInvitationShareRelationship>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // No length or element check happens before this call. Lists of different sizes are judged
      // by TCollections as well.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<NoteInvitationShareRelationship> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Changing the returned list with Add, Remove or reordering never changes the source list,
    /// because a new List is built instead of wrapping the source.
    /// </summary>
    public static global::System.Collections.Generic.List<NoteInvitationShareRelationship> DeepCopy(this global::System.Collections.Generic.List<NoteInvitationShareRelationship> source)
    {
      if (source == null)
        return null;

      var tmp441 = new global::System.Collections.Generic.List<NoteInvitationShareRelationship>(source.Count);
      foreach (var item442 in source)
      {
        tmp441.Add(((item442 != null) ? (item442.DeepCopy()) : null));
      }
      return tmp441;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<NoteMemberShareRelationship> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<NoteMemberShareRelationship>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    /// <summary>
    /// The hash comes from TCollections, matching the TCollections-based Equals above.
    /// </summary>
    public static int GetHashCode(this global::System.Collections.Generic.List<NoteMemberShareRelationship> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Uses the same null-in-null-out rule and per-element DeepCopy as the other lists of generated
    /// types.
    /// </summary>
    public static global::System.Collections.Generic.List<NoteMemberShareRelationship> DeepCopy(this global::System.Collections.Generic.List<NoteMemberShareRelationship> source)
    {
      if (source == null)
        return null;

      var tmp447 = new global::System.Collections.Generic.List<NoteMemberShareRelationship>(source.Count);
      foreach (var item448 in source)
      {
        tmp447.Add(((item448 != null) ? (item448.DeepCopy()) : null));
      }
      return tmp447;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<NoteMetadata> instance, object that)
    {
      // Passing a non-list object, such as a single NoteMetadata, fails the cast and yields false.
      var other = that as global::System.Collections.Generic.List<NoteMetadata>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<NoteMetadata> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Example: a source with two entries, the second null, gives a two-entry list holding a
    /// DeepCopy of the first entry and null.
    /// </summary>
    public static global::System.Collections.Generic.List<NoteMetadata> DeepCopy(this global::System.Collections.Generic.List<NoteMetadata> source)
    {
      if (source == null)
        return null;

      var tmp453 = new global::System.Collections.Generic.List<NoteMetadata>(source.Count);
      foreach (var item454 in source)
      {
        tmp453.Add(((item454 != null) ? (item454.DeepCopy()) : null));
      }
      return tmp453;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<NoteVersionId> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<NoteVersionId>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Identity is checked only after the type check, so comparing a list with itself returns
      // true without calling TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<NoteVersionId> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// The result is presized to source.Count and then filled, so its Count always equals the
    /// source's Count, nulls included.
    /// </summary>
    public static global::System.Collections.Generic.List<NoteVersionId> DeepCopy(this global::System.Collections.Generic.List<NoteVersionId> source)
    {
      if (source == null)
        return null;

      var tmp459 = new global::System.Collections.Generic.List<NoteVersionId>(source.Count);
      foreach (var item460 in source)
      {
        tmp459.Add(((item460 != null) ? (item460.DeepCopy()) : null));
      }
      return tmp459;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // A Contact list compared with any other type, including a List<UserIdentity>, is reported
      // unequal.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Contacts are copied one at a time through Contact.DeepCopy. Apart from null slots, the
    /// result shares no element object with the source.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact> source)
    {
      if (source == null)
        return null;

      var tmp465 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Contact>(source.Count);
      foreach (var item466 in source)
      {
        tmp465.Add(((item466 != null) ? (item466.DeepCopy()) : null));
      }
      return tmp465;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Beyond the type and identity checks, the outcome for two different lists is whatever
      // TCollections.Equals reports.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Each LinkedNotebook is copied through its own DeepCopy. A null entry in the source comes
    /// through as a null entry in the copy.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook> source)
    {
      if (source == null)
        return null;

      var tmp471 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.LinkedNotebook>(source.Count);
      foreach (var item472 in source)
      {
        tmp471.Add(((item472 != null) ? (item472.DeepCopy()) : null));
      }
      return tmp471;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Separate lists with the same notes are judged by TCollections, not by reference, so two
      // copies made by DeepCopy are compared through that helper.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Each Note goes through its own DeepCopy, so whatever nested data that method copies is
    /// copied once for every note in the list.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note> source)
    {
      if (source == null)
        return null;

      var tmp477 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Note>(source.Count);
      foreach (var item478 in source)
      {
        tmp477.Add(((item478 != null) ? (item478.DeepCopy()) : null));
      }
      return tmp477;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Same decision path as the other overloads: wrong type gives false, same object gives true,
      // anything else goes to TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Empty input gives an empty list, and null input gives null. Those two results must stay
    /// distinct for callers that test for null.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook> source)
    {
      if (source == null)
        return null;

      var tmp483 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Notebook>(source.Count);
      foreach (var item484 in source)
      {
        tmp483.Add(((item484 != null) ? (item484.DeepCopy()) : null));
      }
      return tmp483;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Like every Equals here, this never throws for a null or mistyped argument; the cast turns
      // both into a false result.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Null descriptors are kept in place, so positions in the copy line up with positions in the
    /// source.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor> source)
    {
      if (source == null)
        return null;

      var tmp489 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.NotebookDescriptor>(source.Count);
      foreach (var item490 in source)
      {
        tmp489.Add(((item490 != null) ? (item490.DeepCopy()) : null));
      }
      return tmp489;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Content equality of two separate RelatedContent lists rests with TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Each RelatedContent item is copied through its own DeepCopy. Whatever that method does with
    /// its own nested lists decides how deep the copy goes below this level.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent> source)
    {
      if (source == null)
        return null;

      var tmp495 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContent>(source.Count);
      foreach (var item496 in source)
      {
        tmp495.Add(((item496 != null) ? (item496.DeepCopy()) : null));
      }
      return tmp495;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // An image list is never equal to a RelatedContent list here, even if one holds the same
      // objects, since the cast requires RelatedContentImage as the element type.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Example: [img1, img2] gives a new list [copy of img1, copy of img2] in the same order.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage> source)
    {
      if (source == null)
        return null;

      var tmp501 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.RelatedContentImage>(source.Count);
      foreach (var item502 in source)
      {
        tmp501.Add(((item502 != null) ? (item502.DeepCopy()) : null));
      }
      return tmp501;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Different Resource lists are compared by TCollections and never by this method's own
      // logic.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Resources are copied one at a time through Resource.DeepCopy. Null entries are appended as
    /// null.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource> source)
    {
      if (source == null)
        return null;

      var tmp507 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Resource>(source.Count);
      foreach (var item508 in source)
      {
        tmp507.Add(((item508 != null) ? (item508.DeepCopy()) : null));
      }
      return tmp507;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Returns true for the same list object and leaves any other pair of SavedSearch lists to
      // TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Copies each SavedSearch through DeepCopy, and the new list is independent of the source in
    /// membership and order.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch> source)
    {
      if (source == null)
        return null;

      var tmp513 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SavedSearch>(source.Count);
      foreach (var item514 in source)
      {
        tmp513.Add(((item514 != null) ? (item514.DeepCopy()) : null));
      }
      return tmp513;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // A SharedNotebook list fails this cast, so it never compares equal to a SharedNote list.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Null-in gives null-out. Otherwise each SharedNote is copied through its own DeepCopy and
    /// nulls are kept.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote> source)
    {
      if (source == null)
        return null;

      var tmp519 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNote>(source.Count);
      foreach (var item520 in source)
      {
        tmp519.Add(((item520 != null) ? (item520.DeepCopy()) : null));
      }
      return tmp519;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Separate SharedNotebook lists are judged by TCollections.Equals.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Returns a new list of the same length, with each SharedNotebook replaced by its own copy.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook> source)
    {
      if (source == null)
        return null;

      var tmp525 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.SharedNotebook>(source.Count);
      foreach (var item526 in source)
      {
        tmp525.Add(((item526 != null) ? (item526.DeepCopy()) : null));
      }
      return tmp525;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Same type, identity and TCollections sequence as every other Equals in this class.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Each Tag is copied through Tag.DeepCopy. Example: [t1, null] becomes [copy of t1, null].
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag> source)
    {
      if (source == null)
        return null;

      var tmp531 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.Tag>(source.Count);
      foreach (var item532 in source)
      {
        tmp531.Add(((item532 != null) ? (item532.DeepCopy()) : null));
      }
      return tmp531;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // UserIdentity lists of different sizes or items are judged by TCollections, with no early
      // length check here.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Each UserIdentity is copied through its own DeepCopy, and null slots stay null.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity> source)
    {
      if (source == null)
        return null;

      var tmp537 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserIdentity>(source.Count);
      foreach (var item538 in source)
      {
        tmp537.Add(((item538 != null) ? (item538.DeepCopy()) : null));
      }
      return tmp537;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // A UserProfile list compared with a List<UserIdentity> returns false from the failed cast.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Copies each UserProfile through DeepCopy into a list presized to source.Count.
    /// </summary>
    public static global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile> DeepCopy(this global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile> source)
    {
      if (source == null)
        return null;

      var tmp543 = new global::System.Collections.Generic.List<Evernote.ZENTEREX.Type.UserProfile>(source.Count);
      foreach (var item544 in source)
      {
        tmp543.Add(((item544 != null) ? (item544.DeepCopy()) : null));
      }
      return tmp543;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<int> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<int>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Whether two int lists with the same numbers match is decided by TCollections.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<int> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Ints are value types, so appending each item copies it, and no null test is needed because
    /// an int can't be null. Example: [3, 1, 3] becomes a new [3, 1, 3], with duplicates and order
    /// kept.
    /// </summary>
    public static global::System.Collections.Generic.List<int> DeepCopy(this global::System.Collections.Generic.List<int> source)
    {
      if (source == null)
        return null;

      var tmp549 = new global::System.Collections.Generic.List<int>(source.Count);
      foreach (var item550 in source)
      {
        tmp549.Add(item550);
      }
      return tmp549;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<long> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<long>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // A List<int> with the same numbers is a different type and fails this cast, so it compares
      // unequal to a List<long>.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<long> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Same value copy as the int list. Each long is copied whole, so no narrowing or overflow can
    /// occur.
    /// </summary>
    public static global::System.Collections.Generic.List<long> DeepCopy(this global::System.Collections.Generic.List<long> source)
    {
      if (source == null)
        return null;

      var tmp555 = new global::System.Collections.Generic.List<long>(source.Count);
      foreach (var item556 in source)
      {
        tmp555.Add(item556);
      }
      return tmp555;
    }


    /// <summary>
    /// Determines whether the two List instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::System.Collections.Generic.List<string> instance, object that)
    {
      var other = that as global::System.Collections.Generic.List<string>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Separate string lists go to TCollections for their content comparison.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::System.Collections.Generic.List<string> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Null returns null. Otherwise a new list of the same strings, in the same order, is returned.
    /// </summary>
    public static global::System.Collections.Generic.List<string> DeepCopy(this global::System.Collections.Generic.List<string> source)
    {
      if (source == null)
        return null;

      var tmp561 = new global::System.Collections.Generic.List<string>(source.Count);
      foreach (var item562 in source)
      {
        // The conditional returns item562 either way, so each slot of the copy refers to the same
        // string as the source or holds null. Sharing strings is harmless because they can't be
        // changed in place.
        tmp561.Add(((item562!= null) ? (item562) : null));
      }
      return tmp561;
    }


    /// <summary>
    /// Determines whether the two THashSet instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType> instance, object that)
    {
      // Only a THashSet of the same element type passes. A List<RelatedContentType> holding the
      // same items returns false.
      var other = that as global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Order of membership is not checked here. Two separate sets are handed to TCollections,
      // which decides equality.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Elements are added directly, without DeepCopy or a null test. Because the source is a set,
    /// its items are already distinct, so every Add inserts a new member.
    /// </summary>
    public static global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType> DeepCopy(this global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType> source)
    {
      if (source == null)
        return null;

      var tmp564 = new global::Thrift.Collections.THashSet<Evernote.ZENTEREX.Type.RelatedContentType>(source.Count);
      foreach (var item565 in source)
      {
        tmp564.Add(item565);
      }
      return tmp564;
    }


    /// <summary>
    /// Determines whether the two THashSet instances are equal.
    /// </summary>
    /// <param name="instance"></param>
    /// <param name="that"></param>
    /// <returns></returns>
    public static bool Equals(this global::Thrift.Collections.THashSet<string> instance, object that)
    {
      var other = that as global::Thrift.Collections.THashSet<string>;
      if (other == null)
        return false;

      if (object.ReferenceEquals(instance, other))
        return true;

      // Two separate string sets are compared by TCollections; the same set object returns true
      // early.
      return TCollections.Equals(instance, other);
    }


    public static int GetHashCode(this global::Thrift.Collections.THashSet<string> instance)
    {
      return TCollections.GetHashCode(instance);
    }


    /// <summary>
    /// Set copy for strings: members are shared references, and a member that is null is added back
    /// as null.
    /// </summary>
    public static global::Thrift.Collections.THashSet<string> DeepCopy(this global::Thrift.Collections.THashSet<string> source)
    {
      if (source == null)
        return null;

      var tmp567 = new global::Thrift.Collections.THashSet<string>(source.Count);
      foreach (var item568 in source)
      {
        // Adding into a new set can't merge members, since the source set holds no duplicates, so
        // the copy has the same Count as the source.
        tmp567.Add(((item568!= null) ? (item568) : null));
      }
      return tmp567;
    }
  }
}
