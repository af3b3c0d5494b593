/*
 * Tracks plug-in connectors and builds a lookup of each connector's menu actions. Handlers
 * register into _connectorRegistry, and the first registration also adds a built-in "[EXCEL]"
 * entry. Each ActivateConnector marks one handler initialized, and once none remains
 * uninitialized, InitConnectorDictionnary walks the main form's connectors menu. It maps every
 * tagged top-level item to a ConnectorLink whose actions click the leaf menu items. Each handler's
 * Load flag is derived from Settings.Default.LoadedConnectors.
 */
using Ox.DataPlug.Application.Classes;
using Ox.DataPlug.Application.Handler;
using Ox.DataPlug.Application.Properties;
using Ox.DataPlug.Application.Resources;
using Ox.Sys.OxServices;
using OxConnectorEntity;
using DordeVel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Ox.DataPlug.Application.Helper
{
    public static class ConnectorManager
    {
        /// <summary>
        /// Keyed by "[EXCEL]" or a top-level menu item's Tag text. It is replaced wholesale on
        /// every InitConnectorDictionnary call.
        /// </summary>
        public static Dictionary<String, ConnectorLink> ConnectorLinkDictionnary { get; private set; }

        private static Dictionary<String, AbstractPlugInIdentityEventsHandler> _connectorRegistry = new Dictionary<string, AbstractPlugInIdentityEventsHandler>();

        internal static void InitConnectorDictionnary()
        {
            var main = OxApplication.CurrentApplication.ContextApplication.MainForm as Main;
            ConnectorLinkDictionnary = new Dictionary<String, ConnectorLink>();
            // Excel Import/Export
            ConnectorLink link = null;
            // The Excel link is added only when the modules list contains "[EXCEL]", and it is
            // wired straight to the main form's import and export handlers.
            if (InnerServicesHelper.Modules.Contains("[EXCEL]"))
            {
                link = new ConnectorLink(SR.ExcelOrCsv, null, main.ExcelImportItems, main.ExcelImportUsers, main.ExportOrders, main.ExportQuotations);
                ConnectorLinkDictionnary.Add("[EXCEL]", link);
            }

            // parse all connectors
            foreach (ToolStripDropDownItem parentItem in main.ConnectorsToolStripMenuItem.DropDownItems)
            {
                // Only top-level items that have a Tag and submenus become links. A repeated Tag
                // text makes Add throw.
                if (parentItem.Tag != null && parentItem.HasDropDownItems)
                {
                    link = new ConnectorLink(parentItem.Text);
                    parseMenuItem(link, parentItem.DropDownItems);
                    if (link != null)
                    {
                        ConnectorLinkDictionnary.Add(parentItem.Tag.ToString(), link);
                        link = null;
                    }
                }
            }
            main.LoadConnectorMenus();
        }

        /// <summary>
        /// Recursively flattens nested submenus into one link. Each leaf tagged with a
        /// ConnectorActionEnum registers its PerformClick, and a second leaf with the same action
        /// throws.
        /// </summary>
        private static void parseMenuItem(ConnectorLink link, ToolStripItemCollection toolStripItemCollection)
        {
            foreach (ToolStripDropDownItem childItem in toolStripItemCollection)
            {
                if (childItem.HasDropDownItems)
                {
                    parseMenuItem(link, childItem.DropDownItems);
                }
                else if (childItem.Tag is ConnectorActionEnum)
                {
                    if (link.GetAction(((ConnectorActionEnum)childItem.Tag)) != null)
                        throw new Exception("Action is already set");
                    link.SetAction(((ConnectorActionEnum)childItem.Tag), childItem.PerformClick);
                }
            }
        }

        internal static Dictionary<String, AbstractPlugInIdentityEventsHandler> ConnectorRegistry
        {
            get { return _connectorRegistry; }
        }

        internal static void ActivateConnector(AbstractPlugInIdentityEventsHandler abstractPlugInIdentityEventsHandler)
        {
            abstractPlugInIdentityEventsHandler.Initialized = true;
            // The dictionary is built once every registered handler, including the built-in Excel
            // one, reports Initialized. Any later activation rebuilds it.
            var finished = _connectorRegistry.Values.Count(c => !c.Initialized) == 0;
            System.Console.WriteLine(@"------------- Connector Manager --------------");
            System.Console.WriteLine("Connector {0}\r\nLoaded : {1}\r\nInitialized : {2}", abstractPlugInIdentityEventsHandler.FriendlyName, abstractPlugInIdentityEventsHandler.Loaded, abstractPlugInIdentityEventsHandler.Initialized);
            System.Console.WriteLine(@"{0}/{1}", _connectorRegistry.Count, _connectorRegistry.Values.Count(c => c.Initialized));
            System.Console.WriteLine(@"----------------------------------------------");
            if (finished)
                ConnectorManager.InitConnectorDictionnary();
        }

        internal static void RegisterConnector(AbstractPlugInIdentityEventsHandler abstractPlugInIdentityEventsHandler)
        {
            // The first registration seeds the built-in Excel handler, so it always precedes the
            // plug-in connectors.
            if (_connectorRegistry.Count == 0)
            {
                registerInternal("[EXCEL]", SR.ExcelOrCsv);
            }

            System.Console.WriteLine("Registering {0}", abstractPlugInIdentityEventsHandler.FriendlyName);
            // A ConnectorTag registered twice makes Add throw.
            _connectorRegistry.Add(abstractPlugInIdentityEventsHandler.ConnectorTag, abstractPlugInIdentityEventsHandler);
            // Load becomes true only when the tag is absent from
            // Settings.Default.LoadedConnectors.
            abstractPlugInIdentityEventsHandler.Load = !Settings.Default.LoadedConnectors.Contains(abstractPlugInIdentityEventsHandler.ConnectorTag);
        }

        private static void registerInternal(string moduleName, string SRName)
        {
            _connectorRegistry.Add(moduleName, new LoadIntegratedPluginHandler(moduleName, SRName));
        }

        /// <summary>
        /// Clears every registration, including the Excel entry, and leaves this handler as the
        /// only one.
        /// </summary>
        internal static void RegisterInternalPlugIn(AbstractPlugInIdentityEventsHandler abstractPlugInIdentityEventsHandler)
        {
            if (_connectorRegistry != null)
            {
                if (_connectorRegistry.Count > 0)
                {
                    _connectorRegistry.Clear();
                }
                _connectorRegistry.Add(abstractPlugInIdentityEventsHandler.ConnectorTag, abstractPlugInIdentityEventsHandler);
            }
        }

        /// <summary>
        /// Recomputes Load with the same rule as RegisterConnector. It leaves Load unchanged when
        /// the setting is null.
        /// </summary>
        internal static void UnActivateConnector(AbstractPlugInIdentityEventsHandler abstractPlugInIdentityEventsHandler)
        {
            if (Settings.Default.LoadedConnectors != null)
            {
                abstractPlugInIdentityEventsHandler.Load = !Settings.Default.LoadedConnectors.Contains(abstractPlugInIdentityEventsHandler.ConnectorTag);
            }
        }
    }
}
