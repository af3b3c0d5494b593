namespace Ox.CommonApplicationServices
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    using Ox.CommonApplicationServices.Contracts;
    using Ox.InternalConstants.Enum;
    using Ox.Sys.OxServices;
    using Ox.Sys.OxServices.Entity;
    /// <summary>
    /// Entité regoupant les informations d'une file d'attente emailQueue.
    /// </summary>
    [Serializable()]
    [XmlRoot("EmailQueue")]
    [ServiceValidator(typeof(EmailQueueValidator))]
    [ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class EmailQueueEntity : BaseEntity, IEmailQueueEntity
    {
        #region Properties
        /// <summary>
        /// Gets or sets the subject of an email queue.
        /// </summary>
        public string Subject { get; set; }

        /// <summary>
        /// Gets or sets the header of an email queue.
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// Gets or sets the intro of an email queue.
        /// </summary>
        public string Intro { get; set; }

        /// <summary>
        /// Gets or sets the body of an email queue.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets the sendDate of an email queue. 
        /// If not null, indicate the beginning of the period of sending the mail, other wise we send it immediatly.
        /// We use them to filter the messages to send by day..
        /// </summary>
        public DateTime? SendDate { get; set; }


        // The below fields aren't saved in DB so dev will use default values.

        /// <summary>
        /// Gets or sets the priority of an email queue.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public EmailPriority Priority { get; set; }
        
        /// <summary>
        /// Gets or sets the importance of an email queue.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public EmailImportance Importance { get; set; }

        /// <summary>
        /// Gets or sets the messageFormat of an email queue.
        /// </summary>
        [IgnoreServicePropertyInfos]
        public EmailMessageFormat MessageFormat { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// These three properties are not saved in the database, so they come back from storage
        /// with these defaults: normal priority, normal importance, HTML format.
        /// </summary>
        internal EmailQueueEntity()
        {
            this.Priority = EmailPriority.Normal;
            this.Importance = EmailImportance.Medium;
            this.MessageFormat = EmailMessageFormat.Html;
        }
        #endregion
    }
}
