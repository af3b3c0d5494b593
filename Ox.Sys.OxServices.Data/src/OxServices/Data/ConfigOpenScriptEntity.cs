/*
 * Describes script-based connectors for configuration. ConnectorsByOpenScriptConfig records a
 * connector's name, version, last write date-time and last script version, all as strings.
 * ConfigOpenScriptEntity holds a list of these records and looks one up by name. Both are
 * serializable entities.
 */
using System;
using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;



namespace Ox.Sys.OxServices.Data
{
    [Serializable]
    public class ConnectorsByOpenScriptConfig : BaseEntity
    {
        #region Variables privées et publique
        /// <summary>
        /// These two fields are public, and the name lookup reads name directly rather than through
        /// the property.
        /// </summary>
        public string name;
        public string version;
        private string lastWriteDateTime;
        private string lastScriptVersion;
        #endregion

        #region Constructor
        public ConnectorsByOpenScriptConfig()
        {

        }

        /// <summary>
        /// The argument order is name, then last write date-time, then version. This overload
        /// leaves lastScriptVersion null.
        /// </summary>
        public ConnectorsByOpenScriptConfig(string _name, string _lastWriteDateTime, string _version)
        {
            name = _name;
            version = _version;
            lastWriteDateTime = _lastWriteDateTime;
        }

        public ConnectorsByOpenScriptConfig(string _name, string _lastWriteDateTime, string _version, string _lastScriptVersion)
        {
            name = _name;
            version = _version;
            lastWriteDateTime = _lastWriteDateTime;
            lastScriptVersion = _lastScriptVersion; 
        }
        #endregion

        #region Properties

        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }

        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }

        public string LastScriptVersion
        {
            get { return this.lastScriptVersion; }
            set { this.lastScriptVersion = value; }
        }

        public string LastWriteDateTime
        {
            get { return this.lastWriteDateTime; }
            set { this.lastWriteDateTime = value; }
        }
        #endregion
    }


    [Serializable]
    public class ConfigOpenScriptEntity : BaseEntity
    {

        #region Variales privées et publique
        /// <summary>
        /// Nothing here creates the list, so it stays null until a caller assigns it through the
        /// field or the property.
        /// </summary>
        public List<ConnectorsByOpenScriptConfig> connectorsByOpenScriptConfigList;
        #endregion


        #region Properties

        public List<ConnectorsByOpenScriptConfig> ConnectorsByOpenScriptConfigList
        {
            get { return this.connectorsByOpenScriptConfigList; }
            set { this.connectorsByOpenScriptConfigList = value; }
        }
        #endregion

        #region Methodes
        /// <summary>
        /// The list must be assigned before this is called. List.Find returns the first record
        /// whose name is equal to the argument, using case-sensitive ordinal string equality, or
        /// null if there is none.
        /// </summary>
        public ConnectorsByOpenScriptConfig GetConnectorByOpenScriptConfig(string connectorByOpenScriptName)
        {
            return ConnectorsByOpenScriptConfigList.Find(arg => arg.name == connectorByOpenScriptName);
        }
        #endregion
    }
}
