/*
 * Process-level registry of quick-connect events: each event keeps its delegates in one
 * EventHandlerList under its own private key object. DoEvent receives a
 * DataPlugQuickConnectStatesEnum value, maps it to that key through GetObjectKey and invokes
 * whatever delegate is registered there, casting the untyped args to the type that delegate
 * expects. The after-load and after-unload plugin events use LoadPlugInHandler with
 * IOxLoadPlugInArgs; the other events use OxApplicationHandler with IOxApplicationArgs.
 */
using System.ComponentModel;
using Ox.Sys.ApplicationDomain;

namespace DordeVel
{
     /// <summary>
    /// étendue au niveau d'un contextApplication (Process level)
    /// 
    /// utilisable uniquement le process courant
    /// </summary>
    public class OxContextApplicationContextEvents : IOxContextApplicationContextEvents
    {
        private EventHandlerList _eventHandlerList = new EventHandlerList();
        /// <summary>
        /// Key objects are compared by reference, so each event gets a distinct entry that outside
        /// code cannot address directly.
        /// </summary>
        private readonly object _startLoadingPlugin = new object();
        private readonly object _startUnLoadingPlugin = new object();
        private readonly object _endLoadingPlugin = new object();
        private readonly object _endUnLoadingPlugin = new object();
        private readonly object _onDataPlugModeChanged = new object();
        private readonly object _connectionIsActive = new object();
        private readonly object _onCancelDataPlugModeChanged = new object();
        private readonly object _onEndConfigurationQuickConnect = new object();
        private readonly object _onCancelConfigurationQuickConnect = new object();
        private readonly object _onErrorLoadingUnloadingConnector = new object();
        private readonly object _onReLoadAllPlugin = new object();
        private readonly object _onCloseQuickConnectForm = new object();

        #region Constructor
        public OxContextApplicationContextEvents()
        {
            _eventHandlerList = new EventHandlerList();
        }
        #endregion

        #region IOxContextApplicationContextEvents Members

        /// <summary>
        /// Raised through DoEvent by the reLoadAllPlugin state.
        /// </summary>
        public event OxApplicationHandler OnBeforeReLoadAllPlugin
        {
            add { _eventHandlerList.AddHandler(_onReLoadAllPlugin, value); }
            remove { _eventHandlerList.RemoveHandler(_onReLoadAllPlugin, value); }
        }

        /// <summary>
        /// Raised by the startLoadingPlugin state.
        /// </summary>
        public event OxApplicationHandler OnBeforePluginloaded
        {
            add { _eventHandlerList.AddHandler(_startLoadingPlugin, value); }
            remove { _eventHandlerList.RemoveHandler(_startLoadingPlugin, value); }
        }

        /// <summary>
        /// Raised by the endLoadingPlugin state; handlers receive the args cast to
        /// IOxLoadPlugInArgs.
        /// </summary>
        public event LoadPlugInHandler OnAfterPluginLoaded
        {
            add { _eventHandlerList.AddHandler(_endLoadingPlugin, value); }
            remove { _eventHandlerList.RemoveHandler(_endLoadingPlugin, value); }
        }

        /// <summary>
        /// Raised by the startUnLoadingPlugin state.
        /// </summary>
        public event OxApplicationHandler OnBeforePluginUnloaded
        {
            add { _eventHandlerList.AddHandler(_startUnLoadingPlugin, value); }
            remove { _eventHandlerList.RemoveHandler(_startUnLoadingPlugin, value); }
        }

        /// <summary>
        /// Raised by the endUnLoadingPlugin state; handlers receive the args cast to
        /// IOxLoadPlugInArgs.
        /// </summary>
        public event LoadPlugInHandler OnAfterPluginUnloaded
        {
            add { _eventHandlerList.AddHandler(_endUnLoadingPlugin, value); }
            remove { _eventHandlerList.RemoveHandler(_endUnLoadingPlugin, value); }
        }

        /// <summary>
        /// Raised by the dataPlugModeChanged state.
        /// </summary>
        public event OxApplicationHandler OnDataPlugModeChanged
        {
            add { _eventHandlerList.AddHandler(_onDataPlugModeChanged, value); }
            remove { _eventHandlerList.RemoveHandler(_onDataPlugModeChanged, value); }
        }

        /// <summary>
        /// Raised by the connexionIsActive state.
        /// </summary>
        public event OxApplicationHandler OnAfterConnectionIsActive
        {
            add { _eventHandlerList.AddHandler(_connectionIsActive, value); }
            remove { _eventHandlerList.RemoveHandler(_connectionIsActive, value); }
        }

