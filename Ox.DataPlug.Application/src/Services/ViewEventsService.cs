/*
 * Publishes view refresh and progress notifications to subscribers, which may sit in another
 * application domain, through a single OnRefresh event. Each public method builds a ViewEventsArgs
 * tagged with its own RefreshType, plus an optional connector name and display text, and hands it
 * to the base class's DoEvent under the onRefresh key. Handlers are added and removed under that
 * same key, so every notification reaches the same subscriber list. Subscribers tell the kinds
 * apart only by the args' Type. The methods keep no state of their own, so they can be called in
 * any order.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxComponentModel;
using Ox.WinApplicationServices.Contract;

namespace Ox.DataPlug.Application.Services
{
    /// <summary>
    /// The attributes register this class as the service component behind the IViewEventsService
    /// contract and mark it CrossDomain = true, so callers obtain it through that interface rather
    /// than by constructing it.
    /// </summary>
    [Serializable]
    [OxAppDomainService(CrossDomain = true)]
    [OxServiceComponent(TypeOfContractService = typeof(IViewEventsService))]
    [OxManageInstanceService()]
    internal sealed class _ViewEventsService : _AsyncEventCrossDomain, IViewEventsService
    {
        #region IViewEventsService ###################################################
        /// <summary>
        /// Handlers are not kept in a delegate field. They go into the base class registry under
        /// the onRefresh key, which is the same key every raising method below passes to DoEvent.
        /// </summary>
        public event ViewEventsHandler OnRefresh
        {
            add { AddEvent(onRefresh, value); }
            remove { RemoveEvent(onRefresh, value); }
        }

        /// <summary>
        /// Plain refresh methods use the two-argument constructor, so Display stays at its default
        /// of null and only Type and ConnectorName carry information.
        /// </summary>
        public void RefreshProduct(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.Product, connectorName);
            // The trailing true argument is passed to DoEvent in the same way for every refresh
            // method in this class.
            DoEvent(this, onRefresh, ref args, true);
        }

        public void RefreshUser(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.User, connectorName);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// Progress methods forward both the connector name and the display text unchanged. A
        /// handler can show the display text for the connector named in ConnectorName.
        /// </summary>
        public void ImportProductProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ImportProductProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void ImportProductStockProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ImportProductStockProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void ImportUserProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ImportUserProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void ImportOnlyCustomersProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ImportOnlyCustomersProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// The export progress methods, for orders and for quotations, follow the same pattern and
        /// differ only in their RefreshType tag.
        /// </summary>
        public void ExportOrderProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ExportOrderProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// The download, upload, quotation and discount progress methods send no connector name, so
        /// handlers must accept a null ConnectorName.
        /// </summary>
        public void DownloadOrderProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.DownloadOrderProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UploadProductProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UploadProductProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UploadUserProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UploadUserProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UploadImageProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UploadImageProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UpdateOrderProgressState(string connectorName, string display)
        {
            // The connectorName argument is not forwarded here, so handlers always receive a null
            // ConnectorName for this event type.
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UpdateOrderProgressState, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UploadOrderProgressState(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UploadOrderProgressState, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void DownloadQuotationProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.DownloadQuotationProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void ExportQuotationProcessOnProgress(string connectorName, string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ExportQuotationProcessOnProgress, connectorName, display);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// The image, order, quotation and all refreshes differ only in their RefreshType value.
        /// Adding a new kind means adding an enum member and a method shaped like these.
        /// </summary>
        public void RefreshImage(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.Image, connectorName);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void RefreshOrder(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.Order, connectorName);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void RefreshQuotation(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.Quotation, connectorName);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// RefreshType.All is passed like any other tag, and this method raises exactly one event.
        /// Any wider refresh has to be carried out by the handler when it sees that type.
        /// </summary>
        public void RefreshAll(string connectorName)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.All, connectorName);
            DoEvent(this, onRefresh, ref args, true);
        }

        /// <summary>
        /// These menu and info refreshes carry neither a connector name nor display text; both are
        /// null.
        /// </summary>
        public void RefreshConnectorByOpenScriptMenu()
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.ConnectorByOpenScriptMenu, null);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void RefreshInfos()
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.Infos, null);
            DoEvent(this, onRefresh, ref args, true);
        }

        public void UploadDiscountRuleProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UploadDiscountRuleProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }
        public void UpdateDiscountRuleProcessOnProgress(string display)
        {
            ViewEventsArgs args = new ViewEventsArgs(RefreshType.UpdateDiscountRuleProcessOnProgress, null, display);
            DoEvent(this, onRefresh, ref args, true);
        }
        #endregion IViewEventsService

        #region OxService #############################################################
        /// <summary>
        /// This is a constant true, the same value the scheduler events service returns. It is
        /// exposed through the OxService override, not read by this class.
        /// </summary>
        public override bool IsAsyncOperation
        {
            get { return true; }
        }
        #endregion OxService

        #region Internal members #####################################################
        /// <summary>
        /// Serves as the key for the event registry in the base class, in the same way as in the
        /// scheduler service.
        /// </summary>
        private object onRefresh = new object();
        #endregion Internal members
    }

    /// <summary>
    /// The args object is serializable and derives from ITCMarshalByRefObject so it can be handed
    /// to handlers across the domain boundary. Its three fields are set only in the constructor and
    /// exposed through getters, so a handler cannot change what other handlers see.
    /// </summary>
    [Serializable]
    internal sealed class ViewEventsArgs : ITCMarshalByRefObject, IViewEventsArgs
    {
        private RefreshType type;
        private string connectorName;
        private string display;

        /// <summary>
        /// Both strings default to null. For example, new ViewEventsArgs(RefreshType.Infos, null)
        /// yields Type Infos, ConnectorName null and Display null. new
        /// ViewEventsArgs(RefreshType.UploadImageProcessOnProgress, null, display) sets only Type
        /// and Display.
        /// </summary>
        internal ViewEventsArgs(RefreshType type, string connectorName = null, string display = null)
        {
            this.type = type;
            this.connectorName = connectorName;
            this.display = display;
        }

        /// <summary>
        /// This is the only field that identifies which service method raised the event, because
        /// all of them share the one OnRefresh event.
        /// </summary>
        public RefreshType Type
        {
            get { return type; }
        }

        public string ConnectorName
        {
            get { return connectorName; }
        }

        /// <summary>
        /// This is null for the plain refresh methods and the menu and info refreshes. It is set
        /// only by the progress and state methods, so handlers should check the type before using
        /// it.
        /// </summary>
        public string Display
        {
            get { return display; }
        }
    }
}
