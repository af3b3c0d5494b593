namespace DordeVel.OxPlugIn.Resources
{
    using System.Diagnostics;
    using System.Reflection;
    using System.Resources;
    using System.Globalization;
    using System.ComponentModel;
    using System.CodeDom.Compiler;

    
    /// <summary>
    ///   Une classe de ressource fortement typée permettant, entre autres, de rechercher des chaînes localisées.
    /// </summary>
    [GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [DebuggerNonUserCodeAttribute()]
    internal class SR {
        
        private static  ResourceManager resourceMan;
        
        private static  CultureInfo resourceCulture;
        
        internal SR() {
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    ResourceManager temp = new ResourceManager("DordeVel.OxPlugIn.Resources.SR", typeof(SR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string DataPlug {
            get {
                return ResourceManager.GetString("DataPlug", resourceCulture);
            }
        }
        
        internal static string UnavailableFeature {
            get {
                return ResourceManager.GetString("UnavailableFeature", resourceCulture);
            }
        }
    }
}
