/*
 * Keeps a named connector's callbacks in a dictionary with one slot for every ConnectorActionEnum
 * value. The constructor fills five of the slots, GetAction and SetAction read and replace them by
 * key, and Capabilities lists the keys whose slot holds a non-null callback.
 */
#region Directives

using System;
using System.Linq;
using System.Collections.Generic;
using OxConnectorEntity;
#endregion

namespace Ox.DataPlug.Application.Classes
{
    public class ConnectorLink
    {
        /// <summary>
        /// Every value of ConnectorActionEnum, used by each constructor call to create all
        /// dictionary keys up front, so GetAction and SetAction never fail on a missing key for a
        /// defined value.
        /// </summary>
        private static List<ConnectorActionEnum> _defaultCapabilities = ((ConnectorActionEnum[])Enum.GetValues(typeof(ConnectorActionEnum)))
                                                    .Cast<ConnectorActionEnum>().ToList();
        private Dictionary<ConnectorActionEnum, Action> _actionDictionnary;

        public string Name { get; set; }
        private List<ConnectorActionEnum> _capabilities;
        public List<ConnectorActionEnum> Capabilities
        {
            get
            {
                // The list is rebuilt only while it is null or empty, so once it holds a key,
                // later SetAction calls do not change what Capabilities returns.
                if (this._capabilities == null || this._capabilities.Count == 0)
                    this._capabilities = this._actionDictionnary.Where(c => c.Value != null).Select(c => c.Key).ToList();
                return this._capabilities;
            }
        } 

        ///<param name = "name"></param>
        public ConnectorLink(string name)
            : this(name, null, null, null, null, null) { }

        public ConnectorLink(string name, Action configure, Action importProduct, Action importUser, Action exportOrder, Action exportQuotation)
        {
            this.Name = name;
            this._actionDictionnary = new Dictionary<ConnectorActionEnum, Action>();
            // All keys are added with null first; the indexer assignments below then overwrite
            // only the five named slots and leave any other action null.
            _defaultCapabilities.ForEach(c => this._actionDictionnary.Add(c, null));
            this._actionDictionnary[ConnectorActionEnum.Configure] = configure;
            this._actionDictionnary[ConnectorActionEnum.ImportProduct] = importProduct;
            this._actionDictionnary[ConnectorActionEnum.ImportUser] = importUser;
            this._actionDictionnary[ConnectorActionEnum.ExportOrder] = exportOrder;
            this._actionDictionnary[ConnectorActionEnum.ExportQuotation] = exportQuotation;
        }

        public Action GetAction(ConnectorActionEnum actionType)
        {
            return this._actionDictionnary[actionType];
        }

        public void SetAction(ConnectorActionEnum actionType, Action action)
        {
            this._actionDictionnary[actionType] = action;
        }
    }
}
