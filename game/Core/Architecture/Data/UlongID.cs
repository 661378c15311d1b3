/*
 * A read-only 64-bit identifier; Uint1 masks off the high half, so 0x100000005 gives 5.
 */
namespace ElleLia.Core.Architecture.Data
{
    public readonly struct UlongID
    {
        public ulong Value { get; }

        /// <summary>
        /// The low 32 bits.
        /// </summary>
        public uint Uint1 => (uint)(Value & uint.MaxValue);

        public UlongID(ulong p_value)
        {
            Value = p_value;
        }
    }
}
