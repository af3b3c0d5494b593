using System;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices
{
    /// <summary>
    /// Base of the objects (event arguments, listeners ...) that carry the result of their
    /// operation. No result means ok.
    /// </summary>
    [Serializable]
    public abstract class OxAgregatResult : OxObject, IOxAgregatResult
    {
        private IResult result;

        protected OxAgregatResult()
        {
        }

        protected OxAgregatResult(IResult result)
        {
            this.result = result;
        }

        public IResult Result
        {
            get { return this.result; }
            set { this.result = value; }
        }

        public bool IsError
        {
            get { return this.result != null && this.result.IsError; }
        }

        public bool IsOk
        {
            get { return this.result == null || this.result.IsOk; }
        }

        public bool IsWarning
        {
            get { return this.result != null && this.result.IsWarning; }
        }

        /// <summary>
        /// A copy of the result, or null when there is none.
        /// </summary>
        public IResult GetCopy()
        {
            return this.result == null ? null : ResultServiceHelper.NewResult(this.result);
        }
    }

    /// <summary>
    /// Holder of a result that an owner builds up (SetResult, SetError) and exposes through its
    /// own IOxAgregatResult members.
    /// </summary>
    [Serializable]
    public sealed class OxBuilderAgregatResult : OxAgregatResult
    {
        public OxBuilderAgregatResult()
        {
        }

        public void SetResult(IResult result)
        {
            this.Result = result;
        }

        public void SetError(string message, Exception error)
        {
            this.Result = ModelException.OxErrorHelper.GetResultError(message, error);
        }

        public void SetError(Exception error)
        {
            this.Result = ModelException.OxErrorHelper.GetResultError(ModelException.OxErrorHelper.GetMessageException(error), error);
        }
    }
}
