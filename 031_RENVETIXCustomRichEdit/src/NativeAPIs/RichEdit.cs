using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Security.Permissions;
using System.Runtime.Versioning;

namespace RENVETIX.CustomRichEdit.NativeAPIs
{
    /// <summary>
    /// The STGTY enumeration values specify the object type. 
    /// They are used in the type member of the STATSTG structure
    /// and the storage type of the IEnumSTATSTG(2) interface.
    /// </summary>
    public enum STGTY : int
    {
        /// <summary>
        /// Values are fixed by the native STGTY definition and are compared against the type field
        /// returned in STATSTG, so they must not be renumbered.
        /// </summary>
        STGTY_STORAGE = 1,
        STGTY_STREAM = 2,
        STGTY_LOCKBYTES = 3,
        STGTY_PROPERTY = 4,
    }

    public enum STGFMT : uint
    {
        /// <summary>
        /// STGFMT values are not contiguous; 1 and 2 are skipped, so each member keeps its explicit
        /// number.
        /// </summary>
        STGFMT_STORAGE = 0,
        STGFMT_FILE = 3,
        STGFMT_ANY = 4,
        STGFMT_DOCFILE = 5
    }

    public enum STATFLAG : uint
    {
        STATFLAG_DEFAULT = 0,
        STATFLAG_NONAME = 1,
        STATFLAG_NOOPEN = 2
    }

    public enum STREAM_SEEK : int
    {
        /// <summary>
        /// Order matters: SET, CUR and END take 0, 1 and 2, the origin codes a native Seek expects.
        /// </summary>
        SET,
        CUR,
        END
    }

    /// <summary>
    /// Indicates the format of the incoming or outgoing data.
    /// Modifies the operation of RichEdit control's IRichEditOle::StreamInPtr 
    /// and IRichEditOle::StreamOut methods.
    /// </summary>
    [FlagsAttribute]
    public enum RichEditStreamFormat
    {
        Text = 0x0001, //SF_TEXT = 0x0001
        Rtf = 0x0002, //SF_RTF = 0x0002
        /// <summary>
        /// RtfNoObjects is Text | Rtf combined, so flag tests on this enum cannot treat it as a
        /// single bit.
        /// </summary>
        RtfNoObjects = 0x0003, //SF_RTFNOOBJS = 0x0003
        Textized = 0x0004, //SF_TEXTIZED = 0x0004
        Unicode = 0x0010, //SF_UNICODE = 0x0010
        UseCodepage = 0x0020, //SF_USECODEPAGE = 0x0020

        fPlainRtf = 0x00004000, //SFF_PLAINRTF = 0x00004000
        fSelection = 0x00008000, //SFF_SELECTION = 0x00008000
    }

}
