/*
 * Serializes and deserializes, over the Thrift protocol, the request and reply of the
 * getAccountLimits call and a UserUrls record of six optional strings, and declares the
 * asynchronous UserStore client contract. Each struct tracks per-field presence in an Isset
 * struct. ReadAsync fills fields from the stream, and WriteAsync, Equals, GetHashCode and ToString
 * consult the flags to decide which fields count. Reading and writing bracket their work with the
 * protocol's recursion-depth counter and release it in finally blocks. A static extension class
 * supplies equality, hashing and deep copying for the list types that other structs hold.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Collections;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;

namespace Evernote.ZENTEREX.UserStore
{
  public partial class UserStore
  {
    public partial class InternalStructs
    {
      public partial class getAccountLimits_args : TBase, TUnionBase
      {
        /// <summary>
        /// Presence flags for the args struct. WriteAsync, Equals, GetHashCode and ToString all
        /// treat ServiceLevel as absent while serviceLevel is false, whatever value the level
        /// holds.
        /// </summary>
        public struct Isset
        {
          public bool serviceLevel;
        }

        /// <summary>
        /// Reads field headers until the Stop marker. Only field 1 with wire type I32 is taken; any
        /// other ID, or field 1 with another type, is skipped so the stream stays aligned. Nothing
        /// is cleared first, so reading into a used instance keeps whatever the stream leaves out.
        /// </summary>
        public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
        {
          // Counts this nesting level against the protocol's depth limit. The finally block undoes
          // it even when a read throws or is cancelled, so the counter stays balanced for the next
          // struct.
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == TType.Stop)
              {
                break;
              }

              switch (field.ID)
              {
                case 1:
                  if (field.Type == TType.I32)
                  {
                    // The raw integer is cast to the enum without a range check, so a number
                    // outside the enum's named members is still stored.
                    ServiceLevel = (Evernote.ZENTEREX.Type.ServiceLevel)await iprot.ReadI32Async(cancellationToken);
                  }
                  else
                  {
                    // Field 1 arrived with an unexpected wire type, so its value is consumed and
                    // discarded rather than misread as an integer.
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                default: 
                  // Unknown field IDs are skipped, which lets a peer send fields this struct does
                  // not know without breaking the read.
                  await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  break;
              }

              // Each field is closed before the next header is read; protocols that keep per-field
              // state rely on this pairing.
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
        /// Writes the struct header, then field 1 only when its presence flag is set, then the Stop
        /// marker that ReadAsync loops until. With the flag clear the output is an empty struct,
        /// and a reader leaves its level unset.
        /// </summary>
        public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp346 = new TStruct("getAccountLimits_args");
            await oprot.WriteStructBeginAsync(tmp346, cancellationToken);
            // One TField is prepared and filled only when the level is actually written.
            var tmp347 = new TField();
            if (__isset.serviceLevel)
            {
              tmp347.Name = "serviceLevel";
              tmp347.Type = TType.I32;
              tmp347.ID = 1;
              await oprot.WriteFieldBeginAsync(tmp347, cancellationToken);
              // The enum goes out as its underlying 32-bit integer, matching the I32 type that
              // ReadAsync requires for ID 1.
              await oprot.WriteI32Async((int)ServiceLevel, cancellationToken);
              await oprot.WriteFieldEndAsync(cancellationToken);
            }
            // The Stop marker is written even when no field was, because readers end their field
            // loop on it.
            await oprot.WriteFieldStopAsync(cancellationToken);
            await oprot.WriteStructEndAsync(cancellationToken);
          }
          finally
          {
            oprot.DecrementRecursionDepth();
          }
        }

        /// <summary>
        /// Two args are equal when they agree on whether the level is set and, only if it is, on
        /// its value. A value held while the flag is false is ignored.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is getAccountLimits_args other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return System.Object.Equals(__isset.serviceLevel, other.__isset.serviceLevel) && ((!__isset.serviceLevel) || (System.Object.Equals(ServiceLevel, other.ServiceLevel)));
        }

        /// <summary>
        /// Starts at 157 and folds in each set field by multiplying by 397 and adding its hash,
        /// inside unchecked so overflow wraps instead of throwing. With only the level set and its
        /// hash h, the result is 157*397 + h = 62329 + h. When unset it stays 157, which matches
        /// Equals ignoring unset values.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if(__isset.serviceLevel)
              hashcode = (hashcode * 397) + ServiceLevel.GetHashCode();
          }
          return hashcode;
        }

        /// <summary>
        /// Produces text such as getAccountLimits_args(ServiceLevel: X) and leaves the level out
        /// when its flag is clear.
        /// </summary>
        public override string ToString()
        {
          var tmp348 = new StringBuilder("getAccountLimits_args(");
          int tmp349 = 0;
          if(__isset.serviceLevel)
          {
            // The post-increment means the first printed field sees 0 and skips the separator,
            // while every later field sees 1 or more and gets a leading comma.
            if(0 < tmp349++) { tmp348.Append(", "); }
            tmp348.Append("ServiceLevel: ");
            // The enum is appended through the same ToString(StringBuilder) form used for every
            // member in these printers.
            ServiceLevel.ToString(tmp348);
          }
          tmp348.Append(')');
          return tmp348.ToString();
        }
      }

      /// <summary>
      /// Reply envelope for getAccountLimits. Field 0 carries the AccountLimits on success and
      /// field 1 the user exception. Assigning either property raises its flag, even when the value
      /// assigned is null.
      /// </summary>
      public class getAccountLimits_result : TBase, TUnionBase
      {
        private Evernote.ZENTEREX.Type.AccountLimits _success;
        private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;

        public Evernote.ZENTEREX.Type.AccountLimits Success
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


        /// <summary>
        /// Public presence flags that may also be set directly. A flag can therefore be true while
        /// its value is null, and every method below checks both.
        /// </summary>
        public Isset __isset;
        public struct Isset
        {
          public bool success;
          public bool userException;
        }

        public getAccountLimits_result()
        {
        }

        /// <summary>
        /// Copies each set, non-null member through its own DeepCopy, then copies the flag
        /// separately. A flag set with a null value survives in the copy while the value stays
        /// null.
        /// </summary>
        public getAccountLimits_result DeepCopy()
        {
          var tmp350 = new getAccountLimits_result();
          if ((Success != null) && __isset.success)
          {
            tmp350.Success = (Evernote.ZENTEREX.Type.AccountLimits)this.Success.DeepCopy();
          }
          tmp350.__isset.success = this.__isset.success;
          if ((UserException != null) && __isset.userException)
          {
            tmp350.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
          }
          tmp350.__isset.userException = this.__isset.userException;
          return tmp350;
        }

        /// <summary>
        /// Same loop as the args reader. ID 0 with struct type becomes a new AccountLimits and ID 1
        /// a new user exception, each filled by its own ReadAsync on the same protocol, one nesting
        /// level deeper. If both fields arrive, both are kept and both flags end up set.
        /// </summary>
        public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
        {
          iprot.IncrementRecursionDepth();
          try
          {
            await iprot.ReadStructBeginAsync(cancellationToken);
            while (true)
            {
              TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
              if (field.Type == TType.Stop)
              {
                break;
              }

              switch (field.ID)
              {
                case 0:
                  if (field.Type == TType.Struct)
                  {
                    // The new instance is assigned before it is read, so the success flag is
                    // already set if the nested read throws.
                    Success = new Evernote.ZENTEREX.Type.AccountLimits();
                    await Success.ReadAsync(iprot, cancellationToken);
                  }
                  else
                  {
                    await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                  }
                  break;
                case 1:
                  if (field.Type == TType.Struct)
                  {
                    UserException = new Evernote.ZENTEREX.Error.ZENTEREXUserException();
                    await UserException.ReadAsync(iprot, cancellationToken);
                  }
                  else
                  {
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
        /// Writes at most one field. When the success flag is set, only the AccountLimits is
        /// considered, and the exception is not written even if its flag is also set. Only when
        /// success is unset is the exception considered. A set flag with a null value writes
        /// neither field, leaving just the Stop marker.
        /// </summary>
        public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
        {
          oprot.IncrementRecursionDepth();
          try
          {
            var tmp351 = new TStruct("getAccountLimits_result");
            await oprot.WriteStructBeginAsync(tmp351, cancellationToken);
            var tmp352 = new TField();

            if (this.__isset.success)
            {
              if (Success != null)
              {
                // The reader matches this field on ID 0 and struct type, not on the name given
                // here.
                tmp352.Name = "Success";
                tmp352.Type = TType.Struct;
                tmp352.ID = 0;
                await oprot.WriteFieldBeginAsync(tmp352, cancellationToken);
                await Success.WriteAsync(oprot, cancellationToken);
                await oprot.WriteFieldEndAsync(cancellationToken);
              }
            }
            else if (this.__isset.userException)
            {
              if (UserException != null)
              {
                tmp352.Name = "UserException";
                tmp352.Type = TType.Struct;
                tmp352.ID = 1;
                await oprot.WriteFieldBeginAsync(tmp352, cancellationToken);
                await UserException.WriteAsync(oprot, cancellationToken);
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
        /// Compares presence flags first and values only where set. System.Object.Equals handles
        /// null members and otherwise defers to the members' own Equals overrides.
        /// </summary>
        public override bool Equals(object that)
        {
          if (!(that is getAccountLimits_result other)) return false;
          if (ReferenceEquals(this, other)) return true;
          return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
            && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))));
        }

        /// <summary>
        /// Includes a member only when it is set and non-null, so a set-but-null member hashes like
        /// an unset one. With both present and member hashes s and u, the result is (157*397 +
        /// s)*397 + u, wrapping on overflow.
        /// </summary>
        public override int GetHashCode() {
          int hashcode = 157;
          unchecked {
            if (Success != null && __isset.success)
            {
              hashcode = (hashcode * 397) + Success.GetHashCode();
            }
            if (UserException != null && __isset.userException)
            {
              hashcode = (hashcode * 397) + UserException.GetHashCode();
            }
          }
          return hashcode;
        }

        /// <summary>
        /// Lists only set, non-null members, each appended by its own ToString(StringBuilder),
        /// using the same first-field comma rule as the args printer.
        /// </summary>
        public override string ToString()
        {
          var tmp353 = new StringBuilder("getAccountLimits_result(");
          int tmp354 = 0;
          if (Success != null && __isset.success)
          {
            if(0 < tmp354++) { tmp353.Append(", "); }
            tmp353.Append("Success: ");
            Success.ToString(tmp353);
          }
          if (UserException != null && __isset.userException)
          {
            if(0 < tmp354++) { tmp353.Append(", "); }
            tmp353.Append("UserException: ");
            UserException.ToString(tmp353);
          }
          tmp353.Append(')');
          return tmp353.ToString();
        }
      }

    }
  }

  /// <summary>
  /// Extension helpers for the list types that structs hold as members. Equality and hashing go to
  /// Thrift's TCollections element-wise routines, and DeepCopy builds a new list of the same order
  /// and length.
  /// </summary>
  public static class UserStoreExtensions
  {
    /// <summary>
    /// A null or differently typed argument fails the pattern test and yields false. The reference
    /// check settles identical lists before any element comparison.
    /// </summary>
    public static bool Equals(this List<string> instance, object that)
    {
      if(!(that is List<string> other)) return false;
      if(ReferenceEquals(instance, other)) return true;
      return TCollections.Equals(instance, other);
    }

    /// <summary>
    /// Hashes by list contents through TCollections, so lists that compare equal element by element
    /// get the same hash.
    /// </summary>
    public static int GetHashCode(this List<string> instance)
    {
      return TCollections.GetHashCode(instance);
    }

    /// <summary>
    /// Null gives null. The copy has the same count and order and holds the same string references,
    /// which suffices because strings are immutable; null entries stay null.
    /// </summary>
    public static List<string> DeepCopy(this List<string> source)
    {
      if (source == null) { return null; }
      var tmp358 = new List<string>(source.Count);
      foreach (var elem359 in source) { tmp358.Add(elem359 != null ? elem359 : null); }
      return tmp358;
    }

    public static bool Equals(this List<BootstrapProfile> instance, object that)
    {
      if(!(that is List<BootstrapProfile> other)) return false;
      if(ReferenceEquals(instance, other)) return true;
      return TCollections.Equals(instance, other);
    }

    public static int GetHashCode(this List<BootstrapProfile> instance)
    {
      return TCollections.GetHashCode(instance);
    }

    /// <summary>
    /// Unlike the string version, each non-null profile is copied through its own DeepCopy, so
    /// changing a copied element does not reach the source list. Null entries are kept in place.
    /// </summary>
    public static List<BootstrapProfile> DeepCopy(this List<BootstrapProfile> source)
    {
      if (source == null) { return null; }
      var tmp360 = new List<BootstrapProfile>(source.Count);
      foreach (var elem361 in source) { tmp360.Add(elem361 != null ? elem361.DeepCopy() : null); }
      return tmp360;
    }

    public static bool Equals(this List<Evernote.ZENTEREX.Type.UserProfile> instance, object that)
    {
      if(!(that is List<Evernote.ZENTEREX.Type.UserProfile> other)) return false;
      if(ReferenceEquals(instance, other)) return true;
      return TCollections.Equals(instance, other);
    }

    public static int GetHashCode(this List<Evernote.ZENTEREX.Type.UserProfile> instance)
    {
      return TCollections.GetHashCode(instance);
    }

    /// <summary>
    /// Same rule: a new list of element-wise deep copies, with null input giving null and null
    /// elements kept as null.
    /// </summary>
    public static List<Evernote.ZENTEREX.Type.UserProfile> DeepCopy(this List<Evernote.ZENTEREX.Type.UserProfile> source)
    {
      if (source == null) { return null; }
      var tmp362 = new List<Evernote.ZENTEREX.Type.UserProfile>(source.Count);
      foreach (var elem363 in source) { tmp362.Add(elem363 != null ? elem363.DeepCopy() : null); }
      return tmp362;
    }

    public static bool Equals(this List<Evernote.ZENTEREX.Type.BusinessInvitation> instance, object that)
    {
      if(!(that is List<Evernote.ZENTEREX.Type.BusinessInvitation> other)) return false;
      if(ReferenceEquals(instance, other)) return true;
      return TCollections.Equals(instance, other);
    }

    public static int GetHashCode(this List<Evernote.ZENTEREX.Type.BusinessInvitation> instance)
    {
      return TCollections.GetHashCode(instance);
    }

    /// <summary>
    /// Same element-wise deep copy for invitations, preserving order and null entries.
    /// </summary>
    public static List<Evernote.ZENTEREX.Type.BusinessInvitation> DeepCopy(this List<Evernote.ZENTEREX.Type.BusinessInvitation> source)
    {
      if (source == null) { return null; }
      var tmp364 = new List<Evernote.ZENTEREX.Type.BusinessInvitation>(source.Count);
      foreach (var elem365 in source) { tmp364.Add(elem365 != null ? elem365.DeepCopy() : null); }
      return tmp364;
    }
  }

  /// <summary>
  /// Record of six optional string fields with wire IDs 1 through 6, each paired with an Isset flag
  /// that its setter raises. A field takes part in writing, hashing and printing only when it is
  /// both flagged and non-null, while Equals compares flags and then values.
  /// </summary>
  public class UserUrls : TBase, TUnionBase
  {
    private string _noteStoreUrl;
    private string _webApiUrlPrefix;
    private string _userStoreUrl;
    private string _utilityUrl;
    private string _messageStoreUrl;
    private string _userWebSocketUrl;

    public string NoteStoreUrl
    {
      get
      {
        return _noteStoreUrl;
      }
      set
      {
        __isset.noteStoreUrl = true;
        this._noteStoreUrl = value;
      }
    }

    public string WebApiUrlPrefix
    {
      get
      {
        return _webApiUrlPrefix;
      }
      set
      {
        __isset.webApiUrlPrefix = true;
        this._webApiUrlPrefix = value;
      }
    }

    public string UserStoreUrl
    {
      get
      {
        return _userStoreUrl;
      }
      set
      {
        __isset.userStoreUrl = true;
        this._userStoreUrl = value;
      }
    }

    public string UtilityUrl
    {
      get
      {
        return _utilityUrl;
      }
      set
      {
        __isset.utilityUrl = true;
        this._utilityUrl = value;
      }
    }

    public string MessageStoreUrl
    {
      get
      {
        return _messageStoreUrl;
      }
      set
      {
        __isset.messageStoreUrl = true;
        this._messageStoreUrl = value;
      }
    }

    public string UserWebSocketUrl
    {
      get
      {
        return _userWebSocketUrl;
      }
      set
      {
        __isset.userWebSocketUrl = true;
        this._userWebSocketUrl = value;
      }
    }


    /// <summary>
    /// Presence flags, public and settable directly. A flag can be true with a null value, which
    /// WriteAsync treats as absent but Equals treats as present.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool noteStoreUrl;
      public bool webApiUrlPrefix;
      public bool userStoreUrl;
      public bool utilityUrl;
      public bool messageStoreUrl;
      public bool userWebSocketUrl;
    }

    public UserUrls()
    {
    }

    /// <summary>
    /// Strings are immutable, so values are shared rather than cloned. Each flag is copied after
    /// its value, which preserves a flag that was set with a null value.
    /// </summary>
    public UserUrls DeepCopy()
    {
      var tmp366 = new UserUrls();
      if ((NoteStoreUrl != null) && __isset.noteStoreUrl)
      {
        tmp366.NoteStoreUrl = this.NoteStoreUrl;
      }
      tmp366.__isset.noteStoreUrl = this.__isset.noteStoreUrl;
      if ((WebApiUrlPrefix != null) && __isset.webApiUrlPrefix)
      {
        tmp366.WebApiUrlPrefix = this.WebApiUrlPrefix;
      }
      tmp366.__isset.webApiUrlPrefix = this.__isset.webApiUrlPrefix;
      if ((UserStoreUrl != null) && __isset.userStoreUrl)
      {
        tmp366.UserStoreUrl = this.UserStoreUrl;
      }
      tmp366.__isset.userStoreUrl = this.__isset.userStoreUrl;
      if ((UtilityUrl != null) && __isset.utilityUrl)
      {
        tmp366.UtilityUrl = this.UtilityUrl;
      }
      tmp366.__isset.utilityUrl = this.__isset.utilityUrl;
      if ((MessageStoreUrl != null) && __isset.messageStoreUrl)
      {
        tmp366.MessageStoreUrl = this.MessageStoreUrl;
      }
      tmp366.__isset.messageStoreUrl = this.__isset.messageStoreUrl;
      if ((UserWebSocketUrl != null) && __isset.userWebSocketUrl)
      {
        tmp366.UserWebSocketUrl = this.UserWebSocketUrl;
      }
      tmp366.__isset.userWebSocketUrl = this.__isset.userWebSocketUrl;
      return tmp366;
    }

    /// <summary>
    /// Reads IDs 1 to 6, each accepted only with the String wire type; any type mismatch or unknown
    /// ID is skipped. Fields missing from the stream keep their current value and flag, so a reused
    /// instance is not cleared.
    /// </summary>
    public async Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      iprot.IncrementRecursionDepth();
      try
      {
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop)
          {
            break;
          }

          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String)
              {
                NoteStoreUrl = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.String)
              {
                WebApiUrlPrefix = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.String)
              {
                UserStoreUrl = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.String)
              {
                UtilityUrl = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.String)
              {
                MessageStoreUrl = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.String)
              {
                UserWebSocketUrl = await iprot.ReadStringAsync(cancellationToken);
              }
              else
              {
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
    /// Emits fields in ID order, skipping any that are unflagged or null, then writes the Stop
    /// marker.
    /// </summary>
    public async Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        var struc = new TStruct("UserUrls");
        await oprot.WriteStructBeginAsync(struc, cancellationToken);
        // A single TField is reused. Each block sets its name, type and ID before
        // WriteFieldBeginAsync, so nothing from the previous field carries over.
        var field = new TField();
        if (NoteStoreUrl != null && __isset.noteStoreUrl)
        {
          field.Name = "noteStoreUrl";
          field.Type = TType.String;
          field.ID = 1;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(NoteStoreUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (WebApiUrlPrefix != null && __isset.webApiUrlPrefix)
        {
          field.Name = "webApiUrlPrefix";
          field.Type = TType.String;
          field.ID = 2;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(WebApiUrlPrefix, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (UserStoreUrl != null && __isset.userStoreUrl)
        {
          field.Name = "userStoreUrl";
          field.Type = TType.String;
          field.ID = 3;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(UserStoreUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (UtilityUrl != null && __isset.utilityUrl)
        {
          field.Name = "utilityUrl";
          field.Type = TType.String;
          field.ID = 4;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(UtilityUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (MessageStoreUrl != null && __isset.messageStoreUrl)
        {
          field.Name = "messageStoreUrl";
          field.Type = TType.String;
          field.ID = 5;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(MessageStoreUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if (UserWebSocketUrl != null && __isset.userWebSocketUrl)
        {
          field.Name = "userWebSocketUrl";
          field.Type = TType.String;
          field.ID = 6;
          await oprot.WriteFieldBeginAsync(field, cancellationToken);
          await oprot.WriteStringAsync(UserWebSocketUrl, cancellationToken);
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
    /// Because flags are compared first, a flagged null and an unflagged field differ, while two
    /// flagged nulls are equal. Set strings compare ordinally through string.Equals.
    /// </summary>
    public override bool Equals(object that)
    {
      if (!(that is UserUrls other)) return false;
      if (ReferenceEquals(this, other)) return true;
      return ((__isset.noteStoreUrl == other.__isset.noteStoreUrl) && ((!__isset.noteStoreUrl) || (System.Object.Equals(NoteStoreUrl, other.NoteStoreUrl))))
        && ((__isset.webApiUrlPrefix == other.__isset.webApiUrlPrefix) && ((!__isset.webApiUrlPrefix) || (System.Object.Equals(WebApiUrlPrefix, other.WebApiUrlPrefix))))
        && ((__isset.userStoreUrl == other.__isset.userStoreUrl) && ((!__isset.userStoreUrl) || (System.Object.Equals(UserStoreUrl, other.UserStoreUrl))))
        && ((__isset.utilityUrl == other.__isset.utilityUrl) && ((!__isset.utilityUrl) || (System.Object.Equals(UtilityUrl, other.UtilityUrl))))
        && ((__isset.messageStoreUrl == other.__isset.messageStoreUrl) && ((!__isset.messageStoreUrl) || (System.Object.Equals(MessageStoreUrl, other.MessageStoreUrl))))
        && ((__isset.userWebSocketUrl == other.__isset.userWebSocketUrl) && ((!__isset.userWebSocketUrl) || (System.Object.Equals(UserWebSocketUrl, other.UserWebSocketUrl))));
    }

    /// <summary>
    /// Folds each flagged, non-null URL in field order. With only NoteStoreUrl (hash a) and
    /// UtilityUrl (hash b) present, the value is (62329 + a)*397 + b, wrapping on overflow. .NET
    /// string hashes can differ between processes, so the result suits in-memory lookups only.
    /// </summary>
    public override int GetHashCode() {
      int hashcode = 157;
      unchecked {
        if (NoteStoreUrl != null && __isset.noteStoreUrl)
          hashcode = (hashcode * 397) + NoteStoreUrl.GetHashCode();
        if (WebApiUrlPrefix != null && __isset.webApiUrlPrefix)
          hashcode = (hashcode * 397) + WebApiUrlPrefix.GetHashCode();
        if (UserStoreUrl != null && __isset.userStoreUrl)
          hashcode = (hashcode * 397) + UserStoreUrl.GetHashCode();
        if (UtilityUrl != null && __isset.utilityUrl)
          hashcode = (hashcode * 397) + UtilityUrl.GetHashCode();
        if (MessageStoreUrl != null && __isset.messageStoreUrl)
          hashcode = (hashcode * 397) + MessageStoreUrl.GetHashCode();
        if (UserWebSocketUrl != null && __isset.userWebSocketUrl)
          hashcode = (hashcode * 397) + UserWebSocketUrl.GetHashCode();
      }
      return hashcode;
    }

    /// <summary>
    /// With two fields present the output reads like UserUrls(NoteStoreUrl: a, UtilityUrl: b).
    /// Unflagged or null fields are omitted.
    /// </summary>
    public override string ToString()
    {
      var tmp367 = new StringBuilder("UserUrls(");
      int tmp368 = 0;
      if (NoteStoreUrl != null && __isset.noteStoreUrl)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("NoteStoreUrl: ");
        NoteStoreUrl.ToString(tmp367);
      }
      if (WebApiUrlPrefix != null && __isset.webApiUrlPrefix)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("WebApiUrlPrefix: ");
        WebApiUrlPrefix.ToString(tmp367);
      }
      if (UserStoreUrl != null && __isset.userStoreUrl)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("UserStoreUrl: ");
        UserStoreUrl.ToString(tmp367);
      }
      if (UtilityUrl != null && __isset.utilityUrl)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("UtilityUrl: ");
        UtilityUrl.ToString(tmp367);
      }
      if (MessageStoreUrl != null && __isset.messageStoreUrl)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("MessageStoreUrl: ");
        MessageStoreUrl.ToString(tmp367);
      }
      if (UserWebSocketUrl != null && __isset.userWebSocketUrl)
      {
        if(0 < tmp368++) { tmp367.Append(", "); }
        tmp367.Append("UserWebSocketUrl: ");
        UserWebSocketUrl.ToString(tmp367);
      }
      tmp367.Append(')');
      return tmp367.ToString();
    }
  }

  public partial class UserStore
  {
    /// <summary>
    /// Asynchronous contract for the user store service. Every method takes an optional
    /// cancellation token that defaults to none, and the methods returning a plain Task yield no
    /// value on success.
    /// </summary>
    public interface IAsync
    {
      Task<bool> checkVersion(string clientName, short zenterexVersionMajor, short zenterexVersionMinor, CancellationToken cancellationToken = default);

      Task<BootstrapInfo> getBootstrapInfo(string locale, CancellationToken cancellationToken = default);

      Task<AuthenticationResult> authenticateLongSession(string username, string password, string consumerKey, string consumerSecret, string deviceIdentifier, string deviceDescription, bool supportsTwoFactor, CancellationToken cancellationToken = default);

      Task<AuthenticationResult> completeTwoFactorAuthentication(string authenticationToken, string oneTimeCode, string deviceIdentifier, string deviceDescription, CancellationToken cancellationToken = default);

      Task revokeLongSession(string authenticationToken, CancellationToken cancellationToken = default);

      Task<AuthenticationResult> authenticateToBusiness(string authenticationToken, CancellationToken cancellationToken = default);

      Task<Evernote.ZENTEREX.Type.User> getUser(string authenticationToken, CancellationToken cancellationToken = default);

      Task<PublicUserInfo> getPublicUserInfo(string username, CancellationToken cancellationToken = default);

      /// <summary>
      /// Resolves to the UserUrls record defined above, whose fields may each be absent.
      /// </summary>
      Task<UserUrls> getUserUrls(string authenticationToken, CancellationToken cancellationToken = default);

      Task inviteToBusiness(string authenticationToken, string emailAddress, CancellationToken cancellationToken = default);

      Task removeFromBusiness(string authenticationToken, string emailAddress, CancellationToken cancellationToken = default);

      Task updateBusinessUserIdentifier(string authenticationToken, string oldEmailAddress, string newEmailAddress, CancellationToken cancellationToken = default);

      /// <summary>
      /// The returned list type has its copy, equality and hash helpers in UserStoreExtensions.
      /// </summary>
      Task<List<Evernote.ZENTEREX.Type.UserProfile>> listBusinessUsers(string authenticationToken, CancellationToken cancellationToken = default);

      /// <summary>
      /// Returns invitation lists whose element-wise deep copy and equality helpers are in
      /// UserStoreExtensions.
      /// </summary>
      Task<List<Evernote.ZENTEREX.Type.BusinessInvitation>> listBusinessInvitations(string authenticationToken, bool includeRequestedInvitations, CancellationToken cancellationToken = default);

      /// <summary>
      /// The request travels as getAccountLimits_args, with the level as field 1, and the reply as
      /// getAccountLimits_result, which carries either the limits or a user exception.
      /// </summary>
      Task<Evernote.ZENTEREX.Type.AccountLimits> getAccountLimits(Evernote.ZENTEREX.Type.ServiceLevel serviceLevel, CancellationToken cancellationToken = default);
    }

  }
}
