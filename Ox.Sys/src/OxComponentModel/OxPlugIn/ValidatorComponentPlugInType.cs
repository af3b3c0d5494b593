/*
 * Checks that a plug-in type implements the processor handler contract from OxPlugInHelper.
 * Otherwise it throws OxInvalidProcessorHandlerException naming both the contract and the rejected
 * type.
 */
using System;
using IxdeNia.Sys.Utils;
namespace Ox.Sys.OxComponentModel.OxPlugIn
{
    sealed internal class ValidatorComponentPlugInType : IOxValidatorPlugInType
    {
        #region IOxValidatorPlugInType Members

        public void Validate(Type typeOfPlugIn)
        {
            if (!ClassUtils.CheckInterface(typeOfPlugIn, OxPlugInHelper.PlugInProcessorHandlerContract, false))
                throw new OxInvalidProcessorHandlerException(OxPlugInHelper.PlugInProcessorHandlerContract.FullName + ", Inavlid Type : " + typeOfPlugIn.FullName);
        }
        #endregion
    }
}
