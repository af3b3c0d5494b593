/*
 * Checks that the tool strip plug-in extender turns the command tree of a loaded plug-in into menu
 * items. A hand-made loader raises its load event directly and passes a remoting proxy typed as
 * the child domain. That proxy answers only two property reads: it returns itself as the plug-in
 * loader and returns a command tree built beforehand from the plug-in services. The test marks one
 * of two top menu items as the default container, fires the load, and then asserts on both
 * drop-downs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DordeVel.OxPlugIn;
using Ox.Sys.ApplicationDomain;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.OxPlugIn;
using Ox.Tests.OxSys;
using Xunit;

namespace Ox.Tests.DordeVelOxPlugIn
{
    public class ToolStripPluginTests
    {
        /// <summary>
        /// Child domain as the plug-in loader event hands it on: its plug-in loader gives the
        /// command tree; everything else is left out.
        /// </summary>
        private sealed class TestChild : RealProxy, IRemotingTypeInfo
        {
            private readonly IOxTreeCommandId tree;
            /// <summary>
            /// Passing IOxAppDomainChild to the base makes GetTransparentProxy produce an object
            /// typed as that interface.
            /// </summary>
            public TestChild(IOxTreeCommandId tree) : base(typeof(IOxAppDomainChild)) { this.tree = tree; }
            public string TypeName { get; set; }
            /// <summary>
            /// Allowing every interface lets the one transparent proxy be cast both to
            /// IOxAppDomainChild and to whatever interface the PlugInLoader getter is read as.
            /// </summary>
            public bool CanCastTo(Type fromType, object o) { return fromType.IsInterface; }
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object result = null;
                if (call.MethodName == "get_PlugInLoader")
                    result = GetTransparentProxy();
                else if (call.MethodName == "get_TreeCommandId")
                    result = tree;
                // Every call other than the two getters above returns null and passes back no out
                // arguments.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private sealed class TestArgs : IOxPlugInComponentArgs
        {
            public IOxAppDomainChild AppDomainChild { get; set; }
        }

        private sealed class TestLoader : Component, IOxEventsPlugInComponent
        {
            public event OxAppDomainErrorHandler OnError;
            public event OnLoadPlugInHandler OnLoadPlugIn;
            public bool ThrowOnError { get; set; }
            /// <summary>
            /// OnLoadPlugIn is invoked without a null check, so Load throws NullReferenceException
            /// unless a handler was added first. In the test that handler can only come from
            /// setting extender.Loader, which is why that assignment comes before the call.
            /// </summary>
            public void Load(IOxAppDomainChild child) { OnLoadPlugIn(this, new TestArgs { AppDomainChild = child }); }
        }

        /// <summary>
        /// When a plug-in loads, the actions of its command tree become menu items (tagged with
        /// their keys) under the default container the tool strip extender was given, and only there.
        /// </summary>
        [Fact]
        public void LoadedPlugInCommandsBecomeMenuItemsOfTheDefaultContainer()
        {
            IOxPlugInServices services = OxPlugInHelper.PlugInServices;
            IOxCommandId id = services.FactoryCommandId.NewCommandId(services, Guid.NewGuid(), Guid.Empty, typeof(TestPlugInComponent));
            // The tree holds a single plug-in info built from the command id above.
            IOxTreeCommandId tree = services.FactoryTreeCommandId.NewTreeCommandId(services, new[] { services.FactoryPlugInInfo.NewPlugInInfo(services, id) });

            var strip = new MenuStrip();
            var plugIns = new ToolStripMenuItem("Plug-ins");
            var other = new ToolStripMenuItem("Other");
            strip.Items.Add(plugIns);
            strip.Items.Add(other);
            var extender = new OxToolStripPlugin();
            extender.SetCommandId(plugIns, Guid.NewGuid());
            extender.SetIsDefaultContainer(plugIns, true);
            // This item also gets a command id but is not marked as the default container, so its
            // empty drop-down shows that items go only to the default container.
            extender.SetCommandId(other, Guid.NewGuid());
            var loader = new TestLoader();
            extender.Loader = loader;

            loader.Load((IOxAppDomainChild)new TestChild(tree).GetTransparentProxy());

            // Items are sorted by text so that the assertions do not depend on the order in which
            // the extender adds them. OfType keeps only menu items and skips any other kind of
            // drop-down entry.
            ToolStripMenuItem[] items = plugIns.DropDownItems.OfType<ToolStripMenuItem>().OrderBy(i => i.Text).ToArray();
            Assert.Equal(new[] { "First", "Second" }, items.Select(i => i.Text));
            Assert.Equal(new object[] { "a", "b" }, items.Select(i => i.Tag));
            Assert.Empty(other.DropDownItems);
        }
    }
}
