/*
 * Defines the request-argument and response structs for the notebook listing and notebook lookup
 * calls, each able to read and write itself through a Thrift protocol. Each struct keeps its
 * members alongside a public Isset struct of presence flags, and the property setters raise those
 * flags. The serialization, copy, equality, hashing and text methods consult the flags to decide
 * whether a member counts as present. ReadAsync walks fields until the Stop marker, dispatching on
 * field ID and skipping unknown or mistyped fields, while WriteAsync emits only flagged, non-null
 * members and then a Stop marker. The list-result writers emit at most one of the success value or
 * the error structs.
 */
using System;

namespace Evernote.ZENTEREX.NoteStore
{
  using Thrift;
  using System.Linq;
  using System.Collections.Generic;
  using System.Threading;
  using System.Threading.Tasks;
  using Thrift.Collections;
  using Thrift.Protocol;
  using Thrift.Protocol.Entities;
  using Thrift.Protocol.Utilities;

  public partial class NoteStore
  {
    public partial class InternalStructs
    {
      public partial class listNotebooks_result : TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Presence flags for the three result members. The writer, Equals, GetHashCode and
        /// ToString treat a member as present only when its flag is true, so a result with all
        /// flags false writes an empty struct and equals any other result with all flags false.
        /// </summary>
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
        }

