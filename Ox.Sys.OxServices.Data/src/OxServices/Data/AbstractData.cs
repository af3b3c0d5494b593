using System;
using System.Diagnostics;
using System.Xml.Serialization;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Entity;

namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Identity is ValnetiaId. Equals and GetHashCode use only that value, so objects with the same
    /// ValnetiaId but different Id are equal.
    /// </summary>
    [DebuggerDisplay("ValnetiaId = {ValnetiaId}; Id = {Id}")]
    [ProviderConfigurationQuery(typeof(ITCProviderServeurConnexion))]
    [FileConfigQuery("ConnectionString")]
    [SettingDBErrorHandler("OxWeb.Base.Data.WebDBErrorHandlerLog,OxWeb.Base", false, DbErrorOnly = true)]

    abstract public class AbstractData: OxObject, IData
    {


        #region "Constructors"

        protected AbstractData(IData data)
        {   
            this.ValnetiaId = data.ValnetiaId;
            this.Id= data.Id;
        }

        protected AbstractData(int valnetiaId)
        {
            this.ValnetiaId = valnetiaId;
        }

        #endregion

        #region Méthodes

        public override int GetHashCode()
        {
                return this.ValnetiaId.GetHashCode();
        }

        protected virtual void DoInitData()
        {
            
        }

        public override bool Equals(object obj)
        {
            bool result = base.Equals(obj);
            if (!result)
            {
                IData objData = obj as IData;
                if (objData != null)
                {

                    // Any IData counts, even one of another class, as long as ValnetiaId matches.
                    result = objData.ValnetiaId == this.ValnetiaId;
                }
            }
            return result;
        }

        /// <summary>
        /// Only this constructor calls DoInitData. It runs before the derived constructor body, so
        /// subclass fields set there are not yet assigned.
        /// </summary>
        protected AbstractData(): base()
        {
            this.DoInitData();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Id is not written to XML. ValnetiaId is written as the element OxId.
        /// </summary>
        [XmlIgnore]
        public abstract int Id
        {
            get;
            set;

        }

        [XmlElement(ElementName = "OxId")]
        public abstract int ValnetiaId
        {
            get;
            set;
        }



        #endregion

        #region "ICloneable" Membres
        public virtual object Clone()
        {
            // Shallow copy: reference members are shared with the original.
            return base.MemberwiseClone();
        }

        #endregion
    }
}
