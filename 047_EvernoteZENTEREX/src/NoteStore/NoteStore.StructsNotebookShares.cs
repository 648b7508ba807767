/*
 * Holds the request and response envelopes for two notebook-sharing calls and the start of a
 * third. updateSharedNotebook_args and both result types read from and write to a Thrift protocol.
 * Each envelope keeps its values in private fields behind setters that also raise a matching flag
 * in a nested Isset struct. Those flags, together with null checks, decide what is read, written,
 * copied, compared, hashed and printed. ReadAsync fills an instance field by field from the
 * protocol, and WriteAsync emits the set fields, where each result type writes at most one of its
 * success or exception fields, chosen in a fixed order.
 */
namespace Evernote.ZENTEREX.NoteStore
{
public partial class NoteStore
{
  public partial class InternalStructs
  {
  public partial class createOrUpdateNotebookShares_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
  {
    /// <summary>
    /// Starts from 157 and, for each member that is both flagged and non-null, multiplies the
    /// running value by 397 and adds that member's hash. A member that is unset or null contributes
    /// nothing, so an instance with nothing set hashes to 157.
    /// </summary>
    public override int GetHashCode()
    {
      int hashcode = 157;
      // unchecked lets the multiply-and-add wrap around on overflow instead of throwing, even when
      // the project is built with overflow checking on; for example 157 * 397 = 62329 before the
      // first member's hash is added.
      unchecked
      {
        if (AuthenticationToken != null && __isset.authenticationToken)
        {
          hashcode = hashcode * 397 + AuthenticationToken.GetHashCode();
        }
        // The second step multiplies the running value again, so member order matters: token hash
        // t and template hash s give (62329 + t) * 397 + s.
        if (ShareTemplate != null && __isset.shareTemplate)
        {
          hashcode = hashcode * 397 + ShareTemplate.GetHashCode();
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Builds a readable form listing only members that are flagged and non-null, e.g.
    /// "createOrUpdateNotebookShares_args(AuthenticationToken: ..., ShareTemplate: ...)"; with
    /// nothing set it yields "createOrUpdateNotebookShares_args()".
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("createOrUpdateNotebookShares_args(");
      // Counts members appended so far; the post-increment test 0 < printed++ is false for the
      // first member and true for every later one, so ", " goes only between entries.
      int printed = 0;
      if (AuthenticationToken != null && __isset.authenticationToken)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("AuthenticationToken: ");
        Thrift.Protocol.ToStringExtensions.ToString(AuthenticationToken, sb, true);
      }
      if (ShareTemplate != null && __isset.shareTemplate)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("ShareTemplate: ");
        Thrift.Protocol.ToStringExtensions.ToString(ShareTemplate, sb, true);
      }
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>
    /// Per-member presence flags; as a struct its fields all start false, so a new instance reports
    /// nothing set until a setter or a caller flips a flag.
    /// </summary>
    public struct Isset
    {
      public bool authenticationToken;
      public bool shareTemplate;
    }
  }

  /// <summary>
  /// Response envelope for the notebook-shares call: holds the success value or one of four
  /// exception values, each with its own presence flag.
  /// </summary>
  public class createOrUpdateNotebookShares_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
  {
    private Evernote.ZENTEREX.NoteStore.CreateOrUpdateNotebookSharesResult _success;
    private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
    private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
    private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
    private Evernote.ZENTEREX.Error.ZENTEREXInvalidContactsException _invalidContactsException;
    /// <summary>
    /// Public so callers and the serializer can read or clear flags directly; the setters only ever
    /// set flags to true, so marking a member absent again means writing false here.
    /// </summary>
    public Isset __isset;

