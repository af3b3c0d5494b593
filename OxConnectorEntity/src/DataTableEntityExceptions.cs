using System;
using System.Runtime.Serialization;
using Ox.Sys.ModelException;

namespace OxConnectorEntity
{
    /// <summary>
    /// Represente une erreur levée dans un <see cref="DataTableConnector"/>.
    /// </summary>
    [Serializable]
    public class DataTableEntityException : OxTechnicalException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityException"/> class.
        /// </summary>
        public DataTableEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Represente une erreur levée dans lors de l'importation d'un élément (<see cref="DataTableConnector.ImportEntity"/>, <see cref="DataTableConnector.ImportAllEntity"/>).
    /// </summary>
    [Serializable]
    public class DataTableEntityImportException : DataTableEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityImportException"/> class.
        /// </summary>
        public DataTableEntityImportException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityImportException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntityImportException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityImportException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntityImportException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityImportException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntityImportException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Represente une erreur levée dans un <see cref="DataTableConnector"/>.
    /// </summary>
    [Serializable]
    public class DataTableEntityConvertException : DataTableEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityConvertException"/> class.
        /// </summary>
        public DataTableEntityConvertException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityConvertException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntityConvertException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityConvertException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntityConvertException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityConvertException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntityConvertException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Represente une erreur levée dans un <see cref="DataTableConnector"/>.
    /// </summary>
    [Serializable]
    public class DataTableEntityInvalidTypeException : DataTableEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityInvalidTypeException"/> class.
        /// </summary>
        public DataTableEntityInvalidTypeException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityInvalidTypeException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntityInvalidTypeException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityInvalidTypeException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntityInvalidTypeException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityInvalidTypeException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntityInvalidTypeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Represente une erreur levée dans un <see cref="DataTableConnector"/>.
    /// </summary>
    [Serializable]
    public class DataTableEntitySetValueException : DataTableEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntitySetValueException"/> class.
        /// </summary>
        public DataTableEntitySetValueException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntitySetValueException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntitySetValueException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntitySetValueException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntitySetValueException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntitySetValueException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntitySetValueException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }

    /// <summary>
    /// Represente une erreur levée dans un <see cref="DataTableConnector"/>.
    /// </summary>
    [Serializable]
    public class DataTableEntityNewEntityException : DataTableEntityException
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityNewEntityException"/> class.
        /// </summary>
        public DataTableEntityNewEntityException()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityNewEntityException"/> class with a specified error message.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        public DataTableEntityNewEntityException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityNewEntityException"/> class with a specified error message and a reference to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message">A message that describes the error.</param>
        /// <param name="inner">The exception that is the cause of the current exception. If the innerException parameter is not a null reference (Nothing in Visual Basic), the current exception is raised in a catch block that handles the inner exception.</param>
        public DataTableEntityNewEntityException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DataTableEntityNewEntityException"/> class with serialized data.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> that holds the serialized object data about the exception being thrown. </param><param name="context">The <see cref="T:System.Runtime.Serialization.StreamingContext" /> that contains contextual information about the source or destination. </param>
        protected DataTableEntityNewEntityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
