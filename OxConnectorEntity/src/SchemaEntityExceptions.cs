using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace OxConnectorEntity
{
    /// <summary>
    /// Represente une erreur levée dans un <see cref="ISchemaEntity"/>
    /// </summary>
    [Serializable]
    public class SchemaEntityException : OxTechnicalException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SchemaEntityException"/> class.
        /// </summary>
        public SchemaEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchemaEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public SchemaEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchemaEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public SchemaEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SchemaEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected SchemaEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Lorsque les méthodes sur la table de description rencontre un problème.
    /// </summary>
    [Serializable]
    public class LoadSchemaEntityException : SchemaEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LoadSchemaEntityException"/> class.
        /// </summary>
        public LoadSchemaEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadSchemaEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public LoadSchemaEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadSchemaEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public LoadSchemaEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LoadSchemaEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected LoadSchemaEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Lorsque les méthodes sur la table de <see cref="IMapColumn"/> rencontre un problème, les erreurs peuvent être :
    /// <list type="bullet">
    /// <item><see cref="IResultBuilder.FailureColumnNameNull"/></item>
    /// <item><see cref="IResultBuilder.FailureMemberNameDefined"/></item>
    /// <item><see cref="IResultBuilder.FailureColumnNameDefined"/></item>
    /// <item><see cref="IResultBuilder.FailureMemberNameNull"/></item>
    /// </list>
    /// </summary>
    [Serializable]
    public class SetMapSchemaEntityException : SchemaEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SetMapSchemaEntityException"/> class.
        /// </summary>
        public SetMapSchemaEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMapSchemaEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public SetMapSchemaEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMapSchemaEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public SetMapSchemaEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SetMapSchemaEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected SetMapSchemaEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Lorsque les méthodes sur la table de description rencontre une erreur en dur.
    /// </summary>
    [Serializable]
    public class BackupSettingsSchemaEntityException : SchemaEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSettingsSchemaEntityException"/> class.
        /// </summary>
        public BackupSettingsSchemaEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSettingsSchemaEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public BackupSettingsSchemaEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSettingsSchemaEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public BackupSettingsSchemaEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="BackupSettingsSchemaEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected BackupSettingsSchemaEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Lorsque les méthodes sur la table de description rencontre une erreur en dur.
    /// </summary>
    [Serializable]
    public class InvalidTypeSettingSchemaEntityException : SchemaEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidTypeSettingSchemaEntityException"/> class.
        /// </summary>
        public InvalidTypeSettingSchemaEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidTypeSettingSchemaEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public InvalidTypeSettingSchemaEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidTypeSettingSchemaEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public InvalidTypeSettingSchemaEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="InvalidTypeSettingSchemaEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected InvalidTypeSettingSchemaEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
