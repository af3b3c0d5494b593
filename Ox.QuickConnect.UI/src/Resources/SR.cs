using Ox.QuickConnect.UI.Resources;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace Ox.QuickConnect.UI.Resources
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), DebuggerNonUserCode]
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
                {
                    ResourceManager temp = new ResourceManager("Ox.QuickConnect.UI.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string CielPaymentMethodMandatory
        {
            get
            {
                return ResourceManager.GetString("CielPaymentMethodMandatory", resourceCulture);
            }
        }

        internal static string DirectoryNotFound
        {
            get
            {
                return ResourceManager.GetString("DirectoryNotFound", resourceCulture);
            }
        }

        internal static string EBPConnectorNotInstalled
        {
            get
            {
                return ResourceManager.GetString("EBPConnectorNotInstalled", resourceCulture);
            }
        }

        internal static string EBPIncompleteConfig
        {
            get
            {
                return ResourceManager.GetString("EBPIncompleteConfig", resourceCulture);
            }
        }

        internal static string FileNotFound
        {
            get
            {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }

        internal static string SageManyProducts
        {
            get
            {
                return ResourceManager.GetString("SageManyProducts", resourceCulture);
            }
        }

        internal static string SageManyProductsInformation
        {
            get
            {
                return ResourceManager.GetString("SageManyProductsInformation", resourceCulture);
            }
        }
    }
}
