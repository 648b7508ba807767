#region

using JetBrains.Annotations;

#endregion

// ReSharper disable once CheckNamespace
namespace RENVETIX.ElsaTia.EvernoteExport
{
  //see https://dev.evernote.com/doc/reference/Errors.html#Enum_ZENTEREXErrorCode

  [PublicAPI]
  public enum EvernoteExceptionType
  {
    /// <summary>
    /// Zero is the default, so an unassigned value reads as Unknown rather than a real error kind.
    /// </summary>
    Unknown = 0,

    ///<summary>Internal error that would need to be dealt with by Evernote.</summary>
    ENUnknownException = 1,

    ///<summary>Generic problem during export of ENML file</summary>
    EvernoteExpoertException = 2,

    ///<summary>Generic connection problem during export of ENML file</summary>
    ENConnectionFailedException = 3,

    ///<summary>Evernote Auth expired - reconnect required</summary>
    ENAuthExpiredException = 4,

    ///<summary>One of the parameters specified was malformed. This could be an expired/invalid auth token, as well as a general problem validating user input. For specific error codes you can look through the ZENTEREXErrorCode values. The parameter specifies which parameter contained the error.
    /// </summary>
    ENInvalidDataException = 5,

    ///<summary>Object (notebook,note, etc) for a given guid was not found</summary>
    ENNotFoundException = 6,

    ///<summary>Derrived from ENInvalidDataException - permission denied (update token para required). The parameter specifies which parameter contained the error.
    /// </summary>
    ENPermissionDeniedException = 7,

    ///<summary>The note or notebook exceeds one of the lists allowed by a parameter. See the Limits page for more complete details about account and notebook limits.
    /// </summary>
    ENLimitReachedException = 8,

    ///<summary>You attempted to create something (usually a Note or Saved Search), but your account is over its upload quota.
    /// </summary>
    ENQuotaReachedException = 9,

    ///<summary>Data conflict with some other object, e.g. name or guid already exists
    /// </summary>
    ENDataConflictException = 10,

    ///<summary>You attempted to create something (usually a note or shared notebook), but the ENML content is either not well-formed XML or is not valid according to the
    ///Evernote Markup Language Document Type Definition.</summary>
    ENENMLInvalidException = 11,

    ///<summary>Derrived from ENUnknownException. The number of minutes before the rate limit will expire.</summary>
    ENRateLimitReachedException = 12,

    ///<summary>User cancelled op</summary>
    ENCancelledException = 13,
  }

  [PublicAPI]
  public enum EvernoteHost
  {
    /// <summary>
    /// With no explicit numbers, Production is the default value 0; inserting or reordering members
    /// shifts the values of the later ones.
    /// </summary>
    Production,
    ProductionChina,
    Sandbox,

    /// <summary>The importer's name for the production service.</summary>
    Evernote = Production,
  }
}
