// Stand-in for Zenject's DiContainer: bindings resolved by constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zenject
{
    public class DiContainer
    {
        private readonly List<BindInfo> _bindings = new List<BindInfo>();

        public ConcreteIdBinderGeneric<TContract> Bind<TContract>()
        {
            var bindInfo = new BindInfo(typeof(TContract));
            _bindings.Add(bindInfo);
            return new ConcreteIdBinderGeneric<TContract>(bindInfo);
        }

        public void BindInstance<T>(T p_instance)
        {
            _bindings.Add(new BindInfo(typeof(T)) { Instance = p_instance });
        }

        public void Inject(ScriptableObjectInstaller p_installer)
        {
            p_installer.Container = this;
        }

        /// <summary>
        /// Builds every NonLazy binding that has no instance yet.
        /// </summary>
        public void ResolveRoots()
        {
            foreach (BindInfo bindInfo in _bindings.ToArray())
            {
                if (bindInfo.IsNonLazy)
                {
                    Resolve(bindInfo);
                }
            }
        }

        public T Resolve<T>()
        {
            return (T)Resolve(Find(typeof(T)));
        }

        private BindInfo Find(Type p_contract)
        {
            return _bindings.Find(bindInfo => bindInfo.Contract == p_contract)
                ?? throw new InvalidOperationException($"Nothing is bound to {p_contract.Name}.");
        }

        private object Resolve(BindInfo p_bindInfo)
        {
            return p_bindInfo.Instance ??= Build(p_bindInfo);
        }

        /// <summary>
        /// Calls the public constructor with the most parameters; each parameter takes the first argument of
        /// the binding assignable to it, else the instance bound to its type.
        /// </summary>
        private object Build(BindInfo p_bindInfo)
        {
            ConstructorInfo constructor = p_bindInfo.Concrete.GetConstructors()
                .OrderByDescending(candidate => candidate.GetParameters().Length)
                .First();
            object[] values = constructor.GetParameters()
                .Select(parameter => Array.Find(p_bindInfo.Arguments, parameter.ParameterType.IsInstanceOfType)
                    ?? Resolve(Find(parameter.ParameterType)))
                .ToArray();
            return constructor.Invoke(values);
        }
    }
}
