/*
 * Connection created from an ITCManagerDriver context whose driver produces the underlying
 * connection. The constructor decides once whether that connection is a DbConnection. When it is,
 * the three GetSchema overloads forward to DbConnection.GetSchema; otherwise they throw
 * OxConnectionBuilderException naming the connection's type. OxConnectionBuilderException is the
 * technical exception raised in that case.
 */
namespace Ox.Sys.OxServices.Data
{
    using System;
    using System.Data;
    using System.Data.Common;
    using IxdeNia.Sys.ITCData.ManagerDrivers;
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;
    using Ox.Sys.OxServices.Contracts;

    [Serializable]
    sealed class OxConnectionBuilder : OxAbstractDbConnection, IOxDbConnectionBuilder
    {
        const string STR_GetSchemaIsNotAvailableForTheTypeOf = "GetSchema is not available for the TypeOf : ";
        /// <summary>
        /// Concatenates the message prefix and the type's full name, with nothing added between
        /// them.
        /// </summary>
        const string STR_Constant = "{0}{1}";
        private ITCManagerDriver context;
        private bool getSchemaIsAvailable;

        public ITCManagerDriver Context
        {
            get
            {
                return context;
            }
        }
        public bool GetSchemaIsAvailable
        {
            get
            {
                return getSchemaIsAvailable;
            }
        }
        public OxConnectionBuilder(ITCManagerDriver context) : base(context)
        {
            this.context = context;
            // The base constructor has already created the connection from the context, so
            // DbConnection is set before this check runs.
            this.getSchemaIsAvailable = ClassUtils.ClassIs<DbConnection>(this.DbConnection);
        }
        protected override IDbConnection CreateDbConnection(string connectiopnString)
        {
            // Creates the connection from the stored context's driver, then assigns the given
            // string.
            var result = this.context.Driver.NewConnection();
            result.ConnectionString = connectiopnString;
            return result;
        }
        public override DataTable GetSchema()
        {
            if (getSchemaIsAvailable)
            {
                return ((DbConnection)this.DbConnection).GetSchema();
            }
            throw new OxConnectionBuilderException(string.Format(STR_Constant, STR_GetSchemaIsNotAvailableForTheTypeOf, this.DbConnection.GetType().FullName));
        }
        public override DataTable GetSchema(string collectionName)
        {
            if (getSchemaIsAvailable)
            {
                return ((DbConnection)this.DbConnection).GetSchema(collectionName);
            }
            throw new OxConnectionBuilderException(string.Format(STR_Constant, STR_GetSchemaIsNotAvailableForTheTypeOf, this.DbConnection.GetType().FullName));
        }
        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            if (getSchemaIsAvailable)
            {
                return ((DbConnection)this.DbConnection).GetSchema(collectionName, restrictionValues);
            }
            throw new OxConnectionBuilderException(string.Format(STR_Constant, STR_GetSchemaIsNotAvailableForTheTypeOf, this.DbConnection.GetType().FullName));
        }

    }

    [Serializable]
    public class OxConnectionBuilderException : OxTechnicalException
    {
        public OxConnectionBuilderException()
        {
        }

        public OxConnectionBuilderException(string message)
            : base(message)
        {
        }

        public OxConnectionBuilderException(string message, Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor, which passes the data on to the base exception.
        /// </summary>
        protected OxConnectionBuilderException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {

        }

    }

}
