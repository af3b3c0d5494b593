#region Using Directives
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System.ComponentModel;
using System.Collections;
using System.Xml;
using System.Xml.Serialization;

using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
#endregion

namespace Ox.Sys.OxServices
{
    #region DataResultService

    /// <summary>
    /// Classe DataResult contenant le résultat d'un service et sa donnée.
    /// </summary>
    [Serializable]
    [XmlRoot("DataResultService")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DataResultService<T> : ResultService, IDataResult<T>, IOxGetData
    {
        #region fields

        private const string cst_XmlNameElementData = "Data";

        /// <summary>
        /// Donnnées que l'on souhaite traiter.
        /// </summary>
        private T data;

        /// <summary>
        /// Type des donnnées que l'on souhaite traiter.
        /// </summary>
        [NonSerialized()]
        private Type typeOfData;

        /// <summary>
        /// Indique si la donnée est disposée par cette instance.
        /// </summary>
        [NonSerialized()]
        private bool disposeData = true;

        #endregion

        #region Methods statics

        /// <summary>
        /// Créé un résultat de service avec le code transmis et une data null.
        /// </summary>
        public static DataResultService<T> EmptyDataResult(int statusCode)
        {
            // Status code only, with default(T) as data and an empty error text.
            return new DataResultService<T>(default(T), statusCode, string.Empty);
        }

        /// <summary>
        /// Créé un résultat de service cst_200_SuccessOperation avec une data null.
        /// </summary>
        public static DataResultService<T> EmptyDataResult()
        {
            return DataResultService<T>.EmptyDataResult(200);
        }

        /// <summary>
        /// Permet de caster le DataResultService en IResult.
        /// </summary>
        /// <param name="dataresult"></param>
        public static IResult CastToIResult<Data>(DataResultService<Data> dataresult)
        {
            return dataresult;
        }

        /// <summary>
        /// Créé une copie de l'objet source en registrant la data en tant que data typée par IData.
        /// La source est disposée après copie et son boolean DisposeData est repris.
        /// </summary>
        /// <typeparam name="IData">
        /// La data issu du dataresult type Data doit impérativement implémenter IData
        /// </typeparam>
        /// <param name="dataresult">Source dataresult<Data>.</param>
        /// <returns>IDataResult<IData>.</returns>
        public static IDataResult<IData> CopyAndCast<Data, IData>(IDataResult<Data> dataresult) where Data : IData
        {
            // Disposes the source after the copy and carries over its DisposeData flag.
            return DataResultService<T>.CopyAndCast<Data, IData>(dataresult, true);
        }

        /// <summary>
        /// Créé une copie de l'objet source en registrant la data en tant que data typée par IData.
        /// Le boolean DisposeData est repris de la source si elle est disposée, sinon il vaut False.
        /// </summary>
        /// <typeparam name="IData">
        /// La data issu du dataresult type Data doit impérativement implémenter IData
        /// </typeparam>
        /// <param name="dataresult">Source dataresult<Data>.</param>
        /// <param name="disposeSource">
        /// Définit un comportement au moment de la copie.
        /// Si True la source 'dataresult' sera disposée après copie.
        /// </param>
        /// <returns>
        /// IDataResult<IData>.
        /// Si DisposeSource est à True la source 'dataresult' aura sa data registrée à Null.
        /// </returns>
        public static IDataResult<IData> CopyAndCast<Data, IData>(IDataResult<Data> dataresult, bool disposeSource) where Data : IData
        {
            // The new result is typed on IData, so the data is held by the interface type and not
            // the concrete one.
            DataResultService<IData> newresult = new DataResultService<IData>();
            try
            {
                newresult.SetResult(dataresult);
                // Null data is kept as default(IData) rather than cast.
                if (dataresult.Data != null)
                {
                    newresult.data = dataresult.Data;
                }
                else
                {
                    newresult.data = default(IData);
                }

                return newresult;
            }
            finally
            {
                // This runs even if the copy throws, so the source is still disposed when
                // disposeSource is true.
                if (disposeSource)
                {
                    // The source data is cleared before the source is disposed, so the source's
                    // dispose cannot free the data now held by the copy; ownership moves to the
                    // new result.
                    newresult.disposeData = ((DataResultService<Data>)dataresult).DisposeData;
                    ((DataResultService<Data>)dataresult).data = default(Data);
                    dataresult.Dispose();
                }
                else
                {
                    // Without disposing the source, both results hold the same data, so the copy
                    // must never free it.
                    newresult.disposeData = false;
                }

                // Done last so TypeOfData matches the data actually stored, whichever branch ran.
                newresult.RefreshTypeOfData();
            }

        }

        #endregion

        #region properties

        /// <summary>
        /// Renvoie true si la data sera disposée par cette instance.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public bool DisposeData
        {
            get { return this.disposeData; }
        }

        /// <summary>
        /// Informe du typeof de la data détenu par le result.
        /// </summary>
        [XmlIgnore()]
        [Browsable(false)]
        public Type TypeOfData
        {
            get { return this.typeOfData; }
        }

        #endregion
        #region private methodes privates

        private void RefreshTypeOfData()
        {
            // Takes the runtime type when data is present, e.g. a subclass of T; falls back to T
            // when data is null.
            this.typeOfData = (this.data != null) ? this.data.GetType() : typeof(T);
        }
        #endregion

        #region over methods

        /// <summary>
        /// Frees the data only when this instance owns it, then always runs the base dispose.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {
                if (this.disposeData == true)
                {
                    ClassUtils.FreeAndNull<T>(ref this.data);
                }
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        #region Constructeurs
        /// <summary>
        ///  Initializes the class. 
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="statusSubCode"></param>
        /// <param name="errorDetails"></param>
        public DataResultService(int statusCode, int statusSubCode, string errorDetails)
            : base(statusCode, statusSubCode, errorDetails)
        {
            // Goes through the Data setter so TypeOfData is set as well.
            this.Data = default(T);
        }

        /// <summary>
        /// Initializes the class. 
        /// </summary>
        /// <param name="statusCode"></param>
        /// <param name="statusSubCode"></param>
        /// <param name="errorDetails"></param>
        /// <param name="error"></param>
        public DataResultService(int statusCode, int statusSubCode, string errorDetails, Exception error)
            : base(statusCode, statusSubCode, errorDetails, error)
        {
            this.Data = default(T);
        }

        /// <param name="data"></param>
        /// <param name="result"></param>
        public DataResultService(T data, IResult result)
            : base(result.StatusCode, result.StatusSubCode, result.ErrorDetails, result.Error)
        {
            this.Data = data;
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        public DataResultService(T data, int statusCode, string errorDetails, Exception error)
            : base(statusCode, errorDetails, error)
        {
            this.Data = data;
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        /// <param name="data"></param>
        public DataResultService(T data, int status, string errorDetails)
            : this(data, status, errorDetails, null)
        {
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        /// <param name="data"></param>
        public DataResultService(T data, int status)
            : this(data, status, null, null)
        {
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        /// <param name="data"></param>
        public DataResultService(T data)
            : this(data, 200)
        {
        }

        /// <summary>
        /// Used by XML deserialization and by validators built with new(): status 200 and no data.
        /// </summary>
        public DataResultService()
            : this(default(T), 200)
        {
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        /// <param name="disposeData"></param>
        public DataResultService(bool disposeData, T data)
            : this(data, 200)
        {
            // Set after the chained constructor has stored the data, so it only affects later
            // frees.
            this.disposeData = disposeData;
        }

        /// <summary>
        /// Renvoi de la data en cas de Success
        /// </summary>
        /// <param name="disposeData"></param>
        public DataResultService(bool disposeData)
            : this(default(T), 200)
        {
            this.disposeData = disposeData;
        }

        /// <summary>
        /// Constructor specific for serialization/deserialization
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DataResultService(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }


        #endregion

        #region CheckData methods
        /// <summary>
        /// Permet de verifier le type de data.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="throwError"></param>
        /// <param name="exception"></param>
        public static bool CheckData(object data, Type type,
                                          bool throwError, Exception exception)
        {
            // Si le type est null on le signale à l'utilisateur
            if (type == null)
            {
                // A null type is a caller error and always throws, whatever throwError says.
                throw new OxArgumentNullException("type");
            }

            // Si la data est à null on ne le signal pas.(TRUE)
            if (data == null)
            {
                // Null data counts as matching any type.
                return true;
            }
            // Sinon on test le type de la data tramsmise
            if (ClassUtils.ClassIs(type, data) == true)
            {
                return true;
            }

            // A mismatch returns false unless throwError is true; a given exception is thrown as
            // is, otherwise an invalid cast is raised.
            if (throwError == true)
            {
                if (exception != null)
                {
                    throw exception;
                }
                else
                {
                    throw new OxInvalidCastException("Invalid cast :" +
                                                      type.GetType().FullName +
                                                      " --> " +
                                                      data.GetType().FullName);
                }
            }

            return false;
        }

        #endregion
        #region methods

        public object GetObject()
        {
            return this.data;
        }

        /// <summary>
        /// Permet de vérifier le DATA par le Type.
        /// </summary>
        public bool CheckData(Type type, bool throwError, Exception exception)
        {
            return DataResultService<T>.CheckData(this.data, type, throwError,
                                                            exception);
        }

        /// <summary>
        /// Permet de vérifier le DATA par le Type.
        /// </summary>
        public bool CheckData(Type type, bool throwError)
        {
            return this.CheckData(type, throwError, null);
        }

        /// <summary>
        /// Permet de vérifier le DATA par le Type.
        /// </summary>
        public bool CheckData(Type type)
        {
            return this.CheckData(type, false, null);
        }

        #endregion

        #region data en lecture-ecriture

        /// <summary>
        /// Setting a new value frees the previous one first when this instance owns it, so a caller
        /// must not keep using the old value.
        /// </summary>
        public T Data
        {
            get { return this.data; }
            set
            {
                // Reassigning the same instance while owned frees it before it is stored again.
                if (this.data != null && this.disposeData == true)
                {
                    ClassUtils.FreeAndNull<T>(ref this.data);
                }
                this.data = value;
                this.RefreshTypeOfData();
            }
        }

        /// <summary>
        /// Boxes through object so any IT can be asked for; a wrong IT throws InvalidCastException.
        /// </summary>
        public IT ExtractData<IT>()
        {
            return (IT)(object)this.ExtractData();
        }


        /// <summary>
        /// Hands the data to the caller and clears the field in finally, so a later dispose no
        /// longer frees it.
        /// </summary>
        public T ExtractData()
        {
            try
            {
                return this.data;
            }
            finally
            {
                // typeOfData is left as it was; only the data reference is cleared.
                this.data = default(T);
            }
        }

        public void SetResult(IDataResult<T> result)
        {
            base.SetResult(result);
            // Goes through the setter, so data owned by this instance is freed before the data of
            // result replaces it.
            this.Data = result.Data;

        }
        #endregion

        #region Serialization

        protected override void OnDeserialization(object sender, SerializationInfo info)
        {
            base.OnDeserialization(sender, info);
            // typeOfData is not serialized: the data is read as T, then its type is taken again.
            this.data = (T)info.GetValue(cst_XmlNameElementData, typeof(T));
            this.RefreshTypeOfData();
        }

        protected override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            // Data whose type is not serializable throws instead of being skipped.
            if (this.typeOfData.IsSerializable == true)
            {
                info.AddValue(cst_XmlNameElementData, this.data);
            }
            else
            {
                throw new SerializationDataResultServiceException(STRUtils.Format(Ressources.SR.SerializationDataResult_NonSearializationData,
                                                                       typeOfData.FullName));
            }
        }

        /// <summary>
        /// The data is read only when the element name matches the root name chosen for this result
        /// and data type, compared through IdemTEXT.
        /// </summary>
        protected override void ReadElement(XmlReader reader, string nameElement)
        {
            IDataResultReaderWriterXML DataResultWriterXML = DataResultService<T>.GetDataWriterXML(base.GetType(), this.typeOfData);
            if (STRUtils.IdemTEXT(nameElement, DataResultWriterXML.XmlRootElementName.ElementName) == true)
            {
                this.data = (T)DataResultWriterXML.Deserialize(reader);
            }
        }

        protected override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);

            // Null data writes no element at all.
            if (this.data != null)
            {
                IDataResultReaderWriterXML DataResultWriterXML = DataResultService<T>.GetDataWriterXML(base.GetType(), this.typeOfData);
                DataResultWriterXML.WriteXml(writer, this.data);
            }
        }

        private static IDataResultReaderWriterXML GetDataWriterXML(Type typeDataResult, Type typeOfData)
        {
            // One reader/writer per result type and data type, cached for the life of the process;
            // the XmlSerializer it builds is costly.
            Tuple<Type, Type> key = Tuple.Create(typeDataResult, typeOfData);
            if (_DataResultWriterXMLCached.Contains(key) == false)
            {
                _DataResultWriterXMLCached[key] = new DataResulReadertWriterXML(typeDataResult, typeOfData);
            }

            return (IDataResultReaderWriterXML)_DataResultWriterXMLCached[key];

        }
        /// <summary>
        /// Root name lookup order: XMLDataElement on the result type, then "Data" for primitive or
        /// .NET types, then XMLDataElement on the data type, then its own XmlRoot.
        /// </summary>
        private static XmlRootAttribute GetXMLNameElement(Type type, Type typeOfData)
        {
            XmlRootAttribute xmlRootAttribute = DataResultService<T>.GetXMLNameElement(type);
            if (xmlRootAttribute == null)
            {
                if (typeOfData.IsPrimitive == true || TypeUtils.IsDotNetType(typeOfData) == true)
                {
                    xmlRootAttribute = SerializationUtils.CreateXmlRootAttribute(cst_XmlNameElementData);
                }
                else
                {
                    xmlRootAttribute = DataResultService<T>.GetXMLNameElement(typeOfData);
                    if (xmlRootAttribute == null)
                    {
                        xmlRootAttribute = SerializationUtils.GetXmlRootAttribute(typeOfData);
                    }
                }
            }
            return xmlRootAttribute;
        }

        /// <summary>
        /// Returns null with no attribute, an empty string when the attribute gives no name, or the
        /// name it gives.
        /// </summary>
        private static string IsXMLOverrideDataElement(Type type)
        {
            XMLOverrideDataElementAttribute[] customAttributes =
                        StandardAttributeUtils.GetCustomAttributes<XMLOverrideDataElementAttribute, Type>(type, false);

            string nameDataElement = null;
            if (CollectionUtils.IsElementArray(customAttributes) == true)
            {
                nameDataElement = customAttributes[0].NameDataElement;
                if (nameDataElement == null)
                {
                    nameDataElement = string.Empty;
                }
            }
            return nameDataElement;
        }

        private static string IsXMLOverrideDataElement(Type type, Type typeOfData)
        {
            string nameElement = DataResultService<T>.IsXMLOverrideDataElement(type);

            if (nameElement == null)
            {
                // Primitive or .NET data in a generic result gets an empty name, i.e. an override
                // with no wrapper element.
                if ((typeOfData.IsPrimitive == true || TypeUtils.IsDotNetType(typeOfData)) && type.IsGenericType == true)
                {
                    nameElement = string.Empty;
                }
                else
                {
                    nameElement = DataResultService<T>.IsXMLOverrideDataElement(typeOfData);
                }
            }
            return nameElement;
        }

        private static XmlRootAttribute GetXMLNameElement(Type type)
        {
            XmlRootAttribute xmlRootAttribute = null;
            XMLDataElementAttribute[] customAttributes =
                        StandardAttributeUtils.GetCustomAttributes<XMLDataElementAttribute, Type>(type, false);
            if (CollectionUtils.IsElementArray(customAttributes) == true)
            {
                xmlRootAttribute = SerializationUtils.CreateXmlRootAttribute(customAttributes[0].NameElement);
            }

            return xmlRootAttribute;
        }

        /// <summary>
        /// Synchronized so concurrent serializations can share the cache; the check and insert in
        /// GetDataWriterXML are two steps, so two threads may both build one and the last write
        /// wins.
        /// </summary>
        private static Hashtable _DataResultWriterXMLCached =
                            Hashtable.Synchronized(new Hashtable());


        private sealed class DataResulReadertWriterXML : OxObject
                                                        , IDataResultReaderWriterXML
        {
            #region Fields
            private XmlSerializer _DataSerializer;
            private XmlRootAttribute _XmlRootElementName;
            private bool _IsOverride;
            private bool _WriteElement;
            private string _NameElement;
            #endregion

            #region properties
            public XmlRootAttribute XmlRootElementName
            {
                get { return _XmlRootElementName; }
            }

            public XmlSerializer DataSerializer
            {
                get { return _DataSerializer; }
            }

            public string NameElement
            {
                get { return _NameElement; }
            }

            public bool IsOverride
            {
                get { return _IsOverride; }
            }

            public bool WriteElement
            {
                get { return _WriteElement; }
            }
            #endregion

            #region Constructeur

            public DataResulReadertWriterXML(Type typeDataResult, Type typeOfData)
            {
                this._NameElement =
                 DataResultService<T>.IsXMLOverrideDataElement(typeDataResult, typeOfData);

                this._XmlRootElementName =
                     DataResultService<T>.GetXMLNameElement(typeDataResult, typeOfData);

                this._DataSerializer =
                     new XmlSerializer(typeOfData, this._XmlRootElementName);

                // The test is true for any non-null name, so an empty string also counts as an
                // override.
                this._IsOverride = (this._NameElement != null ||
                                    this._NameElement == string.Empty);

                if (this._IsOverride == false)
                {
                    // Without an override the data is wrapped in a "Data" element.
                    this._NameElement = cst_XmlNameElementData;
                }
                // False only for an override with an empty name; then the data is written with no
                // wrapper.
                this._WriteElement = (this._IsOverride == false ||
                                      this._NameElement != string.Empty ||
                                      this._NameElement == cst_XmlNameElementData);

            }
            #endregion

            #region methodes

            public void WriteXml(XmlWriter writer, object data)
            {
                if (this._WriteElement == true)
                {
                    writer.WriteStartElement(this._NameElement);
                    this._DataSerializer.Serialize(writer, data,
                                                   SerializationUtils.EmptyNameSpace);
                    writer.WriteEndElement();
                }
                else
                {
                    this._DataSerializer.Serialize(writer, data,
                                                   SerializationUtils.EmptyNameSpace);
                }
            }

            public object Deserialize(XmlReader reader)
            {
                return this._DataSerializer.Deserialize(reader);
            }
            #endregion
        }

        #endregion
    }

    #endregion
}
