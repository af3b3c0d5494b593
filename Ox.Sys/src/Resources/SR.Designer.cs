namespace Ox.Sys.Resources
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SR
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal SR()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Ox.Sys.Resources.SR", typeof(SR).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        internal static string EnumImageHeaderException
        {
            get
            {
                return ResourceManager.GetString("EnumImageHeaderException", resourceCulture);
            }
        }

        internal static string ImageNotSupportedException
        {
            get
            {
                return ResourceManager.GetString("ImageNotSupportedException", resourceCulture);
            }
        }

        internal static string OxWrapValConverter_DateTimeError
        {
            get
            {
                return ResourceManager.GetString("OxWrapValConverter_DateTimeError", resourceCulture);
            }
        }

        internal static string OxWrapValConverter_NumberError
        {
            get
            {
                return ResourceManager.GetString("OxWrapValConverter_NumberError", resourceCulture);
            }
        }

        internal static string OxWrapValConverter_StringError
        {
            get
            {
                return ResourceManager.GetString("OxWrapValConverter_StringError", resourceCulture);
            }
        }

        internal static string OxWrapValConverter_TimeError
        {
            get
            {
                return ResourceManager.GetString("OxWrapValConverter_TimeError", resourceCulture);
            }
        }
    }
}
