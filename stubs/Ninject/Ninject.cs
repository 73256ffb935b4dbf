// Stand-in for Ninject and its web and MVC extensions, not served here: what NinjectWebCommon calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Ninject
{
    public interface IKernel : IDisposable
    {
        BindingBuilder<T> Bind<T>();
        object Get(Type service);
    }

    public class StandardKernel : IKernel
    {
        internal readonly Dictionary<Type, Func<object>> bindings = new Dictionary<Type, Func<object>>();

        public BindingBuilder<T> Bind<T>() => new BindingBuilder<T> { kernel = this };

        public object Get(Type service)
        {
            if (bindings.TryGetValue(service, out var binding))
                return binding();
            var constructor = service.GetConstructors().FirstOrDefault();
            // An unbound interface or abstract type gives null in this stub, unlike Ninject, which
            // throws an ActivationException; the first public constructor is used rather than the
            // one with the most resolvable parameters.
            if (service.IsAbstract || constructor == null)
                return null;
            return constructor.Invoke(constructor.GetParameters().Select(p => Get(p.ParameterType)).ToArray());
        }

        public void Dispose() => bindings.Clear();
    }

    public class BindingBuilder<T>
    {
        internal StandardKernel kernel;

        public void To<TImplementation>() where TImplementation : T => kernel.bindings[typeof(T)] = () => kernel.Get(typeof(TImplementation));

        public void ToMethod(Func<IKernel, T> method) => kernel.bindings[typeof(T)] = () => method(kernel);
    }
}

namespace Ninject.Web.Common
{
    public class Bootstrapper
    {
        private static IKernel kernel;

        public IKernel Kernel => kernel;

        public void Initialize(Func<IKernel> createKernelCallback)
        {
            kernel = createKernelCallback();
            DependencyResolver.SetResolver(kernel.Get, service => new[] { kernel.Get(service) }.Where(instance => instance != null));
        }

        public void ShutDown() => kernel.Dispose();
    }

    public class OnePerRequestHttpModule : IHttpModule
    {
        public void Init(HttpApplication context) { }

        public void Dispose() { }
    }

    public class HttpApplicationInitializationHttpModule : OnePerRequestHttpModule { }

    public class NinjectHttpModule : OnePerRequestHttpModule { }
}
