/*
 * Environment fact reporting the display name of the current thread's UI culture.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    [Guid("0883AE43-DD91-4329-9450-E29E90403BC9")]
    [ITCDisplayName("CurrentUI")]
    public sealed class ITCCurrentUICulture : ITCAbstractEnvironmentInfos
    {
        #region 'n Properties

        private String displayName;

        #endregion

        #region IITCEnvironmentInfos Membres

        public override String Message
        {
            get
            {
                // Captured from whichever thread reads it first, then cached, so a later change of
                // the UI culture is not reflected by this instance.
                if (this.displayName == null)
                {
                    this.displayName = System.Threading.Thread.CurrentThread.CurrentUICulture.DisplayName;
                }

                return this.displayName;
            }
        }

        #endregion

    }
}
