/*
 * Sets up Ninject dependency injection before the ASP.NET application starts. The assembly
 * attribute makes the runtime call Start, which registers the per-request and Ninject HTTP modules
 * and hands CreateKernel to one shared Bootstrapper. CreateKernel builds the kernel and binds the
 * model interfaces to their concrete classes, so controllers that take those interfaces in their
 * constructors get them resolved. Stop shuts the bootstrapper down.
 */
using System;
using System.Web;

using Microsoft.Web.Infrastructure.DynamicModuleHelper;

using Ninject;
using Ninject.Web.Common;

[assembly: System.Web.PreApplicationStartMethod(typeof(MvcApplication1.App_Start.NinjectWebCommon), "Start")]

namespace MvcApplication1.App_Start
{
    public static class NinjectWebCommon 
    {
        private static readonly Bootstrapper bootstrapper = new Bootstrapper();

        public static void Start() 
        {
            DynamicModuleUtility.RegisterModule(typeof(OnePerRequestHttpModule));
            DynamicModuleUtility.RegisterModule(typeof(NinjectHttpModule));
            bootstrapper.Initialize(CreateKernel);
        }
        
        public static void Stop()
        {
            bootstrapper.ShutDown();
        }
        
        private static IKernel CreateKernel()
        {
            var kernel = new StandardKernel();
            try
            {
                kernel.Bind<Func<IKernel>>().ToMethod(ctx => () => new Bootstrapper().Kernel);
                kernel.Bind<IHttpModule>().To<HttpApplicationInitializationHttpModule>();

                RegisterServices(kernel);
                return kernel;
            }
            catch
            {
                // If any binding throws, the half-built kernel is disposed before the exception is
                // rethrown, so no partly configured kernel stays alive.
                kernel.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Load your modules or register your services here!
        /// </summary>
        /// <param name="kernel">The kernel.</param>
        private static void RegisterServices(IKernel kernel)
        {
            kernel.Bind<MvcApplication1.Models.Iadmin>().To<MvcApplication1.Models.Adminclass>();
            kernel.Bind<MvcApplication1.Models.Istudent>().To<MvcApplication1.Models.StudentClass>();
        }        
    }
}
