using System;

namespace RENVETIX.ElsaTia.Native;

/// <summary>
/// Access to a view of a file mapping (FILE_MAP_xxx), Windows SDK values.
/// </summary>
[Flags]
public enum FileMap
{
    FILE_MAP_WRITE = 0x0002,
    FILE_MAP_READ = 0x0004,
}