    /// <summary>
    /// Assigning through the setter marks the member as set even when the value is null; WriteAsync
    /// then writes no field for it, but Equals still compares the flag.
    /// </summary>
    public Evernote.ZENTEREX.NoteStore.CreateOrUpdateNotebookSharesResult Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException
    {
      get
      {
        return _userException;
      }
      set
      {
        __isset.userException = true;
        this._userException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
    {
      get
      {
        return _notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this._notFoundException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException
    {
      get
      {
        return _systemException;
      }
      set
      {
        __isset.systemException = true;
        this._systemException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXInvalidContactsException InvalidContactsException
    {
      get
      {
        return _invalidContactsException;
      }
      set
      {
        __isset.invalidContactsException = true;
        this._invalidContactsException = value;
      }
    }

    /// <summary>
    /// Leaves every member null and every flag false.
    /// </summary>
    public createOrUpdateNotebookShares_result()
    {
    }

    /// <summary>
    /// Produces an independent copy: each flagged, non-null member is deep-copied through its own
    /// DeepCopy, then the flag is copied separately.
    /// </summary>
    public createOrUpdateNotebookShares_result DeepCopy()
    {
      var copy = new createOrUpdateNotebookShares_result();
      if (Success != null && __isset.success)
      {
        copy.Success = Success.DeepCopy();
      }
      // Copying the flag after the conditional keeps a member that was flagged but null marked as
      // set in the copy; without it the copy would report the member absent, since its setter
      // never ran. Example: flag true and Success null gives a copy with Success null and flag
      // true.
      copy.__isset.success = __isset.success;
      if (UserException != null && __isset.userException)
      {
        copy.UserException = UserException.DeepCopy();
      }
      copy.__isset.userException = __isset.userException;
      if (NotFoundException != null && __isset.notFoundException)
      {
        copy.NotFoundException = NotFoundException.DeepCopy();
      }
      copy.__isset.notFoundException = __isset.notFoundException;
      if (SystemException != null && __isset.systemException)
      {
        copy.SystemException = SystemException.DeepCopy();
      }
      copy.__isset.systemException = __isset.systemException;
      if (InvalidContactsException != null && __isset.invalidContactsException)
      {
        copy.InvalidContactsException = InvalidContactsException.DeepCopy();
      }
      copy.__isset.invalidContactsException = __isset.invalidContactsException;
      return copy;
    }

    /// <summary>
    /// Loops over field headers until a Stop field, dispatches on the numeric field ID, and fills
    /// members through their setters, which also raise their flags. Fields with an unrecognised ID,
    /// or whose wire type is not the expected one, are consumed and dropped so the stream stays
    /// aligned for the next header.
    /// </summary>
    public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
    {
      // Depth is raised before reading and lowered in the finally block, so it is restored even if
      // a nested read throws or the token cancels, and nested structs read below see the correct
      // depth.
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          // A Stop type marks the end of the struct's fields; apart from an exception, this is the
          // loop's only exit.
          var field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == Thrift.Protocol.Entities.TType.Stop)
          {
            break;
          }

          switch (field.ID)
          {
            // ID 0 carries the normal return value; IDs 1 through 4 carry the exception members in
            // the order they are declared above.
            case 0:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                // A fresh instance is assigned before reading so the setter flags it as set; it
                // then fills itself from the same protocol, raising the depth one level further.
                Success = new Evernote.ZENTEREX.NoteStore.CreateOrUpdateNotebookSharesResult();
                await Success.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                // A mismatched wire type is consumed and discarded rather than read as a struct,
                // leaving Success and its flag untouched.
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                await UserException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                await NotFoundException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                await SystemException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                InvalidContactsException = new Evernote.ZENTEREX.Error.ZENTEREXInvalidContactsException();
                await InvalidContactsException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            // IDs outside 0 to 4 are consumed whole and dropped, so parsing continues with the
            // next header instead of failing.
            default:
              await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          // Every header read by ReadFieldBeginAsync is paired with this end call before the next
          // header is read.
          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Reached only after the Stop field; pairs with ReadStructBeginAsync above.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Writes the struct header, at most one member, a Stop field and the struct end. Members are
    /// tested in a fixed order, success first and then the exceptions by ID, and the first flagged
    /// one wins even if later ones are also flagged.
    /// </summary>
    public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var structDef = new Thrift.Protocol.Entities.TStruct("createOrUpdateNotebookShares_result");
        await oprot.WriteStructBeginAsync(structDef, cancellationToken);
        // One TField value is reused for every header; each branch overwrites Name, Type and ID
        // before writing it.
        var field = default(Thrift.Protocol.Entities.TField);

        // Because this is an else-if chain, a set success flag shuts out every exception, and if
        // Success is flagged but null nothing is written before the Stop. Example: success and
        // userException both flagged with Success non-null writes only field 0.
        if (__isset.success)
        {
          if (Success != null)
          {
            // Names here are capitalised, unlike the lowercase names in the argument writer;
            // ReadAsync matches only on ID and type, never on the name.
            field.Name = "Success";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 0;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await Success.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.userException)
        {
          if (UserException != null)
          {
            field.Name = "UserException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 1;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await UserException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.notFoundException)
        {
          if (NotFoundException != null)
          {
            field.Name = "NotFoundException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 2;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await NotFoundException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.systemException)
        {
          if (SystemException != null)
          {
            field.Name = "SystemException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 3;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await SystemException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.invalidContactsException)
        {
          if (InvalidContactsException != null)
          {
            field.Name = "InvalidContactsException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 4;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await InvalidContactsException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }

        // The Stop field is always written, so an instance with no flags produces an empty struct
        // that ReadAsync reads back with every flag false.
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Two instances are equal when every flag matches and, for each flagged member, the values
    /// match by Object.Equals; unflagged members are ignored, so a value left behind a cleared flag
    /// doesn't affect equality.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as createOrUpdateNotebookShares_result;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // Object.Equals treats two nulls as equal and otherwise calls the left value's Equals, so a
      // flagged null equals only another flagged null.
      return (__isset.success == other.__isset.success) && (!__isset.success || System.Object.Equals(Success, other.Success))
        && (__isset.userException == other.__isset.userException) && (!__isset.userException || System.Object.Equals(UserException, other.UserException))
        && (__isset.notFoundException == other.__isset.notFoundException) && (!__isset.notFoundException || System.Object.Equals(NotFoundException, other.NotFoundException))
        && (__isset.systemException == other.__isset.systemException) && (!__isset.systemException || System.Object.Equals(SystemException, other.SystemException))
        && (__isset.invalidContactsException == other.__isset.invalidContactsException) && (!__isset.invalidContactsException || System.Object.Equals(InvalidContactsException, other.InvalidContactsException));
    }

    /// <summary>
    /// Same 157/397 scheme as the args hash, applied to the five members in ID order; a flagged
    /// null adds nothing, which agrees with Equals because two flagged nulls are equal and hash
    /// alike.
    /// </summary>
    public override int GetHashCode()
    {
      int hashcode = 157;
      unchecked
      {
        if (Success != null && __isset.success)
        {
          hashcode = hashcode * 397 + Success.GetHashCode();
        }
        if (UserException != null && __isset.userException)
        {
          hashcode = hashcode * 397 + UserException.GetHashCode();
        }
        if (NotFoundException != null && __isset.notFoundException)
        {
          hashcode = hashcode * 397 + NotFoundException.GetHashCode();
        }
        if (SystemException != null && __isset.systemException)
        {
          hashcode = hashcode * 397 + SystemException.GetHashCode();
        }
        if (InvalidContactsException != null && __isset.invalidContactsException)
        {
          hashcode = hashcode * 397 + InvalidContactsException.GetHashCode();
        }
      }
      return hashcode;
    }

    /// <summary>
    /// Lists flagged, non-null members separated by ", "; a result holding only a user exception
    /// prints "createOrUpdateNotebookShares_result(UserException: ...)".
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("createOrUpdateNotebookShares_result(");
      int printed = 0;
      if (Success != null && __isset.success)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("Success: ");
        Thrift.Protocol.ToStringExtensions.ToString(Success, sb, true);
      }
      if (UserException != null && __isset.userException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("UserException: ");
        Thrift.Protocol.ToStringExtensions.ToString(UserException, sb, true);
      }
      if (NotFoundException != null && __isset.notFoundException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("NotFoundException: ");
        Thrift.Protocol.ToStringExtensions.ToString(NotFoundException, sb, true);
      }
      if (SystemException != null && __isset.systemException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("SystemException: ");
        Thrift.Protocol.ToStringExtensions.ToString(SystemException, sb, true);
      }
      if (InvalidContactsException != null && __isset.invalidContactsException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("InvalidContactsException: ");
        Thrift.Protocol.ToStringExtensions.ToString(InvalidContactsException, sb, true);
      }
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>
    /// One flag per member; several can be true at once, but WriteAsync sends only the first in ID
    /// order.
    /// </summary>
    public struct Isset
    {
      public bool success;
      public bool userException;
      public bool notFoundException;
      public bool systemException;
      public bool invalidContactsException;
    }
  }

  /// <summary>
  /// Request envelope for the shared-notebook update: a string token and a SharedNotebook struct,
  /// carried as field IDs 1 and 2.
  /// </summary>
  public class updateSharedNotebook_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
  {
    private string _authenticationToken;
    private Evernote.ZENTEREX.Type.SharedNotebook _sharedNotebook;
    public Isset __isset;

    public string AuthenticationToken
    {
      get
      {
        return _authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this._authenticationToken = value;
      }
    }

    public Evernote.ZENTEREX.Type.SharedNotebook SharedNotebook
    {
      get
      {
        return _sharedNotebook;
      }
      set
      {
        __isset.sharedNotebook = true;
        this._sharedNotebook = value;
      }
    }

    public updateSharedNotebook_args()
    {
    }

    /// <summary>
    /// The token is assigned without copying because .NET strings are immutable; the SharedNotebook
    /// is deep-copied so later edits to either instance don't reach the other.
    /// </summary>
    public updateSharedNotebook_args DeepCopy()
    {
      var copy = new updateSharedNotebook_args();
      if (AuthenticationToken != null && __isset.authenticationToken)
      {
        copy.AuthenticationToken = AuthenticationToken;
      }
      copy.__isset.authenticationToken = __isset.authenticationToken;
      if (SharedNotebook != null && __isset.sharedNotebook)
      {
        copy.SharedNotebook = SharedNotebook.DeepCopy();
      }
      copy.__isset.sharedNotebook = __isset.sharedNotebook;
      return copy;
    }

    /// <summary>
    /// Same loop as the result reader: ID 1 must arrive as a String and ID 2 as a Struct, and
    /// anything else is skipped. A field absent from the stream leaves its flag false, so callers
    /// can tell absent from empty.
    /// </summary>
    public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          var field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == Thrift.Protocol.Entities.TType.Stop)
          {
            break;
          }

          switch (field.ID)
          {
            case 1:
              if (field.Type == Thrift.Protocol.Entities.TType.String)
              {
                // Assigning through the setter flags the token as set, even when the string read
                // is empty.
                AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                SharedNotebook = new Evernote.ZENTEREX.Type.SharedNotebook();
                await SharedNotebook.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default:
              await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
    /// Unlike the result writers, each member is tested on its own, so both, either or neither
    /// field may be written; each needs its flag set and a non-null value.
    /// </summary>
    public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var structDef = new Thrift.Protocol.Entities.TStruct("updateSharedNotebook_args");
        await oprot.WriteStructBeginAsync(structDef, cancellationToken);
        var field = default(Thrift.Protocol.Entities.TField);
        // A flagged but null token is left out; the flag stays set on this instance, but a reader
        // of the stream sees the field as unset.
        if (AuthenticationToken != null && __isset.authenticationToken)
        {
          field.Name = "authenticationToken";
          field.Type = Thrift.Protocol.Entities.TType.String;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (SharedNotebook != null && __isset.sharedNotebook)
        {
          field.Name = "sharedNotebook";
          field.Type = Thrift.Protocol.Entities.TType.Struct;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await SharedNotebook.WriteAsync(oprot, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        await oprot.WriteFieldStopAsync(cancellationToken);
        await oprot.WriteStructEndAsync(cancellationToken);
      }
      finally
      {
        oprot.DecrementRecursionDepth();
      }
    }

    /// <summary>
    /// Same flag-then-value comparison as the result types, over two members.
    /// </summary>
    public override bool Equals(object that)
    {
      var other = that as updateSharedNotebook_args;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      return (__isset.authenticationToken == other.__isset.authenticationToken) && (!__isset.authenticationToken || System.Object.Equals(AuthenticationToken, other.AuthenticationToken))
        && (__isset.sharedNotebook == other.__isset.sharedNotebook) && (!__isset.sharedNotebook || System.Object.Equals(SharedNotebook, other.SharedNotebook));
    }

    /// <summary>
    /// With only the notebook set, hash = 62329 + notebook hash; with both set, (62329 + token
    /// hash) * 397 + notebook hash, wrapping on overflow.
    /// </summary>
    public override int GetHashCode()
    {
      int hashcode = 157;
      unchecked
      {
        if (AuthenticationToken != null && __isset.authenticationToken)
        {
          hashcode = hashcode * 397 + AuthenticationToken.GetHashCode();
        }
        if (SharedNotebook != null && __isset.sharedNotebook)
        {
          hashcode = hashcode * 397 + SharedNotebook.GetHashCode();
        }
      }
      return hashcode;
    }

    /// <summary>
    /// An instance with nothing set prints "updateSharedNotebook_args()".
    /// </summary>
    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("updateSharedNotebook_args(");
      int printed = 0;
      if (AuthenticationToken != null && __isset.authenticationToken)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("AuthenticationToken: ");
        Thrift.Protocol.ToStringExtensions.ToString(AuthenticationToken, sb, true);
      }
      if (SharedNotebook != null && __isset.sharedNotebook)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("SharedNotebook: ");
        Thrift.Protocol.ToStringExtensions.ToString(SharedNotebook, sb, true);
      }
      sb.Append(')');
      return sb.ToString();
    }

    public struct Isset
    {
      public bool authenticationToken;
      public bool sharedNotebook;
    }
  }

  /// <summary>
  /// Response for the shared-notebook update: an int success value or one of three exception
  /// values.
  /// </summary>
  public class updateSharedNotebook_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
  {
    /// <summary>
    /// An int can't be null, so this member's presence depends only on its flag; an unset result
    /// still returns 0 from Success.
    /// </summary>
    private int _success;
    private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
    private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
    private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
    public Isset __isset;

    public int Success
    {
      get
      {
        return _success;
      }
      set
      {
        __isset.success = true;
        this._success = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException
    {
      get
      {
        return _userException;
      }
      set
      {
        __isset.userException = true;
        this._userException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
    {
      get
      {
        return _notFoundException;
      }
      set
      {
        __isset.notFoundException = true;
        this._notFoundException = value;
      }
    }

    public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException
    {
      get
      {
        return _systemException;
      }
      set
      {
        __isset.systemException = true;
        this._systemException = value;
      }
    }

    public updateSharedNotebook_result()
    {
    }

    /// <summary>
    /// The int is copied by value; only the reference-typed exception members go through DeepCopy.
    /// </summary>
    public updateSharedNotebook_result DeepCopy()
    {
      var copy = new updateSharedNotebook_result();
      // No null check here, unlike the exception members: a flagged Success of 0 is copied and
      // stays distinct from an unset one through its flag.
      if (__isset.success)
      {
        copy.Success = Success;
      }
      copy.__isset.success = __isset.success;
      if (UserException != null && __isset.userException)
      {
        copy.UserException = UserException.DeepCopy();
      }
      copy.__isset.userException = __isset.userException;
      if (NotFoundException != null && __isset.notFoundException)
      {
        copy.NotFoundException = NotFoundException.DeepCopy();
      }
      copy.__isset.notFoundException = __isset.notFoundException;
      if (SystemException != null && __isset.systemException)
      {
        copy.SystemException = SystemException.DeepCopy();
      }
      copy.__isset.systemException = __isset.systemException;
      return copy;
    }

    public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          var field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == Thrift.Protocol.Entities.TType.Stop)
          {
            break;
          }

          switch (field.ID)
          {
            case 0:
              // ID 0 is accepted only as a 32-bit integer; any other wire type is skipped and
              // leaves Success unset.
              if (field.Type == Thrift.Protocol.Entities.TType.I32)
              {
                Success = await iprot.ReadI32Async(cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 1:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                await UserException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                await NotFoundException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == Thrift.Protocol.Entities.TType.Struct)
              {
                SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                await SystemException.ReadAsync(iprot, cancellationToken);
              }
              else
              {
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default:
              await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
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
    /// Same one-member rule as the shares result writer: success first, then exceptions with IDs 1
    /// to 3.
    /// </summary>
    public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var structDef = new Thrift.Protocol.Entities.TStruct("updateSharedNotebook_result");
        await oprot.WriteStructBeginAsync(structDef, cancellationToken);
        var field = default(Thrift.Protocol.Entities.TField);

        // A flagged Success is always written, including 0, since there is no null case; while it
        // is flagged, no exception is written even if one is also set.
        if (__isset.success)
        {
          field.Name = "Success";
          field.Type = Thrift.Protocol.Entities.TType.I32;
          field.ID = 0;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteI32Async(Success, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        else if (__isset.userException)
        {
          if (UserException != null)
          {
            field.Name = "UserException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 1;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await UserException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.notFoundException)
        {
          if (NotFoundException != null)
          {
            field.Name = "NotFoundException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 2;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await NotFoundException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }
        else if (__isset.systemException)
        {
          if (SystemException != null)
          {
            field.Name = "SystemException";
            field.Type = Thrift.Protocol.Entities.TType.Struct;
            field.ID = 3;
            await oprot.WriteFieldBeginAsync(field, cancellationToken);
            await SystemException.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
        }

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
      var other = that as updateSharedNotebook_result;
      if (other == null) return false;
      if (ReferenceEquals(this, other)) return true;
      // System.Object.Equals boxes both ints and compares their values, so 5 equals 5 even though
      // the boxes are different objects.
      return (__isset.success == other.__isset.success) && (!__isset.success || System.Object.Equals(Success, other.Success))
        && (__isset.userException == other.__isset.userException) && (!__isset.userException || System.Object.Equals(UserException, other.UserException))
        && (__isset.notFoundException == other.__isset.notFoundException) && (!__isset.notFoundException || System.Object.Equals(NotFoundException, other.NotFoundException))
        && (__isset.systemException == other.__isset.systemException) && (!__isset.systemException || System.Object.Equals(SystemException, other.SystemException));
    }

    public override int GetHashCode()
    {
      int hashcode = 157;
      unchecked
      {
        // Int32.GetHashCode returns the value itself, so with only Success = 5 set the hash is
        // 62329 + 5 = 62334.
        if (__isset.success)
        {
          hashcode = hashcode * 397 + Success.GetHashCode();
        }
        if (UserException != null && __isset.userException)
        {
          hashcode = hashcode * 397 + UserException.GetHashCode();
        }
        if (NotFoundException != null && __isset.notFoundException)
        {
          hashcode = hashcode * 397 + NotFoundException.GetHashCode();
        }
        if (SystemException != null && __isset.systemException)
        {
          hashcode = hashcode * 397 + SystemException.GetHashCode();
        }
      }
      return hashcode;
    }

    public override string ToString()
    {
      var sb = new System.Text.StringBuilder("updateSharedNotebook_result(");
      int printed = 0;
      // The int is printed even when it is 0, as long as its flag is set.
      if (__isset.success)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("Success: ");
        Thrift.Protocol.ToStringExtensions.ToString(Success, sb, true);
      }
      if (UserException != null && __isset.userException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("UserException: ");
        Thrift.Protocol.ToStringExtensions.ToString(UserException, sb, true);
      }
      if (NotFoundException != null && __isset.notFoundException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("NotFoundException: ");
        Thrift.Protocol.ToStringExtensions.ToString(NotFoundException, sb, true);
      }
      if (SystemException != null && __isset.systemException)
      {
        if (0 < printed++) { sb.Append(", "); }
        sb.Append("SystemException: ");
        Thrift.Protocol.ToStringExtensions.ToString(SystemException, sb, true);
      }
      sb.Append(')');
      return sb.ToString();
    }

    /// <summary>
    /// success guards a value type here, so this flag alone records whether a return value was
    /// received.
    /// </summary>
    public struct Isset
    {
      public bool success;
      public bool userException;
      public bool notFoundException;
      public bool systemException;
    }
  }

  public partial class setNotebookRecipientSettings_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
  {
    /// <summary>
    /// Request envelope with a token, a notebook GUID string and a recipient-settings struct,
    /// following the same flag-on-set pattern as the other argument types.
    /// </summary>
    private string _authenticationToken;
    private string _notebookGuid;
    private Evernote.ZENTEREX.Type.NotebookRecipientSettings _recipientSettings;
    /// <summary>
    /// All three flags start false; each setter below flips only its own flag.
    /// </summary>
    public Isset __isset;

    public string AuthenticationToken
    {
      get
      {
        return _authenticationToken;
      }
      set
      {
        __isset.authenticationToken = true;
        this._authenticationToken = value;
      }
    }

    public string NotebookGuid
    {
      get
      {
        return _notebookGuid;
      }
      set
      {
        __isset.notebookGuid = true;
        this._notebookGuid = value;
      }
    }

    /// <summary>
    /// Assigning null still marks this member as set; only the flag records that an assignment
    /// happened.
    /// </summary>
    public Evernote.ZENTEREX.Type.NotebookRecipientSettings RecipientSettings
    {
      get
      {
        return _recipientSettings;
      }
      set
      {
        __isset.recipientSettings = true;
        this._recipientSettings = value;
      }
    }

    /// <summary>
    /// Leaves all three members null and every flag false.
    /// </summary>
    public setNotebookRecipientSettings_args()
    {
    }
  }
  }
}
}
