/*
 * The flags combine, so Tools | Weapons is 3; None, which is 0, sets no flag.
 */
using System;

namespace ElleLia.VF.Production
{
    [Flags]
    public enum ToolAssemblyType
    {
        None = 0,
        Tools = 1,
        Weapons = 2
    }
}
