using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices {
    /// <summary>
    /// Each label exists in eight language variants (FR, EN, ES, DE, IT, NL, CA, PT) for the name,
    /// the comment and the SMS text. Adding a language means a new field and property in each of
    /// the three groups.
    /// </summary>
    [Serializable]
    [XmlRoot("ProgressState")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ProgressStateEntity : ProgressStateIdEntity, IProgressStateEntity {

        #region Attributes
        /// <summary>
        /// Each language text is a separate nullable string. Nothing here falls back to another
        /// language when one is missing.
        /// </summary>
        string code;
        string nameFR;
        string nameEN;
        string nameES;
        string nameDE;
        string nameIT;
        string nameNL;
        string nameCA;
        string namePT;
        string commentFR;
        string commentEN;
        string commentES;
        string commentDE;
        string commentIT;
        string commentNL;
        string commentCA;
        string commentPT;
        /// <summary>
        /// The behaviour flags are nullable, so null (not set) is kept apart from an explicit false
        /// when a state is partly updated.
        /// </summary>
        bool? publish;
        bool? sendMail;
        bool? updateOrders;
        bool? createInvoice;
        /// <summary>
        /// Stored as free text; its format is not checked here.
        /// </summary>
        string color;
        /// <summary>
        /// The SMS flag and the SMS texts are independent; nothing here requires a text for a
        /// language when SendSMS is true.
        /// </summary>
        bool? sendSMS;
        string commentSMSFR;
        string commentSMSEN;
        string commentSMSES;
        string commentSMSDE;
        string commentSMSIT;
        string commentSMSNL;
        string commentSMSCA;
        string commentSMSPT;
        #endregion

        #region Properties

        /// <summary>
        /// Couleur du statut
        /// </summary>
        public string Color
        {
            get { return color; }
            set { color = value; }
        }



        /// <summary>
        /// Code label
        /// </summary>
        public string Code {
            get { return code; }
            set { code = value; }
        }


        /// <summary>
        /// Libellé en français
        /// </summary>
        public string NameFR {
            get { return nameFR; }
            set { nameFR = value; }
        }

        /// <summary>
        /// Libellé en anglais
        /// </summary>
        public string NameEN {
            get { return nameEN; }
            set { nameEN = value; }
        }

        /// <summary>
        /// Libellé en espagnol
        /// </summary>
        public string NameES {
            get { return nameES; }
            set { nameES = value; }
        }

        /// <summary>
        /// Libellé en allemand
        /// </summary>
        public string NameDE {
            get { return nameDE; }
            set { nameDE = value; }
        }

        /// <summary>
        /// Libellé en italien
        /// </summary>
        public string NameIT {
            get { return nameIT; }
            set { nameIT = value; }
        }

        /// <summary>
        /// Libellé en néerlandais
        /// </summary>
        public string NameNL {
            get { return nameNL; }
            set { nameNL = value; }
        }

        /// <summary>
        /// Commentaire en français
        /// </summary>
        public string CommentFR {
            get { return commentFR; }
            set { commentFR = value; }
        }

        /// <summary>
        /// Commentaire en anglais
        /// </summary>
        public string CommentEN {
            get { return commentEN; }
            set { commentEN = value; }
        }

        /// <summary>
        /// Commentaire en espagnol
        /// </summary>
        public string CommentES {
            get { return commentES; }
            set { commentES = value; }
        }

        /// <summary>
        /// Commentaire en allemand
        /// </summary>
        public string CommentDE {
            get { return commentDE; }
            set { commentDE = value; }
        }

        /// <summary>
        /// Commentaire en italien
        /// </summary>
        public string CommentIT {
            get { return commentIT; }
            set { commentIT = value; }
        }

        /// <summary>
        /// Commentaire en néerlandais
        /// </summary>
        public string CommentNL {
            get { return commentNL; }
            set { commentNL = value; }
        }

        /// <summary>
        /// Publier commande au statut
        /// </summary>
        public bool? Publish {
            // Null and false are separate values; whether a consumer treats null as false is
            // decided outside this entity.
            get { return publish; }
            set { publish = value; }
        }

        /// <summary>
        /// Envoyer un mail de confirmation de statut
        /// </summary>
        public bool? SendMail {
            // The mail flag does not check that a comment exists for any language.
            get { return sendMail; }
            set { sendMail = value; }
        }

        /// <summary>
        /// Mettre à jour les commandes
        /// </summary>
        public bool? UpdateOrders {
            get { return updateOrders; }
            set { updateOrders = value; }
        }

        /// <summary>
        /// Créer une facture à ce status
        /// </summary>
        public bool? CreateInvoice {
            // Nullable like the other flags, so null means the setting was not given.
            get { return createInvoice; }
            set { createInvoice = value; }
        }

        /// <summary>
        /// Libellé en catalan
        /// </summary>
        public string NameCA {
            get { return nameCA; }
            set { nameCA = value; }
        }

        /// <summary>
        /// Libellé en portugais
        /// </summary>
        public string NamePT {
            get { return namePT; }
            set { namePT = value; }
        }

        /// <summary>
        /// Commentaire en catalan
        /// </summary>
        public string CommentCA {
            get { return commentCA; }
            set { commentCA = value; }
        }

        /// <summary>
        /// Commentaire en portugais
        /// </summary>
        public string CommentPT {
            get { return commentPT; }
            set { commentPT = value; }
        }

        /// <summary>
        /// Envoy SMS
        /// </summary>
        public bool? SendSMS {
            // The SMS texts live in separate fields from the mail comments, so one channel's
            // wording can differ from the other's.
            get { return sendSMS; }
            set { sendSMS = value; }
        }

        /// <summary>
        /// Commentaire SMS en français
        /// </summary>
        public string CommentSMSFR {
            get { return commentSMSFR; }
            set { commentSMSFR = value; }
        }

        /// <summary>
        /// Commentaire SMS en anglais
        /// </summary>
        public string CommentSMSEN {
            get { return commentSMSEN; }
            set { commentSMSEN = value; }
        }

        /// <summary>
        /// Commentaire SMS en espagnol
        /// </summary>
        public string CommentSMSES {
            get { return commentSMSES; }
            set { commentSMSES = value; }
        }

        /// <summary>
        /// Commentaire SMS en allemand
        /// </summary>
        public string CommentSMSDE {
            get { return commentSMSDE; }
            set { commentSMSDE = value; }
        }

        /// <summary>
        /// Commentaire SMS en italien
        /// </summary>
        public string CommentSMSIT {
            get { return commentSMSIT; }
            set { commentSMSIT = value; }
        }

        /// <summary>
        /// Commentaire SMS en Hollandais
        /// </summary>
        public string CommentSMSNL {
            get { return commentSMSNL; }
            set { commentSMSNL = value; }
        }

        /// <summary>
        /// Commentaire SMS en catalan
        /// </summary>
        public string CommentSMSCA {
            get { return commentSMSCA; }
            set { commentSMSCA = value; }
        }

        /// <summary>
        /// Commentaire SMS en portugais
        /// </summary>
        public string CommentSMSPT {
            get { return commentSMSPT; }
            set { commentSMSPT = value; }
        }
        #endregion
    }
}
