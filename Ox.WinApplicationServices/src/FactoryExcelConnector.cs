/*
 * Builds Excel connectors and their settings, and loads saved settings and schemas. Every path
 * that receives a setting goes through CheckAndCast, which enforces the SettingConnectorExcel type
 * and, only where allowed, substitutes a fresh setting for null. Copies are made by cloning, and
 * read-only variants come from SettingConnectorExcel.ToReadOnly, so the shared read-only Default
 * is never handed out for editing. Loaded settings pass the same check, and schemas are loaded
 * through ConnectorHelper typed to ExcelConnector.
 */
using System;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Utils.Classes;
using System.IO;
using Ox.Sys;
using Ox.Sys.OxServices;

using OxConnectorEntity;

using IxdeNia.Sys.ITCData.Utils;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.ModelException;
using Ox.WinApplicationServices.Resources;
using OxConnectorEntity.Helpers;
using Ox.Sys.OxSecurity;
using System.Data.Common;
using Ox.WinApplicationServices;


namespace Ox.WinApplicationServices {
    /// <summary>
    /// Définition de la Factory FactoryExcelConnector.
    /// </summary>
    internal class FactoryExcelConnector : OxObject, IFactoryConnector, IValnetiaFactoryConnector {

        /// <summary>
        /// variable utilisé à des fins d'optimisation, cela évite de resolver le type SettingConnectorExcel plusieurs fois.
        /// </summary>
        private static System.Type _typeOfSettingExcel = typeof(SettingConnectorExcel);

        /// <summary>
        /// variable utilisé à des fins d'optimisation, cela évite de resolver le type ExcelConnector plusieurs fois.
        /// </summary>
        private static System.Type _typeOfConnector = typeof(ExcelConnector);

        /// <summary>
        /// Défaut du setting connector.
        /// Le setting en read-only.
        /// </summary>
        private static ISettingConnector _default = SettingConnectorExcel.ToReadOnly(new SettingConnectorExcel());

        /// <summary>
        /// Les paramètres par défaut du connector.
        /// Il est recommandé de ne pas modifier les paramètres par défaut, envoyer en paramêtre un nouveau paramêtre basé sur celui-ci.
        /// </summary>
        public ISettingConnector Default {
            // Returns the same shared read-only instance on every call; to change values, derive a
            // copy through NewSetting.
            get {
                return _default;
            }
        }

        /// <summary>
        ///  Créer un nouveau paramêtre en read-only à partir de celui passer en paramêtre.
        /// </summary>
        /// <param name="setting">Paramêtre d'origine.</param>
        /// <returns>Paramêtre read-only.</returns>
        public ISettingConnector ReadOnly(ISettingConnector setting) {
            // Called for its checks alone: a null setting throws OxArgumentNullException and a
            // foreign type throws FactoryExcelConnectorInvalidTypeOfSettingException, both before
            // the ICloneable cast.
            SettingConnectorExcel checkedSetting = FactoryExcelConnector.CheckAndCast(setting, false); // pas très utile a faire, mais bon ...
            // Cloning first means the caller's setting stays as it was; only the copy is wrapped
            // read-only.
            SettingConnectorExcel clone = (SettingConnectorExcel)((ICloneable)setting).Clone();

            return SettingConnectorExcel.ToReadOnly(clone);
        }

        /// <summary>
        /// Nouveau paramêtre.
        /// <param name="setting">Paramêtre d'origine.</param>
        /// <param name="readOnly">indique si le paramêtre est READ-ONLY</param>
        /// <returns>Nouveau paramêtre.</returns>
        /// </summary>
        public ISettingConnector NewSetting(ISettingConnector setting, bool readOnly) {
            // Same checks as ReadOnly: a null or foreign setting throws before cloning.
            SettingConnectorExcel checkedSetting = FactoryExcelConnector.CheckAndCast(setting, false); // pas très utile a faire, mais bon ...
            SettingConnectorExcel clone = (SettingConnectorExcel)((ICloneable)setting).Clone();

            // Either way the caller gets a copy, never the setting passed in.
            if (readOnly) {
                return SettingConnectorExcel.ToReadOnly(clone);
            } else {
                return clone;
            }
        }

