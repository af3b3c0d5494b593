/*
 * Argument object passed to plug-in load and unload handlers. It carries the file, setup, identity
 * and child domain, and inherits a Result slot from OxAgregatResult. The SetError overloads write
 * that Result, but only while AcceptCancel is true, and AcceptCancel can only change from true to
 * false. Copy makes a non-cancellable duplicate with a fresh copy of the Result, and Clone returns
 * the same copy.
 */
namespace Ox.Sys.ApplicationDomain
{
   
    using Ox.Sys.OxComponentModel;
    using System;
    using Ox.Sys.ModelException;

    using IxdeNia.Sys.Interfaces;
    using Ox.Sys.OxComponentModel.OxPlugIn;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices.Helpers;

    sealed class _OxLoadPlugInArgs : OxAgregatResult, IOxLoadPlugInArgs
    {
        
        /// <summary>
        /// Starts true in the constructor. The internal setter acts as a one-way latch.
        /// </summary>
        private bool acceptCancel;

        public _OxLoadPlugInArgs()
        {
            acceptCancel = true;
           
        }

        public IOxAppDomainChild AppDomainChild { get; internal set; }
        public IOxIdentityAppDomain Identity { get;internal set; }
        public IOxPlugInLoaderSetup Setup { get; internal set; }
        public string FilePlugIn { get; internal set; }

        /// <summary>
        /// Throws unless the args accept cancellation, and also unless ResultServiceHelper.IsError
        /// reports the given result as an error.
        /// </summary>
        public void SetError(IResult resultError)
        {
            if (!AcceptCancel)
            {
                throw new OxAppDomainException("not Accept Cancel");
            }
            if(!ResultServiceHelper.IsError(resultError))
            {
                throw new OxAppDomainException("resultError is not error");
            }
            base.Result=resultError;
        }

        public void SetError(Exception error)
        {
            if (!AcceptCancel)
            {
                throw new OxAppDomainException("not Accept Cancel");
            }
            // The message comes from the exception that OxErrorHelper.FindInnerException returns,
            // not necessarily the outer exception passed in.
            Exception FinalError=  OxErrorHelper.FindInnerException(error);
            base.Result = OxErrorHelper.GetResultError(FinalError.Message, FinalError,false);
        }

        public void SetError(string message,Exception error)
        {
            if (!AcceptCancel)
            {
                throw new OxAppDomainException("not Accept Cancel");
            }
            // Keeps the caller's message together with the given exception.
            base.Result=OxErrorHelper.GetResultError(message,error,true);
        }

        public bool AcceptCancel
        {
            get
            {
                return this.acceptCancel;
            }
            internal set
            {
                // Once false, the value stays false. Setting false and then true leaves it false.
                if (this.acceptCancel)
                {
                    this.acceptCancel = value;
                }
            }
        }


        #region IOxLoadPlugInArgs Members


        /// <summary>
        /// The object initializer sets AcceptCancel false on a new instance, so a copy can never
        /// take SetError. A non-null Result is rebuilt through ResultServiceHelper.NewResult
        /// instead of being shared, and a null Result stays null.
        /// </summary>
        public IOxLoadPlugInArgs Copy()
        {
            return new _OxLoadPlugInArgs()
            {
                AcceptCancel=false,
                AppDomainChild=AppDomainChild,
                FilePlugIn=FilePlugIn,
                Identity=Identity,
                Setup=Setup,
                Result= base.Result!=null==true ? ResultServiceHelper.NewResult(base.Result):null
            };
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
           return this.Copy();
        }

        #endregion

        #region IITCReturnValue Members

        /// <summary>
        /// Read-only; each read returns the inherited GetCopy, not Copy above.
        /// </summary>
        public object ReturnValue
        {
            get { return this.GetCopy();  }
        }

        #endregion
    }
}
