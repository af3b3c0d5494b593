/*
 * Abstract base for data objects that adds an application identifier and an optional GUID to the
 * columns inherited from BaseInfosData, and takes part in the IMiroVanPlugIn contract. Both values
 * sit in plain fields behind pass-through accessors, with no validation or defaulting.
 */
using System;
using System.Xml.Serialization;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using IxdeNia.Sys.ITCData.Data.Query.Configuration;
using Ox.InternalConstants;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.WinCRUDServices.Triggers;

namespace Ox.WinCRUDServices
{
    /// <summary>
    /// Marked Serializable for .NET runtime serialization; of the two fields, only _appId carries
    /// FieldMapping and contract attributes.
    /// </summary>
    [Serializable]
    public abstract class BaseExternalData : BaseInfosData, IMiroVanPlugIn
    {
        /// <summary>
        /// Application ID
        /// </summary>
        [FieldMapping("AppID")]
        [ContratDataMemberCIL(typeof(IMiroVanPlugIn), "AppID", Filter = FiltreContratDataMemberType.Match, IgnoreCase = true)]
        private string _appId;
        /// <summary>
        /// GUID
        /// </summary>
        private Guid? _uID;

        /// <summary>
        /// AppID Accessor
        /// </summary>
        public string AppID
        {
            get { return _appId; }
            set { _appId = value; }
        }

        /// <summary>
        /// UUID
        /// </summary>
        public Guid? UID
        {
            // The backing field has no mapping attribute, and null means no GUID has been
            // assigned.
            get { return _uID; }
            set { _uID = value; }
        }

        #region CTOR

        /// <summary>
        /// Hands the caller identity up to BaseInfosData, which passes it on to ValnetiaData.
        /// </summary>
        protected internal BaseExternalData(IWSIdentity identity)
            : base(identity)
        {
        }

        /// <summary>
        /// Leaves the identity unset; AppID and UID both start as null.
        /// </summary>
        protected internal BaseExternalData()
        { }
        #endregion

    }
}
