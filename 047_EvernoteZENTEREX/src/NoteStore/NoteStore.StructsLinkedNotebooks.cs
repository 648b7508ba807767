/*
 * Defines the request and reply message types for three linked-notebook calls of the note store,
 * each able to read itself from and write itself to a Thrift TProtocol. Each field shown is a
 * private backing field paired with a flag in a nested Isset struct; property setters raise the
 * flag, and WriteAsync, DeepCopy, Equals, GetHashCode and ToString check the flags so an unset
 * field counts as absent. Argument types write every flagged non-null field, while result types
 * write at most one field: the success value first, then the exceptions in field-ID order. Every
 * read and write brackets its work with the protocol's recursion-depth counter inside try/finally.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol.Entities;
using Thrift.Protocol;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;


namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore  
  {
    public partial class InternalStructs
    {
      public partial class updateLinkedNotebook_result : TBase, TUnionBase
      {
        /// <summary>
        /// Writes at most one field: Success as an I32 with ID 0 when its flag is up, otherwise the
        /// first flagged exception in ID order 1, 2, 3. A flagged exception that is null writes
        /// nothing and does not fall through to the later exceptions. The field stop and struct end
        /// are always written, so a result with nothing flagged goes out as an empty struct.
        /// </summary>
        public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          // The matching decrement sits in the finally block, so the depth count stays balanced
          // even when a write throws or is cancelled, and later messages on the same protocol
          // start from the right depth.
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1883 = new TStruct("updateLinkedNotebook_result");
            await oprot.WriteStructBeginAsync(tmp1883, cancellationToken);
            // One TField instance serves every branch; each branch sets Name, Type and ID before
            // WriteFieldBeginAsync, so no value from another field can leak into the header.
            var tmp1884 = new TField();
            
            // Success is an int and cannot be null, so its flag alone decides whether it is
            // written.
            if (this.__isset.success)
            {
            tmp1884.Name = "Success";
            tmp1884.Type = TType.I32;
            tmp1884.ID = 0;
              await oprot.WriteFieldBeginAsync(tmp1884, cancellationToken);
              await oprot.WriteI32Async(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            else if (this.__isset.userException)
            {
              if (UserException != null)
              {
                tmp1884.Name = "UserException";
                tmp1884.Type = TType.Struct;
                tmp1884.ID = 1;
                await oprot.WriteFieldBeginAsync(tmp1884, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (this.__isset.notFoundException)
            {
              if (NotFoundException != null)
              {
                tmp1884.Name = "NotFoundException";
                tmp1884.Type = TType.Struct;
                tmp1884.ID = 2;
                await oprot.WriteFieldBeginAsync(tmp1884, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (this.__isset.systemException)
            {
              if (SystemException != null)
              {
                tmp1884.Name = "SystemException";
                tmp1884.Type = TType.Struct;
                tmp1884.ID = 3;
                await oprot.WriteFieldBeginAsync(tmp1884, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The stop marker is what ends the reader's field loop; without it a reader would go
            // on consuming bytes that belong to whatever follows.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two results are equal only when all four isset flags match pairwise and every flagged
        /// value is equal by Object.Equals; values behind a lowered flag are ignored. For example,
        /// a result with Success set to 0 differs from a fresh result whose Success is still the
        /// default 0, because only the first has the flag raised.
        /// </summary>
        public override bool Equals(object that)
        {
          if (ReferenceEquals(null, that))
            return false;
          if (ReferenceEquals(this, that))
            return true;
          var other = that as updateLinkedNotebook_result;
          if (other == null)
            return false;
          if (ReferenceEquals(this, other))
            return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))));
        }

        /// <summary>
        /// Starts at 157 and, for each flagged field (exceptions only when non-null), multiplies by
        /// 397 and adds that field's hash, in unchecked arithmetic so overflow wraps instead of
        /// throwing. With only Success = 5 flagged: 157 * 397 = 62329, plus 5 (an Int32 hashes to
        /// its own value) gives 62334; with nothing flagged the result stays 157. Fields are folded
        /// in a fixed order, so the order in which they were set does not matter.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if (__isset.success)
              hashcode = (hashcode * 397) + Success.GetHashCode();
            if (UserException != null && __isset.userException)
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            if (NotFoundException != null && __isset.notFoundException)
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            if (SystemException != null && __isset.systemException)
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
          }
          return hashcode;
        }

        /// <summary>
        /// Builds the type name, then each flagged field as "Name: value" in field-ID order, then a
        /// closing parenthesis. __first_run is compared before it is incremented, so the first
        /// field appended gets no separator and every later one is preceded by ", ".
        /// </summary>
        public override string ToString()
        {
          var __sb = new StringBuilder("updateLinkedNotebook_result(");
          int __first_run = 0;
          if(__isset.success) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("Success: ");
            Success.ToString(__sb);
          }
          if ((UserException != null) && __isset.userException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("UserException: ");
            UserException.ToString(__sb);
          }
          if ((NotFoundException != null) && __isset.notFoundException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("NotFoundException: ");
            NotFoundException.ToString(__sb);
          }
          if ((SystemException != null) && __isset.systemException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("SystemException: ");
            SystemException.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }

        /// <summary>
        /// One flag per field, all false in a default instance; property setters raise them, and
        /// the only other writes shown are direct assignments such as those in DeepCopy.
        /// </summary>
        public struct Isset {
          public bool success;
          public bool userException;
          public bool notFoundException;
          public bool systemException;
        }
      }

      public partial class listLinkedNotebooks_args : TBase, TUnionBase
      {
        /// <summary>
        /// Stays null until the property is assigned or ReadAsync finds field 1.
        /// </summary>
        private string _authenticationToken;

        /// <summary>
        /// The setter raises the flag even for a null value; such a token is then flagged but
        /// skipped by WriteAsync, DeepCopy, GetHashCode and ToString, while Equals still compares
        /// its flag.
        /// </summary>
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


        /// <summary>
        /// Public so callers and DeepCopy can read or assign the flags directly without going
        /// through the setters.
        /// </summary>
        public Isset __isset;

        public listLinkedNotebooks_args() {
        }

        /// <summary>
        /// The string is shared rather than cloned, which is enough because .NET strings are
        /// immutable. The flag is copied after the value, so a source whose token is flagged but
        /// null produces a copy that is also flagged with a null token.
        /// </summary>
        public listLinkedNotebooks_args DeepCopy()
        {
          var tmp1885 = new listLinkedNotebooks_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1885.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1885.__isset.authenticationToken = this.__isset.authenticationToken;
          return tmp1885;
        }

        /// <summary>
        /// Reads field headers until the Stop marker. Field 1 with String type is stored through
        /// the property, which raises its flag. A wrong type on ID 1, or any other ID, is passed to
        /// SkipAsync so unexpected fields are stepped over instead of failing the read. Nothing is
        /// cleared first, so a value set before the call survives when the stream omits that field.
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

              // Called after every field, skipped ones included, to keep the protocol's framing in
              // step before the next header is read.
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
        /// Emits the token as field 1 only when it is both flagged and non-null; otherwise the
        /// message is just an empty struct followed by the stop marker.
        /// </summary>
        public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1886 = new TStruct("listLinkedNotebooks_args");
            await oprot.WriteStructBeginAsync(tmp1886, cancellationToken);
            var tmp1887 = new TField();
            if ((AuthenticationToken != null) && __isset.authenticationToken)
            {
              tmp1887.Name = "authenticationToken";
              tmp1887.Type = TType.String;
              tmp1887.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1887, cancellationToken);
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
        /// Equal when the token flags match and, if flagged, the tokens are equal by Object.Equals;
        /// comparing two strings this way compares their contents.
        /// </summary>
        public override bool Equals(object that) {
          if (ReferenceEquals(null, that))
            return false;
          if (ReferenceEquals(this, that))
            return true;
          var other = that as listLinkedNotebooks_args;
          if (other == null)
            return false;
          if (ReferenceEquals(this, other))
            return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))));
        }

        /// <summary>
        /// With no token the hash is 157; with a token it is 62329 plus the token's string hash,
        /// wrapping on overflow.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((AuthenticationToken != null) && __isset.authenticationToken)
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
          }
          return hashcode;
        }

        /// <summary>
        /// With one optional field, __first_run only keeps the separator logic uniform with the
        /// other message types; no comma is ever written here.
        /// </summary>
        public override string ToString()
        {
          var __sb = new StringBuilder("listLinkedNotebooks_args(");
          int __first_run = 0;
          if ((AuthenticationToken != null) && __isset.authenticationToken) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }

        public struct Isset {
          public bool authenticationToken;
        }
      }

      public partial class listLinkedNotebooks_result : TBase, TUnionBase
      {
        /// <summary>
        /// Holds the reply list of linked notebooks; null until assigned or read.
        /// </summary>
        private List<Evernote.ZENTEREX.Type.LinkedNotebook> _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;

        /// <summary>
        /// Assigning null still raises the flag, and a flagged null list suppresses every exception
        /// field in WriteAsync.
        /// </summary>
        public List<Evernote.ZENTEREX.Type.LinkedNotebook> Success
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


        public Isset __isset;

        public listLinkedNotebooks_result() {
        }

        /// <summary>
        /// The list is copied through its DeepCopy call and each exception through its own
        /// DeepCopy, cast back to its concrete exception type. Flags are copied unconditionally
        /// after each value, so a flagged null field stays flagged in the copy.
        /// </summary>
        public listLinkedNotebooks_result DeepCopy()
        {
          var tmp1891 = new listLinkedNotebooks_result();
          if((Success != null) && __isset.success)
          {
            tmp1891.Success = this.Success.DeepCopy();
          }
          tmp1891.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp1891.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1891.__isset.userException = this.__isset.userException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1891.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1891.__isset.notFoundException = this.__isset.notFoundException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp1891.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1891.__isset.systemException = this.__isset.systemException;
          return tmp1891;
        }

        /// <summary>
        /// ID 0 must be a List, and IDs 1 to 3 must be Structs; any other type or ID is skipped.
        /// Each exception object is assigned through its property before its own ReadAsync runs, so
        /// the flag is already raised if that nested read throws.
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
                case 0:
                  if (field.Type == TType.List) {
                    {
                      var tmp1892 = await iprot.ReadListBeginAsync(cancellationToken);
                      // The list is pre-sized from the header count; a count of 0 yields an empty
                      // but flagged list, which WriteAsync later writes as an empty list instead
                      // of omitting it.
                      Success = new List<Evernote.ZENTEREX.Type.LinkedNotebook>(tmp1892.Count);
                      for(int tmp1893 = 0; tmp1893 < tmp1892.Count; ++tmp1893)
                      {
                        Evernote.ZENTEREX.Type.LinkedNotebook tmp1894;
                        tmp1894 = new Evernote.ZENTEREX.Type.LinkedNotebook();
                        await tmp1894.ReadAsync(iprot, cancellationToken);
                        // Each notebook is added only after its own ReadAsync completes, so list
                        // order matches stream order.
                        Success.Add(tmp1894);
                      }
                      // Closes the list frame before the outer ReadFieldEndAsync, mirroring the
                      // order WriteAsync produces.
                      await iprot.ReadListEndAsync(cancellationToken);
                    }
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == TType.Struct) {
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 2:
                  if (field.Type == TType.Struct) {
                    NotFoundException = new Evernote.ZENTEREX.Error.ZENTEREXNotFoundException();
                    await NotFoundException.ReadAsync(iprot, cancellationToken);
                  } else { 
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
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
        /// Same one-field rule as the update result, but Success is a list and needs a non-null
        /// check as well: a flagged null Success writes nothing and also keeps every exception from
        /// being written.
        /// </summary>
        public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1895 = new TStruct("listLinkedNotebooks_result");
            await oprot.WriteStructBeginAsync(tmp1895, cancellationToken);
            var tmp1896 = new TField();
            
            if (this.__isset.success)
            {
              if (Success != null)
              {
                tmp1896.Name = "Success";
                tmp1896.Type = TType.List;
                tmp1896.ID = 0;
                await oprot.WriteFieldBeginAsync(tmp1896, cancellationToken);
                // The header declares Struct elements and takes its count from Success.Count
                // before any element is written; the reader trusts that count, so the list must
                // not change while this loop runs.
                await oprot.WriteListBeginAsync(new TList(TType.Struct, Success.Count), cancellationToken);
                foreach (Evernote.ZENTEREX.Type.LinkedNotebook _iter1897 in Success)
                {
                  // Each notebook writes itself as a nested struct, raising the recursion depth
                  // one more level inside this call.
                  await _iter1897.WriteAsync(oprot, cancellationToken);
                }
                await oprot.WriteListEndAsync(cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }

            }
            else if (this.__isset.userException)
            {
              if (UserException != null)
              {
                tmp1896.Name = "UserException";
                tmp1896.Type = TType.Struct;
                tmp1896.ID = 1;
                await oprot.WriteFieldBeginAsync(tmp1896, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (this.__isset.notFoundException)
            {
              if (NotFoundException != null)
              {
                tmp1896.Name = "NotFoundException";
                tmp1896.Type = TType.Struct;
                tmp1896.ID = 2;
                await oprot.WriteFieldBeginAsync(tmp1896, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (this.__isset.systemException)
            {
              if (SystemException != null)
              {
                tmp1896.Name = "SystemException";
                tmp1896.Type = TType.Struct;
                tmp1896.ID = 3;
                await oprot.WriteFieldBeginAsync(tmp1896, cancellationToken);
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
        /// The list is compared through TCollections.Equals rather than by reference; the
        /// exceptions use Object.Equals as in the other result types.
        /// </summary>
        public override bool Equals(object that) {
          if (ReferenceEquals(null, that))
            return false;
          if (ReferenceEquals(this, that))
            return true;
          var other = that as listLinkedNotebooks_result;
          if (other == null)
            return false;
          if (ReferenceEquals(this, other))
            return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (TCollections.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))));
        }

        /// <summary>
        /// The list's contribution comes from TCollections.GetHashCode, which fits the
        /// collection-based comparison in Equals; each contribution follows the same 157 and 397
        /// scheme.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((Success != null) && __isset.success)
              hashcode = (hashcode * 397) + TCollections.GetHashCode(Success);
            if (UserException != null && __isset.userException)
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            if (NotFoundException != null && __isset.notFoundException)
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            if (SystemException != null && __isset.systemException)
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
          }
          return hashcode;
        }

        /// <summary>
        /// The list is rendered through its ToString(StringBuilder) call, appending straight into
        /// the same builder.
        /// </summary>
        public override string ToString()
        {
          var __sb = new StringBuilder("listLinkedNotebooks_result(");
          int __first_run = 0;
          if ((Success != null) && __isset.success) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("Success: ");
            Success.ToString(__sb);
          }
          if ((UserException != null) && __isset.userException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("UserException: ");
            UserException.ToString(__sb);
          }
          if ((NotFoundException != null) && __isset.notFoundException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("NotFoundException: ");
            NotFoundException.ToString(__sb);
          }
          if ((SystemException != null) && __isset.systemException) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("SystemException: ");
            SystemException.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }

        /// <summary>
        /// One flag per reply field, read together by WriteAsync to decide which single field goes
        /// out.
        /// </summary>
        public struct Isset {
          public bool success;
          public bool userException;
          public bool notFoundException;
          public bool systemException;
        }
      }

      public partial class expungeLinkedNotebook_args : TBase, TUnionBase
      {
        /// <summary>
        /// Null until the property is assigned or field 1 is read.
        /// </summary>
        private string _authenticationToken;
        /// <summary>
        /// Null until the property is assigned or field 2 is read.
        /// </summary>
        private string _guid;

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

        /// <summary>
        /// Like AuthenticationToken, the setter raises the flag even for null, which WriteAsync and
        /// DeepCopy then treat as absent while Equals still compares the flag.
        /// </summary>
        public string Guid
        {
          get
          {
            return _guid;
          }
          set
          {
            __isset.guid = true;
            this._guid = value;
          }
        }


        public Isset __isset;

        public expungeLinkedNotebook_args() {
        }

        /// <summary>
        /// Both strings are shared, as .NET strings are immutable; each flag is copied after its
        /// value so flagged nulls carry over unchanged.
        /// </summary>
        public expungeLinkedNotebook_args DeepCopy()
        {
          var tmp1898 = new expungeLinkedNotebook_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1898.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1898.__isset.authenticationToken = this.__isset.authenticationToken;
          if((Guid != null) && __isset.guid)
          {
            tmp1898.Guid = this.Guid;
          }
          tmp1898.__isset.guid = this.__isset.guid;
          return tmp1898;
        }

        /// <summary>
        /// Accepts ID 1 and ID 2, both as String, in whatever order they arrive; a repeated ID
        /// simply overwrites the earlier value.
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
        /// Unlike the result types, the two fields are independent: each is written whenever it is
        /// flagged and non-null, token first as ID 1 and then guid as ID 2.
        /// </summary>
        public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1899 = new TStruct("expungeLinkedNotebook_args");
            await oprot.WriteStructBeginAsync(tmp1899, cancellationToken);
            var tmp1900 = new TField();
            if ((AuthenticationToken != null) && __isset.authenticationToken)
            {
              tmp1900.Name = "authenticationToken";
              tmp1900.Type = TType.String;
              tmp1900.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1900, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // The shared TField gets all three of its properties overwritten here, so nothing from
            // the token header carries into the guid header.
            if ((Guid != null) && __isset.guid)
            {
              tmp1900.Name = "guid";
              tmp1900.Type = TType.String;
              tmp1900.ID = 2;
              await oprot.WriteFieldBeginAsync(tmp1900, cancellationToken);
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
        /// Both flag pairs must match, and each flagged pair of strings must be equal by content.
        /// </summary>
        public override bool Equals(object that) {
          if (ReferenceEquals(null, that))
            return false;
          if (ReferenceEquals(this, that))
            return true;
          var other = that as expungeLinkedNotebook_args;
          if (other == null)
            return false;
          if (ReferenceEquals(this, other))
            return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || (System.Object.Equals(Guid, other.Guid))));
        }

        /// <summary>
        /// With both fields set the hash is ((157 * 397) + tokenHash) * 397 + guidHash, wrapping on
        /// overflow; with only Guid set it is 62329 + guidHash.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if ((AuthenticationToken != null) && __isset.authenticationToken)
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            if ((Guid != null) && __isset.guid)
              hashcode = (hashcode * 397) + Guid.GetHashCode();
          }
          return hashcode;
        }

        /// <summary>
        /// With only Guid flagged, __first_run is still 0 when Guid is reached, so no leading comma
        /// is written before "Guid: ".
        /// </summary>
        public override string ToString()
        {
          var __sb = new StringBuilder("expungeLinkedNotebook_args(");
          int __first_run = 0;
          if ((AuthenticationToken != null) && __isset.authenticationToken) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(__sb);
          }
          if ((Guid != null) && __isset.guid) {
            if(0 < __first_run++) { __sb.Append(", "); }
            __sb.Append("Guid: ");
            Guid.ToString(__sb);
          }
          __sb.Append(')');
          return __sb.ToString();
        }

        public struct Isset {
          public bool authenticationToken;
          public bool guid;
        }
      }

      public partial class expungeLinkedNotebook_result : TBase, TUnionBase
      {
        /// <summary>
        /// An int, so it starts at 0; only the flag tells a real 0 apart from an unset value.
        /// </summary>
        private int _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;

        /// <summary>
        /// The setter raises the flag for every value, including 0.
        /// </summary>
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


        public Isset __isset;

        public expungeLinkedNotebook_result() {
        }

        /// <summary>
        /// Success is copied by value and only when flagged; exceptions are deep-copied and cast
        /// back to their concrete types, and every flag is copied afterwards so the copy's flags
        /// match the source's exactly.
        /// </summary>
        public expungeLinkedNotebook_result DeepCopy()
        {
          var tmp1901 = new expungeLinkedNotebook_result();
          if(__isset.success)
          {
            tmp1901.Success = this.Success;
          }
          tmp1901.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp1901.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1901.__isset.userException = this.__isset.userException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1901.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1901.__isset.notFoundException = this.__isset.notFoundException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp1901.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1901.__isset.systemException = this.__isset.systemException;
          return tmp1901;
        }
      }
    }
  }
}
