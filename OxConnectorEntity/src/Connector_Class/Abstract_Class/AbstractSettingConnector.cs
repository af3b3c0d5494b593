/*
 * Serializable base for connector settings: a required connection string, per-table SQL predicates
 * kept in a PredicateSQLCommandList, and a number format that also serves as the IFormatProvider.
 * SetDefault is the only place the format is created, so it has to run before NumberFormat or
 * GetFormat are used. Settings are saved by binary serialization to a file, a byte array or a
 * stream, and Clone makes a shallow copy.
 */
using System;
using System.Globalization;
using System.IO;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Utils;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace OxConnectorEntity.Connector_Class.Abstract_Class
{
    [Serializable]
    public abstract class AbstractSettingConnector
        : ISettingConnector
    {

        public  abstract string Title
        {
            get;
        }

        public  abstract string InputStreamFormat
        {
            get ;
            
        }

        private string _connectionString;
        public  string ConnectionString
        {
            get { return _connectionString; }
            set {

                // Null or empty values are rejected, so once set, the connection string is never
                // blank.
                if(STRUtils.IsNullOrEmpty(value))
                {
                    throw new OxArgumentException("connectionString not defined!");
                }
                _connectionString = value; 
            }
        }

        public virtual bool IsSavUserNamePswd
        {
            get;
            set;
        }

       
        #region PredicateSQLCommandList
        /// <summary>
        /// All predicate members delegate to this one list, keyed by table name.
        /// </summary>
        private readonly PredicateSQLCommandList _predicates = new PredicateSQLCommandList();

        public IPredicateSQLCommand[] Predicates
        {
            get { return _predicates.Predicates; }
        }

        public IPredicateSQLCommand GetPredicate(string tableName)
        {
            return _predicates.GetPredicate(tableName);
        }

        public IPredicateSQLCommand AddPredicate(string tableName, IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere predicate)
        {
           return _predicates.AddPredicate(tableName, predicate);
        }

        public void RemovePredicate(string tableName)
        {
            _predicates.RemovePredicate(tableName);
        }

        public IPredicateSQLCommand RemovePredicate(string tableName, bool dispose)
        {
            return _predicates.RemovePredicate(tableName, dispose); 
        }

        public void AddPredicate(IPredicateSQLCommand predicate)
        {
            _predicates.AddPredicate(predicate);
        }

        public bool ContainsPredicate(string tableName)
        {
            return _predicates.ContainsPredicate(tableName);
        }

        #endregion PredicateSQLCommandList

        /// <summary>
        /// Obtient si le paramettre est seulement en lecture
        /// </summary>
        public bool IsReadOnly
        {
            get { return false; }
        }

        private NumberFormatInfo _formulaNumberFormat;
        public virtual NumberFormatInfo NumberFormat
        {
            get { return _formulaNumberFormat; }
        }

        /// <summary>
        /// Returns the argument itself unchanged; no read-only wrapper is built.
        /// </summary>
        public ISettingConnector ReadOnly(ISettingConnector setting)
        {
            return setting;
        }

        /// <summary>
        /// Serializes this object in binary form through SerializationUtils; the overloads differ
        /// only in the target.
        /// </summary>
        public void SaveSetting(string fileName)
        {
            SerializationUtils.SaveObjectBinnary(fileName, this);
        }

        public byte[] SaveSetting()
        {
            return SerializationUtils.SaveObjectBinnary(this);
        }

        public void SaveSetting(Stream stream, bool leaveToOpen)
        {
            SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
        }

        /// <summary>
        /// Overrides should call the base so that the number format gets created.
        /// </summary>
        public virtual void SetDefault()
        {

            _formulaNumberFormat = new System.Globalization.NumberFormatInfo();
        }


        protected AbstractSettingConnector()
          
        {
        }

        #region ICloneable Members

        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the predicate list and the NumberFormatInfo
        /// with the original, so changing predicates on one changes the other.
        /// </summary>
        public object Clone()
        {

            return this.MemberwiseClone();
        }

        #endregion

        #region IFormatProvider Members

        /// <summary>
        /// Delegates to the NumberFormatInfo created by SetDefault.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            return this._formulaNumberFormat.GetFormat(formatType);
        }

        #endregion
    }
}
