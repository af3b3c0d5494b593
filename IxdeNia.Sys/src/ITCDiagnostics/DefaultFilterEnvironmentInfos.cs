/*
 * Default filter, registered as the fallback filter type of the environment infos section, that
 * lets an element through exactly when the element's own Enabled flag is true.
 */
using System;
using System.Runtime.InteropServices;
using IxdeNia.Sys.ITCReflection;

namespace IxdeNia.Sys.ITCDiagnostics
{
    [Guid("5F10A2EA-707D-4B7F-8827-1B9E2A5CC222")]
    [Serializable]
    [IxdeNia.Sys.ComposantModel.ITCDescriptionAttribute("internal sealed class DefaultFilterEnvironmentInfos")]
    [IxdeNia.Sys.ComposantModel.ITCDisplayNameAttribute("Default Filter")]
    internal sealed class DefaultFilterEnvironmentInfos : ITCAbstractGuidInstanceInfo<IITCFilterEnvironmentInfos>, IITCFilterEnvironmentInfos
    {

        #region IITCFilterEnvironmentInfos Membres

        public override Boolean IsPersistant
        {
            get { return true; }
        }
        /// <summary>
        /// The element is dereferenced directly, so a null argument raises NullReferenceException.
        /// </summary>
        public Boolean Enabled(IITCEnvironmentInfosElement environmentInfos)
        {
            return (environmentInfos.Enabled);
        }
        #endregion


    }
}