        /// <summary>
        /// Reads one result struct from iprot, looping over fields until the Stop marker. Field 0
        /// must be a list and fields 1 and 2 structs. A field whose ID matches but whose wire type
        /// differs is skipped rather than rejected, as are unknown IDs, so a peer that sends extra
        /// fields can still be read.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
        {
          // The depth counter lets the protocol bound nesting. The matching decrement sits in
          // finally, so an exception from a nested read still leaves the counter balanced for the
          // caller.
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
                case 0:
                  if (field.Type == TType.List) {
                    {
                      // The list header gives the element count, which both presizes the List and
                      // bounds the loop. For example, a header with count 3 reads exactly three
                      // Notebook structs in wire order and then ReadListEndAsync.
                      TList _list1281 = await iprot.ReadListBeginAsync(cancellationToken);
                      Success = new List<Evernote.ZENTEREX.Type.Notebook>(_list1281.Count);
                      for(int _i1282 = 0; _i1282 < _list1281.Count; ++_i1282)
                      {
                        // Each element is a fresh Notebook filled by its own ReadAsync on the same
                        // protocol, then appended, so wire order is preserved.
                        Evernote.ZENTEREX.Type.Notebook _elem1283 = new Evernote.ZENTEREX.Type.Notebook();
                        await _elem1283.ReadAsync(iprot, cancellationToken);
                        Success.Add(_elem1283);
                      }
                      await iprot.ReadListEndAsync(cancellationToken);
                    }
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == TType.Struct) {
                    // The error struct is created and assigned first, then filled from the stream
                    // by its own ReadAsync.
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == TType.Struct) {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                // Unknown field IDs are consumed by SkipAsync according to their wire type, which
                // leaves the stream positioned at the next field header.
                default: 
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
        /// Writes the result as a struct holding at most one field. The else-if chain gives success
        /// priority over userException, and userException over systemException. A member is written
        /// only when it is flagged and non-null. Example: with success flagged and a two-notebook
        /// list, the output is field 0 of type List with two struct elements, then Stop. With
        /// success flagged but null, the chain stops at that branch and only the Stop marker
        /// follows.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            TStruct struc = new TStruct("listNotebooks_result");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            // A single TField instance is reused; its Name, Type and ID are set before each
            // WriteFieldBeginAsync.
            var field = new TField();

            if (__isset.success)
            {
              if (Success != null)
              {
                field.Name = "Success";
                field.Type = TType.List;
                field.ID = 0;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                // The header carries element type Struct and Success.Count, and the foreach then
                // writes exactly that many Notebook structs.
                await oprot.WriteListBeginAsync(new TList(TType.Struct, Success.Count), cancellationToken);
                foreach (Evernote.ZENTEREX.Type.Notebook _iter1286 in Success)
                {
                  await _iter1286.WriteAsync(oprot, cancellationToken);
                }
                await oprot.WriteListEndAsync(cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.userException) {
              if (UserException != null)
              {
                field.Name = "UserException";
                field.Type = TType.Struct;
                field.ID = 1;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.systemException) {
              if (SystemException != null)
              {
                field.Name = "SystemException";
                field.Type = TType.Struct;
                field.ID = 2;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The Stop marker ends the field sequence, and ReadAsync's loop relies on it to
            // terminate.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two results are equal when their three flags match pairwise and every flagged member
        /// holds equal values. Unflagged members are ignored even if they hold values. The list is
        /// compared with TCollections.Equals and the error structs with Object.Equals, which treats
        /// two nulls as equal.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is listNotebooks_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (TCollections.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))));
        }

        /// <summary>
        /// The hash starts at 157 and folds in each flagged non-null member as hash*397+memberHash.
        /// This runs inside unchecked, so overflow wraps instead of throwing. Example: with only
        /// UserException set and its hash h, the result is 157*397+h = 62329+h. Unflagged members
        /// leave the hash unchanged, in line with Equals ignoring them.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((Success != null) && __isset.success) {
              hashcode = (hashcode * 397) + TCollections.GetHashCode(Success);
            }
            if ((UserException != null) && __isset.userException) {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if ((SystemException != null) && __isset.systemException) {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// Builds the type name and "(", then "Name: value" for each flagged non-null member, then
        /// ")". The counter is post-incremented: the first appended member sees 0 and gets no
        /// separator, and each later one sees a positive value and is preceded by ", ". With
        /// nothing present the text is just "listNotebooks_result()".
        /// </summary>
        public override string ToString()
        {
          var __sb = new System.Text.StringBuilder("listNotebooks_result(");
          int __tmp1284 = 0;
          if ((Success != null) && __isset.success)
          {
            if(0 < __tmp1284++) { __sb.Append(", "); }
            __sb.Append("Success: ");
            // The list text comes from a ToString overload that appends into the same builder.
            Success.ToString(__sb);
          }
          if ((UserException != null) && __isset.userException)
          {
            if(0 < __tmp1284++) { __sb.Append(", "); }
            __sb.Append("UserException: ");
            UserException.ToString(__sb);
          }
          if ((SystemException != null) && __isset.systemException)
          {
            if(0 < __tmp1284++) { __sb.Append(", "); }
            __sb.Append("SystemException: ");
            SystemException.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }
      }

      /// <summary>
      /// Arguments for listAccessibleBusinessNotebooks: a single string field with ID 1.
      /// </summary>
      public class listAccessibleBusinessNotebooks_args : TBase, Thrift.Protocol.TUnionBase
      {
        private string _authenticationToken;
        /// <summary>
        /// The flags are public, so callers and DeepCopy can set or clear presence directly without
        /// going through a setter.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool authenticationToken;
        }
        #region Properties

        public string AuthenticationToken
        {
          get
          {
            return _authenticationToken;
          }
          set
          {
            // Setting the property marks it present even when the value is null. WriteAsync,
            // ToString and GetHashCode still skip a null token, while Equals compares it as
            // present.
            __isset.authenticationToken = true;
            _authenticationToken = value;
          }
        }
        #endregion
        /// <summary>
        /// A fresh instance has a null token with its flag false.
        /// </summary>
        public listAccessibleBusinessNotebooks_args() {
        }

        /// <summary>
        /// Copies the token reference, which suffices for an immutable string. The flag is then
        /// copied separately, so a flagged null token stays flagged in the copy even though the
        /// setter never ran.
        /// </summary>
        public listAccessibleBusinessNotebooks_args DeepCopy()
        {
          var tmp1291 = new listAccessibleBusinessNotebooks_args();
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1291.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1291.__isset.authenticationToken = this.__isset.authenticationToken;
          return tmp1291;
        }

        /// <summary>
        /// Reads field 1 as a string into AuthenticationToken. Fields with other IDs or a
        /// non-string type are skipped, and reading stops at the Stop marker.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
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
                  if (field.Type == TType.String) {
                    AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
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
        /// Writes the token as field 1 of type String only when it is flagged and non-null, then
        /// the Stop marker. With no token the struct holds just Stop.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            TStruct struc = new TStruct("listAccessibleBusinessNotebooks_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new TField();
            if ((AuthenticationToken != null) && __isset.authenticationToken)
            {
              field.Name = "authenticationToken";
              field.Type = TType.String;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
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
        /// Instances are equal when their flags match and, if flagged, their tokens are equal by
        /// Object.Equals, which for strings is an ordinal comparison.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is listAccessibleBusinessNotebooks_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))));
        }

        /// <summary>
        /// Example: the hash is 157 with no token, and otherwise 62329 plus the string's hash,
        /// wrapping on overflow.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((AuthenticationToken != null) && __isset.authenticationToken) {
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// Produces "listAccessibleBusinessNotebooks_args()" when empty, and otherwise the single
        /// "AuthenticationToken: " entry; the separator counter never reaches a second entry here.
        /// </summary>
        public override string ToString()
        {
          var __sb = new System.Text.StringBuilder("listAccessibleBusinessNotebooks_args(");
          int __tmp1292 = 0;
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            if(0 < __tmp1292++) { __sb.Append(", "); }
            __sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }
      }

      /// <summary>
      /// Result of listAccessibleBusinessNotebooks: field 0 carries the notebook list, and fields 1
      /// and 2 carry the user and system error structs.
      /// </summary>
      public class listAccessibleBusinessNotebooks_result : TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Backing fields; each property below pairs one of these with a presence flag.
        /// </summary>
        private List<Evernote.ZENTEREX.Type.Notebook> _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        public Isset __isset;
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
        }
        #region Properties

        public List<Evernote.ZENTEREX.Type.Notebook> Success
        {
          get
          {
            return _success;
          }
          set
          {
            // The flag is raised before the value is stored, so even Success = null marks the
            // member present. WriteAsync then stops at the success branch and writes no field at
            // all.
            __isset.success = true;
            _success = value;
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
            _userException = value;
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
            _systemException = value;
          }
        }
        #endregion
        /// <summary>
        /// All members start null, with every flag false.
        /// </summary>
        public listAccessibleBusinessNotebooks_result() {
        }

        /// <summary>
        /// Each flagged non-null member is copied: the list through NoteStoreExtensions.DeepCopy,
        /// and the error structs through their own DeepCopy with a cast back to the concrete type.
        /// Each flag is copied after its member, so a flagged but null member stays flagged in the
        /// copy.
        /// </summary>
        public listAccessibleBusinessNotebooks_result DeepCopy()
        {
          var tmp1299 = new listAccessibleBusinessNotebooks_result();
          if ((Success != null) && __isset.success)
          {
            tmp1299.Success = NoteStoreExtensions.DeepCopy(this.Success);
          }
          tmp1299.__isset.success = this.__isset.success;
          if ((UserException != null) && __isset.userException)
          {
            tmp1299.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1299.__isset.userException = this.__isset.userException;
          if ((SystemException != null) && __isset.systemException)
          {
            tmp1299.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1299.__isset.systemException = this.__isset.systemException;
          return tmp1299;
        }

        /// <summary>
        /// Members are assigned through their properties, so each member read from the stream gets
        /// its flag set. Members absent from the stream keep whatever value and flag they had
        /// before the call, since nothing here resets them.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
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
                case 0:
                  if (field.Type == TType.List) {
                    {
                      TList _list1295 = await iprot.ReadListBeginAsync(cancellationToken);
                      // Capacity comes from the wire count; a count of 0 yields an empty list that
                      // is still flagged present.
                      Success = new List<Evernote.ZENTEREX.Type.Notebook>(_list1295.Count);
                      for(int _i1296 = 0; _i1296 < _list1295.Count; ++_i1296)
                      {
                        Evernote.ZENTEREX.Type.Notebook _elem1297 = new Evernote.ZENTEREX.Type.Notebook();
                        await _elem1297.ReadAsync(iprot, cancellationToken);
                        Success.Add(_elem1297);
                      }
                      await iprot.ReadListEndAsync(cancellationToken);
                    }
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == TType.Struct) {
                    // Because the struct is assigned before reading, its flag is already true if
                    // the nested ReadAsync throws partway.
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == TType.Struct) {
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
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
        /// The priority is success, then userException, then systemException. For example, if both
        /// exception members are flagged and success is not, only field 1 is written.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            TStruct struc = new TStruct("listAccessibleBusinessNotebooks_result");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new TField();

            if (__isset.success)
            {
              if (Success != null)
              {
                field.Name = "Success";
                field.Type = TType.List;
                field.ID = 0;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await oprot.WriteListBeginAsync(new TList(TType.Struct, Success.Count), cancellationToken);
                foreach (Evernote.ZENTEREX.Type.Notebook _iter1300 in Success)
                {
                  await _iter1300.WriteAsync(oprot, cancellationToken);
                }
                await oprot.WriteListEndAsync(cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.userException) {
              if (UserException != null)
              {
                field.Name = "UserException";
                field.Type = TType.Struct;
                field.ID = 1;
                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (__isset.systemException) {
              if (SystemException != null)
              {
                field.Name = "SystemException";
                field.Type = TType.Struct;
                field.ID = 2;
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

        /// <summary>
        /// Flags are compared before values. A result whose success holds an empty list and a
        /// result with nothing flagged are therefore unequal, although neither holds any notebooks.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is listAccessibleBusinessNotebooks_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (TCollections.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))));
        }

        /// <summary>
        /// Uses the same 157 and 397 folding. The list's contribution comes from
        /// TCollections.GetHashCode, the counterpart of the TCollections.Equals used in Equals.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((Success != null) && __isset.success) {
              hashcode = (hashcode * 397) + TCollections.GetHashCode(Success);
            }
            if ((UserException != null) && __isset.userException) {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if ((SystemException != null) && __isset.systemException) {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
          }
          return hashcode;
        }

        public override string ToString()
        {
          var __sb = new System.Text.StringBuilder("listAccessibleBusinessNotebooks_result(");
          int __tmp1301 = 0;
          if ((Success != null) && __isset.success)
          {
            if(0 < __tmp1301++) { __sb.Append(", "); }
            __sb.Append("Success: ");
            Success.ToString(__sb);
          }
          if ((UserException != null) && __isset.userException)
          {
            if(0 < __tmp1301++) { __sb.Append(", "); }
            __sb.Append("UserException: ");
            UserException.ToString(__sb);
          }
          if ((SystemException != null) && __isset.systemException)
          {
            if(0 < __tmp1301++) { __sb.Append(", "); }
            __sb.Append("SystemException: ");
            SystemException.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }
      }

      /// <summary>
      /// Arguments for getNotebook: the token as field 1 and the notebook Guid as field 2, both
      /// strings.
      /// </summary>
      public class getNotebook_args : TBase, Thrift.Protocol.TUnionBase
      {
        private string _authenticationToken;
        private string _guid;
        public Isset __isset;
        public struct Isset
        {
          public bool authenticationToken;
          public bool guid;
        }
        #region Properties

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
            __isset.guid = true;
            _guid = value;
          }
        }
        #endregion
        public getNotebook_args() {
        }

        /// <summary>
        /// Both strings are copied by reference, and each flag is copied after its value, so a
        /// flagged null stays flagged.
        /// </summary>
        public getNotebook_args DeepCopy()
        {
          var tmp1306 = new getNotebook_args();
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1306.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1306.__isset.authenticationToken = this.__isset.authenticationToken;
          if ((Guid != null) && __isset.guid)
          {
            tmp1306.Guid = this.Guid;
          }
          tmp1306.__isset.guid = this.__isset.guid;
          return tmp1306;
        }

        /// <summary>
        /// Field 1 fills AuthenticationToken and field 2 fills Guid, each only if the wire type is
        /// String. Dispatch is by ID, so wire order does not matter, and a repeated ID overwrites
        /// the earlier value.
        /// </summary>
        public async Task ReadAsync(Thrift.Protocol.TProtocol iprot, CancellationToken cancellationToken)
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
                  if (field.Type == TType.String) {
                    AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == TType.String) {
                    Guid = await iprot.ReadStringAsync(cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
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
        /// Writes the token and then the Guid, each on its own when flagged and non-null. Unlike
        /// the result writers there is no else-if, so both can appear. Example: with both set, the
        /// output is field 1, then field 2, then Stop.
        /// </summary>
        public async Task WriteAsync(Thrift.Protocol.TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            TStruct struc = new TStruct("getNotebook_args");
            await oprot.WriteStructBeginAsync(struc, cancellationToken);
            var field = new TField();
            if ((AuthenticationToken != null) && __isset.authenticationToken)
            {
              field.Name = "authenticationToken";
              field.Type = TType.String;
              field.ID = 1;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if ((Guid != null) && __isset.guid)
            {
              field.Name = "guid";
              field.Type = TType.String;
              field.ID = 2;
              await oprot.WriteFieldBeginAsync(field, cancellationToken);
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

        public override bool Equals(object that)
        {
          if (!(that is getNotebook_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || (System.Object.Equals(Guid, other.Guid))));
        }

        /// <summary>
        /// Example: with both set and string hashes a and b, the hash is (62329+a)*397+b, wrapping
        /// on overflow.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((AuthenticationToken != null) && __isset.authenticationToken) {
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            }
            if ((Guid != null) && __isset.guid) {
              hashcode = (hashcode * 397) + Guid.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// With both members present, the ", " separator is appended only before the Guid entry;
        /// with only the Guid present, no separator appears.
        /// </summary>
        public override string ToString()
        {
          var __sb = new System.Text.StringBuilder("getNotebook_args(");
          int __tmp1307 = 0;
          if ((AuthenticationToken != null) && __isset.authenticationToken)
          {
            if(0 < __tmp1307++) { __sb.Append(", "); }
            __sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(__sb);
          }
          if ((Guid != null) && __isset.guid)
          {
            if(0 < __tmp1307++) { __sb.Append(", "); }
            __sb.Append("Guid: ");
            Guid.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }
      }

      public partial class getNotebook_result : TBase, Thrift.Protocol.TUnionBase
      {
        /// <summary>
        /// Result of getNotebook: a single Notebook rather than a list, plus a not-found error
        /// alongside the user and system errors.
        /// </summary>
        private Evernote.ZENTEREX.Type.Notebook _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
        /// <summary>
        /// Four presence flags, one per member, raised by the setters below.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }
        #region Properties

        public Evernote.ZENTEREX.Type.Notebook Success
        {
          get
          {
            return _success;
          }
          set
          {
            __isset.success = true;
            _success = value;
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
            _userException = value;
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
            _systemException = value;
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
            _notFoundException = value;
          }
        }
        #endregion
        public getNotebook_result() {
        }

        /// <summary>
        /// Copies each flagged non-null member through its own DeepCopy, cast back to the concrete
        /// type. Each flag follows its member, so presence state matches the source, including a
        /// flagged member whose value is null.
        /// </summary>
        public getNotebook_result DeepCopy()
        {
          var tmp1308 = new getNotebook_result();
          if ((Success != null) && __isset.success)
          {
            tmp1308.Success = (Evernote.ZENTEREX.Type.Notebook)this.Success.DeepCopy();
          }
          tmp1308.__isset.success = this.__isset.success;
          if ((UserException != null) && __isset.userException)
          {
            tmp1308.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1308.__isset.userException = this.__isset.userException;
          if ((SystemException != null) && __isset.systemException)
          {
            tmp1308.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1308.__isset.systemException = this.__isset.systemException;
          if ((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1308.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1308.__isset.notFoundException = this.__isset.notFoundException;
          return tmp1308;
        }
      }
    }
  }
}
