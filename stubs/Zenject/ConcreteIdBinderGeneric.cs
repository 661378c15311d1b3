// Stand-in for Zenject's ConcreteIdBinderGeneric: chooses the concrete type bound to a contract.
namespace Zenject
{
    public class ConcreteIdBinderGeneric<TContract>
    {
        private readonly BindInfo _bindInfo;

        internal ConcreteIdBinderGeneric(BindInfo p_bindInfo)
        {
            _bindInfo = p_bindInfo;
        }

        public FromBinderGeneric<TConcrete> To<TConcrete>() where TConcrete : TContract
        {
            _bindInfo.Concrete = typeof(TConcrete);
            return new FromBinderGeneric<TConcrete>(_bindInfo);
        }
    }
}