        /// <summary>
        ///  Nouveau paramêtre.
        /// </summary>
        /// <returns>Nouveau paramêtre</returns>
        public ISettingConnector NewSetting() {
            // Unlike Default, this returns a new instance on each call, not wrapped read-only.
            return new SettingConnectorExcel();
        }

        /// <summary>
        /// Méthode privée qui vérifie un paramêtre et qui renvoie une typage.
        /// </summary>
        /// <param name="setting">paramêtre du connector à contrôlé.</param>
        /// <returns>Paramêtre value</returns>
        internal static SettingConnectorExcel CheckAndCast(object setting, bool defaultSetting) {
            // The defaultSetting flag decides null handling: true yields a new
            // SettingConnectorExcel, as NewConnector uses it; false throws, as the clone and load
            // paths use it.
            if (setting == null) {
                if (!defaultSetting) {
                    throw new OxArgumentNullException("setting");
                }
                // A new instance rather than the shared _default, so a connector built from a null
                // setting does not share its setting object.
                return new SettingConnectorExcel();
            } else if ((ClassUtils.ClassIs(_typeOfSettingExcel, setting))) {
                return (SettingConnectorExcel)setting;
            } else {

                // The name from ReflexionUtils.GetTargetSite(1, NameDeclaringType) fills the first
                // slot of SR.SettingError_InvalidTypeOfSetting, followed by the received type name
                // and the expected type name.
                string nameofMethod = ReflexionUtils.GetTargetSite(1, InfosTargetSite.NameDeclaringType);

                // Mauvais type de parametre existant
                throw new FactoryExcelConnectorInvalidTypeOfSettingException(STRUtils.Format(SR.SettingError_InvalidTypeOfSetting,
                                                                                             nameofMethod,
                                                                                             setting.GetType().FullName,
                                                                                             _typeOfSettingExcel.FullName));
            }
        }

        /// <summary>
        /// La factory du connecteur renvoi le connecteur au format Excel.
        /// FileConnector renvoyé est non ouvert (vous pouvez donc directement changer le format).
        /// </summary>
        /// <param name="fileName">Le nom du fichier</param>
        /// <returns>Le FileConnector non ouverts en Excel</returns>
        public IFileConnector NewConnector(string fileName, string pswd) {
            // Delegates with the shared read-only Default as the setting.
            return this.NewConnector(Default, fileName, pswd);
        }

        /// <summary>
        /// Indique si le shéma passé en paramêtre est valid ou non.
        /// </summary>
        /// <param name="schemaEntity">le shéma à testé</param>
        /// <returns>résultat du test</returns>
        public IResult SchemaEntityIsValid(ISchemaEntity schemaEntity) {

            // Validity rests only on the connector type recorded in the schema's
            // InformationsConnector matching ExcelConnector per ClassUtils.ClassIs; the error
            // names this connector's title and the schema's assembly title.
            if ((ClassUtils.ClassIs(_typeOfConnector, schemaEntity.InformationsConnector.TypeOfConnector))) {
                return ResultServiceHelper.FormatNewResultOK();
            } else {
                return ResultServiceHelper.NewError(STRUtils.Format(SR.SettingError_InvalidSchema,
                                                                    SR.Title,
                                                                    schemaEntity.InformationsConnector.InfosAssembly.Title));
            }
        }

        /// <summary>
        /// Indique si le paramêtre  passé en paramêtre est valid ou non.
        /// </summary>
        /// <param name="setting">le paramêtre à testé</param>
        /// <returns>résultat du test</returns>
        public IResult SettingIsValid(ISettingConnector setting) {
            // Null is a caller error and throws, whereas a non-null setting of the wrong type
            // returns an error result naming its Title.
            if (setting == null) throw new OxArgumentNullException("setting");

            if ((ClassUtils.ClassIs(_typeOfSettingExcel, setting))) {
                return ResultServiceHelper.FormatNewResultOK();
            } else {
                return ResultServiceHelper.FormatNewError(SR.SettingError_Invalid, setting.Title);
            }
        }

        /// <summary>
        /// charge le format de SettingConnector via un fichier.
        /// </summary>
        /// <param name="fileName">nom du fichier.</param>
        /// <returns>le ISettingConnector</returns>
        public ISettingConnector LoadSetting(String fileName) {
            // Deserializes through SerializationUtils.LoadObjectBinnary, then CheckAndCast with
            // false makes a null or foreign result throw instead of returning.
            object obj = SerializationUtils.LoadObjectBinnary(fileName);
            return CheckAndCast(obj, false);
        }

