/*
 * Defines the request and reply records that carry the getSharedNotebookByAuth, emailNote and
 * shareNote calls over a Thrift protocol. Each record keeps its values in properties whose setters
 * also raise a matching flag in a public Isset struct, and every other member checks those flags.
 * ReadAsync fills properties from the incoming field stream. WriteAsync emits only fields whose
 * flag is set and whose value is non-null. DeepCopy, Equals, GetHashCode and ToString likewise
 * look at a field's value only when its flag is set, so a record's identity is the set of fields
 * that have been assigned.
 */
using System.Threading;
using Thrift.Protocol;
using Evernote.ZENTEREX.Error;
using System;

namespace Evernote.ZENTEREX.NoteStore;

#pragma warning disable IDE0079  // remove unnecessary pragmas
#pragma warning disable IDE0017  // object init can be simplified
#pragma warning disable IDE0028  // collection init can be simplified
#pragma warning disable IDE1006  // parts of the code use IDL spelling
#pragma warning disable CA1822   // empty DeepCopy() methods still non-static
#pragma warning disable IDE0083  // pattern matching "that is not SomeType" requires net5.0 but we still support earlier versions


public partial class NoteStore
{
  public partial class InternalStructs
  {

    #region Nested type: getSharedNotebookByAuth_result

    public partial class getSharedNotebookByAuth_result : TBase, TUnionBase
    {
      /// <summary>
      /// Builds a new result and copies into it each set, non-null member by calling that member's
      /// own DeepCopy, so the copy shares no nested objects with this instance.
      /// </summary>
      public getSharedNotebookByAuth_result DeepCopy()
      {
        var tmp1924 = new getSharedNotebookByAuth_result();
        // A member is copied only when it is both flagged and non-null, so a flagged null stays
        // null in the copy.
        if((Success != null) && __isset.success)
        {
          tmp1924.Success = (Evernote.ZENTEREX.Type.SharedNotebook)Success.DeepCopy();
        }
        // The flag is copied on its own, after the optional value copy, so the copy keeps the same
        // set/unset pattern even when the value was null and nothing was copied.
        tmp1924.__isset.success = __isset.success;
        if((UserException != null) && __isset.userException)
        {
          tmp1924.UserException = (ZENTEREXUserException)UserException.DeepCopy();
        }
        tmp1924.__isset.userException = __isset.userException;
        if((NotFoundException != null) && __isset.notFoundException)
        {
          tmp1924.NotFoundException = (ZENTEREXNotFoundException)NotFoundException.DeepCopy();
        }
        tmp1924.__isset.notFoundException = __isset.notFoundException;
        if((SystemException != null) && __isset.systemException)
        {
          tmp1924.SystemException = (ZENTEREXSystemException)SystemException.DeepCopy();
        }
        tmp1924.__isset.systemException = __isset.systemException;
        return tmp1924;
      }

