/*
 * Tests whether an object or a type counts as a service type by checking it against the
 * IITCServiceType interface through ClassUtils.CheckInterface, using the interface's full name.
 */
using IxdeNia.Sys.ITCFactoryServices.Services.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCFactoryServices.Services.Utils
{
    public static class SOAUtils
    {
        private static System.Type typeServiceType = typeof(IITCServiceType);

        public static System.Type TypeServiceType
        {
            get { return typeServiceType; }
        }

        public static string FullNameTypeServiceType
        {
            get { return TypeServiceType.FullName; }
        }

        public static bool IsServiceType(object in_Instance)
        {
            try
            {
                // A null in_Instance makes GetType throw here. The catch tells that case apart
                // from failures inside the check by testing in_Instance, and it keeps the original
                // error as the inner exception either way.
                return IsServiceType(in_Instance.GetType());
            }
            catch(System.Exception _Error)
            {
                if(in_Instance == null)
                {
                    throw new Classes.SOAUtilsNullException("IsServiceType : in_Instance à null",_Error);
                }
                else
                {
                    throw new Classes.SOAUtilsException("Erreur inconnue : IsServiceType", _Error);
                }
            }
        }

        /// <summary>
        /// Passes the interface's full name and false to CheckInterface; any exception raised on
        /// this path reaches the caller unwrapped.
        /// </summary>
        public static bool IsServiceType(System.Type in_Type)
        {
            return ClassUtils.CheckInterface(in_Type, FullNameTypeServiceType, false);
        }

    }
}
