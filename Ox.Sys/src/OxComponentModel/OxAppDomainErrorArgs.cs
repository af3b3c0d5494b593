using System;
using IxdeNia.Sys.ComposantModel;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxComponentModel
{
    /// <summary>
    /// <b> Ox.Sys.OxComponentModel.OxAppDomainErrorArgs</b><br />
    /// </summary>
    [Serializable]
    public sealed class OxAppDomainErrorArgs : OxAgregatResult, IOxAppDomainErrorArgs
    {
        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="unhandledException"></param>
        /// <param name="isTerminating"></param>
        /// <param name="definitionError"></param>
        public OxAppDomainErrorArgs(bool unhandledException, bool isTerminating, IITCDefinitionError definitionError)
            : this(unhandledException, isTerminating, ModelException.OxErrorHelper.GetResultError(definitionError))
        {
        }

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="result"></param>
        public OxAppDomainErrorArgs(IResult result)
            : this(false, false, result)
        {
        }

        /// <summary>
        /// Construct
        /// </summary>
        /// <param name="unhandledException"></param>
        /// <param name="isTerminating"></param>
        /// <param name="result"></param>
        public OxAppDomainErrorArgs(bool unhandledException, bool isTerminating, IResult result)
            : base(result)
        {
            // The IResult-only constructor sets both flags to false, so that error is treated as
            // neither unhandled nor terminating.
            UnhandledException = unhandledException;
            IsTerminating = isTerminating;
        }

        /// <summary>
        /// Unhandled Exception
        /// </summary>
        public bool UnhandledException { get; private set; }

        /// <summary>
        /// Is Terminating
        /// </summary>
        public bool IsTerminating { get; private set; }

        /// <summary>
        /// Copy of this object
        /// </summary>
        /// <returns>IOxAppDomainErrorArgs</returns>
        public IOxAppDomainErrorArgs Copy()
        {
            // Keeps both flags and passes Result through ResultServiceHelper.NewResult instead of
            // handing the same object to the new args.
            return new OxAppDomainErrorArgs(UnhandledException, IsTerminating, ResultServiceHelper.NewResult(Result));
        }

        /// <summary>
        /// Copy of this object
        /// </summary>
        /// <returns>IOxAppDomainErrorArgs</returns>
        public object Clone()
        {
            // Clone returns exactly what Copy returns, so both behave the same for callers.
            return Copy();
        }
    }
}
