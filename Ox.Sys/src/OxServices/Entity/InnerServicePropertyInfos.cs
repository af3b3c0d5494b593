/*
 * In-memory IServicePropertyInfos that stores a value type, a default value, options and an order
 * fixed at construction. It also holds three names, Name, IdentifName and FieldName, which all
 * start equal and can each be changed separately.
 */
using System;
using Ox.Sys.ModelException;
using IxdeNia.Sys.Utils;

namespace Ox.Sys.OxServices.Entity
{
    sealed class InnerServicePropertyInfos : IServicePropertyInfos
    {
        #region fields
        private Type typeOfValue;
        private object defaultValue;
        private ServicePropertyOptions options;
        private String name;
        private string identifName;
        /// <summary>
        /// When these infos back a description member, this is the value DescriptionEntity sorts
        /// members by.
        /// </summary>
        private int order;
        private String fieldName;
        #endregion fields

        #region IServicePropertyInfos Membres

        public String FieldName { get { return fieldName; } set { fieldName = value; } }
        public string IdentifName { get { return identifName; } set { identifName = value; } }
        public int Order { get { return order; } }

        public String Name { get { return name; } set { name = value; } }
        public Type TypeOfValue { get { return typeOfValue; } }
        public object DefaultValue { get { return defaultValue; } }
        public ServicePropertyOptions Options { get { return options; } }
        #endregion

        #region constructor
        /// <summary>
        /// Example: name Total gives Name, IdentifName and FieldName all equal to Total; later
        /// setting Name does not change the other two.
        /// </summary>
        public InnerServicePropertyInfos(String name, Type typeOfValue, object defaultValue, ServicePropertyOptions options, int order)
        {
            this.typeOfValue = typeOfValue;
            this.defaultValue = defaultValue;
            this.options = options;
            this.name = name;
            this.identifName = name;
            this.fieldName = name;
            this.order = order;
        }
        #endregion
    }
}
