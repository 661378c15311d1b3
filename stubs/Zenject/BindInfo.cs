// Stand-in helper for Zenject's binding record: one contract, what builds it, and its single instance.
using System;

namespace Zenject
{
    internal sealed class BindInfo
    {
        internal BindInfo(Type p_contract)
        {
            Contract = p_contract;
            Concrete = p_contract;
        }

        internal Type Contract { get; }

        internal Type Concrete { get; set; }

        internal object[] Arguments { get; set; } = Array.Empty<object>();

        internal bool IsNonLazy { get; set; }

        internal object Instance { get; set; }
    }
}
