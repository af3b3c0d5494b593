/*
 * Declares a class-level attribute that holds a driver name and a connection string, plus an
 * exception type for query configuration errors. The attribute takes both values once, in its
 * constructor, and hands them unchanged to a new ITCConfigurationQuery each time NewConfiguration
 * is called. AttributeUsage allows one such attribute per class, and derived classes inherit it.
 */
using System;
using IxdeNia.Sys.ITCData.Data.Query.Interfaces;
using System.Configuration;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Utils.Classes;

namespace IxdeNia.Sys.ITCData.Data.Query.Configuration
{
    /// <summary>
    /// Serializable, with the protected serialization constructor, so the exception keeps its
    /// standard Exception data when serialized.
    /// </summary>
    [Serializable()]
    public class FileConfigQueryException : Exception
    {
        public FileConfigQueryException() : base() { }
        public FileConfigQueryException(string message) : base(message) { }
        public FileConfigQueryException(string message, Exception inner) : base(message, inner) { }
        protected FileConfigQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }

    /// <summary>
    /// Attribut concrète IITCProviderConfConnexionStringAndDriver
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class ConfigurationQueryAttribute : AbstractConfigurationQueryAttribute
    {
        /// <summary>
        /// Stockage du nom du driver
        /// </summary>
        private readonly string nameDriver;
        /// <summary>
        /// Read-only like nameDriver and set only by the constructor, so one attribute instance
        /// always yields the same driver name and connection string.
        /// </summary>
        private readonly string connectionString;


        /// <summary>
        /// These component-model attributes group both values under the InfosConnection category
        /// for property-grid style displays.
        /// </summary>
        [System.ComponentModel.Description("Nom du driver référencé")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("InfosConnection")]
        public string NameDriver
        {
            get { return nameDriver; }
        }


        [System.ComponentModel.Description("Chaine de connection référencé à l'objet")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("InfosConnection")]
        public string ConnectionString
        {
            get { return connectionString; }
        }

        /// <summary>
        /// Création d'un IITCProviderConfiguration
        /// </summary>
        /// <param name="type">Type mappé.</param>
        /// <returns>IITCProviderConfiguration.</returns>
        protected override IITCProviderConfiguration NewConfiguration(object context, Type type)
        {
            // A new configuration object is built on each call; the context and type arguments are
            // not used, so the result depends only on the two stored values.
            return new ITCConfigurationQuery(this.NameDriver, this.ConnectionString);
        }



        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="driverName"></param>
        /// <param name="StringConnection"></param>
        public ConfigurationQueryAttribute(string driverName, string StringConnection)
        {
            // Stored exactly as passed, with no check, null included.
            this.nameDriver = driverName;
            this.connectionString = StringConnection;
        }
    }
}
