// Stand-in for the WebActivatorEx package, which is not served here.
// It holds the two attributes that App_Start/NinjectWebCommon.cs names, and runs the methods they
// point at: the start methods before the application starts (through System.Web's
// PreApplicationStartMethod), the shutdown methods when the host stops the application.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Compilation;
using System.Web.Hosting;

[assembly: System.Web.PreApplicationStartMethod(typeof(WebActivatorEx.ActivationManager), "Run")]

namespace WebActivatorEx
{
    /// <summary>
    /// Unlike the WebActivatorEx attributes, these carry no Order property, so methods run in the
    /// order assemblies and attributes are enumerated. There is also no post-start attribute here.
    /// </summary>
    public abstract class MethodAttribute : Attribute
    {
        protected MethodAttribute(Type type, string methodName)
        {
            Type = type;
            MethodName = methodName;
        }

        public Type Type { get; private set; }
        public string MethodName { get; private set; }

        public void InvokeMethod()
        {
            Type.GetMethod(MethodName, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, null);
        }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class PreApplicationStartMethodAttribute : MethodAttribute
    {
        public PreApplicationStartMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ApplicationShutdownMethodAttribute : MethodAttribute
    {
        public ApplicationShutdownMethodAttribute(Type type, string methodName) : base(type, methodName) { }
    }

    public class ActivationManager : IRegisteredObject
    {
        public static void Run()
        {
            foreach (var attribute in Attributes<PreApplicationStartMethodAttribute>())
                attribute.InvokeMethod();
            HostingEnvironment.RegisterObject(new ActivationManager());
        }

        public void Stop(bool immediate)
        {
            foreach (var attribute in Attributes<ApplicationShutdownMethodAttribute>())
                attribute.InvokeMethod();
            HostingEnvironment.UnregisterObject(this);
        }

        private static IEnumerable<T> Attributes<T>() where T : MethodAttribute
        {
            return BuildManager.GetReferencedAssemblies().Cast<Assembly>()
                .SelectMany(assembly => assembly.GetCustomAttributes(typeof(T), false).Cast<T>()).ToList();
        }
    }
}