        /// <summary>
        /// charge le format de SettingConnector via des octets.
        /// </summary>
        /// <param name="bytes">octets à transformés en ISettingConnector.</param>
        /// <returns>le ISettingConnector</returns>
        public ISettingConnector LoadSetting(byte[] bytes) {
            // Same rule as the file overload: only a SettingConnectorExcel passes.
            object obj = SerializationUtils.LoadObjectBinnary(bytes);
            return CheckAndCast(obj, false);
        }

        /// <summary>
        /// charge le format de SettingConnector via un flux stream.
        /// </summary>
        /// <param name="stream">flux à transformé en ISettingConnector</param>
        /// <param name="leaveToOpen">true, Cette méthode n’appelle pas Close() sur le Stream.</param>
        /// <returns>le ISettingConnector</returns>
        public ISettingConnector LoadSetting(Stream stream, bool leaveToOpen) {
            // leaveToOpen is passed through unchanged, so stream ownership stays with the caller
            // when it is true; the result check matches the other overloads.
            object obj = SerializationUtils.LoadObjectBinnary(stream, leaveToOpen);
            return CheckAndCast(obj, false);
        }

        /// <summary>
        /// La factory du connecteur renvoi le connecteur au format Excel.
        /// FileConnector renvoyé est non ouvert (vous pouvez donc directement changer le format).
        /// </summary>
        /// <param name="setting">Le registre nécessaire à l'ouverture.</param>
        /// <param name="fileName">Le nom du fichier</param>
        /// <returns>Le FileConnector non ouverts en Excel</returns>
        public IFileConnector NewConnector(ISettingConnector setting, String fileName, String pswd) {

            // The file name is checked first, so a missing name throws even when the setting is
            // also bad.
            if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");

            // Passing true lets a null setting become a fresh default setting instead of throwing.
            return new ExcelConnector(fileName, pswd, CheckAndCast(setting, true));
        }

        /// <summary>
        /// charge le format de SchemaEntity via un fichier.
        /// </summary>
        /// <param name="fileName">nom du fichier.</param>
        /// <returns>le ISchemaEntity</returns>
        public ISchemaEntity LoadSchema(string fileName) {
            // All three LoadSchema overloads delegate to ConnectorHelper.LoadSchema typed with
            // ExcelConnector.
            return ConnectorHelper.LoadSchema<ExcelConnector>(fileName);
        }

        /// <summary>
        /// charge le format de SchemaEntity via des octets.
        /// </summary>
        /// <param name="bytes">octets à transformés en ISchemaEntity.</param>
        /// <returns>le ISchemaEntity</returns>
        public ISchemaEntity LoadSchema(byte[] bytes) {
            return ConnectorHelper.LoadSchema<ExcelConnector>(bytes);

        }
        /// <summary>
        /// charge le format de SchemaEntity via un flux stream.
        /// </summary>
        /// <param name="stream">flux à transformé en ISchemaEntity</param>
        /// <param name="leaveToOpen">true, Cette méthode n’appelle pas Close() sur le Stream.</param>
        /// <returns>le ISchemaEntity</returns>
        public ISchemaEntity LoadSchema(System.IO.Stream stream, bool leaveToOpen) {
            // leaveToOpen passes through unchanged, leaving the stream's lifetime to the caller
            // when it is true.
            return ConnectorHelper.LoadSchema<ExcelConnector>(stream, leaveToOpen);

        }
    }

    /// <summary>
    /// Raised by CheckAndCast when a setting is not a SettingConnectorExcel; the protected
    /// serialization constructor lets instances round-trip through runtime serialization, as the
    /// Serializable attribute requires.
    /// </summary>
    [Serializable]
    public class FactoryExcelConnectorInvalidTypeOfSettingException : OxTechnicalException {

        /// <summary>
        /// constructor
        /// </summary>
        public FactoryExcelConnectorInvalidTypeOfSettingException() {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message"></param>
        public FactoryExcelConnectorInvalidTypeOfSettingException(string message)
            : base(message) {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public FactoryExcelConnectorInvalidTypeOfSettingException(string message, Exception inner)
            : base(message, inner) {
        }

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected FactoryExcelConnectorInvalidTypeOfSettingException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context) {
        }
    }
}
