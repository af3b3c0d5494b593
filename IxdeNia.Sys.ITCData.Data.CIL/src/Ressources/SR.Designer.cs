using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace IxdeNia.Sys.ITCData.Data.CIL.Ressources
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class SR
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal SR()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("IxdeNia.Sys.ITCData.Data.CIL.Ressources.SR", typeof(SR).Assembly);
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string CheckAccessibilite_AutorisationContratDataCIL
        {
            get { return ResourceManager.GetString("CheckAccessibilite_AutorisationContratDataCIL", resourceCulture); }
        }

        internal static string ErrorCILMessage
        {
            get { return ResourceManager.GetString("ErrorCILMessage", resourceCulture); }
        }

        internal static string GetContratDataCIL_MapClasse
        {
            get { return ResourceManager.GetString("GetContratDataCIL_MapClasse", resourceCulture); }
        }

        internal static string GetContratDataCIL_TypeOf
        {
            get { return ResourceManager.GetString("GetContratDataCIL_TypeOf", resourceCulture); }
        }

        internal static string ITCNonGereException
        {
            get { return ResourceManager.GetString("ITCNonGereException", resourceCulture); }
        }

        internal static string NewIITCSetData
        {
            get { return ResourceManager.GetString("NewIITCSetData", resourceCulture); }
        }

        internal static string NotAccessible
        {
            get { return ResourceManager.GetString("NotAccessible", resourceCulture); }
        }

        internal static string SaveAssembly
        {
            get { return ResourceManager.GetString("SaveAssembly", resourceCulture); }
        }
    }
}
