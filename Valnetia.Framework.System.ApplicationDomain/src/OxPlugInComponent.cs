/*
 * Designer component that loads and unloads plug-ins in the current runtime domain and reports
 * outcomes as results and events. Each load overload forwards to OxRuntimeAppDomain.CurrentDomain,
 * then GetResult raises OnLoadPlugIn on success or calls DoGetError on an error result. Thrown
 * exceptions are turned into error results and also pass through DoGetError. ThrowOnError switches
 * DoGetError from only reporting through OnError to rethrowing the stored exception.
 */
using System;
using System.ComponentModel;
using Ox.Sys.ApplicationDomain;
using System.Windows.Forms;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.ApplicationDomain.Component_Class;
using Ox.Sys.OxServices.Contracts;
using System.Security.Policy;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ComposantModel;

namespace Ox.Sys.ApplicationDomain
{
    [ToolboxItem(true)]
    [Serializable]
    public sealed class OxPlugInComponent : ITCComponent, IOxPlugInComponent
    {
        /// <summary>
        /// When true, error results carrying an exception are thrown instead of just returned and
        /// reported.
        /// </summary>
        private bool throwOnError;

        /// <summary>
        /// NonSerialized on the backing fields keeps subscribers out of the component's serialized
        /// form.
        /// </summary>
        [Category("OxAppDomain")]
        [field: NonSerialized]
        public event OxAppDomainErrorHandler OnError;

        [Category("OxAppDomain")]
        [field: NonSerialized]
        public event OnLoadPlugInHandler OnLoadPlugIn;

        private IDataResult<IOxAppDomainChild> GetResult(IDataResult<IOxAppDomainChild> appDomain)
        {
            if (appDomain.IsError)
            {
                DoGetError(appDomain);

            }
            else if (OnLoadPlugIn != null)
            {
                // The args wrap the loaded child and are disposed as soon as the handlers return,
                // so handlers should not keep them.
                using (OxPlugInComponentArgs args = new OxPlugInComponentArgs(appDomain.Data))
                {
                    OnLoadPlugIn(this, args);
                }
                
            }
            return appDomain;
        }


        private IDataResult<IOxAppDomainChild> DoGetError(IDataResult<IOxAppDomainChild> error)
        {
            // A rethrow here happens inside the callers' try blocks, so it reaches their catch and
            // goes through DoGetError a second time as a new error result.
            if (error.Error != null && throwOnError)
            {
                throw error.Error;
            }
            if (OnError != null)
            {
                // Reached when nothing was thrown above, including error results with a null
                // Error; the args carry the definition built by OxErrorHelper.GetDefinitionError.
                using (OxAppDomainErrorArgs arg = new OxAppDomainErrorArgs(false, false, OxErrorHelper.GetDefinitionError(error)))
                {
                    OnError(this, arg);
                }
            }
            return error;
        }

        #region IOxPlugInComponent Members
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, string filePlugIn)
        {
            try
            {
                // An exception thrown by an OnLoadPlugIn handler is also caught below and reported
                // as an error result.
                return GetResult(CurrentDomain.LoadPlugIn(friendlyName, filePlugIn));
            }
            catch (Exception th)
            {
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }

        public IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, IOxPlugInLoaderSetup plugInSetup)
        {
            try
            {
                return GetResult(CurrentDomain.LoadPlugIn(filePlugIn, plugInSetup));
            }
            catch (Exception th)
            {
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }

        public IDataResult<IOxAppDomainChild> LoadDemoPlugIn(string filePlugIn, IOxPlugInLoaderSetup plugInSetup)
        {
            try
            {
                // Unlike the other overloads this returns the result as is: OnLoadPlugIn is not
                // raised and an error result skips DoGetError; only thrown exceptions are
                // reported.
                return CurrentDomain.LoadPlugIn(filePlugIn, plugInSetup);
            }
            catch (Exception th)
            {
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string filePlugIn, Evidence securityInfo, IOxPlugInLoaderSetup plugInSetup)
        {
            try
            {
                return GetResult(CurrentDomain.LoadPlugIn(filePlugIn, securityInfo, plugInSetup));
            }
            catch (Exception th)
            {
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }
        #endregion
        #region IOxAppDomainComponent Members
        public IDataResult<IOxAppDomainChild> LoadPlugIn(string friendlyName, Evidence securityInfo, string filePlugIn)
        {
            try
            {
                return GetResult(CurrentDomain.LoadPlugIn(friendlyName, securityInfo, filePlugIn));
            }
            catch (Exception th)
            {
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }

        public IResult UnLoadPlugIn(string friendlyName)
        {
            try
            {
                CurrentDomain.UnLoadAppDomain(friendlyName);
                return ResultServiceHelper.NewResultOK(new string[] { "friendlyName" });
            }
            catch (Exception th)
            {
                // The error comes back typed as a data result, which still satisfies the IResult
                // return type.
                return DoGetError(ResultServiceHelper.GetDataResultError<IOxAppDomainChild>(th));
            }
        }
        #endregion
        #region IOxAppDomainComponentArgs Members
        [Browsable(true)]
        [Category("OxSetting")]
        public bool ThrowOnError
        {
            get
            {
                return throwOnError;
            }
            set
            {
                throwOnError = value;
            }
        }
        #endregion

        public OxPlugInComponent(IContainer container)
            : base(container)
        {
            ;
        }
        #region IOxAppDomainComponent Members



        public OxPlugInComponent()
        {
            ;
        }
        #endregion
        [Browsable(false)]
        public static IOxAppDomain CurrentDomain
        {
            get { return OxRuntimeAppDomain.CurrentDomain; }
        }
    }
}
