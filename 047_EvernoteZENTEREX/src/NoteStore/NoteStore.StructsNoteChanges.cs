/*
 * Defines the Thrift payloads for three note-store calls: the result of the tag-name lookup, and
 * the argument and result structs for creating and updating a note. Each args struct carries an
 * authentication token as field 1 and a Note as field 2. Each result struct carries either a
 * payload in field 0 or one of three exception structs in fields 1 to 3. Property setters raise a
 * matching flag in the public __isset struct, and writing, equality, hashing, copying and ToString
 * all check those flags. ReadAsync and WriteAsync drive a TProtocol through the struct-begin,
 * fields, stop and struct-end sequence, wrapped in the protocol's recursion-depth counter.
 */
using System;
using System.Text;
using Thrift.Protocol;

namespace Evernote.ZENTEREX.NoteStore
{
    public partial class NoteStore
    {
        public partial class InternalStructs
        {
            public partial class getNoteTagNames_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
            {
                /// <summary>
                /// Presence flags for the four mutually exclusive outcomes of the tag-name call. A
                /// flag can be true while its value is null, and WriteAsync, Equals and GetHashCode
                /// each handle that pair differently.
                /// </summary>
                public struct Isset
                {
                    public bool success;
                    public bool userException;
                    public bool systemException;
                    public bool notFoundException;
                }

                /// <summary>
                /// Serializes the outcome as a union, so at most one of fields 0 to 3 goes on the
                /// wire. The order of the else-if chain decides which one is written when several
                /// flags are set.
                /// </summary>
                public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
                {
                    // Every WriteAsync and ReadAsync in this file increments the counter on entry
                    // and decrements it in a finally block. This keeps the counter balanced even
                    // when a nested write throws partway through.
                    oprot.IncrementRecursionDepth();
                    try
                    {
                        var struc = new Thrift.Protocol.Entities.TStruct("getNoteTagNames_result");
                        await oprot.WriteStructBeginAsync(struc, cancellationToken);

                        var field = new Thrift.Protocol.Entities.TField();
                        // The first set flag wins, checked as success, then userException, then
                        // systemException, then notFoundException. For example, if both success
                        // and userException are set, only the string list is written and the
                        // exception is dropped.
                        if (this.__isset.success)
                        {
                            // If success is flagged but Success is null, nothing is written here
                            // and the later branches are not tried. The struct then goes out
                            // empty, containing only the stop marker.
                            if (this.Success != null)
                            {
                                field.Name = "Success";
                                field.Type = Thrift.Protocol.Entities.TType.List;
                                field.ID = 0;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                // The list header declares String elements and takes its length
                                // from Count. The loop below must therefore write exactly that
                                // many strings, for example a header of 3 followed by three
                                // WriteStringAsync calls.
                                await oprot.WriteListBeginAsync(new Thrift.Protocol.Entities.TList(Thrift.Protocol.Entities.TType.String, this.Success.Count), cancellationToken);
                                foreach (string _iter1616 in this.Success)
                                {
                                    await oprot.WriteStringAsync(_iter1616, cancellationToken);
                                }
                                await oprot.WriteListEndAsync(cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.userException)
                        {
                            if (this.UserException != null)
                            {
                                field.Name = "UserException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 1;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.UserException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.systemException)
                        {
                            if (this.SystemException != null)
                            {
                                field.Name = "SystemException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 2;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.SystemException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.notFoundException)
                        {
                            if (this.NotFoundException != null)
                            {
                                field.Name = "NotFoundException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 3;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.NotFoundException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }

                        // The stop marker is written on every path, including when no field was
                        // written. A reader's field loop needs it to terminate.
                        await oprot.WriteFieldStopAsync(cancellationToken);
                        await oprot.WriteStructEndAsync(cancellationToken);
                    }
                    finally
                    {
                        oprot.DecrementRecursionDepth();
                    }
                }

                /// <summary>
                /// Two results are equal only when they share the same type and every presence flag
                /// matches. Values are compared only for the fields both sides have flagged.
                /// </summary>
                public override bool Equals(object that)
                {
                    if (!(that is getNoteTagNames_result other)) return false;
                    if (ReferenceEquals(this, other)) return true;
                    // The success list is compared with TCollections.Equals, element by element,
                    // rather than by reference. The exception fields use Object.Equals, which
                    // treats two nulls as equal, so two results flagged success with null lists
                    // are equal.
                    return ((__isset.success == other.__isset.success) && ((!__isset.success) || (Thrift.Collections.TCollections.Equals(Success, other.Success))))
                        && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
                        && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))))
                        && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))));
                }

