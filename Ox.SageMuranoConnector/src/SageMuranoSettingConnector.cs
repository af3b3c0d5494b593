using System;
using System.IO;
using System.Globalization;
using System.Xml.Serialization;
using System.Diagnostics;
using Ox.Sys.OxServices.Data;
using Ox.SageMuranoConnector.Data;
using Ox.SageMuranoConnector.Resources;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;

namespace Ox.SageMuranoConnector
{
    /// <summary>
    /// Setting connector
    /// </summary>
    [Serializable]
    [DebuggerDisplay("ConnectionString= {ConnectionString}")]
    internal sealed class SageMuranoSettingConnector : ISageMuranoSettingConnector
    {
        #region Members

        /// <summary>
        /// Replaced by InnerSetDefault, so SetDefault discards any custom number format.
        /// </summary>
        private NumberFormatInfo formulaNumberFormat;
        /// <summary>
        /// Serialized with the object; it is false unless set explicitly.
        /// </summary>
        private bool _IsSavUserNamePswd = false;
        #endregion




        /// <summary>
        /// Creates a new instance of <see cref="SageMuranoSettingConnector" />.
        /// </summary>
        /// <param name="dbConnection">SageMuranoConnector database connection</param>
        public SageMuranoSettingConnector(IOxDbConnection dbConnection)
        {
            // Each constructor sets defaults and creates the predicate list itself, even the one
            // that chains to this(). Both calls run twice there, and the second pass replaces the
            // first objects.
            InnerSetDefault();
            predicates = new OxConnectorEntity.PredicateSQLCommandList();
            // Checked after the defaults are set; dbConnection must be non-null and must carry a
            // non-empty connection string.
            if (dbConnection == null)
            {
                throw new OxArgumentNullException("dbConnection");
            }

            // Reads the string through dbConnection.DbConnection, so a null inner connection fails
            // here and not as an argument error.
            if (STRUtils.IsNullOrEmpty(dbConnection.DbConnection.ConnectionString))
            {
                throw new OxArgumentException("dbConnection.DbConnection.ConnectionString not defined!");
            }
            connectionString = dbConnection.DbConnection.ConnectionString;
        }


        /// <summary>
        /// Creates a new instance of <see cref="SageMuranoSettingConnector" />.
        /// </summary>
        /// <param name="connectionString">SageMuranoConnector connection string</param>
        public SageMuranoSettingConnector(string connectionString) :
            this()
        {
            InnerSetDefault();
            predicates = new OxConnectorEntity.PredicateSQLCommandList();
            if (STRUtils.IsNullOrEmpty(connectionString))
            {
                throw new OxArgumentException("connectionString not defined!");
            }

            this.connectionString = connectionString;
        }

        /// <summary>
        /// Creates a new instance of <see cref="SageMuranoSettingConnector" />.  This default constructor is to satisfy the coding guidelines.
        /// </summary>
        public SageMuranoSettingConnector()
        {
            InnerSetDefault();
            predicates = new OxConnectorEntity.PredicateSQLCommandList();
        }

        #region Methods


        /// <summary>
        /// Clone
        /// </summary>
        /// <returns></returns>
        public  object Clone()
        {
            // A shallow copy: the clone shares the predicate list and the number format with the
            // original, so adding a filter to one shows up in the other.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// Returns an object that provides formatting services for the specified type.
        /// </summary>
        /// <param name="formatType"> the type to which to format the specified number</param>
        /// <returns>an instance of the type
        /// indicated by <paramref name="formatType"/>, if the object provides
        ///    formatting services</returns>
        public object GetFormat(System.Type formatType)
        {
            // Delegates to the instance format created by InnerSetDefault.
            return formulaNumberFormat.GetFormat(formatType);
        }



        #endregion

        #region ISettings Members

        /// <summary>
        /// ConnectionString
        /// </summary>
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }
            set
            {
                // Empty and null are both rejected; the parameterless constructor is the only way
                // to leave the string unset (null).
                if (STRUtils.IsNullOrEmpty(value))
                {
                    throw new OxArgumentException("connectionString not defined!");
                }
                connectionString = value;
            }
        }


