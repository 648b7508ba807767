/*
 * Declares fixed layouts for a remotable handle: an int context field followed by a four-byte
 * union.
 */
namespace RENVETIX.CustomRichEdit.TextObjectModel {
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct RemotableHandle {
        
        public int fContext;
        
        public IWinTypes u;
    }
    
    [StructLayout(LayoutKind.Explicit, Size=4, Pack=4)]
    public struct IWinTypes {
        
        /// <summary>
        /// Both fields share offset 0, so writing one overwrites the other.
        /// </summary>
        [FieldOffset(0)]
        public int hInproc;
        
        [FieldOffset(0)]
        public int hRemote;
    }
}
