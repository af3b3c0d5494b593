/*
 * Default plug-in factory that wraps a plug-in info in an OxComponentPlugIn; its class attribute
 * names ValidatorComponentPlugInType as validator.
 */
using Ox.Sys.OxComponentModel.OxPlugIn;
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    [OxValidatorPlugInType(typeof(ValidatorComponentPlugInType))]
    sealed internal class FactoryPlugIn : IOxFactoryPlugIn
    {
        #region IOxFactoryPlugIn Members

        public IOxPlugIn NewPlugIn(IOxPlugInInfo plugInInfo)
        {
            return new OxComponentPlugIn(plugInInfo);
        }

        #endregion
    }
}
