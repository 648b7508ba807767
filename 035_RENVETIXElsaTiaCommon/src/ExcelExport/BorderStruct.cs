/*
 * Four flags, one per cell side, used as a Cell's Border; default(BorderStruct) has every side
 * false.
 */
namespace RENVETIX.ElsaTia.Common.ExcelExport {
    public struct BorderStruct {
        public bool Left;
        public bool Top;
        public bool Right;
        public bool Bottom;

        public BorderStruct(bool left, bool top, bool right, bool bottom) {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }
}
