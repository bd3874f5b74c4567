// A small working replacement of Zenject, the game's dependency injection framework, which no package registry
// serves: the container binds, unbinds and resolves, and makes an installer with its extra arguments matched to
// the constructor's parameters by type. Only the members that this project, its tests and its example call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Zenject
{
    public class ZenjectException : Exception
    {
        public ZenjectException(string message)
            : base(message)
        {
        }
    }

    public class InjectContext : Il2CppSystem.Object
    {
        public InjectContext(IntPtr pointer)
            : base(pointer)
        {
        }
    }

    public class Binding
    {
        internal Type Contract;
        internal Type Concrete;
        internal Func<InjectContext, object> Method;
        internal bool Cached;
        private object _value;
        private bool _made;

        internal object Get()
        {
            if (_made)
                return _value;
            // The method is handed an InjectContext over a zero pointer, unlike Zenject, which
            // passes the context of the resolve in progress.
            var value = Method(new InjectContext(IntPtr.Zero));
            if (Cached)
            {
                _value = value;
                _made = true;
            }

            return value;
        }
    }

    public class ConcreteBinder<TContract> : Binding
    {
        public ConcreteBinder<TContract> FromMethod(Func<InjectContext, TContract> method)
        {
            Method = context => method(context);
            return this;
        }

        public ConcreteBinder<TContract> AsCached()
        {
            Cached = true;
            return this;
        }

        // The container has no start of its own, so a non-lazy value is made when the binding is done.
        public void NonLazy() => Get();
    }

    public class DiContainer
    {
        private readonly List<Binding> _bindings = new List<Binding>();

        private ConcreteBinder<TContract> Add<TContract>(Type contract, Type concrete, Func<InjectContext, object> method)
        {
            var binding = new ConcreteBinder<TContract> { Contract = contract, Concrete = concrete, Method = method };
            _bindings.Add(binding);
            return binding;
        }

        public ConcreteBinder<TContract> Bind<TContract>() =>
            Add<TContract>(typeof(TContract), typeof(TContract), _ => Instantiate<TContract>());

        public ConcreteBinder<TContract> BindInstance<TContract>(TContract instance) =>
            Add<TContract>(typeof(TContract), typeof(TContract), _ => instance);

        public void BindInterfacesTo<TConcrete>()
        {
            foreach (var contract in typeof(TConcrete).GetInterfaces())
                Add<TConcrete>(contract, typeof(TConcrete), _ => Instantiate<TConcrete>());
        }

        public void UnbindInterfacesTo<TConcrete>() =>
            _bindings.RemoveAll(binding => binding.Concrete == typeof(TConcrete) && binding.Contract.IsInterface);

        public TContract Resolve<TContract>()
        {
            var found = _bindings.Where(binding => binding.Contract == typeof(TContract)).ToList();
            if (found.Count != 1)
                throw new ZenjectException($"Unable to resolve '{typeof(TContract).Name}': {found.Count} bindings match");
            return (TContract)found[0].Get();
        }

        public T Instantiate<T>(params (Type Type, object Value)[] extraArgs)
        {
            foreach (var constructor in typeof(T).GetConstructors())
            {
                var left = extraArgs.ToList();
                var values = new List<object>();
                // Each parameter must be matched by an extra argument of assignable type, and each
                // argument is used once. This stub never fills a parameter from the container's
                // bindings, unlike Zenject, which resolves the parameters that the extra arguments
                // leave.
                foreach (var parameter in constructor.GetParameters())
                {
                    var index = left.FindIndex(arg => parameter.ParameterType.IsAssignableFrom(arg.Type));
                    if (index < 0)
                        break;
                    values.Add(left[index].Value);
                    left.RemoveAt(index);
                }

                if (values.Count == constructor.GetParameters().Length && left.Count == 0)
                    return (T)constructor.Invoke(BindingFlags.DoNotWrapExceptions, null, values.ToArray(), null);
            }

            throw new ZenjectException($"No constructor of '{typeof(T).Name}' takes the arguments given");
        }
    }

    public abstract class InstallerBase : Il2CppSystem.Object
    {
        protected InstallerBase()
            : base(IntPtr.Zero)
        {
        }

        protected InstallerBase(IntPtr pointer)
            : base(pointer)
        {
        }

        public DiContainer Container { get; private set; }

        public abstract void InstallBindings();

        // Makes the installer through the container with the extra arguments, and runs its bindings there.
        protected static void InstallDerived<TDerived>(DiContainer container, params (Type, object)[] extraArgs)
            where TDerived : InstallerBase
        {
            var installer = container.Instantiate<TDerived>(extraArgs);
            installer.Container = container;
            installer.InstallBindings();
        }
    }

    public abstract class Installer<TParam1, TDerived> : InstallerBase
        where TDerived : Installer<TParam1, TDerived>
    {
        protected Installer()
        {
        }

        protected Installer(IntPtr pointer)
            : base(pointer)
        {
        }

        public static void Install(DiContainer container, TParam1 param1) =>
            InstallDerived<TDerived>(container, (typeof(TParam1), param1));
    }

    public abstract class Installer<TParam1, TParam2, TDerived> : InstallerBase
        where TDerived : Installer<TParam1, TParam2, TDerived>
    {
        protected Installer()
        {
        }

        protected Installer(IntPtr pointer)
            : base(pointer)
        {
        }

        public static void Install(DiContainer container, TParam1 param1, TParam2 param2) =>
            InstallDerived<TDerived>(container, (typeof(TParam1), param1), (typeof(TParam2), param2));
    }

    public abstract class Installer<TParam1, TParam2, TParam3, TDerived> : InstallerBase
        where TDerived : Installer<TParam1, TParam2, TParam3, TDerived>
    {
        protected Installer()
        {
        }

        protected Installer(IntPtr pointer)
            : base(pointer)
        {
        }

        public static void Install(DiContainer container, TParam1 param1, TParam2 param2, TParam3 param3) =>
            InstallDerived<TDerived>(container, (typeof(TParam1), param1), (typeof(TParam2), param2),
                (typeof(TParam3), param3));
    }

    public abstract class Installer<TParam1, TParam2, TParam3, TParam4, TDerived> : InstallerBase
        where TDerived : Installer<TParam1, TParam2, TParam3, TParam4, TDerived>
    {
        protected Installer()
        {
        }

        protected Installer(IntPtr pointer)
            : base(pointer)
        {
        }

        public static void Install(DiContainer container, TParam1 param1, TParam2 param2, TParam3 param3,
            TParam4 param4) =>
            InstallDerived<TDerived>(container, (typeof(TParam1), param1), (typeof(TParam2), param2),
                (typeof(TParam3), param3), (typeof(TParam4), param4));
    }
}
