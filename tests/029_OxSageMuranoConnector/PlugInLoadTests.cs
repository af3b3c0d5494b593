using System;
using System.IO;
using System.Runtime.Serialization;
using Ox.DataPlug.Application.Handler;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxSys;
using Xunit;

namespace Ox.Tests.SageMurano
{
    /// <summary>
    /// The connector loaded as 039's handler for SageES\200c loads it: by its file under that
    /// folder, into an application domain of its own through 014.
    /// </summary>
    public class PlugInLoadTests
    {
        [Fact]
        public void PlugInIsLoadedFromItsFolderIntoItsOwnDomain()
        {
            Assert.NotNull(TestAppDomainContext.Current);
            OxRegisterMessages.StartRecording(TestAppDomainContext.Current);
            // Not constructed: a handler made here would stay subscribed to the identity changes of
            // the other tests.
            var handler = (LoadPlugIn_SageES_Murano_Handler)FormatterServices.GetUninitializedObject(typeof(LoadPlugIn_SageES_Murano_Handler));
            string pluginFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, handler.FriendlyName, handler.AssemblyFileName);
            IOxPlugInLoaderSetup setup = OxPlugInLoaderHelper.DefaultPlugInSetup(handler.FriendlyName, pluginFile);
            setup.AllowSharingAssembly = true;
            setup.SharingWSIdentity = true;
            setup.SharingConfigFile = true;
            setup.Title = handler.FriendlyName;
            setup.StartScheduler = false;
            var loader = new OxPlugInComponent();

            using (IDataResult<IOxAppDomainChild> loaded = loader.LoadPlugIn(pluginFile, setup))
            {
                Assert.False(loaded.IsError, loaded.IsError ? loaded.Error + " " + loaded.ErrorDetails : null);
                Assert.True(loaded.Data.Identity.IsPlugIn);
            }
            Assert.True(OxRuntimeAppDomain.CurrentDomain.IsLoad(handler.PluginGuid));

            using (IResult unloaded = loader.UnLoadPlugIn(handler.FriendlyName))
                Assert.False(unloaded.IsError);
            Assert.False(OxRuntimeAppDomain.CurrentDomain.IsLoad(handler.PluginGuid));
        }
    }
}
