#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace RENVETIX.ElsaTia.BusinessFramework.CoreServer.Common {

    #region Enums
    public enum ExceptionCode {

        [pbr::OriginalName("UNKNOWN")]
        Unknown = 0,
        [pbr::OriginalName("OUT_OF_AI_TOKENS")]
        OutOfAiTokens = 1,
        [pbr::OriginalName("SERVICE_UNAVAILABLE")]
        ServiceUnavailable = 2,
        [pbr::OriginalName("TEST")]
        Test = 3,
        [pbr::OriginalName("TIMEOUT")]
        Timeout = 4,
    }

    #endregion

}

#endregion Designer generated code
