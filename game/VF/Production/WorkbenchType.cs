/*
 * The flags combine, so Carpentry | Tailoring is 3; None, which is 0, sets no flag.
 */
using System;

namespace ElleLia.VF.Production
{
    [Flags]
    public enum WorkbenchType
    {
        None = 0,
        Carpentry = 1,
        Tailoring = 2
    }
}
