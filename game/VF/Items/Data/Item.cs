using ElleLia.Core.Architecture.Data;

namespace ElleLia.VF.Items.Data
{
    public class Item
    {
        private readonly ItemSchemeSO _scheme;

        /// <summary>
        /// The instance number in the high 32 bits, the scheme's ElementID in the low 32 bits (Uint1).
        /// </summary>
        public UlongID ID { get; }

        public Item(ItemSchemeSO p_scheme, uint p_instance = 0)
        {
            _scheme = p_scheme;
            ID = new UlongID((ulong)p_instance << 32 | p_scheme.ElementID.Value);
        }

        public float GetValue() => _scheme.GetValue();
    }
}
