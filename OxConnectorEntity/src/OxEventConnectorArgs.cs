/*
 * Event arguments for connector events. The base class carries the schema entity, the connector
 * and the state, and two sealed subclasses each add an action, outer or inner. All constructors
 * are internal, so only this assembly creates these objects, and every value is fixed at
 * construction and exposed through getters only.
 */
using System;

namespace OxConnectorEntity
{
    [Serializable]
    public sealed class OxActionConnectorArgs : OxEventConnectorArgs, IOxActionConnectorArgs
    {
        private IOxActionConnector action;


        #region IOxActionConnectorArgs Membres

        public IOxActionConnector Action
        {
            get { return action; }
        }

        /// <summary>
        /// Passes the schema, connector and state to the base and keeps only the action itself.
        /// </summary>
        internal OxActionConnectorArgs(IOxActionConnector Action, ISchemaEntity SchemaEntity, IValnetiaConnector Connector, EventConnectorState State) : base(SchemaEntity, Connector, State) { action = Action; }
        #endregion
    }

    [Serializable]
    public class OxEventConnectorArgs : Ox.Sys.OxObject, IOxEventConnectorArgs
    {
        private ISchemaEntity schemaEntity;
        private IValnetiaConnector connector;
        private EventConnectorState state;

        /// <summary>
        /// Values are stored as given, with no null checks, so any of them may be null.
        /// </summary>
        internal OxEventConnectorArgs(ISchemaEntity schemaEntity, IValnetiaConnector Connector, EventConnectorState State)
        {
            this.schemaEntity = schemaEntity;
            this.state = State;
            this.connector = Connector;
        }

        #region IOxEventConnectorArgs Membres

        public ISchemaEntity SchemaEntity
        {
            get { return schemaEntity; }
        }

        public IValnetiaConnector Connector
        {
            get { return connector; }
        }

        public EventConnectorState State
        {
            get { return state; }
        }

        #endregion
    }

    [Serializable]
    public sealed class OxInnerActionConnectorArgs : OxEventConnectorArgs, IOxInnerActionConnectorArgs
    {
        private IOxInnerActionConnector action;

        internal OxInnerActionConnectorArgs(IOxInnerActionConnector Action, ISchemaEntity SchemaEntity,
                                   IValnetiaConnector Connector, EventConnectorState State)
            : base(SchemaEntity, Connector, State)
        {
            action = Action;
        }

        #region IOxActionEventArgs Membres

        public IOxInnerActionConnector Action
        {
            get { return action; }
        }

        #endregion
    }
}