                /// <summary>
                /// The hash starts at 157 and folds in each field that is both flagged and non-null
                /// as hash*397 + fieldHash, with overflow wrapping inside unchecked. For example, a
                /// result holding only a list whose TCollections hash is 10 yields 157*397 + 10 =
                /// 62339.
                /// </summary>
                public override int GetHashCode() {
                    unchecked 
                    {
                        int hashcode = 157;
                        // A field that is flagged but null is skipped here, even though Equals
                        // still counts its flag. Objects that are equal therefore still hash
                        // alike, because equal objects share the same flags and values.
                        if (Success != null && __isset.success) 
                        {
                            hashcode = (hashcode * 397) + Thrift.Collections.TCollections.GetHashCode(Success);
                        }
                        if (UserException != null && __isset.userException) 
                        {
                            hashcode = (hashcode * 397) + UserException.GetHashCode();
                        }
                        if (SystemException != null && __isset.systemException) 
                        {
                            hashcode = (hashcode * 397) + SystemException.GetHashCode();
                        }
                        if (NotFoundException != null && __isset.notFoundException) 
                        {
                            hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
                        }
                        return hashcode;
                    }
                }

                /// <summary>
                /// Builds "getNoteTagNames_result(" followed by each flagged, non-null field as
                /// "Name: value", then a closing parenthesis. An empty result prints as
                /// "getNoteTagNames_result()".
                /// </summary>
                public override string ToString()
                {
                    var __sb = new StringBuilder("getNoteTagNames_result(");
                    int __tmp = 0;
                    if (Success != null && __isset.success)
                    {
                        // __tmp counts the fields already printed, and the separator is added
                        // before every field except the first. For example, with two fields
                        // present the output is "X: a, Y: b".
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("Success: ");
                        Success.ToString(__sb);
                    }
                    if (UserException != null && __isset.userException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("UserException: ");
                        UserException.ToString(__sb);
                    }
                    if (SystemException != null && __isset.systemException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("SystemException: ");
                        SystemException.ToString(__sb);
                    }
                    if (NotFoundException != null && __isset.notFoundException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("NotFoundException: ");
                        NotFoundException.ToString(__sb);
                    }
                    __sb.Append(')');
                    return __sb.ToString();
                }
            }

            /// <summary>
            /// Request payload for creating a note, carrying the caller's token as field 1 and the
            /// note as field 2. Unlike the result structs, both fields are independent and can be
            /// written together.
            /// </summary>
            public class createNote_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
            {
                /// <summary>
                /// Backing fields are reached only through the properties, so that each assignment
                /// also raises its presence flag.
                /// </summary>
                private string _authenticationToken;
                private Evernote.ZENTEREX.Type.Note _note;

                public string AuthenticationToken
                {
                    get => _authenticationToken;
                    // Assigning any value, including null, marks the token as present. Writing
                    // still omits it while it is null, but Equals compares it as a set field.
                    set
                    {
                        __isset.authenticationToken = true;
                        _authenticationToken = value;
                    }
                }
                public Evernote.ZENTEREX.Type.Note Note
                {
                    get => _note;
                    set
                    {
                        __isset.note = true;
                        _note = value;
                    }
                }

                /// <summary>
                /// The flags are public and can be changed directly without touching the values.
                /// Clearing a flag hides its field from writing, hashing, ToString and DeepCopy
                /// without discarding the stored value.
                /// </summary>
                public Isset __isset;

