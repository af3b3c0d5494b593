using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using OxConnectorEntity.Contracts;
using OxConnectorEntity.Ressources;

namespace OxConnectorEntity
{
    /// <summary>
    /// Permet d'associer une colonne d'un connecteur a une <see cref="ISchemaEntity"/>
    /// </summary>
    [Serializable]
    [XmlRootAttribute("MapSourceDestination")]
    [DebuggerDisplay("ColumnNameSource = {ColumnNameSource}; DataType = {DataType}; IsError = {IsError}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    internal sealed class MapColumn : IMapColumn, IMapInfo, IComparable, IComparable<IMapColumn>, ISetResultMapColumn, ISupportInitialize, ISerializable, IComparable<MapColumn>
    {
        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        private string columnNameSource;
        /// <summary>
        /// Represente le resultat du processus
        /// </summary>
        private ResultService result;
        /// <summary>
        /// Represente <see cref="IMapColumn.IgnoreIdleError"/>
        /// </summary>
        private bool ignoreIdleError;
        /// <summary>
        /// Convertisseur
        /// </summary>
        private IConnectorDataConverter _Converter;
        /// <summary>
        /// Represente la sérialization de la chaine <see cref="ColumnNameSource"/>.
        /// </summary>
        private static readonly string cst_ColumnNameSource = "columnNameSource";
        /// <summary>
        /// Represente la sérialization de l'object <see cref="Result"/>.
        /// </summary>
        private static readonly string cst_Result = "result";
        /// <summary>
        /// Represente la sérialization du booléen <see cref="IgnoreIdleError"/>.
        /// </summary>
        private static readonly string cst_IgnoreIdlError = "ignoreIdlError";
        /// <summary>
        /// Represente la sérialization de l'objet <see cref="Converter"/>.
        /// </summary>
        private static readonly string cst_Converter = "converter";
        /// <summary>
        /// Represente la sérialization du booléen <see cref="CanConvert"/>.
        /// </summary>
        private static readonly string cst_CanConvert = "canConvert";
        /// <summary>
        /// Represente la sérialization du type de objet <see cref="Converter"/>.
        /// </summary>
        private static readonly string cst_TypeOfConverter = "typeOfConverter";

        /// <summary>
        /// INitialisation
        /// </summary>
        private bool _Init;
        /// <summary>
        /// Evenement sur une collection <see cref="IMapColumnCollection"/>
        /// </summary>
        /// <remarks>
        /// Fonction réservé pour <see cref="SchemaEntity.GetMapColumn"/>
        /// </remarks>
        public event MapColumnIgnoreIdleErrorChangingHandler IgnoreIdleErrorChanging;

        /// <summary>
        /// Evènement lorsque la propriété <see cref="IgnoreIdleError" /> est modifiée
        /// </summary>
        public event MapColumnIgnoreIdleErrorChangedHandler IgnoreIdleErrorChanged;

        /// <summary>
        /// Indique si la converion est défini
        /// </summary>
        public bool CanConvert
        {
            get { return _Converter != null; }
        }

        /// <summary>
        /// Obtient le convertisseur
        /// </summary>
        /// <value>
        /// Pour convertir une certaine valeur lue à partir d'un ensemble de données
        /// <see cref="ISchemaEntity.ReaderField(string)"/> vers une valeur ecrite dans un ensemble de données
        /// <see cref="IDataTableJonction.Execute(Ox.Sys.OxServices.Contracts.IDescriptionJonctionTable)"/>
        /// donness.
        /// </value>
        public IConnectorDataConverter Converter
        {
            get { return _Converter; }
            set
            {
                // Assigning the same reference is a no-op. Otherwise the previous converter is
                // released before the new one is stored, so this column owns its converter.
                if (!object.ReferenceEquals(_Converter, value))
                {
                    ClassUtils.FreeAndNull(ref _Converter);
                    _Converter = value;
                }
            }
        }

        private void DoIgnoreIdleErrorChanged(ref bool before, bool after, MapColumnIgnoreIdleErrorChangingHandler eventChanging, MapColumnIgnoreIdleErrorChangedHandler eventChanged)
        {
            // While initialising (BeginInit to EndInit, including deserialization) the value is
            // stored directly, with no events and no cancellation.
            if (_Init)
            {
                before = after;
                return;
            }
            // Despite its name, equals is true when the value actually changes; unchanged values
            // raise no event.
            bool equals = after != before;
            bool cancel = false;
            if (equals)
            {
                if (eventChanging != null)
                {
                    MapColumnIgnoreIdleErrorChangingArgs ce_Args = new MapColumnIgnoreIdleErrorChangingArgs(before, after, result);
                    eventChanging(this, ce_Args);
                    cancel = ce_Args.Cancel;
                    // A Changing handler may replace the result, and that result is what the
                    // Changed event and IsError see afterwards.
                    result = (ResultService)ce_Args.Result;
                }
                if (!cancel)
                {
                    before = after;
                }
            }
            // Changed fires only after a real, uncancelled change.
            if (equals && !cancel && eventChanged != null)
            {
                eventChanged(this, new MapColumnIgnoreIdleErrorChangedArgs(result));
            }
        }

        #region IMapColumn Members
        /// <summary>
        /// Si <c>True</c>, les erreurs de type <see cref="IResultBuilder.FailureMandatoryValue"/> sont ignorées.
        /// </summary>
        [Browsable(false)]
        public bool IgnoreIdleError
        {
            get { return ignoreIdleError; }
            set
            {
                DoIgnoreIdleErrorChanged(ref ignoreIdleError, value, IgnoreIdleErrorChanging, IgnoreIdleErrorChanged);
            }
        }

        /// <summary>
        /// Indique si le mapping de la table comporte au moins une erreur.
        /// </summary>
        [Browsable(true)]
        public bool IsError
        {
            get
            {
                if (result == null)
                {
                    return false;
                }
                return result.IsError;
            }
        }

        /// <summary>
        /// Renvoi le nom de la colonne source.
        /// </summary>
        [Browsable(true)]
        public string ColumnNameSource
        {
            get { return columnNameSource; }
            internal set { columnNameSource = value; }
        }

        /// <summary>
        /// Renvoi le Resultat du mapping de la colonne
        /// </summary>
        [Browsable(true)]
        public IResult Result
        {
            get { return result; }
        }
        #endregion IMapColumn Members

        #region CONSTRUCTOR
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MapColumn"/>
        /// </summary>
        internal MapColumn()
        {
            result = new ResultService();
        }
        #endregion CONSTRUCTOR

        #region METHOD OVERRIDE

        /// <summary>
        /// Renvoi la colonne source <see cref="ColumnNameSource"/>.
        /// </summary>
        public override string ToString()
        {
            return columnNameSource.ToString();
        }

        /// <summary>
        /// Renvoi un code de hachage
        /// </summary>
        /// <returns>Code de hachage pour le string <see cref="ColumnNameSource"/>..</returns>
        public override int GetHashCode()
        {
            // The hash uses the lowercased name, consistent with the case-insensitive Equals. This
            // throws if ColumnNameSource is null.
            return columnNameSource.ToLowerInvariant().GetHashCode();
        }

        /// <summary>
        /// Renvoi vrai si l'object courant est identique a l'object donnée.
        /// </summary>
        /// <param name="obj">Le object a comparer.</param>
        /// <returns>Vrai si les deux objets sont considérés identique.</returns>
        public override bool Equals(object obj)
        {
            IMapColumn compMapCol = obj as IMapColumn;
            if (compMapCol == null)
            {
                return false;
            }
            else
            {
                // Equality compares only the column names, case-insensitively through IdemTEXT,
                // against any IMapColumn.
                return STRUtils.IdemTEXT(compMapCol.ColumnNameSource, this.columnNameSource);
            }
        }

        #endregion METHOD OVERRIDE

        #region PROPERTY Implicite
        IResult IMapColumn.Result
        {
            get { return result; }
        }
        #endregion PROPERTY Implicite

        #region ISupportInitialize Members
        void ISupportInitialize.BeginInit()
        {
            // Nested initialisation is refused; EndInit must be called before BeginInit is called
            // again.
            if (_Init)
            {
                throw new OxTechnicalException("BeginInit()");
            }
            _Init = true;
        }

        void ISupportInitialize.EndInit()
        {
            _Init = false;
        }
        #endregion

        #region ISetResultMapColumn Members

        ResultService ISetResultMapColumn.ResultService
        {
            get
            {
                return result;
            }
            set
            {
                result = value;
            }
        }

        #endregion
        #region SERIALIZATION
        /// <summary>
        /// Permet d'initialiser une nouvelle instance de l'objet à partir des informations sérializés.
        /// </summary>
        /// <param name="info">Les valeurs sérializés de cet objet.</param>
        /// <param name="context"><see cref="StreamingContext"/> ( <see cref="ISerializable"/>et <see cref="ISafeSerializationData"/>
        /// )</param>
        internal MapColumn(SerializationInfo info, StreamingContext context)
        {
            ((ISupportInitialize)this).BeginInit();
            try
            {
                this.columnNameSource = info.GetString(MapColumn.cst_ColumnNameSource);
                // The serialized result may replace the ResultService that the constructor would
                // otherwise create, and it can be null.
                this.result = (ResultService)info.GetValue(MapColumn.cst_Result, typeof(ResultService));
                this.ignoreIdleError = info.GetBoolean(cst_IgnoreIdlError);
                // The converter is read back using its own stored runtime type. These keys must
                // stay in step with GetObjectData.
                if (info.GetBoolean(cst_CanConvert))
                {
                    Type s_Type = (Type)info.GetValue(cst_TypeOfConverter, typeof(Type));
                    this._Converter = (IConnectorDataConverter)info.GetValue(cst_Converter, s_Type);
                }
            }
            finally
            {
                ((ISupportInitialize)this).EndInit();
            }
        }

        /// <summary>
        /// Méthode uniquement prise en charge lors de la sérialization.
        /// Permet d'obtenir les données sérialisées.
        /// </summary>
        /// <param name="info">Les valeurs sérializés de cet objet.</param>
        /// <param name="context"><see cref="StreamingContext"/> ( <see cref="ISerializable"/> et <see cref="ISafeSerializationData"/>
        /// )</param>
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(MapColumn.cst_ColumnNameSource, this.columnNameSource);
            info.AddValue(MapColumn.cst_Result, this.result, typeof(ResultService));
            info.AddValue(MapColumn.cst_IgnoreIdlError, this.ignoreIdleError);
            info.AddValue(cst_CanConvert, this.CanConvert);
            if (this.CanConvert)
            {
                // The concrete converter type is written before the converter so that
                // deserialization can ask for that type.
                info.AddValue(cst_TypeOfConverter, this._Converter.GetType());
                info.AddValue(cst_Converter, this._Converter);
            }
        }

        #endregion SERIALIZATION

        #region IComparable
        public int CompareTo(object obj)
        {
            try
            {
                IMapColumn other = (IMapColumn)obj;
                // Ordering is ordinal and case-sensitive, unlike Equals. A wrong type or a null
                // argument is wrapped in OxTechnicalException.
                return columnNameSource.CompareTo(other.ColumnNameSource);
            }
            catch (Exception ex)
            {
                throw new OxTechnicalException("obj", ex);
            }
        }

        #endregion

        #region IComparable<MapColumn> Members

        public int CompareTo(MapColumn other)
        {
            // This throws NullReferenceException when other or this column name is null; it is not
            // wrapped.
            return columnNameSource.CompareTo(other.ColumnNameSource);
        }

        #endregion

        #region IComparable<IMapColumn> Members

        public int CompareTo(IMapColumn other)
        {
            return columnNameSource.CompareTo(other.ColumnNameSource);
        }

        #endregion
    }
}
