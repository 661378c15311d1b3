/*
 * An immutable 32-bit identifier that compares by value.
 */
using System;

namespace ElleLia.Core.Architecture.Data
{
    public readonly struct UintID : IEquatable<UintID>
    {
        public uint Value { get; }

        public UintID(uint p_value)
        {
            Value = p_value;
        }

        /// <summary>
        /// Gives eight uppercase hex digits padded with zeros, so 255 gives "000000FF".
        /// </summary>
        public string ToHex() => Value.ToString("X8");

        /// <summary>
        /// Two IDs are equal exactly when their Values are equal; the hash and both operators
        /// follow the same rule.
        /// </summary>
        public bool Equals(UintID p_other) => Value == p_other.Value;

        public override bool Equals(object p_other) => p_other is UintID other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode();

        public static bool operator ==(UintID p_left, UintID p_right) => p_left.Equals(p_right);

        public static bool operator !=(UintID p_left, UintID p_right) => !p_left.Equals(p_right);
    }
}
