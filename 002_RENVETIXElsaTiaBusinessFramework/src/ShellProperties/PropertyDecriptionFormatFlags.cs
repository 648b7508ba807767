/*
 * Bit flags for FormatForDisplay. The values are powers of two so they combine: for example,
 * PDFF_PREFIXNAME | PDFF_SHORTTIME gives 0x11, while PDFF_DEFAULT (0) adds nothing.
 */
using System;

namespace RENVETIX.ElsaTia.BusinessFramework.Multimedia.ShellProperties;

[Flags]
public enum PropertyDecriptionFormatFlags
{
    PDFF_DEFAULT = 0,
    PDFF_PREFIXNAME = 1,
    PDFF_FILENAME = 2,
    PDFF_ALWAYSKB = 4,
    PDFF_RESERVED_RIGHTTOLEFT = 8,
    PDFF_SHORTTIME = 0x10,
    PDFF_LONGTIME = 0x20,
    PDFF_HIDETIME = 0x40,
    PDFF_SHORTDATE = 0x80,
    PDFF_LONGDATE = 0x100,
    PDFF_HIDEDATE = 0x200,
    PDFF_RELATIVEDATE = 0x400,
    PDFF_USEEDITINVITATION = 0x800,
    PDFF_READONLY = 0x1000,
    PDFF_NOAUTOREADINGORDER = 0x2000
}
