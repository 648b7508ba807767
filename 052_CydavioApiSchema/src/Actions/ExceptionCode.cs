/*
 * Protobuf-generated list of error codes an action can report. Each member's OriginalName
 * attribute keeps the upper-snake name from the .proto schema, while C# uses PascalCase. The
 * explicit numbers are what is serialized, so existing members must keep their values and new
 * codes need unused numbers.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Cydavio.Api.Schema.Actions {

  /// <summary>Holder for enum Cydavio.Api.Schema.Actions.ExceptionCode</summary>
  public enum ExceptionCode {
    /// <summary>
    /// Zero is the proto3 default, so a message whose code was never set reads back as Unknown.
    /// </summary>
    [pbr::OriginalName("UNKNOWN")] Unknown = 0,
    [pbr::OriginalName("OUT_OF_AI_TOKENS")] OutOfAiTokens = 1,
    [pbr::OriginalName("SERVICE_UNAVAILABLE")] ServiceUnavailable = 2,
    [pbr::OriginalName("TEST")] Test = 3,
    [pbr::OriginalName("TIMEOUT")] Timeout = 4,
    [pbr::OriginalName("INVALID_ARGUMENT")] InvalidArgument = 5,
    [pbr::OriginalName("NO_RESULT")] NoResult = 6,
    [pbr::OriginalName("HANDLER_MISSING")] HandlerMissing = 7,
    [pbr::OriginalName("AI_DISABLED")] AiDisabled = 8,
    [pbr::OriginalName("RATE_LIMIT_EXCEEDED")] RateLimitExceeded = 9,
    [pbr::OriginalName("TOKEN_INVALID_OR_EXPIRED")] TokenInvalidOrExpired = 10,
    [pbr::OriginalName("PAYLOAD_TOO_LARGE")] PayloadTooLarge = 11,
  }

}

#endregion Designer generated code