        /// <summary>
        /// Permission de modification de la session SageMurano
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }


        /// <summary>get connector title</summary>
        /// <value>always SR.Title</value>
        public string Title
        {
            get
            {
                return  Ox.SageMuranoConnector.Resources.SR.Title;
            }
        }



        /// <summary>get communication format</summary>
        /// <value>brief overview</value>
        public string InputStreamFormat
        {
            get
            {
                return "SageMurano";
            }
        }

     



        /// <summary>
        /// Gets the number format
        /// </summary>
        public NumberFormatInfo NumberFormat
        {
            get
            {
                return formulaNumberFormat;
            }
        }


        #endregion


        #region IXmlSetting Members

        /// <summary>
        /// Returns the given setting unchanged
        /// </summary>
        /// <param name="setting">the setting to return</param>
        /// <returns>the given setting</returns>
        public OxConnectorEntity.ISettingConnector ReadOnly(OxConnectorEntity.ISettingConnector setting)
        {
            // Does not wrap or copy anything; the same instance comes back.
            return setting;
        }


        #region Write Methods


        #region file
        /// <summary>
        /// Saves the setting in binary form to a file.
        /// </summary>
        /// <param name="fileName">file to write to</param>
        public void SaveSetting(string fileName)
        {
            
            // Binary serialization writes the whole object, including the connection string and
            // the predicates.
            SerializationUtils.SaveObjectBinnary(fileName, this);

        }
        #endregion


        #region byteArray

        /// <summary>
        /// Retreive SageMuranoSettingConnector as a byte array
        /// </summary>
        /// <returns>a byte array containing the serialized setting.</returns>
        public byte[] SaveSetting()
        {
            byte[] result;
            result = SerializationUtils.SaveObjectBinnary(this);

            return result;
        }



        /// <summary>
        /// Saves the SageMuranoSettingConnector to a stream.
        /// </summary>
        /// <param name="stream">strea,mto write to</param>
        /// <param name="leaveToOpen"> Set to true to signal the underlying StreamWriter that its destruction will not close the stream. </param>
        public void SaveSetting(Stream stream, bool leaveToOpen)
        {
            // leaveToOpen decides whether the caller keeps ownership of the stream after writing.
            SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
        }
        #endregion
        #endregion




        /// <summary>
        /// Sets all properties to default setting
        /// </summary>
        protected internal void InnerSetDefault()
        {
            // Creating a new instance makes every connector's format independent of the others.
            formulaNumberFormat = new NumberFormatInfo();
        }


        /// <summary>
        /// Sets all properties to default setting
        /// </summary>
        public void SetDefault()
        {
            InnerSetDefault();
        }





        #endregion
         /// <summary>
        /// Get or set the connection string
        /// </summary>
        private string connectionString;



        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns the raw connection string; a connector built without one gives null.
            return connectionString;
        }

    


        #region IPredicateSQLCommandContainer Members

        public void RemovePredicate(string tableName)
        {
            predicates.RemovePredicate(tableName);
        }

        /// <summary>
        /// The dispose flag decides whether the removed predicate is disposed; the removed
        /// predicate is returned either way.
        /// </summary>
        public OxConnectorEntity.IPredicateSQLCommand RemovePredicate(string tableName, bool dispose)
        {
            return predicates.RemovePredicate(tableName,dispose);
        }

        public OxConnectorEntity.IPredicateSQLCommand[] Predicates
        {
            get 
            {
                return predicates.Predicates;
            }
        }

        #endregion

        #region IProvideDataCriteriaFilter Members

        public OxConnectorEntity.IPredicateSQLCommand GetPredicate(string tableName)
        {
            return predicates.GetPredicate(tableName);
        }

        /// <summary>
        /// Filters are keyed by table name; the list itself decides what happens when a name is
        /// added twice.
        /// </summary>
        public OxConnectorEntity.IPredicateSQLCommand AddPredicate(string tableName, IITCCritere predicate)
        {
            return predicates.AddPredicate(tableName, predicate);
          }

        public void AddPredicate(OxConnectorEntity.IPredicateSQLCommand predicate)
        {
            predicates.AddPredicate(predicate);
        }

        public bool ContainsPredicate(string tableName)
        {
            return predicates.ContainsPredicate(tableName);
        }


        /// <summary>
        /// Created by every constructor, so it is never null after construction; clones share it.
        /// </summary>
        private OxConnectorEntity.PredicateSQLCommandList predicates;

        #endregion



        #region ISageMuranoSettingConnector Members


        /// <summary>
        /// indique si le que le user name et le mot de passe doivent être sauvegarder dans le document d'affaire
        /// </summary>
        public bool IsSavUserNamePswd
        {
            get
            {
                return _IsSavUserNamePswd;
            }
            set
            {
                _IsSavUserNamePswd = value;
            }
        }

        #endregion
    }
}
