using Thrift.Protocol;

namespace Evernote.ZENTEREX.NoteStore
{
  public partial class NoteStore
  {
    public partial class InternalStructs
    {
#pragma warning disable IDE1006
      /// <summary>
      /// Remove an entry from the application data map of a resource.
      /// 
      /// <dl>
      /// <dt>ZENTEREXUserException</dt>
      /// <dd><ul>
      /// <li>BAD_DATA_FORMAT "key" - key name does not match naming
      /// restrictions
      /// </li>
      /// <li>BAD_DATA_FORMAT "key" - key is already in use
      /// </li>
      /// <li>DATA_REQUIRED "guid" - if there is no authenticated user
      /// </li>
      /// <li>DATA_CONFLICT "guid" - if the resource is from someone else's
      /// account, and the authenticated user only has "read" access
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// <dl>
      /// <dt>ZENTEREXNotFoundException</dt>
      /// <dd><ul>
      /// <li>"Resource.guid" - not in this user's account
      /// </li>
      /// <li>"key" - if the specified key is non-existent on this resource
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// <dl>
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>RATE_LIMIT_REACHED - (with rateLimitDuration seconds) if too many
      /// requests from a single client in a period of time
      /// </li>
      /// <li>QUOTA_REACHED - if the per-note quota would be exceeded
      /// </li>
      /// <li>SHARD_UNAVAILABLE - (with rateLimitDuration seconds) if the shard id
      /// is unavailable, and will remain unavailable for at least
      /// rateLimitDuration seconds.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// @param authenticationToken
      ///   Must be a valid, unexpired authentication token for the user who owns
      ///   the resource being deleted
      /// 
      /// @param guid
      ///   The GUID of the resource.
      /// 
      /// @param key
      ///   The name of the key to remove from the application data map on the
      ///   Resource.   A key length of zero or null is considered invalid.
      /// </summary>
      public partial class unsetResourceApplicationDataEntry_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
#pragma warning restore IDE1006
      {
        /// <summary>
        /// One flag per member records whether it was assigned, so an explicit 0 or null can be
        /// told apart from never set.
        /// </summary>
        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }

        /// <summary>
        /// The setter always marks the field as set, even when it is given null; reading and
        /// writing then depend on that flag.
        /// </summary>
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


        public unsetResourceApplicationDataEntry_result() {
        }

        /// <summary>
        /// Copies each member only when it is flagged set, then copies the flag on its own. A set
        /// but null exception stays flagged and null in the copy, so the copy compares equal to the
        /// source.
        /// </summary>
        public unsetResourceApplicationDataEntry_result DeepCopy()
        {
          var tmp1737 = new unsetResourceApplicationDataEntry_result();
          // Success is a plain int, so it is copied by value with no null test.
          if(__isset.success)
          {
            tmp1737.Success = this.Success;
          }
          tmp1737.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp1737.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1737.__isset.userException = this.__isset.userException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp1737.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1737.__isset.systemException = this.__isset.systemException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1737.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1737.__isset.notFoundException = this.__isset.notFoundException;
          return tmp1737;
        }

        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
        {
          // The depth count is raised before reading and lowered in the finally block, so a nested
          // struct deeper than the protocol's limit throws, and the count is still restored after
          // a failed or cancelled read.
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

              // Field IDs, not names, pick the member. An ID that is not known, or a known ID with
              // the wrong wire type, is skipped so that newer or older peers can still read the
              // rest of the struct.
              switch (field.ID)
              {
                // ID 0 is the return value of the call and IDs 1 to 3 are the declared exceptions;
                // these numbers must match the service definition on both ends.
                case 0:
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
                    // A fresh exception object is made before reading, so a repeated field
                    // replaces the earlier value rather than merging into it.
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
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  }
                  else
                  {
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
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
                default: 
                  await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  break;
              }

              // Every field, whether read or skipped, must be closed, so that the protocol stays
              // in step for the next field header.
              await iprot.ReadFieldEndAsync(cancellationToken);
            }

