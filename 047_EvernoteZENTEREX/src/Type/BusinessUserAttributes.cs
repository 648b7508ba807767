/*
 * Holds seven optional attributes of a business user as a Thrift struct: six strings and one
 * 64-bit integer. Each value is paired with a flag in __isset, and its property setter raises that
 * flag. ReadAsync fills the properties from a protocol stream by field ID. WriteAsync emits only
 * fields whose flag is raised and whose string value is non-null, so reading a written struct
 * restores the same present fields. DeepCopy, Equals, GetHashCode and ToString all consult the
 * same flags, so a field that was never assigned is treated as absent rather than as its default
 * value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Thrift;
using Thrift.Collections;
using Microsoft.Extensions.Logging;
using Thrift.Protocol;
using Thrift.Protocol.Entities;
using Thrift.Protocol.Utilities;
using Thrift.Transport;
using Thrift.Transport.Client;
using Thrift.Transport.Server;
using Thrift.Processor;


#pragma warning disable IDE0079  // remove unnecessary pragmas
#pragma warning disable IDE0017  // object init can be simplified
#pragma warning disable IDE0028  // collection init can be simplified
#pragma warning disable IDE1006  // parts of the code use IDL spelling
#pragma warning disable CA1822   // empty DeepCopy() methods still non-static
#pragma warning disable IDE0083  // pattern matching "that is not SomeType" requires net5.0 but we still support earlier versions

namespace Evernote.ZENTEREX.Type
{
  public class BusinessUserAttributes : TBase
  {
    /// <summary>
    /// Backing fields, read through the properties; only the property setters raise the matching
    /// __isset flag, so assigning these fields directly leaves the field marked absent.
    /// </summary>
    private string _title;
    private string _location;
    private string _department;
    private string _mobilePhone;
    private string _linkedInProfileUrl;
    private string _workPhone;
    /// <summary>
    /// Zero is a legitimate stored value here; since a long cannot be null, only
    /// __isset.companyStartDate tells whether it was supplied.
    /// </summary>
    private long _companyStartDate;

    public string Title
    {
      get
      {
        return _title;
      }
      set
      {
        // Any assignment marks the field present, null included; WriteAsync, GetHashCode and
        // ToString then skip a null value, while Equals still compares it as present.
        __isset.title = true;
        this._title = value;
      }
    }

    public string Location
    {
      get
      {
        return _location;
      }
      set
      {
        __isset.location = true;
        this._location = value;
      }
    }

    public string Department
    {
      get
      {
        return _department;
      }
      set
      {
        __isset.department = true;
        this._department = value;
      }
    }

    public string MobilePhone
    {
      get
      {
        return _mobilePhone;
      }
      set
      {
        __isset.mobilePhone = true;
        this._mobilePhone = value;
      }
    }

    public string LinkedInProfileUrl
    {
      get
      {
        return _linkedInProfileUrl;
      }
      set
      {
        __isset.linkedInProfileUrl = true;
        this._linkedInProfileUrl = value;
      }
    }

    public string WorkPhone
    {
      get
      {
        return _workPhone;
      }
      set
      {
        __isset.workPhone = true;
        this._workPhone = value;
      }
    }

    public long CompanyStartDate
    {
      get
      {
        return _companyStartDate;
      }
      set
      {
        __isset.companyStartDate = true;
        this._companyStartDate = value;
      }
    }


    /// <summary>
    /// Public and mutable: clearing a flag directly makes the field absent to every method here
    /// without touching the stored value, and raising one without assigning a value makes the field
    /// count as present holding null or zero.
    /// </summary>
    public Isset __isset;
    public struct Isset
    {
      public bool title;
      public bool location;
      public bool department;
      public bool mobilePhone;
      public bool linkedInProfileUrl;
      public bool workPhone;
      public bool companyStartDate;
    }

    /// <summary>
    /// Leaves every flag false, so a fresh instance writes a struct with only the stop marker and
    /// prints as BusinessUserAttributes().
    /// </summary>
    public BusinessUserAttributes()
    {
    }

    public BusinessUserAttributes DeepCopy()
    {
      var tmp49 = new BusinessUserAttributes();
      // Strings are immutable, so sharing the reference is enough for a deep copy. Assigning
      // through the property raises the copy's flag, and the line after each block then copies the
      // source flag exactly, which keeps a raised flag even when the value is null.
      if ((Title != null) && __isset.title)
      {
        tmp49.Title = this.Title;
      }
      tmp49.__isset.title = this.__isset.title;
      if ((Location != null) && __isset.location)
      {
        tmp49.Location = this.Location;
      }
      tmp49.__isset.location = this.__isset.location;
      if ((Department != null) && __isset.department)
      {
        tmp49.Department = this.Department;
      }
      tmp49.__isset.department = this.__isset.department;
      if ((MobilePhone != null) && __isset.mobilePhone)
      {
        tmp49.MobilePhone = this.MobilePhone;
      }
      tmp49.__isset.mobilePhone = this.__isset.mobilePhone;
      if ((LinkedInProfileUrl != null) && __isset.linkedInProfileUrl)
      {
        tmp49.LinkedInProfileUrl = this.LinkedInProfileUrl;
      }
      tmp49.__isset.linkedInProfileUrl = this.__isset.linkedInProfileUrl;
      if ((WorkPhone != null) && __isset.workPhone)
      {
        tmp49.WorkPhone = this.WorkPhone;
      }
      tmp49.__isset.workPhone = this.__isset.workPhone;
      // A long has no null case, so only the flag decides whether the value is copied.
      if (__isset.companyStartDate)
      {
        tmp49.CompanyStartDate = this.CompanyStartDate;
      }
      tmp49.__isset.companyStartDate = this.__isset.companyStartDate;
      return tmp49;
    }

    public async global::System.Threading.Tasks.Task ReadAsync(TProtocol iprot, CancellationToken cancellationToken)
    {
      // Counts nesting depth on the protocol; the finally block restores the count even when a
      // read throws or is cancelled.
      iprot.IncrementRecursionDepth();
      try
      {
        TField field;
        await iprot.ReadStructBeginAsync(cancellationToken);
        while (true)
        {
          // Each field header carries an ID and a wire type; a Stop header ends the struct and
          // breaks the loop.
          field = await iprot.ReadFieldBeginAsync(cancellationToken);
          if (field.Type == TType.Stop) {
            break;
          }

          // A known ID arriving with the wrong wire type is skipped rather than failing, so that
          // property and its flag keep whatever they held before. Fields absent from the input are
          // likewise left untouched, not reset, so reading into a used instance merges with its
          // old values.
          switch (field.ID)
          {
            case 1:
              if (field.Type == TType.String) {
                // Assigning through the property is what raises __isset.title; the other cases
                // work the same way.
                Title = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 2:
              if (field.Type == TType.String) {
                Location = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 3:
              if (field.Type == TType.String) {
                Department = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 4:
              if (field.Type == TType.String) {
                MobilePhone = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 5:
              if (field.Type == TType.String) {
                LinkedInProfileUrl = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 6:
              if (field.Type == TType.String) {
                WorkPhone = await iprot.ReadStringAsync(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            case 7:
              if (field.Type == TType.I64) {
                // Example: field 7 arriving as I64 sets CompanyStartDate and its flag; the same ID
                // arriving as a string is skipped and the flag stays as it was.
                CompanyStartDate = await iprot.ReadI64Async(cancellationToken);
              } else { 
                await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              }
              break;
            default: 
              // Unrecognised IDs are consumed and discarded so the stream stays aligned on the
              // next field header.
              await TProtocolUtil.SkipAsync(iprot, field.Type, cancellationToken);
              break;
          }

          await iprot.ReadFieldEndAsync(cancellationToken);
        }

        // Must pair with ReadStructBeginAsync so the protocol's struct framing stays balanced.
        await iprot.ReadStructEndAsync(cancellationToken);
      }
      finally
      {
        iprot.DecrementRecursionDepth();
      }
    }

    public async global::System.Threading.Tasks.Task WriteAsync(TProtocol oprot, CancellationToken cancellationToken)
    {
      oprot.IncrementRecursionDepth();
      try
      {
        // The IDs written below must match the cases ReadAsync switches on; binary and compact
        // Thrift encodings identify fields by ID and type, not by name.
        var tmp50 = new TStruct("BusinessUserAttributes");
        await oprot.WriteStructBeginAsync(tmp50, cancellationToken);
        // One TField is reused for every field; each block overwrites Name, Type and ID before
        // writing its header.
        var tmp51 = new TField();
        // A string field is written only when flagged and non-null; a flagged null string is left
        // out of the output entirely.
        if ((Title != null) && __isset.title)
        {
          tmp51.Name = "title";
          tmp51.Type = TType.String;
          tmp51.ID = 1;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(Title, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Location != null) && __isset.location)
        {
          tmp51.Name = "location";
          tmp51.Type = TType.String;
          tmp51.ID = 2;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(Location, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((Department != null) && __isset.department)
        {
          tmp51.Name = "department";
          tmp51.Type = TType.String;
          tmp51.ID = 3;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(Department, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((MobilePhone != null) && __isset.mobilePhone)
        {
          tmp51.Name = "mobilePhone";
          tmp51.Type = TType.String;
          tmp51.ID = 4;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(MobilePhone, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((LinkedInProfileUrl != null) && __isset.linkedInProfileUrl)
        {
          tmp51.Name = "linkedInProfileUrl";
          tmp51.Type = TType.String;
          tmp51.ID = 5;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(LinkedInProfileUrl, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        if ((WorkPhone != null) && __isset.workPhone)
        {
          tmp51.Name = "workPhone";
          tmp51.Type = TType.String;
          tmp51.ID = 6;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteStringAsync(WorkPhone, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // Written whenever flagged, including a value of zero.
        if (__isset.companyStartDate)
        {
          tmp51.Name = "companyStartDate";
          tmp51.Type = TType.I64;
          tmp51.ID = 7;
          await oprot.WriteFieldBeginAsync(tmp51, cancellationToken);
          await oprot.WriteI64Async(CompanyStartDate, cancellationToken);
          await oprot.WriteFieldEndAsync(cancellationToken);
        }
        // The stop marker is what ends the ReadAsync loop on the receiving side; without it the
        // reader would go on reading field headers past the struct.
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
      // Any other type, or null, is unequal; the reference check then short-cuts comparing an
      // instance with itself.
      if (!(that is BusinessUserAttributes other)) return false;
      if (ReferenceEquals(this, other)) return true;
      // For each field the flags must agree, and values are compared only when both are flagged.
      // Example: two instances with title unflagged but different stored strings compare equal,
      // while one flagged and one unflagged title compare unequal even if both strings are null.
      return ((__isset.title == other.__isset.title) && ((!__isset.title) || (global::System.Object.Equals(Title, other.Title))))
        && ((__isset.location == other.__isset.location) && ((!__isset.location) || (global::System.Object.Equals(Location, other.Location))))
        && ((__isset.department == other.__isset.department) && ((!__isset.department) || (global::System.Object.Equals(Department, other.Department))))
        && ((__isset.mobilePhone == other.__isset.mobilePhone) && ((!__isset.mobilePhone) || (global::System.Object.Equals(MobilePhone, other.MobilePhone))))
        && ((__isset.linkedInProfileUrl == other.__isset.linkedInProfileUrl) && ((!__isset.linkedInProfileUrl) || (global::System.Object.Equals(LinkedInProfileUrl, other.LinkedInProfileUrl))))
        && ((__isset.workPhone == other.__isset.workPhone) && ((!__isset.workPhone) || (global::System.Object.Equals(WorkPhone, other.WorkPhone))))
        && ((__isset.companyStartDate == other.__isset.companyStartDate) && ((!__isset.companyStartDate) || (global::System.Object.Equals(CompanyStartDate, other.CompanyStartDate))));
    }

    public override int GetHashCode() {
      // Starts at 157 and, for each present field in declaration order, multiplies by 397 and adds
      // the field's hash, wrapping on overflow inside unchecked. Example: with only Title present
      // the result is 157 * 397 + Title.GetHashCode(), that is 62329 plus the string's hash.
      int hashcode = 157;
      unchecked {
        // Unflagged fields contribute nothing, which keeps the hash consistent with Equals
        // ignoring their values.
        if ((Title != null) && __isset.title)
        {
          hashcode = (hashcode * 397) + Title.GetHashCode();
        }
        if ((Location != null) && __isset.location)
        {
          hashcode = (hashcode * 397) + Location.GetHashCode();
        }
        if ((Department != null) && __isset.department)
        {
          hashcode = (hashcode * 397) + Department.GetHashCode();
        }
        if ((MobilePhone != null) && __isset.mobilePhone)
        {
          hashcode = (hashcode * 397) + MobilePhone.GetHashCode();
        }
        if ((LinkedInProfileUrl != null) && __isset.linkedInProfileUrl)
        {
          hashcode = (hashcode * 397) + LinkedInProfileUrl.GetHashCode();
        }
        if ((WorkPhone != null) && __isset.workPhone)
        {
          hashcode = (hashcode * 397) + WorkPhone.GetHashCode();
        }
        if (__isset.companyStartDate)
        {
          hashcode = (hashcode * 397) + CompanyStartDate.GetHashCode();
        }
      }
      return hashcode;
    }

    public override string ToString()
    {
      var tmp52 = new StringBuilder("BusinessUserAttributes(");
      // Counts appended fields so a separator precedes every field but the first: the
      // post-increment compares the old count, so the first field sees 0 and appends no comma, and
      // later ones see 1 or more.
      int tmp53 = 0;
      if ((Title != null) && __isset.title)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("Title: ");
        // Appends into the shared builder through the ToString overload that takes the
        // StringBuilder.
        Title.ToString(tmp52);
      }
      if ((Location != null) && __isset.location)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("Location: ");
        Location.ToString(tmp52);
      }
      if ((Department != null) && __isset.department)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("Department: ");
        Department.ToString(tmp52);
      }
      if ((MobilePhone != null) && __isset.mobilePhone)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("MobilePhone: ");
        MobilePhone.ToString(tmp52);
      }
      if ((LinkedInProfileUrl != null) && __isset.linkedInProfileUrl)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("LinkedInProfileUrl: ");
        LinkedInProfileUrl.ToString(tmp52);
      }
      if ((WorkPhone != null) && __isset.workPhone)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("WorkPhone: ");
        WorkPhone.ToString(tmp52);
      }
      // Uses the same rule as WriteAsync: a flagged zero is printed, an unflagged value is not.
      if (__isset.companyStartDate)
      {
        if (0 < tmp53++) { tmp52.Append(", "); }
        tmp52.Append("CompanyStartDate: ");
        CompanyStartDate.ToString(tmp52);
      }
      // The closing parenthesis is appended even when no field was present, giving
      // BusinessUserAttributes().
      tmp52.Append(')');
      return tmp52.ToString();
    }
  }

}
