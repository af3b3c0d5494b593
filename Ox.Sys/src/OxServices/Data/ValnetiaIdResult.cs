using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Contracts;
using System.Data.SqlTypes;
using Ox.Sys.OxServices.OxIO;
using Ox.Sys.ModelException;


namespace Ox.Sys.OxServices.Data
{
    /// <summary>
    /// Définie le résultat identifiant d'un DataResultService
    /// </summary>
    [XmlRootAttribute("DataResultService")]
    [XMLDataElement("OxID")]
    public sealed class ValnetiaIdResult : DataResultService<int>, IValnetiaIdResult
    {
        #region constructor
        /// <summary>
        /// Result whose data is an int identifier. The serialized form is read as a
        /// "DataResultService" XML root. This constructor only hands the serialized data to the
        /// base and can be called only from inside this assembly. The parameterless constructor
        /// passes -1 as data, so an instance built without a value holds -1 rather than 0.
        /// </summary>
        internal ValnetiaIdResult(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        /// <param name="data"></param>
        /// <param name="result"></param>
        public ValnetiaIdResult(int data, IResult result)
            : base(data, result)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        /// <param name="data">La donnée</param>
        /// <param name="statusCode">Le status</param>
        /// <param name="errorDetails">Le détail de l'erreur</param>
        /// <param name="error">L'exception encapsulée</param>
        public ValnetiaIdResult(int data, int statusCode, string errorDetails, Exception error)
            : base(data, statusCode, errorDetails, error)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        /// <param name="data">La donnée</param>
        /// <param name="status">Le status du service</param>
        /// <param name="errorDetails">Le détail de l'erreur</param>
        public ValnetiaIdResult(int data, int status, string errorDetails)
            : base(data, status, errorDetails)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        /// <param name="data">La donnée</param>
        /// <param name="status">Le status du service</param>
        public ValnetiaIdResult(int data, int status)
            : base(data, status)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        /// <param name="data">La donnée</param>
        public ValnetiaIdResult(int data)
            : base(data)
        { }

        /// <summary>
        /// Instancie un nouveau <see cref="ValnetiaIdResult"/>
        /// </summary>
        public ValnetiaIdResult()
            : base(-1)
        { }
        #endregion


    }
}
