/*
 * Environment info entry whose Message is the display name of the current thread's culture.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;
using IxdeNia.Sys.ComposantModel;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [
          Serializable
        , Guid("0DEFB644-F192-46EC-B297-A456B1B3CCC9")
        , ITCDisplayNameAttribute("CurrentCulture")
    ]
    public sealed class ITCCurrentCulture : ITCAbstractEnvironmentInfos
    {
        public ITCCurrentCulture()
        {} 
 
        public override String    Message 
        {
            get
            {
                // Cached on first read. The culture of whichever thread reads first is kept, and
                // later culture changes are not seen.
                if (displayName == null)
                {
                    displayName = Thread.CurrentThread.CurrentCulture.DisplayName;
                }
                return displayName;
            }
        }
        private String displayName;
    }
}
