/*
 * Environment fact reporting the display name of the current thread's culture.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ComposantModel;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Serializable]
    [Guid("4424E86F-F431-451D-9F4C-2845F8A04AE2")]
    [ITCDisplayName("CurrentCulture")]
    public sealed class ITCCurrentCulture : ITCAbstractEnvironmentInfos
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
                // that culture is not reflected by this instance.
                if (this.displayName == null)
                {
                    this.displayName = System.Threading.Thread.CurrentThread.CurrentCulture.DisplayName;
                }

                return this.displayName;
            }
        }

        #endregion

    }
}