      /// <summary>
      /// Reads one struct from the protocol and assigns each recognised field as it arrives. Fields
      /// absent from the stream leave their flags untouched.
      /// </summary>
      public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
      {
        // Paired with the decrement in the finally block so the protocol's nesting count stays
        // balanced even when a nested read throws, letting the protocol bound how deeply structs
        // may nest.
        iprot.IncrementRecursionDepth();
        try
        {
          await iprot.ReadStructBeginAsync(cancellationToken);
          // Fields can arrive in any order, so the loop keeps reading field headers until the Stop
          // marker ends the struct.
          for (; ; )
          {
            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
            if (field.Type == Thrift.Protocol.Entities.TType.Stop)
            {
              break;
            }

            switch (field.ID)
            {
              // ID 0 holds the call's normal return value. IDs 1 to 3 hold the declared
              // exceptions.
              case 0:
                if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                {
                  // A fresh object is created before reading, so any earlier value is replaced
                  // rather than merged.
                  Success = new Evernote.ZENTEREX.Type.SharedNotebook();
                  await Success.ReadAsync(iprot, cancellationToken);
                }
                else
                {
                  // A field with a known ID but an unexpected wire type is skipped whole, so the
                  // stream stays aligned for the next field header.
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                }
                break;
              case 1:
                if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                {
                  UserException = new ZENTEREXUserException();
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
                  NotFoundException = new ZENTEREXNotFoundException();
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
                  SystemException = new ZENTEREXSystemException();
                  await SystemException.ReadAsync(iprot, cancellationToken);
                }
                else
                {
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                }
                break;
              // Unknown field IDs are skipped rather than rejected, so a peer that sends extra
              // fields can still be read.
              default: 
                await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                break;
            }

            // Each field body must be closed before the next header is read, in the order the
            // protocol expects.
            await iprot.ReadFieldEndAsync(cancellationToken);
          }

          await iprot.ReadStructEndAsync(cancellationToken);
        }
        finally
        {
          // Runs on both success and failure so the recursion count incremented above is always
          // restored.
          iprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Writes this result as a struct holding at most one field: the first flagged member in the
      /// order success, user exception, not-found exception, system exception.
      /// </summary>
      public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        oprot.IncrementRecursionDepth();
        try
        {
          var tmp1925 = new Thrift.Protocol.Entities.TStruct("getSharedNotebookByAuth_result");
          await oprot.WriteStructBeginAsync(tmp1925, cancellationToken);
          // A single field header object is reused; its Name, Type and ID are overwritten before
          // each WriteFieldBeginAsync. ReadAsync matches on ID and type, not on Name.
          var tmp1926 = new Thrift.Protocol.Entities.TField();
          // The else-if chain means that if success is flagged, no exception field is written even
          // if its flag is also set. If the first flagged member is null, nothing is written for
          // any member.
          if(__isset.success)
          {
            if(Success != null)
            {
              tmp1926.Name = "Success";
              tmp1926.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1926.ID = 0;
              await oprot.WriteFieldBeginAsync(tmp1926, cancellationToken);
              await Success.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          else if(__isset.userException)
          {
            if(UserException != null)
            {
              tmp1926.Name = "UserException";
              tmp1926.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1926.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1926, cancellationToken);
              await UserException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          else if(__isset.notFoundException)
          {
            if(NotFoundException != null)
            {
              tmp1926.Name = "NotFoundException";
              tmp1926.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1926.ID = 2;
              await oprot.WriteFieldBeginAsync(tmp1926, cancellationToken);
              await NotFoundException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          else if(__isset.systemException)
          {
            if(SystemException != null)
            {
              tmp1926.Name = "SystemException";
              tmp1926.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1926.ID = 3;
              await oprot.WriteFieldBeginAsync(tmp1926, cancellationToken);
              await SystemException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          // The Stop marker is what ends the reader's field loop. Without it ReadAsync would keep
          // consuming the following bytes as fields.
          await oprot.WriteFieldStopAsync(cancellationToken);
          await oprot.WriteStructEndAsync(cancellationToken);
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Two results are equal when they have the same type, the same set of flags, and equal
      /// values for every flagged member. Unflagged members are ignored even if their values
      /// differ.
      /// </summary>
      public override bool Equals(object that)
      {
        if(!(that is getSharedNotebookByAuth_result other)) return false;
        if(ReferenceEquals(this, other)) return true;
        // For each member, the flags must match, and the values are compared with Object.Equals
        // only when the flag is set. Object.Equals treats two nulls as equal, so a member flagged
        // but null on both sides still matches.
        return ((__isset.success == other.__isset.success) && ((!__isset.success) || System.Object.Equals(Success, other.Success)))
          && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || System.Object.Equals(UserException, other.UserException)))
          && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || System.Object.Equals(NotFoundException, other.NotFoundException)))
          && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || System.Object.Equals(SystemException, other.SystemException)));
      }

      /// <summary>
      /// Folds each flagged, non-null member into a running value starting at 157. With one such
      /// member of hash h the result is 157 * 397 + h = 62329 + h. With two it is (62329 + h1) *
      /// 397 + h2.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 157;
        // Unchecked lets the multiply-and-add wrap around on overflow instead of throwing,
        // whatever the project's overflow-checking setting.
        unchecked {
          if((Success != null) && __isset.success)
          {
            hashcode = (hashcode * 397) + Success.GetHashCode();
          }
          if((UserException != null) && __isset.userException)
          {
            hashcode = (hashcode * 397) + UserException.GetHashCode();
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
          }
          if((SystemException != null) && __isset.systemException)
          {
            hashcode = (hashcode * 397) + SystemException.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Renders only flagged, non-null members as "Name: value" pairs inside
      /// "getSharedNotebookByAuth_result(...)".
      /// </summary>
      public override string ToString()
      {
        var tmp1929 = new System.Text.StringBuilder("getSharedNotebookByAuth_result(");
        int tmp1930 = 0;
        if((Success != null) && __isset.success)
        {
          // The counter is post-incremented, so the first printed member sees 0 and gets no
          // separator, and every later one sees 1 or more and is preceded by ", ".
          if(0 < tmp1930++) { tmp1929.Append(", "); }
          tmp1929.Append("Success: ");
          Success.ToString(tmp1929);
        }
        if((UserException != null) && __isset.userException)
        {
          if(0 < tmp1930++) { tmp1929.Append(", "); }
          tmp1929.Append("UserException: ");
          UserException.ToString(tmp1929);
        }
        if((NotFoundException != null) && __isset.notFoundException)
        {
          if(0 < tmp1930++) { tmp1929.Append(", "); }
          tmp1929.Append("NotFoundException: ");
          NotFoundException.ToString(tmp1929);
        }
        if((SystemException != null) && __isset.systemException)
        {
          if(0 < tmp1930++) { tmp1929.Append(", "); }
          tmp1929.Append("SystemException: ");
          SystemException.ToString(tmp1929);
        }
        tmp1929.Append(')');
        return tmp1929.ToString();
      }

      /// <summary>
      /// One flag per member. The flags start false and are raised by the property setters or by
      /// DeepCopy. They decide what is written, compared, hashed and printed.
      /// </summary>
      public struct Isset
      {
        public bool success;
        public bool userException;
        public bool notFoundException;
        public bool systemException;
      }
    }

    #endregion


    #region Nested type: emailNote_args

    /// <summary>
    /// Carries the arguments of an emailNote call: a string token under field ID 1 and a
    /// NoteEmailParameters struct under ID 2. Both fields are optional on the wire and written only
    /// when assigned.
    /// </summary>
    public class emailNote_args : TBase, TUnionBase
    {
      private string _authenticationToken;
      private NoteEmailParameters _parameters;
      /// <summary>
      /// Public so callers and DeepCopy can read or set the flags directly, independently of the
      /// property values.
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
          // The flag is raised before storing, and is raised even when the assigned value is null.
          // WriteAsync still omits a null value because it also checks for null.
          __isset.authenticationToken = true;
          _authenticationToken = value;
        }
      }

      public NoteEmailParameters Parameters
      {
        get
        {
          return _parameters;
        }
        set
        {
          __isset.parameters = true;
          _parameters = value;
        }
      }

      /// <summary>
      /// A new instance has every flag false, so it writes as an empty struct until properties are
      /// assigned.
      /// </summary>
      public emailNote_args()
      {
      }

      /// <summary>
      /// Produces an independent copy. The string is assigned as-is, which is enough because .NET
      /// strings are immutable, while Parameters is cloned through its own DeepCopy.
      /// </summary>
      public emailNote_args DeepCopy()
      {
        var tmp1934 = new emailNote_args();
        if((AuthenticationToken != null) && __isset.authenticationToken)
        {
          tmp1934.AuthenticationToken = AuthenticationToken;
        }
        tmp1934.__isset.authenticationToken = __isset.authenticationToken;
        // Parameters is the only mutable member here, so it is the only one that needs a nested
        // DeepCopy.
        if((Parameters != null) && __isset.parameters)
        {
          tmp1934.Parameters = (NoteEmailParameters)Parameters.DeepCopy();
        }
        tmp1934.__isset.parameters = __isset.parameters;
        return tmp1934;
      }

      /// <summary>
      /// Reads ID 1 as a string and ID 2 as a nested struct. Any other ID, or either ID with an
      /// unexpected type, is skipped.
      /// </summary>
      public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          await iprot.ReadStructBeginAsync(cancellationToken);
          for (; ; )
          {
            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
            if (field.Type == Thrift.Protocol.Entities.TType.Stop)
            {
              break;
            }

            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.Entities.TType.String)
                {
                  // Assigning through the property raises the authenticationToken flag, so a field
                  // read from the wire counts as set for WriteAsync, Equals and the rest.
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
                  // The nested struct is constructed first and then reads itself from the same
                  // protocol, which increments the recursion depth one level further.
                  Parameters = new NoteEmailParameters();
                  await Parameters.ReadAsync(iprot, cancellationToken);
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
      /// Unlike the result structs, each argument is written independently: every flagged, non-null
      /// field goes out, in ID order 1 then 2.
      /// </summary>
      public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        oprot.IncrementRecursionDepth();
        try
        {
          var tmp1935 = new Thrift.Protocol.Entities.TStruct("emailNote_args");
          await oprot.WriteStructBeginAsync(tmp1935, cancellationToken);
          var tmp1936 = new Thrift.Protocol.Entities.TField();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            // The lower-case names here differ from the capitalised names the result structs use.
            // Readers in this document match by ID and type, so only those two must agree with
            // ReadAsync.
            tmp1936.Name = "authenticationToken";
            tmp1936.Type = Thrift.Protocol.Entities.TType.String;
            tmp1936.ID = 1;
            await oprot.WriteFieldBeginAsync(tmp1936, cancellationToken);
            await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
          if((Parameters != null) && __isset.parameters)
          {
            tmp1936.Name = "parameters";
            tmp1936.Type = Thrift.Protocol.Entities.TType.Struct;
            tmp1936.ID = 2;
            await oprot.WriteFieldBeginAsync(tmp1936, cancellationToken);
            await Parameters.WriteAsync(oprot, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
          // Closes the field list so the receiving ReadAsync loop exits.
          await oprot.WriteFieldStopAsync(cancellationToken);
          await oprot.WriteStructEndAsync(cancellationToken);
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Equal when both instances have the same flags and equal values for the flagged fields.
      /// String comparison through Object.Equals is ordinal value equality.
      /// </summary>
      public override bool Equals(object that)
      {
        if(!(that is emailNote_args other)) return false;
        if(ReferenceEquals(this, other)) return true;
        return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || System.Object.Equals(AuthenticationToken, other.AuthenticationToken)))
          && ((__isset.parameters == other.__isset.parameters) && ((!__isset.parameters) || System.Object.Equals(Parameters, other.Parameters)));
      }

      /// <summary>
      /// Example: with only the token flagged and non-null, the result is 62329 plus the token's
      /// string hash. Adding Parameters gives that sum times 397 plus the Parameters hash, wrapping
      /// on overflow.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 157;
        unchecked {
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
          }
          if((Parameters != null) && __isset.parameters)
          {
            hashcode = (hashcode * 397) + Parameters.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Prints each flagged, non-null member with the same comma-counter scheme as the other
      /// ToString methods. With nothing set, the result is just "emailNote_args()".
      /// </summary>
      public override string ToString()
      {
        var tmp1937 = new System.Text.StringBuilder("emailNote_args(");
        int tmp1938 = 0;
        if((AuthenticationToken != null) && __isset.authenticationToken)
        {
          if(0 < tmp1938++) { tmp1937.Append(", "); }
          tmp1937.Append("AuthenticationToken: ");
          AuthenticationToken.ToString(tmp1937);
        }
        if((Parameters != null) && __isset.parameters)
        {
          if(0 < tmp1938++) { tmp1937.Append(", "); }
          tmp1937.Append("Parameters: ");
          Parameters.ToString(tmp1937);
        }
        tmp1937.Append(')');
        return tmp1937.ToString();
      }

      /// <summary>
      /// Flags for the two arguments. Both default to false.
      /// </summary>
      public struct Isset
      {
        public bool authenticationToken;
        public bool parameters;
      }
    }

    #endregion


    #region Nested type: emailNote_result

    /// <summary>
    /// Reply for emailNote. It has no success member, only the three exception slots under IDs 1 to
    /// 3, so a normal completion reads back with every flag false.
    /// </summary>
    public class emailNote_result : TBase, TUnionBase
    {
      private ZENTEREXUserException _userException;
      private ZENTEREXNotFoundException _notFoundException;
      private ZENTEREXSystemException _systemException;
      /// <summary>
      /// Checked by every member below before looking at the exception values.
      /// </summary>
      public Isset __isset;

      public ZENTEREXUserException UserException
      {
        get
        {
          return _userException;
        }
        set
        {
          // Setting any exception raises its flag even when the value is null. The flags of the
          // other exceptions are left as they were.
          __isset.userException = true;
          _userException = value;
        }
      }

      public ZENTEREXNotFoundException NotFoundException
      {
        get
        {
          return _notFoundException;
        }
        set
        {
          __isset.notFoundException = true;
          _notFoundException = value;
        }
      }

      public ZENTEREXSystemException SystemException
      {
        get
        {
          return _systemException;
        }
        set
        {
          __isset.systemException = true;
          _systemException = value;
        }
      }

      /// <summary>
      /// Starts with no exception flagged, which is also the state that represents a normal reply.
      /// </summary>
      public emailNote_result()
      {
      }

      /// <summary>
      /// Clones each flagged, non-null exception through its own DeepCopy, then mirrors all three
      /// flags onto the copy.
      /// </summary>
      public emailNote_result DeepCopy()
      {
        var tmp1939 = new emailNote_result();
        if((UserException != null) && __isset.userException)
        {
          tmp1939.UserException = (ZENTEREXUserException)UserException.DeepCopy();
        }
        tmp1939.__isset.userException = __isset.userException;
        if((NotFoundException != null) && __isset.notFoundException)
        {
          tmp1939.NotFoundException = (ZENTEREXNotFoundException)NotFoundException.DeepCopy();
        }
        tmp1939.__isset.notFoundException = __isset.notFoundException;
        if((SystemException != null) && __isset.systemException)
        {
          tmp1939.SystemException = (ZENTEREXSystemException)SystemException.DeepCopy();
        }
        tmp1939.__isset.systemException = __isset.systemException;
        return tmp1939;
      }

      /// <summary>
      /// Accepts only IDs 1 to 3 as struct-typed exception fields. A field with ID 0 falls to the
      /// default branch and is skipped, since this reply has no return value.
      /// </summary>
      public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          await iprot.ReadStructBeginAsync(cancellationToken);
          for (; ; )
          {
            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
            if (field.Type == Thrift.Protocol.Entities.TType.Stop)
            {
              break;
            }

            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                {
                  UserException = new ZENTEREXUserException();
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
                  NotFoundException = new ZENTEREXNotFoundException();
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
                  SystemException = new ZENTEREXSystemException();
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
      /// Writes at most one exception field, choosing the first flagged one in the order user,
      /// not-found, system. With no flags raised, only the Stop marker is written.
      /// </summary>
      public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        oprot.IncrementRecursionDepth();
        try
        {
          var tmp1940 = new Thrift.Protocol.Entities.TStruct("emailNote_result");
          await oprot.WriteStructBeginAsync(tmp1940, cancellationToken);
          var tmp1941 = new Thrift.Protocol.Entities.TField();
          // If the user exception is flagged but null, the else-if chain still prevents the later
          // exceptions from being written, so the reply goes out empty.
          if(__isset.userException)
          {
            if(UserException != null)
            {
              tmp1941.Name = "UserException";
              tmp1941.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1941.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1941, cancellationToken);
              await UserException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          else if(__isset.notFoundException)
          {
            if(NotFoundException != null)
            {
              tmp1941.Name = "NotFoundException";
              tmp1941.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1941.ID = 2;
              await oprot.WriteFieldBeginAsync(tmp1941, cancellationToken);
              await NotFoundException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          else if(__isset.systemException)
          {
            if(SystemException != null)
            {
              tmp1941.Name = "SystemException";
              tmp1941.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1941.ID = 3;
              await oprot.WriteFieldBeginAsync(tmp1941, cancellationToken);
              await SystemException.WriteAsync(oprot, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
          }
          // Written unconditionally, so even an empty reply is a well-formed struct.
          await oprot.WriteFieldStopAsync(cancellationToken);
          await oprot.WriteStructEndAsync(cancellationToken);
        }
        finally
        {
          oprot.DecrementRecursionDepth();
        }
      }

      /// <summary>
      /// Compares flag patterns first and then, for flagged slots only, the exception values
      /// through Object.Equals.
      /// </summary>
      public override bool Equals(object that)
      {
        if(!(that is emailNote_result other)) return false;
        if(ReferenceEquals(this, other)) return true;
        return ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || System.Object.Equals(UserException, other.UserException)))
          && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || System.Object.Equals(NotFoundException, other.NotFoundException)))
          && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || System.Object.Equals(SystemException, other.SystemException)));
      }

      /// <summary>
      /// Same 157 and 397 fold as the other records, over up to three exceptions. No flags raised
      /// gives exactly 157.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 157;
        unchecked {
          if((UserException != null) && __isset.userException)
          {
            hashcode = (hashcode * 397) + UserException.GetHashCode();
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
          }
          if((SystemException != null) && __isset.systemException)
          {
            hashcode = (hashcode * 397) + SystemException.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// With no flagged, non-null exception, the output is "emailNote_result()".
      /// </summary>
      public override string ToString()
      {
        var tmp1942 = new System.Text.StringBuilder("emailNote_result(");
        int tmp1943 = 0;
        if((UserException != null) && __isset.userException)
        {
          if(0 < tmp1943++) { tmp1942.Append(", "); }
          tmp1942.Append("UserException: ");
          UserException.ToString(tmp1942);
        }
        if((NotFoundException != null) && __isset.notFoundException)
        {
          if(0 < tmp1943++) { tmp1942.Append(", "); }
          tmp1942.Append("NotFoundException: ");
          NotFoundException.ToString(tmp1942);
        }
        if((SystemException != null) && __isset.systemException)
        {
          if(0 < tmp1943++) { tmp1942.Append(", "); }
          tmp1942.Append("SystemException: ");
          SystemException.ToString(tmp1942);
        }
        tmp1942.Append(')');
        return tmp1942.ToString();
      }

      /// <summary>
      /// One flag per exception slot, all false on a new instance.
      /// </summary>
      public struct Isset
      {
        public bool userException;
        public bool notFoundException;
        public bool systemException;
      }
    }

    #endregion

    #region Nested type: shareNote_args

    /// <summary>
    /// Carries the arguments of a shareNote call: two strings, the token under ID 1 and Guid under
    /// ID 2, each optional and tracked by its own flag.
    /// </summary>
    public class shareNote_args : TBase, TUnionBase
    {
      private string _authenticationToken;
      private string _guid;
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
          _authenticationToken = value;
        }
      }

      public string Guid
      {
        get
        {
          return _guid;
        }
        set
        {
          // Raises the guid flag on every assignment, including null, just as the token setter
          // does.
          __isset.guid = true;
          _guid = value;
        }
      }

      public shareNote_args()
      {
      }

      /// <summary>
      /// Both members are immutable strings, so the copy shares them by reference and only the
      /// flags need mirroring.
      /// </summary>
      public shareNote_args DeepCopy()
      {
        var tmp1948 = new shareNote_args();
        if((AuthenticationToken != null) && __isset.authenticationToken)
        {
          tmp1948.AuthenticationToken = AuthenticationToken;
        }
        tmp1948.__isset.authenticationToken = __isset.authenticationToken;
        if((Guid != null) && __isset.guid)
        {
          tmp1948.Guid = Guid;
        }
        tmp1948.__isset.guid = __isset.guid;
        return tmp1948;
      }

      /// <summary>
      /// Both IDs are expected as strings. A Guid field sent with another wire type is skipped and
      /// leaves the guid flag as it was.
      /// </summary>
      public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
      {
        iprot.IncrementRecursionDepth();
        try
        {
          await iprot.ReadStructBeginAsync(cancellationToken);
          for (; ; )
          {
            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
            if (field.Type == Thrift.Protocol.Entities.TType.Stop)
            {
              break;
            }

            switch (field.ID)
            {
              case 1:
                if (field.Type == Thrift.Protocol.Entities.TType.String)
                {
                  AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                }
                else
                {
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                }
                break;
              case 2:
                // ID 2 is checked for String, not Struct, since Guid is stored here as a plain
                // string.
                if (field.Type == Thrift.Protocol.Entities.TType.String)
                {
                  Guid = await iprot.ReadStringAsync(cancellationToken);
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
      /// Writes each flagged, non-null string as its own field, token first (ID 1), then Guid (ID
      /// 2), then the Stop marker.
      /// </summary>
      public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
      {
        oprot.IncrementRecursionDepth();
        try
        {
          var tmp1949 = new Thrift.Protocol.Entities.TStruct("shareNote_args");
          await oprot.WriteStructBeginAsync(tmp1949, cancellationToken);
          var tmp1950 = new Thrift.Protocol.Entities.TField();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1950.Name = "authenticationToken";
            tmp1950.Type = Thrift.Protocol.Entities.TType.String;
            tmp1950.ID = 1;
            await oprot.WriteFieldBeginAsync(tmp1950, cancellationToken);
            await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
            await oprot.WriteFieldEndAsync(cancellationToken);
          }
          // A Guid flagged with a null value is left out of the stream, so the reader sees it as
          // absent and its flag stays false after reading.
          if((Guid != null) && __isset.guid)
          {
            tmp1950.Name = "guid";
            tmp1950.Type = Thrift.Protocol.Entities.TType.String;
            tmp1950.ID = 2;
            await oprot.WriteFieldBeginAsync(tmp1950, cancellationToken);
            await oprot.WriteStringAsync(Guid, cancellationToken);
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
      /// Equal when flags match and, for each flagged member, the strings are equal by value. An
      /// unflagged Guid is ignored even if a value is present.
      /// </summary>
      public override bool Equals(object that)
      {
        if(!(that is shareNote_args other)) return false;
        if(ReferenceEquals(this, other)) return true;
        return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || System.Object.Equals(AuthenticationToken, other.AuthenticationToken)))
          && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || System.Object.Equals(Guid, other.Guid)));
      }

      /// <summary>
      /// With both strings flagged and non-null: ((157 * 397) + tokenHash) * 397 + guidHash,
      /// wrapping on overflow inside the unchecked block.
      /// </summary>
      public override int GetHashCode() {
        int hashcode = 157;
        unchecked {
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
          }
          if((Guid != null) && __isset.guid)
          {
            hashcode = (hashcode * 397) + Guid.GetHashCode();
          }
        }
        return hashcode;
      }

      /// <summary>
      /// Prints the flagged, non-null strings in ID order, separated by ", " after the first.
      /// </summary>
      public override string ToString()
      {
        var tmp1951 = new System.Text.StringBuilder("shareNote_args(");
        int tmp1952 = 0;
        if((AuthenticationToken != null) && __isset.authenticationToken)
        {
          if(0 < tmp1952++) { tmp1951.Append(", "); }
          tmp1951.Append("AuthenticationToken: ");
          AuthenticationToken.ToString(tmp1951);
        }
        if((Guid != null) && __isset.guid)
        {
          if(0 < tmp1952++) { tmp1951.Append(", "); }
          tmp1951.Append("Guid: ");
          Guid.ToString(tmp1951);
        }
        tmp1951.Append(')');
        return tmp1951.ToString();
      }

      /// <summary>
      /// Flags for the token and Guid. Both start false.
      /// </summary>
      public struct Isset
      {
        public bool authenticationToken;
        public bool guid;
      }
    }

    #endregion


    #region Nested type: shareNote_result

    public partial class shareNote_result : TBase, TUnionBase
    {
      /// <summary>
      /// Reply of shareNote. Its normal return value is a string, stored alongside the three
      /// exception slots, each paired with a flag in __isset.
      /// </summary>
      private string _success;
      private ZENTEREXUserException _userException;
      private ZENTEREXNotFoundException _notFoundException;
      private ZENTEREXSystemException _systemException;
      /// <summary>
      /// Carries one flag for the success value and one for each of the three exception slots.
      /// </summary>
      public Isset __isset;

      public string Success
      {
        get
        {
          return _success;
        }
        set
        {
          // As with every setter here, assigning raises the flag regardless of whether the value
          // is null.
          __isset.success = true;
          _success = value;
        }
      }

      public ZENTEREXUserException UserException
      {
        get
        {
          return _userException;
        }
        set
        {
          __isset.userException = true;
          _userException = value;
        }
      }

      public ZENTEREXNotFoundException NotFoundException
      {
        get
        {
          return _notFoundException;
        }
        set
        {
          __isset.notFoundException = true;
          _notFoundException = value;
        }
      }

      public ZENTEREXSystemException SystemException
      {
        get
        {
          return _systemException;
        }
        set
        {
          __isset.systemException = true;
          _systemException = value;
        }
      }

      /// <summary>
      /// Leaves all four flags false, so a new reply holds neither a success value nor an exception
      /// until one is assigned.
      /// </summary>
      public shareNote_result()
      {
      }
    }

    #endregion

  }
}
