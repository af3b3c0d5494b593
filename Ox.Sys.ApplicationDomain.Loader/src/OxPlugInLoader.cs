/*
 * Plug-in loader whose constructor validates the entry assembly's plug-in declaration against the
 * current execution mode, checks the setup's web service identity options against what the plug-in
 * allows, then installs a LoaderAssemblyProvider as AssemblyUtils.Provider and builds its config
 * manager. The initialization and finalization hooks do nothing. The setup and information read
 * during construction are exposed through read-only properties.
 */
using System;
using System.Security.Policy;
using System.Security;
using System.Security.Permissions;

using IxdeNia.Sys; using IxdeNia.Sys.RegisterClasse; using IxdeNia.Sys.Config;
using IxdeNia.Sys.Utils; using IxdeNia.Sys.Interfaces;
using Ox.Sys.ModelException;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;

namespace Ox.Sys.ApplicationDomain.Loader
{
  sealed public class OxPlugInLoader : AbstractPlugInLoader
  {
    private IWrapperConfigManager _ConfigManager;

    public override IOxPlugInLoaderSetup SetupInformation { get { return this.setupInformation; } }

    public override IOxPlugInLoaderInfo Information { get { return this.information; } }

    public override IWrapperConfigManager ConfigManager { get { return this._ConfigManager; } }

    /// <summary>
    /// Both are set once in the constructor, before the assembly provider, which reads them, is
    /// created.
    /// </summary>
    private IOxPlugInLoaderSetup setupInformation;
    private IOxPlugInLoaderInfo information;

    protected override void DoInitialization(IOxIdentityAppDomain identity)
    {
    }

    protected override void DoFinalization(IOxIdentityAppDomain identity)
    {
    }

    private IOxPlugInLoaderInfo CheckPlugIn()
    {
      System.Reflection.Assembly entryAssembly = OxAppDomainManager.CurrentAppDomainContext.GetEntryAssembly();

      OxPlugInAssemblyAttribute infoAttribute = StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxPlugInAssemblyAttribute, System.Reflection.Assembly>(entryAssembly);

      // Both an entry assembly and its OxPlugInAssemblyAttribute are required; without either,
      // NotPlugInDefinedException names this domain.
      if (entryAssembly == null || infoAttribute == null)
      {
        throw new NotPlugInDefinedException("Not plugIn : " + this.Id.FriendlyName);
      }

      IOxPlugInLoaderInfo loaderInfo = infoAttribute.GetInfo(entryAssembly, OxPlugInLoaderHelper.GetCurrentExecutionMode());

      // ExecutionMode is a flag set of allowed modes; each flag is tested so the switch can match
      // it against CurrentExecutionMode.
      Boolean plugInModeAuthoried = (loaderInfo.ExecutionMode & OxPlugInExecutionMode.PlugIn) == OxPlugInExecutionMode.PlugIn;
      Boolean clientModeAuthoried = (loaderInfo.ExecutionMode & OxPlugInExecutionMode.Client) == OxPlugInExecutionMode.Client;
      Boolean webServiceModeAuthoried = (loaderInfo.ExecutionMode & OxPlugInExecutionMode.WebService) == OxPlugInExecutionMode.WebService;
      Boolean linuxWebServiceModeAuthoried = (loaderInfo.ExecutionMode & OxPlugInExecutionMode.LinuxWebService) == OxPlugInExecutionMode.LinuxWebService;
      Boolean windowServiceModeAuthoried = (loaderInfo.ExecutionMode & OxPlugInExecutionMode.WindowService) == OxPlugInExecutionMode.WindowService;

      // Example: ExecutionMode = PlugIn | Client with current mode WebService breaks out and ends
      // in SecurityPlugInLoaderException; a current value matching no case, such as a combination
      // of modes, throws OxTechnicalException.
      switch (loaderInfo.CurrentExecutionMode)
      {
        case OxPlugInExecutionMode.PlugIn:
          if (!plugInModeAuthoried) { break; }
          return loaderInfo;

        case OxPlugInExecutionMode.Client:
          if (!clientModeAuthoried) { break; }
          return loaderInfo;

        case OxPlugInExecutionMode.WebService:
          if (!webServiceModeAuthoried) { break; }
          return loaderInfo;

        case OxPlugInExecutionMode.LinuxWebService:
          if (!linuxWebServiceModeAuthoried) { break; }
          return loaderInfo;

        case OxPlugInExecutionMode.WindowService:
          if (!windowServiceModeAuthoried) { break; }
          return loaderInfo;

        default:
          throw new OxTechnicalException("CurrentExucutionMode" + loaderInfo.CurrentExecutionMode);
      }

      throw new SecurityPlugInLoaderException("unhautorized : " + AppDomain.CurrentDomain.RelativeSearchPath);
    }

    public OxPlugInLoader(IOxIdentityAppDomain uid, IOxPlugInLoaderSetup setup) : base(uid)
    {
      // LockInstance is called with false here and with true as the last step, so an exception in
      // between skips the true call.
      this.LockInstance(false);

      if (setup == null)
      {
        throw new OxArgumentNullException("setup");
      }

      this.setupInformation = OxPlugInLoaderHelper.ReadOnLy(setup);

      this.information = this.CheckPlugIn();

      // The plug-in's own declaration must be consistent: an identity it makes mandatory to share
      // but does not allow sharing is rejected before the setup is compared.
      if (information.SharingMandatoryWSIdentity && !information.AllowSharingWSIdentity)
      {
        throw new OxTechnicalException("Inconsistent setup (this.information.SharingMandatoryWSIdentity && !this.information.AllowSharingWSIdentity)");
      }

      if (!this.setupInformation.SharingWSIdentity && information.SharingMandatoryWSIdentity)
      {
        throw new SharingMandatoryWSIdentityException("WSIdentity is Mandatory for " + uid.FriendlyName + "(" + OxAppDomainManager.CurrentAppDomainContext.GetEntryAssembly().FullName + ")");
      }

      if (this.setupInformation.SharingWSIdentity && !information.AllowSharingWSIdentity)
      {
        throw new SharingUnauthorizedWSIdentityException("WSIdentity Sharing Unauthorized for " + uid.FriendlyName + "(" + OxAppDomainManager.CurrentAppDomainContext.GetEntryAssembly().FullName + ")");
      }

      // Example: a setup with SetIdentity true and SharingWSIdentity false, on a plug-in whose
      // AllowSetIdentity is false, throws here; sharing the identity bypasses this check.
      if (this.setupInformation.SetIdentity && !this.setupInformation.SharingWSIdentity && !information.AllowSetIdentity)
      {
        throw new SetWSIdentityUnauthorizedException("WSIdentity Set WSIdentity Unauthorized for " + uid.FriendlyName + "(" + OxAppDomainManager.CurrentAppDomainContext.GetEntryAssembly().FullName + ")");
      }

      // Reached only when every check passes, so a rejected setup leaves AssemblyUtils.Provider as
      // it was; LoaderAssemblyProvider reads SetupInformation and Information, which are set
      // above.
      AssemblyUtils.Provider = new LoaderAssemblyProvider(this);

      this._ConfigManager = new PlugInLoaderConfigManager(this);

      this.LockInstance(true);
    }


  }
}