            await iprot.ReadStructEndAsync(cancellationToken);
          }
          finally
          {
            iprot.DecrementRecursionDepth();
          }
        }

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            // Only one field is written per reply: the first set flag in the order success, user,
            // system, not-found wins, so a result with several flags set loses all but that first
            // one on the wire.
            var tmp1738 = new Thrift.Protocol.Entities.TStruct("unsetResourceApplicationDataEntry_result");
            await oprot.WriteStructBeginAsync(tmp1738, cancellationToken);
            var tmp1739 = new Thrift.Protocol.Entities.TField();
            // Success is written whenever its flag is set, even when the value is 0, because the
            // flag and not the value says the call succeeded.
            if(__isset.success)
            {
              tmp1739.Name = "Success";
              tmp1739.Type = Thrift.Protocol.Entities.TType.I32;
              tmp1739.ID = 0;
              await oprot.WriteFieldBeginAsync(tmp1739, cancellationToken);
              await oprot.WriteI32Async(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            else if(__isset.userException)
            {
              // An exception flag that is set over a null exception writes no field at all, and
              // the later branches are not tried, so the reply goes out as an empty struct.
              if(UserException != null)
              {
                tmp1739.Name = "UserException";
                tmp1739.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1739.ID = 1;
                await oprot.WriteFieldBeginAsync(tmp1739, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if(__isset.systemException)
            {
              if(SystemException != null)
              {
                tmp1739.Name = "SystemException";
                tmp1739.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1739.ID = 2;
                await oprot.WriteFieldBeginAsync(tmp1739, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if(__isset.notFoundException)
            {
              if(NotFoundException != null)
              {
                tmp1739.Name = "NotFoundException";
                tmp1739.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1739.ID = 3;
                await oprot.WriteFieldBeginAsync(tmp1739, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            // The stop marker ends the field list; without it a reader keeps looking for more
            // fields and reads past the struct.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two results are equal only when each flag matches and every set member is equal. An
        /// unset member's stored value is ignored, so a cleared field with old data still matches a
        /// fresh one.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is unsetResourceApplicationDataEntry_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// Folds each set member into the hash with seed 157 and factor 397, in a fixed field
        /// order. For example, a set Success of 5 gives 157 * 397 + 5 = 62334. Overflow wraps,
        /// because the block is unchecked.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if(__isset.success)
            {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            // A set but null exception adds nothing to the hash, but Equals still counts its flag;
            // this is allowed, because equal objects still hash the same.
            if((UserException != null) && __isset.userException)
            {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if((SystemException != null) && __isset.systemException)
            {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if((NotFoundException != null) && __isset.notFoundException)
            {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }}
          return hashcode;
        }

        /// <summary>
        /// Lists only the set, non-null members, in field order, and puts a comma before every
        /// member but the first.
        /// </summary>
        public override string ToString()
        {
          var sb = new System.Text.StringBuilder("unsetResourceApplicationDataEntry_result(");
          int tmp1740 = 0;
          if(__isset.success)
          {
            // The counter is compared first and then raised, so the separator is left out only for
            // the first member appended.
            if(0 < tmp1740++) { sb.Append(", "); }
            sb.Append("Success: ");
            Success.ToString(sb);
          }
          if((UserException != null) && __isset.userException)
          {
            if(0 < tmp1740++) { sb.Append(", "); }
            sb.Append("UserException: ");
            UserException.ToString(sb);
          }
          if((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp1740++) { sb.Append(", "); }
            sb.Append("SystemException: ");
            SystemException.ToString(sb);
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp1740++) { sb.Append(", "); }
            sb.Append("NotFoundException: ");
            NotFoundException.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }


      /// <summary>
      /// Submit a request to the service to replace an existing Resource, or
      /// to create a new one.
      /// 
      /// You must set the Resource.guid field to the GUID of an existing Resource
      /// to update it. If the Resource.guid is not set, a new Resource will
      /// be created.
      /// 
      /// <dl>
      /// <dt>ZENTEREXUserException</dt>
      /// <dd><ul>
      /// <li>PERMISSION_DENIED - if they user doesn't own the notebook
      /// containing the note, or the notebook is read-only.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// <dl>
      /// <dt>ZENTEREXNotFoundException</dt>
      /// <dd><ul>
      /// <li>"Resource.guid" - if the Resource.guid field contains a value,
      /// but it isn't a valid Resource GUID.
      /// </li>
      /// <li>"Resource.noteGuid" - if the Resource.noteGuid field is not set,
      /// a new Resource can only be stored within a Note, so this is required
      /// when creating a Resource.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// <dl>
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>BAD_DATA_FORMAT "Resource.mime" - if the mimetype field isn't
      /// filled in.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data" - if no data body is provided
      /// in the Resource.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data.size" - if the data body size
      /// is too large, or the data body size doesn't match the size that
      /// was provided with the body.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data.bodyHash" - if the MD5
      /// checksum of the data body doesn't match the MD5 that was included
      /// in the Data element.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.recognition.bodyHash" - if the MD5
      /// checksum of the recognition data doesn't match the MD5 that was included
      /// in the ResourceAttributes element.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.alternateData.bodyHash" - if the MD5
      /// checksum of the alternate data doesn't match the MD5 that was included
      /// in the Data element.
      /// </li>
      /// <li>BAD_DATA_FORMAT "ResourceAttributes.*" - the size of individual string
      /// fields inside of the ResourceAttributes element is too large.
      /// </li>
      /// <li>BAD_DATA_FORMAT "ResourceAttributes.*" - the count of
      /// Resource.ResourceAttributes.applicationData is greater than
      /// ZENTEREX_APPLICATIONDATA_MAX_NUM_ENTRIES
      /// </li>
      /// <li>BAD_DATA_FORMAT "ResourceAttributes.*" - the count of
      /// Resource.ResourceAttributes.unsupportedAttributes is greater than
      /// ZENTEREX_ATTRIBUTE_MAX_NUM_ENTRIES
      /// </li>
      /// <li>BAD_DATA_FORMAT "ResourceAttributes.geoLatitude" - if geoLatitude is
      /// outside the valid range -90 to +90.
      /// </li>
      /// <li>BAD_DATA_FORMAT "ResourceAttributes.geoLongitude" - if geoLatitude is
      /// outside the valid range -180 to +180.
      /// </li>
      /// <li>ENML_VALIDATION - if the resource is being attached to a note, and
      /// the resource's mime type is not allowed in the note.
      /// </li>
      /// <li>DATA_CONFLICT - if the note owning the resource is shared and the Resource.guid is
      /// specified with no content or non-zero usn as the editor only has "read-only" access to the note and
      /// no write access to the resource.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// <dl>
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>DATA_REQUIRED - if the body of the resource is zero length
      /// </li>
      /// <li>QUOTA_REACHED - if the account's max number of resources is
      /// exceeded
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// @param authenticationToken
      ///   Must be a valid, unexpired authentication token for the user who owns
      ///   the resource being updated
      /// 
      /// @param resource
      ///   The Resource object with the new values. Previous content
      ///   will be fully replaced by the passed data.
      /// </summary>
      public class updateResource_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        private string _authenticationToken;
        private Evernote.ZENTEREX.Type.Resource _resource;

        /// <summary>
        /// These flags let the writer leave out fields the caller never assigned, rather than
        /// sending defaults.
        /// </summary>
        public struct Isset
        {
          public bool authenticationToken;
          public bool resource;
        }

        public Isset __isset;

        public string AuthenticationToken
        {
          get
          {
            return _authenticationToken;
          }
          // Any assignment, null included, sets the flag, but a null token is still left off the
          // wire, because the writer also tests for null.
          set
          {
            __isset.authenticationToken = true;
            this._authenticationToken = value;
          }
        }

        public Evernote.ZENTEREX.Type.Resource Resource
        {
          get
          {
            return _resource;
          }
          set
          {
            __isset.resource = true;
            this._resource = value;
          }
        }


        public updateResource_args() {
        }

        /// <summary>
        /// The token is a string and is shared, not cloned, while the Resource gets its own deep
        /// copy, so changes to the copy's attachment never reach the source.
        /// </summary>
        public updateResource_args DeepCopy()
        {
          var tmp1743 = new updateResource_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1743.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1743.__isset.authenticationToken = this.__isset.authenticationToken;
          if((Resource != null) && __isset.resource)
          {
            tmp1743.Resource = (Evernote.ZENTEREX.Type.Resource)this.Resource.DeepCopy();
          }
          tmp1743.__isset.resource = this.__isset.resource;
          return tmp1743;
        }

        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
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
                // ID 1 is the token and ID 2 the resource; renumbering breaks the exchange with
                // the server.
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
                  if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                  {
                    // The attachment is read into a new object each time, so a second field 2 in
                    // the stream replaces the first.
                    Resource = new Evernote.ZENTEREX.Type.Resource();
                    await Resource.ReadAsync(iprot, cancellationToken);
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

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1744 = new Thrift.Protocol.Entities.TStruct("updateResource_args");
            await oprot.WriteStructBeginAsync(tmp1744, cancellationToken);
            var tmp1745 = new Thrift.Protocol.Entities.TField();
            // Each argument is sent only when it is both flagged and non-null, so a request with
            // nothing assigned still goes out as a valid empty struct.
            if((AuthenticationToken != null) && __isset.authenticationToken)
            {
              tmp1745.Name = "authenticationToken";
              tmp1745.Type = Thrift.Protocol.Entities.TType.String;
              tmp1745.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1745, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if((Resource != null) && __isset.resource)
            {
              tmp1745.Name = "resource";
              tmp1745.Type = Thrift.Protocol.Entities.TType.Struct;
              tmp1745.ID = 2;
              await oprot.WriteFieldBeginAsync(tmp1745, cancellationToken);
              await Resource.WriteAsync(oprot, cancellationToken);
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
        /// An unset member is ignored in the comparison, whatever its stored value holds.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is updateResource_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.resource == other.__isset.resource) && ((!__isset.resource) || (System.Object.Equals(Resource, other.Resource))));
        }

        /// <summary>
        /// Seed 157 and factor 397 over the set members, in field order. A null member is skipped,
        /// and overflow wraps.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if((AuthenticationToken != null) && __isset.authenticationToken)
            {
              hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
            }
            if((Resource != null) && __isset.resource)
            {
              hashcode = (hashcode * 397) + Resource.GetHashCode();
            }}
          return hashcode;
        }

        /// <summary>
        /// Prints the token in the clear together with the attachment.
        /// </summary>
        public override string ToString()
        {
          var sb = new System.Text.StringBuilder("updateResource_args(");
          int tmp1746 = 0;
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            if(0 < tmp1746++) { sb.Append(", "); }
            sb.Append("AuthenticationToken: ");
            AuthenticationToken.ToString(sb);
          }
          if((Resource != null) && __isset.resource)
          {
            if(0 < tmp1746++) { sb.Append(", "); }
            sb.Append("Resource: ");
            Resource.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }


      /// <summary>
      /// @param success
      ///   The number of bytes written back to the Resource
      /// 
      /// <dl>
      /// <dt>ZENTEREXUserException</dt>
      /// <dd><ul>
      /// <li>PERMISSION_DENIED - if the Resource is not a part of a note
      /// where this user has write access.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// <dl>
      /// <dt>ZENTEREXNotFoundException</dt>
      /// <dd><ul>
      /// <li>"Resource.guid" - if the Resource.guid field contains a value,
      /// but it isn't a valid Resource GUID.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// <dl>
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>BAD_DATA_FORMAT "Resource.mime" - if the mimetype field isn't
      /// filled in.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data" - if no data body is provided
      /// in the Resource.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data.size" - if the data body size
      /// is too large, or the data body size doesn't match the size that
      /// was provided with the body.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.data.bodyHash" - if the MD5
      /// checksum of the data body doesn't match the MD5 that was included
      /// in the Data element.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.recognition.bodyHash" - if the MD5
      /// checksum of the recognition data doesn't match the MD5 that was included
      /// in the ResourceAttributes element.
      /// </li>
      /// <li>BAD_DATA_FORMAT "Resource.alternateData.bodyHash" - if the MD5
      /// checksum of the alternate data doesn't match the MD5 that was included
      /// in the Data element.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// <dl>
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>RATE_LIMIT_REACHED - (with rateLimitDuration seconds) if too many
      /// requests from a single client in a period of time
      /// <li>SHARD_UNAVAILABLE - (with rateLimitDuration seconds) if the shard id
      /// is unavailable, and will remain unavailable for at least
      /// rateLimitDuration seconds.
      /// </li>
      /// </ul></dd>
      /// </dl>
      /// </summary>
      public class updateResource_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        private int _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
        private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
        private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;

        public struct Isset
        {
          public bool success;
          public bool userException;
          public bool systemException;
          public bool notFoundException;
        }

        public Isset __isset;

        /// <summary>
        /// Holds the count of bytes written back. Setting it marks the reply as a success, whatever
        /// value is given.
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


        /// <summary>
        /// A new result has no flag set, so writing it unchanged sends an empty struct.
        /// </summary>
        public updateResource_result() {
        }

        /// <summary>
        /// Exceptions are deep-copied, while the int is copied by value; each flag is copied as it
        /// stands.
        /// </summary>
        public updateResource_result DeepCopy()
        {
          var tmp1748 = new updateResource_result();
          if(__isset.success)
          {
            tmp1748.Success = this.Success;
          }
          tmp1748.__isset.success = this.__isset.success;
          if((UserException != null) && __isset.userException)
          {
            tmp1748.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp1748.__isset.userException = this.__isset.userException;
          if((SystemException != null) && __isset.systemException)
          {
            tmp1748.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
          }
          tmp1748.__isset.systemException = this.__isset.systemException;
          if((NotFoundException != null) && __isset.notFoundException)
          {
            tmp1748.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
          }
          tmp1748.__isset.notFoundException = this.__isset.notFoundException;
          return tmp1748;
        }

        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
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
                    SystemException = new Evernote.ZENTEREX.Error.ZENTEREXSystemException();
                    await SystemException.ReadAsync(iprot, cancellationToken);
                  }
                  else
                  {
                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 3:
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

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            // This reply keeps the same one-field rule as the app-data reply: success, then the
            // user, system and not-found exceptions, in that order, and at most one of them is
            // sent.
            var tmp1749 = new Thrift.Protocol.Entities.TStruct("updateResource_result");
            await oprot.WriteStructBeginAsync(tmp1749, cancellationToken);
            var tmp1750 = new Thrift.Protocol.Entities.TField();
            // A success count of 0 bytes is still sent as a value, because the flag, not the
            // number, marks success.
            if(__isset.success)
            {
              tmp1750.Name = "Success";
              tmp1750.Type = Thrift.Protocol.Entities.TType.I32;
              tmp1750.ID = 0;
              await oprot.WriteFieldBeginAsync(tmp1750, cancellationToken);
              await oprot.WriteI32Async(Success, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            else if(__isset.userException)
            {
              // A set but null exception sends nothing, and the later exception branches are not
              // tried.
              if(UserException != null)
              {
                tmp1750.Name = "UserException";
                tmp1750.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1750.ID = 1;
                await oprot.WriteFieldBeginAsync(tmp1750, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if(__isset.systemException)
            {
              if(SystemException != null)
              {
                tmp1750.Name = "SystemException";
                tmp1750.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1750.ID = 2;
                await oprot.WriteFieldBeginAsync(tmp1750, cancellationToken);
                await SystemException.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if(__isset.notFoundException)
            {
              if(NotFoundException != null)
              {
                tmp1750.Name = "NotFoundException";
                tmp1750.Type = Thrift.Protocol.Entities.TType.Struct;
                tmp1750.ID = 3;
                await oprot.WriteFieldBeginAsync(tmp1750, cancellationToken);
                await NotFoundException.WriteAsync(oprot, cancellationToken);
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
          if (!(that is updateResource_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
            && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))))
            && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))));
        }

        /// <summary>
        /// Only flagged members feed the hash; a Success of 0 that is set still changes it, giving
        /// 157 * 397 + 0 = 62329.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if(__isset.success)
            {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if((UserException != null) && __isset.userException)
            {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
            if((SystemException != null) && __isset.systemException)
            {
              hashcode = (hashcode * 397) + SystemException.GetHashCode();
            }
            if((NotFoundException != null) && __isset.notFoundException)
            {
              hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
            }}
          return hashcode;
        }

        /// <summary>
        /// Prints the set members in field order, with commas between them.
        /// </summary>
        public override string ToString()
        {
          var sb = new System.Text.StringBuilder("updateResource_result(");
          int tmp1751 = 0;
          if(__isset.success)
          {
            if(0 < tmp1751++) { sb.Append(", "); }
            sb.Append("Success: ");
            Success.ToString(sb);
          }
          if((UserException != null) && __isset.userException)
          {
            if(0 < tmp1751++) { sb.Append(", "); }
            sb.Append("UserException: ");
            UserException.ToString(sb);
          }
          if((SystemException != null) && __isset.systemException)
          {
            if(0 < tmp1751++) { sb.Append(", "); }
            sb.Append("SystemException: ");
            SystemException.ToString(sb);
          }
          if((NotFoundException != null) && __isset.notFoundException)
          {
            if(0 < tmp1751++) { sb.Append(", "); }
            sb.Append("NotFoundException: ");
            NotFoundException.ToString(sb);
          }
          sb.Append(')');
          return sb.ToString();
        }
      }


      /// <summary>
      /// Request the contents of a resource by guid
      /// 
      /// <dl>
      /// <dt>ERRORS</dt>
      /// 
      /// <dt>ZENTEREXNotFoundException</dt>
      /// <dd><ul>
      /// <li>"Resource.guid" - not in this user's account</li>
      /// </ul></dd>
      /// 
      /// <dt>ZENTEREXSystemException</dt>
      /// <dd><ul>
      /// <li>RATE_LIMIT_REACHED - (with rateLimitDuration seconds) if too many
      /// requests from a single client in a period of time</li>
      /// <li>SHARD_UNAVAILABLE - (with rateLimitDuration seconds) if the shard id
      /// is unavailable, and will remain unavailable for at least
      /// rateLimitDuration seconds.</li>
      /// </ul></dd>
      /// </dl>
      /// 
      /// @param authenticationToken
      ///   Must be a valid, unexpired authentication token for the user who owns
      ///   the resource being requested
      /// 
      /// @param guid
      ///   The guid of the resource to retrieve.
      /// </summary>
      public partial class getResourceData_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
      {
        private string _authenticationToken;
        private string _guid;

        /// <summary>
        /// These flags decide which arguments are sent; a guid that was never assigned is not sent
        /// at all.
        /// </summary>
        public struct Isset
        {
          public bool authenticationToken;
          public bool guid;
        }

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

        /// <summary>
        /// The guid is sent as a plain string; its format is not checked here.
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


        /// <summary>
        /// Nothing is flagged at first; each argument counts as sent only after it is assigned.
        /// </summary>
        public getResourceData_args() {
        }

        /// <summary>
        /// Both members are strings, so the copy shares the same string instances; only the set
        /// flags are copied on their own.
        /// </summary>
        public getResourceData_args DeepCopy()
        {
          var tmp1753 = new getResourceData_args();
          if((AuthenticationToken != null) && __isset.authenticationToken)
          {
            tmp1753.AuthenticationToken = this.AuthenticationToken;
          }
          tmp1753.__isset.authenticationToken = this.__isset.authenticationToken;
          if((Guid != null) && __isset.guid)
          {
            tmp1753.Guid = this.Guid;
          }
          tmp1753.__isset.guid = this.__isset.guid;
          return tmp1753;
        }

        public async global::System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, global::System.Threading.CancellationToken cancellationToken)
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
                // Both fields are strings, told apart only by ID: 1 is the token and 2 is the
                // guid.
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

        public async global::System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, global::System.Threading.CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp1754 = new Thrift.Protocol.Entities.TStruct("getResourceData_args");
            await oprot.WriteStructBeginAsync(tmp1754, cancellationToken);
            var tmp1755 = new Thrift.Protocol.Entities.TField();
            // A null token or guid is left out even when its flag is set, so a server sees it as
            // never sent.
            if((AuthenticationToken != null) && __isset.authenticationToken)
            {
              tmp1755.Name = "authenticationToken";
              tmp1755.Type = Thrift.Protocol.Entities.TType.String;
              tmp1755.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp1755, cancellationToken);
              await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            if((Guid != null) && __isset.guid)
            {
              tmp1755.Name = "guid";
              tmp1755.Type = Thrift.Protocol.Entities.TType.String;
              tmp1755.ID = 2;
              await oprot.WriteFieldBeginAsync(tmp1755, cancellationToken);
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
        /// Compares the set flags first, then the values only for members that are set.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is getResourceData_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
            && ((__isset.guid == other.__isset.guid) && ((!__isset.guid) || (System.Object.Equals(Guid, other.Guid))));
        }

        /// <summary>
        /// Combines the token and the guid with seed 157 and factor 397; only set, non-null members
        /// count, and overflow wraps.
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
            }}
          return hashcode;
        }
      }

    }
#pragma warning restore IDE1006
  }
}