                public struct Isset
                {
                    public bool authenticationToken;
                    public bool note;
                }

                public createNote_args()
                {
                }

                /// <summary>
                /// Returns a new args object in which the token string is shared, since strings are
                /// immutable, and the Note is duplicated through its own DeepCopy. Edits to the
                /// copy's Note therefore do not reach the original.
                /// </summary>
                public createNote_args DeepCopy()
                {
                    var tmp1617 = new createNote_args();
                    if((AuthenticationToken != null) && __isset.authenticationToken)
                    {
                        tmp1617.AuthenticationToken = this.AuthenticationToken;
                    }
                    // The flag is copied after the conditional assignment because that assignment
                    // is skipped when the value is null. Copying the flag keeps a set-but-null
                    // token marked as set in the copy, so Equals still matches the original.
                    tmp1617.__isset.authenticationToken = this.__isset.authenticationToken;
                    if((Note != null) && __isset.note)
                    {
                        tmp1617.Note = (Evernote.ZENTEREX.Type.Note)this.Note.DeepCopy();
                    }
                    tmp1617.__isset.note = this.__isset.note;
                    return tmp1617;
                }

                /// <summary>
                /// Reads fields until the stop marker and assigns each recognised one through its
                /// property, which raises the flag. A field absent from the input stays unflagged,
                /// and a field that appears twice keeps its last value.
                /// </summary>
                public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
                {
                    iprot.IncrementRecursionDepth();
                    try
                    {
                        await iprot.ReadStructBeginAsync(cancellationToken);
                        while (true)
                        {
                            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                            // The stop marker carries no ID and no field-end, so the loop leaves
                            // before the switch and before ReadFieldEndAsync.
                            if (field.Type == Thrift.Protocol.Entities.TType.Stop) 
                            { 
                                break;
                            }
                            // Fields are matched by numeric ID rather than by name. Each ID must
                            // agree with the one WriteAsync uses, here 1 for the token and 2 for
                            // the note.
                            switch (field.ID)
                            {
                                case 1:
                                    if (field.Type == Thrift.Protocol.Entities.TType.String) 
                                    {
                                        AuthenticationToken = await iprot.ReadStringAsync(cancellationToken);
                                    }
                                    else 
                                    { 
                                        // A field with a known ID but an unexpected wire type is
                                        // consumed and dropped, so the stream stays aligned on the
                                        // next field header and the property keeps its earlier
                                        // state.
                                        await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                    }
                                    break;
                                case 2:
                                    if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                                    {
                                        // The property is assigned before the nested read, so the
                                        // flag is already set when Note.ReadAsync starts. If that
                                        // read throws, the object keeps a partially filled Note
                                        // marked as present.
                                        Note = new Evernote.ZENTEREX.Type.Note();
                                        await Note.ReadAsync(iprot, cancellationToken);
                                    }
                                    else 
                                    { 
                                        await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                    }
                                    break;
                                default: 
                                    // Unknown IDs are skipped according to their declared type,
                                    // which lets an older reader accept payloads that contain
                                    // extra fields.
                                    await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                    break;
                            }


                            // Closes each consumed field, whether it was read, skipped for a type
                            // mismatch, or unknown. This keeps every field-begin paired with a
                            // field-end.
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
                /// Writes each field that is both flagged and non-null, in ascending ID order, then
                /// the stop marker. With neither field present the struct holds only the stop
                /// marker.
                /// </summary>
                public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
                {
                    oprot.IncrementRecursionDepth();
                    try
                    {
                        var struc = new Thrift.Protocol.Entities.TStruct("createNote_args");
                        await oprot.WriteStructBeginAsync(struc, cancellationToken);
                        var field = new Thrift.Protocol.Entities.TField();
                        // Both conditions are needed: the flag records that a value was assigned,
                        // and the null check prevents WriteStringAsync from receiving null after
                        // an explicit null assignment.
                        if (AuthenticationToken != null && __isset.authenticationToken)
                        {
                            field.Name = "authenticationToken";
                            field.Type = Thrift.Protocol.Entities.TType.String;
                            field.ID = 1;
                            await oprot.WriteFieldBeginAsync(field, cancellationToken);
                            await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
                            await oprot.WriteFieldEndAsync(cancellationToken);
                        }
                        // The same TField instance is reused, so Name, Type and ID must all be
                        // reassigned before each WriteFieldBeginAsync.
                        if (Note != null && __isset.note)
                        {
                            field.Name = "note";
                            field.Type = Thrift.Protocol.Entities.TType.Struct;
                            field.ID = 2;
                            await oprot.WriteFieldBeginAsync(field, cancellationToken);
                            await Note.WriteAsync(oprot, cancellationToken);
                            await oprot.WriteFieldEndAsync(cancellationToken);
                        }
                        // The stop marker is written on every path, and ReadAsync relies on it to
                        // leave its field loop.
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
                    if (!(that is createNote_args other)) return false;
                    if (ReferenceEquals(this, other)) return true;
                    // Flags must match pairwise, and values are compared only where flagged. An
                    // args object with the token explicitly set to null is not equal to one where
                    // the token was never assigned.
                    return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
                        && ((__isset.note == other.__isset.note) && ((!__isset.note) || (System.Object.Equals(Note, other.Note))));
                }

                public override int GetHashCode() {
                    unchecked 
                    {
                        // Hashes only fields that are flagged and non-null. For example, a token
                        // hashing to 5 and no note gives 157*397 + 5 = 62334, and adding a note
                        // hashing to 2 gives 62334*397 + 2.
                        int hashcode = 157;
                        if (AuthenticationToken != null && __isset.authenticationToken) 
                        {
                            hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
                        }
                        if (Note != null && __isset.note) 
                        {
                            hashcode = (hashcode * 397) + Note.GetHashCode();
                        }
                        return hashcode;
                    }
                }

                public override string ToString()
                {
                    // Produces for example "createNote_args(AuthenticationToken: t, Note: ...)".
                    // Each value is appended into the same builder through a ToString overload
                    // that takes the builder.
                    var __sb = new StringBuilder("createNote_args(");
                    int __tmp = 0;
                    if (AuthenticationToken != null && __isset.authenticationToken)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("AuthenticationToken: ");
                        AuthenticationToken.ToString(__sb);
                    }
                    if (Note != null && __isset.note)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("Note: ");
                        Note.ToString(__sb);
                    }
                    __sb.Append(')');
                    return __sb.ToString();
                }
            }

            /// <summary>
            /// Response payload for creating a note: a Note in field 0 on success, or one of three
            /// exception structs in fields 1 to 3. It is written as a union, but reading accepts
            /// any combination.
            /// </summary>
            public class createNote_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
            {
                /// <summary>
                /// Each backing field pairs with a flag in __isset and is reached through a
                /// property that raises that flag.
                /// </summary>
                private Evernote.ZENTEREX.Type.Note _success;
                private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
                private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
                private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;

                public Evernote.ZENTEREX.Type.Note Success
                {
                    get => _success;
                    set
                    {
                        // The setter raises the flag without clearing the others. Setting Success
                        // on an object that already holds an exception leaves both flagged, and
                        // WriteAsync then sends only Success.
                        __isset.success = true;
                        _success = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException
                {
                    get => _userException;
                    set
                    {
                        __isset.userException = true;
                        _userException = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException
                {
                    get => _systemException;
                    set
                    {
                        __isset.systemException = true;
                        _systemException = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
                {
                    get => _notFoundException;
                    set
                    {
                        __isset.notFoundException = true;
                        _notFoundException = value;
                    }
                }

                public Isset __isset;

                public struct Isset
                {
                    public bool success;
                    public bool userException;
                    public bool systemException;
                    public bool notFoundException;
                }

                public createNote_result()
                {
                }

                /// <summary>
                /// Every present field is duplicated through its own DeepCopy and cast back to its
                /// concrete type, so the copy shares no mutable objects with the original. Every
                /// flag is then copied unconditionally, which preserves set-but-null fields.
                /// </summary>
                public createNote_result DeepCopy()
                {
                    var tmp1622 = new createNote_result();
                    if((Success != null) && __isset.success)
                    {
                        tmp1622.Success = (Evernote.ZENTEREX.Type.Note)this.Success.DeepCopy();
                    }
                    tmp1622.__isset.success = this.__isset.success;
                    if((UserException != null) && __isset.userException)
                    {
                        tmp1622.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
                    }
                    tmp1622.__isset.userException = this.__isset.userException;
                    if((SystemException != null) && __isset.systemException)
                    {
                        tmp1622.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
                    }
                    tmp1622.__isset.systemException = this.__isset.systemException;
                    if((NotFoundException != null) && __isset.notFoundException)
                    {
                        tmp1622.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
                    }
                    tmp1622.__isset.notFoundException = this.__isset.notFoundException;
                    return tmp1622;
                }

                /// <summary>
                /// Unlike WriteAsync, this loop accepts any of fields 0 to 3 and sets every one it
                /// finds. An input carrying both a Note and an exception therefore leaves both
                /// flagged.
                /// </summary>
                public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
                {
                    iprot.IncrementRecursionDepth();
                    try
                    {
                        await iprot.ReadStructBeginAsync(cancellationToken);
                        while (true)
                        {
                            Thrift.Protocol.Entities.TField field = await iprot.ReadFieldBeginAsync(cancellationToken);
                            if (field.Type == Thrift.Protocol.Entities.TType.Stop) 
                            { 
                                break;
                            }
                            switch (field.ID)
                            {
                                // Field 0 holds the success payload and must be a struct. A new
                                // Note is created, flagged through the setter, and then filled
                                // from the stream.
                                case 0:
                                    if (field.Type == Thrift.Protocol.Entities.TType.Struct)
                                    {
                                        Success = new Evernote.ZENTEREX.Type.Note();
                                        await Success.ReadAsync(iprot, cancellationToken);
                                    }
                                    else 
                                    { 
                                        await Thrift.Protocol.Utilities.TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
                                    }
                                    break;
                                // Fields 1 to 3 map to the user, system and not-found exception
                                // structs. Each is read the same way as the success payload and
                                // skipped on a type mismatch.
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
                                // Unknown field IDs are skipped by type, so a result containing
                                // extra outcomes still parses.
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
                /// Writes a single outcome using the same precedence as the tag-name result:
                /// success first, then the user, system and not-found exceptions.
                /// </summary>
                public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
                {
                    oprot.IncrementRecursionDepth();
                    try
                    {
                        var struc = new Thrift.Protocol.Entities.TStruct("createNote_result");
                        await oprot.WriteStructBeginAsync(struc, cancellationToken);

                        var field = new Thrift.Protocol.Entities.TField();
                        if (this.__isset.success)
                        {
                            // When success is flagged but the Note is null, no field is written
                            // and the exception branches are not reached. The receiver then sees
                            // an empty struct.
                            if (this.Success != null)
                            {
                                field.Name = "Success";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 0;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.Success.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.userException)
                        {
                            if (this.UserException != null)
                            {
                                field.Name = "UserException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 1;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.UserException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.systemException)
                        {
                            if (this.SystemException != null)
                            {
                                field.Name = "SystemException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 2;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.SystemException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }
                        else if (this.__isset.notFoundException)
                        {
                            if (this.NotFoundException != null)
                            {
                                field.Name = "NotFoundException";
                                field.Type = Thrift.Protocol.Entities.TType.Struct;
                                field.ID = 3;
                                await oprot.WriteFieldBeginAsync(field, cancellationToken);
                                await this.NotFoundException.WriteAsync(oprot, cancellationToken);
                                await oprot.WriteFieldEndAsync(cancellationToken);
                            }
                        }

                        // The stop marker closes the struct whether or not an outcome was written.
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
                    if (!(that is createNote_result other)) return false;
                    if (ReferenceEquals(this, other)) return true;
                    // Unlike the tag-name result, Success here is a single Note compared with
                    // Object.Equals, which relies on the Note type's own Equals.
                    return ((__isset.success == other.__isset.success) && ((!__isset.success) || (System.Object.Equals(Success, other.Success))))
                        && ((__isset.userException == other.__isset.userException) && ((!__isset.userException) || (System.Object.Equals(UserException, other.UserException))))
                        && ((__isset.systemException == other.__isset.systemException) && ((!__isset.systemException) || (System.Object.Equals(SystemException, other.SystemException))))
                        && ((__isset.notFoundException == other.__isset.notFoundException) && ((!__isset.notFoundException) || (System.Object.Equals(NotFoundException, other.NotFoundException))));
                }

                public override int GetHashCode() {
                    unchecked 
                    {
                        // Uses the same 157 seed and multiplier of 397 as the other structs. For
                        // example, Success hashing to 1 and a user exception hashing to 2 gives
                        // (157*397 + 1)*397 + 2.
                        int hashcode = 157;
                        if (Success != null && __isset.success) 
                        {
                            hashcode = (hashcode * 397) + Success.GetHashCode();
                        }
                        if (UserException != null && __isset.userException) 
                        {
                            hashcode = (hashcode * 397) + UserException.GetHashCode();
                        }
                        if (SystemException != null && __isset.systemException) 
                        {
                            hashcode = (hashcode * 397) + SystemException.GetHashCode();
                        }
                        if (NotFoundException != null && __isset.notFoundException) 
                        {
                            hashcode = (hashcode * 397) + NotFoundException.GetHashCode();
                        }
                        return hashcode;
                    }
                }

                public override string ToString()
                {
                    // Lists every flagged, non-null field, so it can show more than one outcome
                    // even though WriteAsync would send only one.
                    var __sb = new StringBuilder("createNote_result(");
                    int __tmp = 0;
                    if (Success != null && __isset.success)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("Success: ");
                        Success.ToString(__sb);
                    }
                    if (UserException != null && __isset.userException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("UserException: ");
                        UserException.ToString(__sb);
                    }
                    if (SystemException != null && __isset.systemException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("SystemException: ");
                        SystemException.ToString(__sb);
                    }
                    if (NotFoundException != null && __isset.notFoundException)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("NotFoundException: ");
                        NotFoundException.ToString(__sb);
                    }
                    __sb.Append(')');
                    return __sb.ToString();
                }
            }

            /// <summary>
            /// Request payload for updating a note, with the same wire layout as the create
            /// request: the token as field 1 and the Note as field 2.
            /// </summary>
            public class updateNote_args : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
            {
                private string _authenticationToken;
                private Evernote.ZENTEREX.Type.Note _note;

                public string AuthenticationToken
                {
                    get => _authenticationToken;
                    set
                    {
                        // Any assignment, including null, raises the flag. That changes Equals
                        // even though WriteAsync skips null values.
                        __isset.authenticationToken = true;
                        _authenticationToken = value;
                    }
                }
                public Evernote.ZENTEREX.Type.Note Note
                {
                    get => _note;
                    set
                    {
                        __isset.note = true;
                        _note = value;
                    }
                }

                public Isset __isset;

                public struct Isset
                {
                    public bool authenticationToken;
                    public bool note;
                }

                public updateNote_args()
                {
                }

                /// <summary>
                /// The token reference is shared and the Note is copied through its own DeepCopy.
                /// Flags are copied after each conditional assignment, so set-but-null fields
                /// remain flagged.
                /// </summary>
                public updateNote_args DeepCopy()
                {
                    var tmp1627 = new updateNote_args();
                    if((AuthenticationToken != null) && __isset.authenticationToken)
                    {
                        tmp1627.AuthenticationToken = this.AuthenticationToken;
                    }
                    tmp1627.__isset.authenticationToken = this.__isset.authenticationToken;
                    if((Note != null) && __isset.note)
                    {
                        tmp1627.Note = (Evernote.ZENTEREX.Type.Note)this.Note.DeepCopy();
                    }
                    tmp1627.__isset.note = this.__isset.note;
                    return tmp1627;
                }

                /// <summary>
                /// Follows the same loop as the create request: read headers until the stop marker,
                /// dispatch on ID 1 or 2, skip mismatched or unknown fields, and close every
                /// consumed field.
                /// </summary>
                public async System.Threading.Tasks.Task ReadAsync(Thrift.Protocol.TProtocol iprot, System.Threading.CancellationToken cancellationToken)
                {
                    iprot.IncrementRecursionDepth();
                    try
                    {
                        await iprot.ReadStructBeginAsync(cancellationToken);
                        while (true)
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
                                        // ReadStringAsync decodes the token, and assigning it
                                        // through the property raises the flag.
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
                                        // The Note is flagged before its nested read starts, so a
                                        // failed read still leaves the field marked as present.
                                        Note = new Evernote.ZENTEREX.Type.Note();
                                        await Note.ReadAsync(iprot, cancellationToken);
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
                /// Writes the token and then the Note, each only when flagged and non-null,
                /// followed by the stop marker that ReadAsync requires.
                /// </summary>
                public async System.Threading.Tasks.Task WriteAsync(Thrift.Protocol.TProtocol oprot, System.Threading.CancellationToken cancellationToken)
                {
                    oprot.IncrementRecursionDepth();
                    try
                    {
                        var struc = new Thrift.Protocol.Entities.TStruct("updateNote_args");
                        await oprot.WriteStructBeginAsync(struc, cancellationToken);
                        var field = new Thrift.Protocol.Entities.TField();
                        if (AuthenticationToken != null && __isset.authenticationToken)
                        {
                            field.Name = "authenticationToken";
                            field.Type = Thrift.Protocol.Entities.TType.String;
                            field.ID = 1;
                            await oprot.WriteFieldBeginAsync(field, cancellationToken);
                            await oprot.WriteStringAsync(AuthenticationToken, cancellationToken);
                            await oprot.WriteFieldEndAsync(cancellationToken);
                        }
                        if (Note != null && __isset.note)
                        {
                            field.Name = "note";
                            field.Type = Thrift.Protocol.Entities.TType.Struct;
                            field.ID = 2;
                            await oprot.WriteFieldBeginAsync(field, cancellationToken);
                            await Note.WriteAsync(oprot, cancellationToken);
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
                    if (!(that is updateNote_args other)) return false;
                    if (ReferenceEquals(this, other)) return true;
                    // Both flags must agree, and values are compared only where flagged, so an
                    // unassigned token and a token explicitly set to null are not equal.
                    return ((__isset.authenticationToken == other.__isset.authenticationToken) && ((!__isset.authenticationToken) || (System.Object.Equals(AuthenticationToken, other.AuthenticationToken))))
                        && ((__isset.note == other.__isset.note) && ((!__isset.note) || (System.Object.Equals(Note, other.Note))));
                }

                public override int GetHashCode() {
                    unchecked 
                    {
                        // Only flagged, non-null fields contribute to the hash. An args object
                        // with nothing assigned therefore hashes to the seed of 157.
                        int hashcode = 157;
                        if (AuthenticationToken != null && __isset.authenticationToken) 
                        {
                            hashcode = (hashcode * 397) + AuthenticationToken.GetHashCode();
                        }
                        if (Note != null && __isset.note) 
                        {
                            hashcode = (hashcode * 397) + Note.GetHashCode();
                        }
                        return hashcode;
                    }
                }

                public override string ToString()
                {
                    // An object with nothing assigned prints as "updateNote_args()". Otherwise the
                    // present fields are printed in ID order, separated by ", ".
                    var __sb = new StringBuilder("updateNote_args(");
                    int __tmp = 0;
                    if (AuthenticationToken != null && __isset.authenticationToken)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("AuthenticationToken: ");
                        AuthenticationToken.ToString(__sb);
                    }
                    if (Note != null && __isset.note)
                    {
                        if(0 < __tmp++) { __sb.Append(", "); }
                        __sb.Append("Note: ");
                        Note.ToString(__sb);
                    }
                    __sb.Append(')');
                    return __sb.ToString();
                }
            }

            public partial class updateNote_result : Thrift.Protocol.TBase, Thrift.Protocol.TUnionBase
            {
                /// <summary>
                /// Same four outcomes as the create result: a Note on success, or a user, system or
                /// not-found exception.
                /// </summary>
                private Evernote.ZENTEREX.Type.Note _success;
                private Evernote.ZENTEREX.Error.ZENTEREXUserException _userException;
                private Evernote.ZENTEREX.Error.ZENTEREXSystemException _systemException;
                private Evernote.ZENTEREX.Error.ZENTEREXNotFoundException _notFoundException;

                public Evernote.ZENTEREX.Type.Note Success
                {
                    get => _success;
                    set
                    {
                        // Raises the success flag without clearing any exception flag. Callers
                        // that switch outcomes must clear the other flags in __isset themselves.
                        __isset.success = true;
                        _success = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXUserException UserException
                {
                    get => _userException;
                    set
                    {
                        __isset.userException = true;
                        _userException = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXSystemException SystemException
                {
                    get => _systemException;
                    set
                    {
                        __isset.systemException = true;
                        _systemException = value;
                    }
                }
                public Evernote.ZENTEREX.Error.ZENTEREXNotFoundException NotFoundException
                {
                    get => _notFoundException;
                    set
                    {
                        __isset.notFoundException = true;
                        _notFoundException = value;
                    }
                }

                /// <summary>
                /// The public flags decide which outcome counts as present. Resetting one to false
                /// hides its field without nulling the stored value.
                /// </summary>
                public Isset __isset;

                public struct Isset
                {
                    public bool success;
                    public bool userException;
                    public bool systemException;
                    public bool notFoundException;
                }

                public updateNote_result()
                {
                }

                /// <summary>
                /// Duplicates each flagged, non-null outcome through its own DeepCopy and cast, so
                /// the copy owns independent Note and exception objects.
                /// </summary>
                public updateNote_result DeepCopy()
                {
                    var tmp1632 = new updateNote_result();
                    if((Success != null) && __isset.success)
                    {
                        tmp1632.Success = (Evernote.ZENTEREX.Type.Note)this.Success.DeepCopy();
                    }
                    // The flag is copied outside the null check, so a result whose Success was
                    // explicitly set to null keeps that state in the copy and still compares
                    // equal.
                    tmp1632.__isset.success = this.__isset.success;
                    if((UserException != null) && __isset.userException)
                    {
                        tmp1632.UserException = (Evernote.ZENTEREX.Error.ZENTEREXUserException)this.UserException.DeepCopy();
                    }
                    tmp1632.__isset.userException = this.__isset.userException;
                    if((SystemException != null) && __isset.systemException)
                    {
                        tmp1632.SystemException = (Evernote.ZENTEREX.Error.ZENTEREXSystemException)this.SystemException.DeepCopy();
                    }
                    tmp1632.__isset.systemException = this.__isset.systemException;
                    if((NotFoundException != null) && __isset.notFoundException)
                    {
                        tmp1632.NotFoundException = (Evernote.ZENTEREX.Error.ZENTEREXNotFoundException)this.NotFoundException.DeepCopy();
                    }
                    tmp1632.__isset.notFoundException = this.__isset.notFoundException;
                    // The copy is fully detached from this instance, and later setter calls on
                    // either object do not affect the other.
                    return tmp1632;
                }
            }
        }
    }
}
