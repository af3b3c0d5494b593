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

namespace Ox.Tests.OpenScript
{
    /// <summary>
    /// The connector loaded as Ox.DataPlug.Application's handler loads it: by its file name under the folder named after
    /// the connector, into an application domain of its own through Valnetia.Framework.System.ApplicationDomain.
    /// </summary>
    public class PlugInLoadTests
    {
        [Fact]
        public void PlugInIsLoadedFromItsFolderIntoItsOwnDomain()
        {
            LoadsFromItsFolderIntoItsOwnDomain(typeof(LoadPlugIn_OpenScript_Handler));
        }

        /// <summary>Loads and unloads the plug-in of the handler type as the handler does, running inDomain in its domain when given.</summary>
        internal static void LoadsFromItsFolderIntoItsOwnDomain(Type handlerType, CrossAppDomainDelegate inDomain = null)
        {
            Assert.NotNull(TestAppDomainContext.Current);
            OxRegisterMessages.StartRecording(TestAppDomainContext.Current);
            // Not constructed: a handler made here would stay subscribed to the identity changes of
            // the other tests.
            var handler = (AbstractPlugInIdentityEventsHandler)FormatterServices.GetUninitializedObject(handlerType);
            // The program's base directory ends with a separator, the tests' one does not.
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
                if (inDomain != null)
                    ((AppDomain)loaded.Data.Identity.GetType().GetMethod("GetAppDomain").Invoke(loaded.Data.Identity, null)).DoCallBack(inDomain);
            }
            Assert.True(OxRuntimeAppDomain.CurrentDomain.IsLoad(handler.PluginGuid));

            using (IResult unloaded = loader.UnLoadPlugIn(handler.FriendlyName))
                Assert.False(unloaded.IsError);
            Assert.False(OxRuntimeAppDomain.CurrentDomain.IsLoad(handler.PluginGuid));
        }
    }
}
