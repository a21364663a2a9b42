// Stand-in for Ninject.Web.Mvc, the part of the Ninject.MVC3 package that is not served here.
// The kernel loads this module from bin/ as an extension (Ninject.Web*.dll); the module adds a
// plug-in that the Bootstrapper of Ninject.Web.Common starts, and that plug-in hands the kernel to
// MVC as its dependency resolver, so controllers get their constructor arguments from the kernel.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Ninject.Components;
using Ninject.Modules;
using Ninject.Web.Common;

namespace Ninject.Web.Mvc
{
    public class MvcModule : NinjectModule
    {
        public override void Load()
        {
            Kernel.Components.Add<INinjectHttpApplicationPlugin, MvcPlugin>();
        }
    }

    public class MvcPlugin : NinjectComponent, INinjectHttpApplicationPlugin
    {
        private readonly IKernel kernel;

        public MvcPlugin(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public object RequestScope
        {
            get { return System.Web.HttpContext.Current; }
        }

        public void Start()
        {
            DependencyResolver.SetResolver(new NinjectDependencyResolver(kernel));
        }

        public void Stop()
        {
        }
    }

    public class NinjectDependencyResolver : IDependencyResolver
    {
        private readonly IKernel kernel;

        public NinjectDependencyResolver(IKernel kernel)
        {
            this.kernel = kernel;
        }

        public object GetService(Type serviceType)
        {
            return kernel.TryGet(serviceType);
        }

        public IEnumerable<object> GetServices(Type serviceType)
        {
            return kernel.GetAll(serviceType);
        }
    }
}
