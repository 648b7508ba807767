/*
 * Implements a protobuf message whose payload is a oneof: at most one of twelve nested message
 * kinds is set, held in a single object field and tagged by a case enum. Every accessor, the copy
 * constructor, equality, hashing, size calculation, writing and merging branch on that case, so
 * the object field and the enum must always change together, as the property setters and
 * ClearRequest do. Clone and the copy constructor deep-copy the active member. MergeFrom combines
 * two replies, switching this reply's case when the other reply carries a different kind. Fields
 * that this type does not know are kept and passed through serialization, equality and hashing.
 */
using pb = global::Google.Protobuf;
using pbr = global::Google.Protobuf.Reflection;

namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model;

[global::System.Diagnostics.DebuggerDisplayAttribute("{ToString(),nq}")]
public sealed partial class LicenseReply : pb::IMessage<LicenseReply>
    , pb::IBufferMessage
{
    /// <summary>
    /// Holds wire fields that this type does not recognize. Cloning, merging, writing, size,
    /// equality and hashing all include it, so a reply that is read and written again keeps those
    /// bytes.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    #region Constructors
    /// <summary>
    /// Leaves requestCase_ at None and request_ null, so a new reply carries no payload until one
    /// of the oneof properties is set. The parser's factory uses this constructor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LicenseReply() {
    }

    /// <summary>
    /// Creates a new <see cref="LicenseReply" /> instance from the given
    /// <see cref="LicenseReply" />.
    /// </summary>
    /// <param name="other">Message to copy from.</param>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LicenseReply(LicenseReply other) : this() {
        // Only the active member is copied, through its own Clone, so the new reply shares no
        // nested message object with the source. A source whose case is None matches no branch and
        // leaves the copy empty.
        switch (other.RequestCase) {
            case RequestOneofCase.Initialize:
                Initialize = other.Initialize.Clone();
                break;
            case RequestOneofCase.GetCurrentState:
                GetCurrentState = other.GetCurrentState.Clone();
                break;
            case RequestOneofCase.AuthorizeDeviceFlow:
                AuthorizeDeviceFlow = other.AuthorizeDeviceFlow.Clone();
                break;
            case RequestOneofCase.TryAuthorizeDeviceFlow:
                TryAuthorizeDeviceFlow = other.TryAuthorizeDeviceFlow.Clone();
                break;
            case RequestOneofCase.AuthorizeOwnerPasswordFlow:
                AuthorizeOwnerPasswordFlow = other.AuthorizeOwnerPasswordFlow.Clone();
                break;
            case RequestOneofCase.RequestOrRenewLease:
                RequestOrRenewLease = other.RequestOrRenewLease.Clone();
                break;
            case RequestOneofCase.ReturnLease:
                ReturnLease = other.ReturnLease.Clone();
                break;
            case RequestOneofCase.UploadLeaseJwt:
                UploadLeaseJwt = other.UploadLeaseJwt.Clone();
                break;
            case RequestOneofCase.Reset:
                Reset = other.Reset.Clone();
                break;
            case RequestOneofCase.ShouldNotifyUser:
                ShouldNotifyUser = other.ShouldNotifyUser.Clone();
                break;
            case RequestOneofCase.FetchTestScenarioUsers:
                FetchTestScenarioUsers = other.FetchTestScenarioUsers.Clone();
                break;
            case RequestOneofCase.SetupTestScenario:
                SetupTestScenario = other.SetupTestScenario.Clone();
                break;
        }

        // Unknown fields are copied separately from the oneof, so they survive a copy even when no
        // oneof member is set.
        _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Creates a deep clone of this object.
    /// </summary>
    /// <returns>
    /// A deep clone of this object.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public LicenseReply Clone() {
        // Builds the copy through the copy constructor, so it gets the same deep copy of the
        // active member and the unknown fields.
        return new LicenseReply(this);
    }

    /// <summary>Field number for the "initialize" field.</summary>
    public const int InitializeFieldNumber = 1;
    /// <summary>
    /// Initialize and the eleven properties after it share one pattern. The getter returns the
    /// member only when its case is active, and the setter replaces whatever member was active
    /// before.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.Initialize Initialize {
        // The cast cannot fail while the setters are the only writers of request_, because each
        // setter stores the object and its matching case together. When another case is active,
        // the getter returns null.
        get { return requestCase_ == RequestOneofCase.Initialize ? (Types.Initialize) request_ : null; }
        set {
            request_ = value;
            // Assigning null resets the case to None whatever member was active. For example, with
            // Initialize set, assigning Reset = null stores null in request_ and None in
            // requestCase_, which clears Initialize as well.
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Initialize;
        }
    }

    /// <summary>Field number for the "get_current_state" field.</summary>
    public const int GetCurrentStateFieldNumber = 2;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.GetCurrentState GetCurrentState {
        get { return requestCase_ == RequestOneofCase.GetCurrentState ? (Types.GetCurrentState) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.GetCurrentState;
        }
    }

    /// <summary>Field number for the "authorize_device_flow" field.</summary>
    public const int AuthorizeDeviceFlowFieldNumber = 3;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.AuthorizeDeviceFlow AuthorizeDeviceFlow {
        get { return requestCase_ == RequestOneofCase.AuthorizeDeviceFlow ? (Types.AuthorizeDeviceFlow) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AuthorizeDeviceFlow;
        }
    }

    /// <summary>Field number for the "try_authorize_device_flow" field.</summary>
    public const int TryAuthorizeDeviceFlowFieldNumber = 4;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.TryAuthorizeDeviceFlow TryAuthorizeDeviceFlow {
        get { return requestCase_ == RequestOneofCase.TryAuthorizeDeviceFlow ? (Types.TryAuthorizeDeviceFlow) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.TryAuthorizeDeviceFlow;
        }
    }

    /// <summary>Field number for the "authorize_owner_password_flow" field.</summary>
    public const int AuthorizeOwnerPasswordFlowFieldNumber = 5;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.AuthorizeOwnerPasswordFlow AuthorizeOwnerPasswordFlow {
        get { return requestCase_ == RequestOneofCase.AuthorizeOwnerPasswordFlow ? (Types.AuthorizeOwnerPasswordFlow) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.AuthorizeOwnerPasswordFlow;
        }
    }

    /// <summary>Field number for the "request_or_renew_lease" field.</summary>
    public const int RequestOrRenewLeaseFieldNumber = 6;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.RequestOrRenewLease RequestOrRenewLease {
        get { return requestCase_ == RequestOneofCase.RequestOrRenewLease ? (Types.RequestOrRenewLease) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.RequestOrRenewLease;
        }
    }

    /// <summary>Field number for the "return_lease" field.</summary>
    public const int ReturnLeaseFieldNumber = 7;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.ReturnLease ReturnLease {
        get { return requestCase_ == RequestOneofCase.ReturnLease ? (Types.ReturnLease) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ReturnLease;
        }
    }

    /// <summary>Field number for the "upload_lease_jwt" field.</summary>
    public const int UploadLeaseJwtFieldNumber = 8;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.UploadLeaseJwt UploadLeaseJwt {
        get { return requestCase_ == RequestOneofCase.UploadLeaseJwt ? (Types.UploadLeaseJwt) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.UploadLeaseJwt;
        }
    }

    /// <summary>Field number for the "reset" field.</summary>
    public const int ResetFieldNumber = 9;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.Reset Reset {
        get { return requestCase_ == RequestOneofCase.Reset ? (Types.Reset) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.Reset;
        }
    }

    /// <summary>Field number for the "should_notify_user" field.</summary>
    public const int ShouldNotifyUserFieldNumber = 10;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.ShouldNotifyUser ShouldNotifyUser {
        get { return requestCase_ == RequestOneofCase.ShouldNotifyUser ? (Types.ShouldNotifyUser) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.ShouldNotifyUser;
        }
    }

    /// <summary>Field number for the "fetch_test_scenario_users" field.</summary>
    public const int FetchTestScenarioUsersFieldNumber = 11;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.FetchTestScenarioUsers FetchTestScenarioUsers {
        get { return requestCase_ == RequestOneofCase.FetchTestScenarioUsers ? (Types.FetchTestScenarioUsers) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.FetchTestScenarioUsers;
        }
    }

    /// <summary>Field number for the "setup_test_scenario" field.</summary>
    public const int SetupTestScenarioFieldNumber = 12;
    /// <summary>
    /// Field 12 is the highest-numbered member and the last case checked in every branch chain
    /// below.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public Types.SetupTestScenario SetupTestScenario {
        get { return requestCase_ == RequestOneofCase.SetupTestScenario ? (Types.SetupTestScenario) request_ : null; }
        set {
            request_ = value;
            requestCase_ = value == null ? RequestOneofCase.None : RequestOneofCase.SetupTestScenario;
        }
    }

    /// <summary>
    /// Holds the one active member, typed only as object. Its real type is known only through
    /// requestCase_.
    /// </summary>
    private object request_;
    /// <summary>Enum of possible cases for the "request" oneof.</summary>
    public enum RequestOneofCase {
        /// <summary>
        /// None means no member is set, and it is the starting value of requestCase_.
        /// </summary>
        None = 0,
        /// <summary>
        /// Each case value equals the field number of its member, from 1 to 12. That is why the
        /// hash can mix in the case as a plain int.
        /// </summary>
        Initialize = 1,
        GetCurrentState = 2,
        AuthorizeDeviceFlow = 3,
        TryAuthorizeDeviceFlow = 4,
        AuthorizeOwnerPasswordFlow = 5,
        RequestOrRenewLease = 6,
        ReturnLease = 7,
        UploadLeaseJwt = 8,
        Reset = 9,
        ShouldNotifyUser = 10,
        FetchTestScenarioUsers = 11,
        SetupTestScenario = 12,
    }
    /// <summary>
    /// Names the type of the object in request_. It must be updated whenever request_ is, or the
    /// getters would return null or cast the wrong type.
    /// </summary>
    private RequestOneofCase requestCase_ = RequestOneofCase.None;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public RequestOneofCase RequestCase {
        // Callers switch on this value to find which member to read, as the copy constructor and
        // MergeFrom do.
        get { return requestCase_; }
    }

    /// <summary>Clears the value of the oneof if it's currently set to the given case.</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void ClearRequest() {
        // Resets both the case and the stored object, whatever case is currently active.
        requestCase_ = RequestOneofCase.None;
        request_ = null;
    }

    /// <summary>
    /// Shared by all callers. The factory hands the parser a fresh empty reply for each message it
    /// reads.
    /// </summary>
    private static readonly pb::MessageParser<LicenseReply> _parser = new pb::MessageParser<LicenseReply>(() => new LicenseReply());

    /// <summary>
    /// Parser for this message type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pb::MessageParser<LicenseReply> Parser { get { return _parser; } }

    /// <summary>
    /// Descriptor for this message type.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public static pbr::MessageDescriptor Descriptor {
        // Takes the first message type from the descriptor that LicenseReplyReflection exposes.
        get { return global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReplyReflection.Descriptor.MessageTypes[0]; }
    }

    /// <summary>
    /// Satisfies the non-generic IMessage interface by returning the same static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
        get { return Descriptor; }
    }

    #endregion

    #region Equals
    /// <summary>
    /// Determines whether the specified object is equal to the current message.
    /// </summary>
    /// <param name="other">The object to compare with the current message.</param>
    /// <returns>
    /// <c>true</c> if the specified object is an equal message; otherwise, <c>false</c>.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override bool Equals(object other) {
        // A non-LicenseReply argument becomes null through the as cast, and the typed overload
        // then returns false.
        return Equals(other as LicenseReply);
    }

    /// <summary>
    /// Determines whether the specified message is equal to the current message.
    /// </summary>
    /// <param name="other">The message to compare with the current message.</param>
    /// <returns>
    /// <c>true</c> if the specified message is equal to the current message; otherwise, <c>false</c>.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public bool Equals(LicenseReply other) {
        // A null argument is never equal to an existing instance.
        if (ReferenceEquals(other, null)) {
            return false;
        }
        // Short-circuits comparison of an instance with itself.
        if (ReferenceEquals(other, this)) {
            return true;
        }
        // Inactive members read as null, and object.Equals(null, null) is true. So each line only
        // fails when the two replies differ in which member is set or in its contents.
        if (!object.Equals(Initialize, other.Initialize)) return false;
        if (!object.Equals(GetCurrentState, other.GetCurrentState)) return false;
        if (!object.Equals(AuthorizeDeviceFlow, other.AuthorizeDeviceFlow)) return false;
        if (!object.Equals(TryAuthorizeDeviceFlow, other.TryAuthorizeDeviceFlow)) return false;
        if (!object.Equals(AuthorizeOwnerPasswordFlow, other.AuthorizeOwnerPasswordFlow)) return false;
        if (!object.Equals(RequestOrRenewLease, other.RequestOrRenewLease)) return false;
        if (!object.Equals(ReturnLease, other.ReturnLease)) return false;
        if (!object.Equals(UploadLeaseJwt, other.UploadLeaseJwt)) return false;
        if (!object.Equals(Reset, other.Reset)) return false;
        if (!object.Equals(ShouldNotifyUser, other.ShouldNotifyUser)) return false;
        if (!object.Equals(FetchTestScenarioUsers, other.FetchTestScenarioUsers)) return false;
        if (!object.Equals(SetupTestScenario, other.SetupTestScenario)) return false;
        // The active case is compared as well, after the member checks.
        if (RequestCase != other.RequestCase) return false;
        // Two replies with equal payloads still differ if they carried different unknown fields.
        return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Returns a hash code for this message.
    /// </summary>
    /// <returns>
    /// A hash code for this message.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override int GetHashCode() {
        // Starts from 1 and XORs in only the active member's hash, the case number and the unknown
        // fields. For example, a reply holding Reset hashes to 1 ^ Reset.GetHashCode() ^ 9, and
        // one with no member set and no unknown fields hashes to 1 ^ 0 = 1.
        int hash = 1;
        if (requestCase_ == RequestOneofCase.Initialize) hash ^= Initialize.GetHashCode();
        if (requestCase_ == RequestOneofCase.GetCurrentState) hash ^= GetCurrentState.GetHashCode();
        if (requestCase_ == RequestOneofCase.AuthorizeDeviceFlow) hash ^= AuthorizeDeviceFlow.GetHashCode();
        if (requestCase_ == RequestOneofCase.TryAuthorizeDeviceFlow) hash ^= TryAuthorizeDeviceFlow.GetHashCode();
        if (requestCase_ == RequestOneofCase.AuthorizeOwnerPasswordFlow) hash ^= AuthorizeOwnerPasswordFlow.GetHashCode();
        if (requestCase_ == RequestOneofCase.RequestOrRenewLease) hash ^= RequestOrRenewLease.GetHashCode();
        if (requestCase_ == RequestOneofCase.ReturnLease) hash ^= ReturnLease.GetHashCode();
        if (requestCase_ == RequestOneofCase.UploadLeaseJwt) hash ^= UploadLeaseJwt.GetHashCode();
        if (requestCase_ == RequestOneofCase.Reset) hash ^= Reset.GetHashCode();
        if (requestCase_ == RequestOneofCase.ShouldNotifyUser) hash ^= ShouldNotifyUser.GetHashCode();
        if (requestCase_ == RequestOneofCase.FetchTestScenarioUsers) hash ^= FetchTestScenarioUsers.GetHashCode();
        if (requestCase_ == RequestOneofCase.SetupTestScenario) hash ^= SetupTestScenario.GetHashCode();
        // Mixes in the case, so a reply with no member set hashes differently from one that holds
        // a member.
        hash ^= (int) requestCase_;
        // Skipped when nothing unknown was read, which matches the way Equals treats a missing
        // set.
        if (_unknownFields != null) {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    /// <summary>
    /// Returns the string representation of this message.
    /// </summary>
    /// <returns>
    /// The string representation of this message.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public override string ToString() {
        // The text is the library's JSON diagnostic form. The DebuggerDisplay attribute on the
        // class shows it in the debugger.
        return pb::JsonFormatter.ToDiagnosticString(this);
    }

    #endregion
    #region Serialization

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void WriteTo(pb::CodedOutputStream output) {
        // Hands writing to the stream, which calls back into InternalWriteTo below through the
        // IBufferMessage interface.
        output.WriteRawMessage(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    void pb::IBufferMessage.InternalWriteTo(ref pb::WriteContext output) {
        // Each tag is the field number shifted left by three, ORed with wire type 2 for a
        // length-delimited message. For Initialize that is (1 << 3) | 2 = 10, and each following
        // field adds 8. WriteMessage writes the length and then the member's bytes.
        if (requestCase_ == RequestOneofCase.Initialize) {
            output.WriteRawTag(10);
            output.WriteMessage(Initialize);
        }
        if (requestCase_ == RequestOneofCase.GetCurrentState) {
            output.WriteRawTag(18);
            output.WriteMessage(GetCurrentState);
        }
        if (requestCase_ == RequestOneofCase.AuthorizeDeviceFlow) {
            output.WriteRawTag(26);
            output.WriteMessage(AuthorizeDeviceFlow);
        }
        if (requestCase_ == RequestOneofCase.TryAuthorizeDeviceFlow) {
            output.WriteRawTag(34);
            output.WriteMessage(TryAuthorizeDeviceFlow);
        }
        if (requestCase_ == RequestOneofCase.AuthorizeOwnerPasswordFlow) {
            output.WriteRawTag(42);
            output.WriteMessage(AuthorizeOwnerPasswordFlow);
        }
        if (requestCase_ == RequestOneofCase.RequestOrRenewLease) {
            output.WriteRawTag(50);
            output.WriteMessage(RequestOrRenewLease);
        }
        if (requestCase_ == RequestOneofCase.ReturnLease) {
            output.WriteRawTag(58);
            output.WriteMessage(ReturnLease);
        }
        if (requestCase_ == RequestOneofCase.UploadLeaseJwt) {
            output.WriteRawTag(66);
            output.WriteMessage(UploadLeaseJwt);
        }
        if (requestCase_ == RequestOneofCase.Reset) {
            output.WriteRawTag(74);
            output.WriteMessage(Reset);
        }
        if (requestCase_ == RequestOneofCase.ShouldNotifyUser) {
            output.WriteRawTag(82);
            output.WriteMessage(ShouldNotifyUser);
        }
        if (requestCase_ == RequestOneofCase.FetchTestScenarioUsers) {
            output.WriteRawTag(90);
            output.WriteMessage(FetchTestScenarioUsers);
        }
        // The last tag is (12 << 3) | 2 = 98, still below 128, so every tag in this message is a
        // single byte.
        if (requestCase_ == RequestOneofCase.SetupTestScenario) {
            output.WriteRawTag(98);
            output.WriteMessage(SetupTestScenario);
        }
        // Unknown fields are written after the oneof, so the bytes that came in unrecognized go
        // back out.
        if (_unknownFields != null) {
            _unknownFields.WriteTo(ref output);
        }
    }
    #endregion

    #region Size
    /// <summary>
    /// Calculates the size of this message for Protocol Buffers.
    /// </summary>
    /// <returns>
    /// The number of bytes required to write this message
    /// to a coded output stream.
    /// </returns>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public int CalculateSize() {
        // Must match what InternalWriteTo emits byte for byte, because the writer relies on this
        // size. Only the active member adds to the total, so an empty reply with no unknown fields
        // has size 0.
        int size = 0;
        if (requestCase_ == RequestOneofCase.Initialize) {
            // The 1 counts the single-byte tag. ComputeMessageSize adds the length prefix to the
            // member's own size. A member whose body is 5 bytes therefore adds 1 + 1 + 5 = 7.
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Initialize);
        }
        if (requestCase_ == RequestOneofCase.GetCurrentState) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(GetCurrentState);
        }
        if (requestCase_ == RequestOneofCase.AuthorizeDeviceFlow) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuthorizeDeviceFlow);
        }
        if (requestCase_ == RequestOneofCase.TryAuthorizeDeviceFlow) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(TryAuthorizeDeviceFlow);
        }
        if (requestCase_ == RequestOneofCase.AuthorizeOwnerPasswordFlow) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(AuthorizeOwnerPasswordFlow);
        }
        if (requestCase_ == RequestOneofCase.RequestOrRenewLease) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(RequestOrRenewLease);
        }
        if (requestCase_ == RequestOneofCase.ReturnLease) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ReturnLease);
        }
        if (requestCase_ == RequestOneofCase.UploadLeaseJwt) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(UploadLeaseJwt);
        }
        if (requestCase_ == RequestOneofCase.Reset) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(Reset);
        }
        if (requestCase_ == RequestOneofCase.ShouldNotifyUser) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(ShouldNotifyUser);
        }
        if (requestCase_ == RequestOneofCase.FetchTestScenarioUsers) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(FetchTestScenarioUsers);
        }
        if (requestCase_ == RequestOneofCase.SetupTestScenario) {
            size += 1 + pb::CodedOutputStream.ComputeMessageSize(SetupTestScenario);
        }
        // Unknown fields add their own encoded size, the same bytes that InternalWriteTo writes at
        // the end.
        if (_unknownFields != null) {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    #endregion

    #region MergeFrom

    /// <summary>
    /// Merges the given message into this one.
    /// </summary>
    /// <param name="other">The message to merge into this one.</param>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(LicenseReply other) {
        // Merging null leaves this reply unchanged, unknown fields included.
        if (other == null) {
            return;
        }
        // Only the other reply's active member is merged. When its case is None, no branch runs
        // and only unknown fields are merged below.
        switch (other.RequestCase) {
            case RequestOneofCase.Initialize:
                // If this reply holds a different member, or none, the getter returns null. A
                // fresh instance is then assigned, which switches the case and drops the old
                // member. For example, merging a reply with Reset into one holding Initialize
                // leaves only Reset.
                if (Initialize == null) {
                    Initialize = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Initialize();
                }
                // When both replies already hold the same kind, the other's member is merged field
                // by field into the existing instance rather than replacing it.
                Initialize.MergeFrom(other.Initialize);
                break;
            case RequestOneofCase.GetCurrentState:
                if (GetCurrentState == null) {
                    GetCurrentState = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.GetCurrentState();
                }
                GetCurrentState.MergeFrom(other.GetCurrentState);
                break;
            case RequestOneofCase.AuthorizeDeviceFlow:
                if (AuthorizeDeviceFlow == null) {
                    AuthorizeDeviceFlow = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeDeviceFlow();
                }
                AuthorizeDeviceFlow.MergeFrom(other.AuthorizeDeviceFlow);
                break;
            case RequestOneofCase.TryAuthorizeDeviceFlow:
                if (TryAuthorizeDeviceFlow == null) {
                    TryAuthorizeDeviceFlow = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.TryAuthorizeDeviceFlow();
                }
                TryAuthorizeDeviceFlow.MergeFrom(other.TryAuthorizeDeviceFlow);
                break;
            case RequestOneofCase.AuthorizeOwnerPasswordFlow:
                if (AuthorizeOwnerPasswordFlow == null) {
                    AuthorizeOwnerPasswordFlow = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.AuthorizeOwnerPasswordFlow();
                }
                AuthorizeOwnerPasswordFlow.MergeFrom(other.AuthorizeOwnerPasswordFlow);
                break;
            case RequestOneofCase.RequestOrRenewLease:
                if (RequestOrRenewLease == null) {
                    RequestOrRenewLease = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.RequestOrRenewLease();
                }
                RequestOrRenewLease.MergeFrom(other.RequestOrRenewLease);
                break;
            case RequestOneofCase.ReturnLease:
                if (ReturnLease == null) {
                    ReturnLease = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ReturnLease();
                }
                ReturnLease.MergeFrom(other.ReturnLease);
                break;
            case RequestOneofCase.UploadLeaseJwt:
                if (UploadLeaseJwt == null) {
                    UploadLeaseJwt = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.UploadLeaseJwt();
                }
                UploadLeaseJwt.MergeFrom(other.UploadLeaseJwt);
                break;
            case RequestOneofCase.Reset:
                if (Reset == null) {
                    Reset = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.Reset();
                }
                Reset.MergeFrom(other.Reset);
                break;
            case RequestOneofCase.ShouldNotifyUser:
                if (ShouldNotifyUser == null) {
                    ShouldNotifyUser = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.ShouldNotifyUser();
                }
                ShouldNotifyUser.MergeFrom(other.ShouldNotifyUser);
                break;
            case RequestOneofCase.FetchTestScenarioUsers:
                if (FetchTestScenarioUsers == null) {
                    FetchTestScenarioUsers = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.FetchTestScenarioUsers();
                }
                FetchTestScenarioUsers.MergeFrom(other.FetchTestScenarioUsers);
                break;
            case RequestOneofCase.SetupTestScenario:
                if (SetupTestScenario == null) {
                    SetupTestScenario = new global::RENVETIX.ElsaTia.BusinessFramework.CoreServer.Clients.License.Model.LicenseReply.Types.SetupTestScenario();
                }
                SetupTestScenario.MergeFrom(other.SetupTestScenario);
                break;
        }

        // Unknown fields from both replies are combined after the oneof, whichever case ended up
        // active.
        _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    [global::System.CodeDom.Compiler.GeneratedCode("protoc", null)]
    public void MergeFrom(pb::CodedInputStream input) {
        // Parsing goes through the stream's buffer-based reader, which fills this existing
        // instance. Fields read here merge into what the reply already holds instead of starting
        // from an empty reply.
        input.ReadRawMessage(this);
    }
    #endregion

}
