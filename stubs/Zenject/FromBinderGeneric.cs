// Stand-in for Zenject's FromBinderGeneric: the scope, constructor arguments and laziness of a binding.
namespace Zenject
{
    public class FromBinderGeneric<TConcrete>
    {
        private readonly BindInfo _bindInfo;

        internal FromBinderGeneric(BindInfo p_bindInfo)
        {
            _bindInfo = p_bindInfo;
        }

        /// <summary>
        /// Every binding of the stand-in holds a single instance, so this only keeps the chain.
        /// </summary>
        public FromBinderGeneric<TConcrete> AsSingle()
        {
            return this;
        }

        public FromBinderGeneric<TConcrete> WithArguments(params object[] p_args)
        {
            _bindInfo.Arguments = p_args;
            return this;
        }

        public void NonLazy()
        {
            _bindInfo.IsNonLazy = true;
        }
    }
}