        /// <summary>
        /// Raised by the endConfigurationQuickConnect state.
        /// </summary>
        public event OxApplicationHandler OnEndConfigurationQuickConnect
        {
            add { _eventHandlerList.AddHandler(_onEndConfigurationQuickConnect, value); }
            remove { _eventHandlerList.RemoveHandler(_onEndConfigurationQuickConnect, value); }
        }

        /// <summary>
        /// Raised by the cancelConfigurationConnector state.
        /// </summary>
        public event OxApplicationHandler OnCancelConfigurationQuickConnect
        {
            add { _eventHandlerList.AddHandler(_onCancelConfigurationQuickConnect, value); }
            remove { _eventHandlerList.RemoveHandler(_onCancelConfigurationQuickConnect, value); }
        }

        /// <summary>
        /// Raised by the errorLoadingUnloadingConnector state.
        /// </summary>
        public event OxApplicationHandler OnErrorLoadingUnloadingConnector
        {

            add { _eventHandlerList.AddHandler(_onErrorLoadingUnloadingConnector, value); }
            remove { _eventHandlerList.RemoveHandler(_onErrorLoadingUnloadingConnector, value); }
        }

        /// <summary>
        /// Raised by the closeMainForm state.
        /// </summary>
        public event OxApplicationHandler OnCloseQuickConnectForm
        {
            add { _eventHandlerList.AddHandler(_onCloseQuickConnectForm, value); }
            remove { _eventHandlerList.RemoveHandler(_onCloseQuickConnectForm, value); }
        }


        //Teste les différents contenu de l'ArrayList puis envois les bonnes informations vers ces fonctions
        public void DoEvent(DataPlugQuickConnectStatesEnum dataPlugQuickConnectStates, object sender, object args)
        {

            //récupération de la clef de l'objet
            object key = GetObjectKey(dataPlugQuickConnectStates);
            
            // Nothing happens for states without a key or for events that have no subscribers.
            if (key != null && _eventHandlerList[key]!=null)
            {
                // The delegate's runtime type selects the cast; args that do not implement the
                // expected interface throw InvalidCastException, while null args reach the
                // handlers as null.
                if (_eventHandlerList[key] is LoadPlugInHandler)
                {

                    LoadPlugInHandler delegates;

                    delegates = _eventHandlerList[key] as LoadPlugInHandler;
                    if (delegates != null)
                        delegates(sender, (IOxLoadPlugInArgs)args);
                }
                else if (_eventHandlerList[key] is OxApplicationHandler)
                {

                    OxApplicationHandler delegates;

                    delegates = _eventHandlerList[key] as OxApplicationHandler;
                    if (delegates != null)
                        delegates(sender, (IOxApplicationArgs)args);
                }
            }

        }

        //Permet de récupérer la clef de l'event dynamiquement
        object GetObjectKey(DataPlugQuickConnectStatesEnum dataPlugQuickConnectStates)
        {
            // Example: closeMainForm returns _onCloseQuickConnectForm, so DoEvent(closeMainForm,
            // sender, args) raises OnCloseQuickConnectForm.
            switch (dataPlugQuickConnectStates)
            {
                case DataPlugQuickConnectStatesEnum.startLoadingPlugin:
                    return _startLoadingPlugin;
                case DataPlugQuickConnectStatesEnum.endLoadingPlugin:
                    return _endLoadingPlugin;
                case DataPlugQuickConnectStatesEnum.startUnLoadingPlugin:
                    return _startUnLoadingPlugin;
                case DataPlugQuickConnectStatesEnum.endUnLoadingPlugin:
                    return _endUnLoadingPlugin;
                case DataPlugQuickConnectStatesEnum.dataPlugModeChanged:
                    return _onDataPlugModeChanged;
                case DataPlugQuickConnectStatesEnum.connexionIsActive:
                    return _connectionIsActive;
                case DataPlugQuickConnectStatesEnum.endConfigurationQuickConnect:
                    return _onEndConfigurationQuickConnect;
                case DataPlugQuickConnectStatesEnum.cancelConfigurationConnector:
                    return _onCancelConfigurationQuickConnect;
                case DataPlugQuickConnectStatesEnum.errorLoadingUnloadingConnector:
                    return _onErrorLoadingUnloadingConnector;
                case DataPlugQuickConnectStatesEnum.reLoadAllPlugin:
                    return _onReLoadAllPlugin;
                case DataPlugQuickConnectStatesEnum.closeMainForm:
                    return _onCloseQuickConnectForm;
            }
            // A state not listed here yields null, and DoEvent then raises nothing.
            return null;
        }


        #endregion
    }
}
