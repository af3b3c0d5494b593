namespace Ox.CommonApplicationServices
{
    #region Using Directives

    using System;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using IxdeNia.Sys.Utils;

    using Ox.CommonApplicationServices.Contracts;
    using Ox.CommonApplicationServices.Resources;

    using Ox.Sys.OxServices.OxIO;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;

    #endregion

    /// <summary>
    /// Représente une entité ProgressState.
    /// </summary>
    [Serializable]
	[XmlRoot("ProgressState")]
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ServiceValidator(typeof(OrderProgressStateLogValidator))] 
    public class OrderProgressStateLogEntity : ValnetiaEntity, IOrderProgressStateLogEntity
    {
        #region membres privés

        /// <summary>
        /// Identifiant de la commande.
        /// </summary>
        private int orderID;

        /// <summary>
        /// Date de la commande.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Identifiant du statut de suivi de la commande.
        /// </summary>
        private int? progressStateID;

        /// <summary>
        /// Commentaire de la commande.
        /// </summary>
        private string comment;

        /// <summary>
        /// Indicateur qui permet ou non de publier un statut de commande.
        /// </summary>
        private bool publish;

        /// <summary>
        /// Indicateur qui permet ou non d'envoyer un email au client.
        /// </summary>
        private bool sendEmail;

        /// <summary>
        /// Indicateur qui permet ou non le statut de suivi mette à jour le statut de la
        /// commande.
        /// </summary>
        private bool updateOrderProgressState;

        /// <summary>
        /// Pièce jointe.
        /// </summary>
        private BinStreamObject attachment;

        /// <summary>
        /// Nom de la pièce jointe.
        /// </summary>
        private string attachmentFileName;

        /// <summary>
        /// Identifiant de la facture de la commande.
        /// </summary>
        private string invoiceID;

        /// <summary>
        /// Nom de la facture.
        /// </summary>
        private BinStreamObject invoice;

        /// <summary>
        /// Nom de la facture.
        /// </summary>
        private string invoiceFileName;

        /// <summary>
        /// La date de facture.
        /// </summary>
        private DateTime? invoiceDate;

        /// <summary>
        /// nom technique du status de suivi de la commande.
        /// </summary>
        private string progressStateMnemonicName;

        /// <summary>
        /// Indicateur True/False/Null (si null, il n'est pas pris en compte) d'envoyer le
        /// statut de la commande par SMS.
        /// </summary>
        private bool? sendSMS;

        /// <summary>
        /// Contenu du SMS.
        /// </summary>
        private string commentSMS;

        /// <summary>
        /// Indicateur permettant de verrouiller une commande.
        /// </summary>
        private bool? lockOrder;

        /// <summary>
        /// Commentaire du champs personnalisé n°1.
        /// </summary>
        private ReplaceFieldEntity replaceField1;

		/// <summary>
		/// Commentaire du champs personnalisé n°2.
		/// </summary>
		private ReplaceFieldEntity replaceField2;

        /// <summary>
        /// Commentaire du champs personnalisé n°3.
        /// </summary>
        private ReplaceFieldEntity replaceField3;

        /// <summary>
        /// Commentaire du champs personnalisé n°4.
        /// </summary>
        private ReplaceFieldEntity replaceField4;

        /// <summary>
        /// Commentaire du champs personnalisé n°5.
        /// </summary>
        private ReplaceFieldEntity replaceField5;

        /// <summary>
        /// Nouveau : True/False/Null (si null, il n'est pas pris en compte) de générer une facture.
        /// </summary>
        /// <remarks>
        /// Le champ se trouvant en base de données ne doit pas être accessible.
        /// </remarks>
        private bool? createInvoice;

        #endregion

        #region Propriétés

        /// <summary>
        /// Identifiant de la commande.
        /// </summary>
        public int OrderID
        {
            get { return orderID; }
            set { orderID = value; }
        }

        /// <summary>
        /// Date de la commande.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }

        /// <summary>
        /// Nom technique du status de suivi
        /// </summary>
        public string ProgressStateMnemonicName
        {
            get { return progressStateMnemonicName; }
            set { progressStateMnemonicName = value; }
        }

        /// <summary>
        /// Identifiant du statut de suivi de la commande.
        /// </summary>
        public int? ProgressStateID
        {
            get { return progressStateID; }
            set { progressStateID = value; }
        }

        /// <summary>
        /// Commentaire de la commande.
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
        }

        /// <summary>
        /// Indicateur qui permet ou non de publier un statut de commande.
        /// </summary>
        public bool Publish
        {
            get { return publish; }
            set { publish = value; }
        }

        /// <summary>
        /// Indicateur qui permet ou non d'envoyer un email au client.
        /// </summary>
        public bool SendEmail
        {
            get { return sendEmail; }
            set { sendEmail = value; }
        }

        /// <summary>
        /// Indicateur qui permet ou non le statut de suivi mette à jour le statut de la
        /// commande.
        /// </summary>
        public bool UpdateOrderProgressState
        {
            get { return updateOrderProgressState; }
            set { updateOrderProgressState = value; }
        }

        /// <summary>
        /// Commentaire du champs personnalisé n°1.
        /// </summary>
        public ReplaceFieldEntity ReplaceField1
        {
            get { return replaceField1; }
            set { replaceField1 = value; }
        }

        /// <summary>
        /// Commentaire du champs personnalisé n°2.
        /// </summary>
        public ReplaceFieldEntity ReplaceField2
        {
            get { return replaceField2; }
            set { replaceField2 = value; }
        }

        /// <summary>
        /// Commentaire du champs personnalisé n°3.
        /// </summary>
        public ReplaceFieldEntity ReplaceField3
        {
            get { return replaceField3; }
            set { replaceField3 = value; }
        }

        /// <summary>
        /// Commentaire du champs personnalisé n°4.
        /// </summary>
        public ReplaceFieldEntity ReplaceField4
        {
            get { return replaceField4; }
            set { replaceField4 = value; }
        }

        /// <summary>
        /// Commentaire du champs personnalisé n°5.
        /// </summary>
        public ReplaceFieldEntity ReplaceField5
        {
            get { return replaceField5; }
            set { replaceField5 = value; }
        }

        /// <summary>
        /// Nom de la pièce jointe.
        /// </summary>
        public string AttachmentFileName
        {
            get { return attachmentFileName; }
            set { attachmentFileName = value; }
        }

        /// <summary>
        /// Pièce jointe.
        /// </summary>
        public BinStreamObject Attachment
        {
            get { return attachment; }
            set { attachment = value; }
        }

        /// <summary>
        /// Nouveau : True/False/Null (si null, il n'est pas pris en compte) de générer une facture.
        /// </summary>
        /// <remarks>
        /// Le champ se trouvant en base de données ne doit pas être accessible.
        /// </remarks>
        public bool? CreateInvoice
        {
            get { return createInvoice; }
            set { createInvoice = value; }
        }

        /// <summary>
        /// Identifiant de la facture de la commande.
        /// </summary>
        public string InvoiceID
        {
            get { return invoiceID; }
            set { invoiceID = value; }
        }

        /// <summary>
        /// La date de facture.
        /// </summary>
        public DateTime? InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; }
        }

        /// <summary>
        /// Nom de la facture.
        /// </summary>
        public string InvoiceFileName
        {
            get { return invoiceFileName; }
            set { invoiceFileName = value; }
        }

        /// <summary>
        /// Indicateur True/False/Null (si null, il n'est pas pris en compte) d'envoyer le
        /// statut de la commande par SMS.
        /// </summary>
        public bool? SendSMS
        {
            get { return sendSMS; }
            set { sendSMS = value; }
        }

        /// <summary>
        /// Contenu du SMS.
        /// </summary>
        public string CommentSMS
        {
            get { return commentSMS; }
            set { commentSMS = value; }
        }

        /// <summary>
        /// Facture.
        /// </summary>
        public BinStreamObject Invoice
        {
            get { return invoice; }
            set { invoice = value; }
        }       
        #endregion

        #region Implémentation du constructeur

        /// <summary>
        /// Constructeur par défaut.
        /// </summary>
        internal OrderProgressStateLogEntity()
        {
            // Order date defaults to today when the entity is created.
            Date = DateUtils.Aujourdhui();
            // Zero is the value ValidateOrderProgressStateId treats as missing, so a caller must
            // set either the identifier or the mnemonic name.
            progressStateID = 0;
            // Single spaces instead of null; the validators trim before testing, so these count as
            // empty there.
            progressStateMnemonicName = " ";
            attachmentFileName = " ";
			// A one byte stream rather than null, so the Attachment and Invoice properties are
			// never null on a new entity.
			this.attachment = new BinStreamObject(new byte[1]);
            invoiceFileName = " ";
			this.invoice = new BinStreamObject(new byte[1]);
            // Each custom field is created with a space for name and value so none of the five is
            // null on a new entity.
            replaceField1 = new ReplaceFieldEntity();
            replaceField1.Name = " ";
            replaceField1.Value = " ";
            replaceField2 = new ReplaceFieldEntity();
            replaceField2.Name = " ";
            replaceField2.Value = " ";
            replaceField3 = new ReplaceFieldEntity();
            replaceField3.Name = " ";
            replaceField3.Value = " ";
            replaceField4 = new ReplaceFieldEntity();
            replaceField4.Name = " ";
            replaceField4.Value = " ";
            replaceField5 = new ReplaceFieldEntity();
            replaceField5.Name = " ";
            replaceField5.Value = " ";
        }

        #endregion Constructeur

        /// <summary>
        /// disposes the object.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            // The finally block ensures the base dispose runs even if freeing a stream throws.
            try
            {
                ClassUtils.FreeObject(this.attachment);
                this.attachment = null;

                ClassUtils.FreeObject(this.invoice);
                // attachment was already set to null above, so this second assignment changes
                // nothing.
                this.attachment = null;
                this.invoice = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        /// <summary>
        /// Init de la class
        /// </summary>
        public void Init()
        {

        }

        #region IOrderProgressStateLogEntity Members

        /// <summary>
        /// Pièce jointe.
        /// </summary>
        IBinStreamObject IOrderProgressStateLogEntity.Attachment
        {
            get { return this.attachment; }
            // The cast throws InvalidCastException if the interface value is another
            // IBinStreamObject implementation; a null value is stored as null.
            set { this.attachment = (BinStreamObject)value; }
        }

        /// <summary>
        /// Facture.
        /// </summary>
        IBinStreamObject IOrderProgressStateLogEntity.Invoice
        {
            get { return this.invoice; }
            // Same cast rule as Attachment: only BinStreamObject instances or null are accepted.
            set { this.invoice = (BinStreamObject)value; }
        }

        IReplaceFieldEntity IOrderProgressStateLogEntity.ReplaceField1
        {
            get
            {
                return this.replaceField1;
            }
            set
            {
                // Only ReplaceFieldEntity instances or null can be assigned through the interface;
                // other implementations throw on the cast.
                this.replaceField1 = (ReplaceFieldEntity)value;
            }
        }

        IReplaceFieldEntity IOrderProgressStateLogEntity.ReplaceField2
        {
            get
            {
                return this.replaceField2;
            }
            set
            {
                this.replaceField2 = (ReplaceFieldEntity)value;
            }
        }

        IReplaceFieldEntity IOrderProgressStateLogEntity.ReplaceField3
        {
            get
            {
                return this.replaceField3;
            }
            set
            {
                this.replaceField3 = (ReplaceFieldEntity)value;
            }
        }

        IReplaceFieldEntity IOrderProgressStateLogEntity.ReplaceField4
        {
            get
            {
                return this.replaceField4;
            }
            set
            {
                this.replaceField4 = (ReplaceFieldEntity)value;
            }
        }

        IReplaceFieldEntity IOrderProgressStateLogEntity.ReplaceField5
        {
            get
            {
                return this.replaceField5;
            }
            set
            {
                this.replaceField5 = (ReplaceFieldEntity)value;
            }
        }

        #endregion

        #region Points d'extensibilité

        /// <summary>
        /// Indicateur permettant de verrouiller une commande.
        /// </summary>
        public bool? LockOrder
        {
            get
            {
                return lockOrder;
            }
            set
            {
                lockOrder = value;
            }
        }

        #endregion
    }
}
