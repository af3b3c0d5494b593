/*
 * An assembly-level attribute that may be applied more than once; each use pairs a name with a
 * plug-in service instance created when the attribute is constructed.
 */
using System;

namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public class OxServicePlugInTypeAttribute : Attribute
    {
        private string name;
        private IPluginService serviceInstance;

        public string Name
        {
            get { return name; }
        }

        public IPluginService ServiceInstance
        {
            get { return serviceInstance; }
        }

        public OxServicePlugInTypeAttribute(string pName, Type service)
        {
            name = pName;
            // Activator needs a public parameterless constructor, and a type that does not
            // implement IPluginService makes the cast throw InvalidCastException.
            serviceInstance = (IPluginService)Activator.CreateInstance(service);
        }
    }
}
