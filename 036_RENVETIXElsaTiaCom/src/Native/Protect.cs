using System;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Memory protection of a file mapping (PAGE_xxx), Windows SDK values.
/// </summary>
[Flags]
public enum Protect
{
    PAGE_READWRITE = 0x04,
}
