/*
 * Frees objects that may be remoting proxies. For a transparent proxy it releases the ObjRef that
 * RemotingServices returns for it instead of the proxy itself. Any other object goes to the
 * general free routine, which disposes IDisposable instances. The collection helpers apply the
 * same step to each item.
 */
using System.Collections;
using System.Runtime.Remoting;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCRemoting
{
    public static class ITCRemotingServicesHelper
    {
        public static bool IsProxy(this object instance)
        {
            return RemotingServices.IsTransparentProxy(instance);
        }

        private static void InnerFreeObjRefForProxy(object instance)
        {
            _ClassUtils.FreeObject(RemotingServices.GetObjRefForProxy(((System.MarshalByRefObject)instance)));
        }
        
        public static void FreeAllObjRefForProxy(IEnumerable collection)
        {
            foreach (object Cour in collection)
                FreeObjRefForProxy(Cour);
        }

        public static void FreeAll(IEnumerable collection)
        {
            foreach (object Cour in collection)
                FreeObject(Cour);
        }

        public static void FreeObjRefForProxy(object instance)
        {
            if (RemotingServices.IsTransparentProxy(instance))
                InnerFreeObjRefForProxy(instance);
        }

        public static void FreeAndNull<T>(ref T o)
        {
            FreeObject(o);
            // Reset after freeing so the caller's variable no longer refers to the released
            // object.
            o = default(T);
        }

        public static void FreeObject(object obj)
        {
            if (obj == null)
                return;

            if (RemotingServices.IsTransparentProxy(obj))
            {
                InnerFreeObjRefForProxy(obj);
                return;
            }

            _ClassUtils.FreeObject(obj);
        }
    }
}
