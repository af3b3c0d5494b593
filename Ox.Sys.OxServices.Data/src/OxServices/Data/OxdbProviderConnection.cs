/*
 * Pairs a read connection with a write connection and records, in an OxdbProviderMode flag value,
 * which roles are served. A single connection can fill both roles; isCommonsConnections then marks
 * it as shared, so disposal releases it once. IsReadOnly and IsWriteOnly are true only when
 * exactly one of the Read and Write flags is set.
 */
namespace Ox.Sys.OxServices.Data
{
    using IxdeNia.Sys.Utils;
    using Ox.Sys.ModelException;

    sealed class OxdbProviderConnection : OxObject, IOxdbProviderConnection
    {
        private IOxDbConnection readConnection;
        private IOxDbConnection writeConnection;
        /// <summary>
        /// True when one connection object serves both roles; disposal then frees it through
        /// readConnection alone.
        /// </summary>
        private bool isCommonsConnections;

        private bool IsRead
        {
            get
            {
                return (this.mode & OxdbProviderMode.Read) == OxdbProviderMode.Read;
            }
        }
        private bool IsWrite
        {
            get
            {
                return (this.mode & OxdbProviderMode.Write) == OxdbProviderMode.Write;
            }
        }
        public bool IsReadOnly
        {
            get
            {
                return this.IsRead && !this.IsWrite;
            }
        }
        public bool IsWriteOnly
        {
            get
            {
                return this.IsWrite && !this.IsRead;
            }
        }
        public OxdbProviderMode Mode
        {
            get
            {
                return this.mode;
            }
        }
        /// <summary>
        /// The read connection is freed first. The write connection is freed only when it is a
        /// separate object, and the field is nulled either way, so a shared connection isn't
        /// released twice.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            try
            {                
                ClassUtils.FreeAndNull(ref readConnection);

                if (!this.isCommonsConnections)
                {
                    ClassUtils.FreeAndNull(ref writeConnection);
                }

                writeConnection = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        public bool IsCommonsConnections
        {
            get
            {
                return isCommonsConnections;
            }
        }       
        public IOxDbConnection ReadConnection
        {
            get
            {
                return readConnection;
            }
        }
        public IOxDbConnection WriteConnection
        {
            get
            {
                return writeConnection;
            }
        }

        private OxdbProviderMode mode = OxdbProviderMode.All;

        /// <summary>
        /// Assigns the connection to each role whose flag is set, so mode Read leaves
        /// writeConnection null and a mode with neither flag leaves both roles null. The connection
        /// is marked shared only when both flags are set.
        /// </summary>
        public OxdbProviderConnection(IOxDbConnection connection, OxdbProviderMode mode)
        {
            if(connection == null)
            {
                throw new OxArgumentNullException("readWriteConnection");
            }
            if ((mode & OxdbProviderMode.Read) == OxdbProviderMode.Read)
            {
                this.readConnection = connection;
            }
            if ((mode & OxdbProviderMode.Write) == OxdbProviderMode.Write)
            {
                this.writeConnection = connection;
            }
            if ( this.readConnection != null && this.writeConnection != null)
            {
                isCommonsConnections = true;
            }
            this.mode = mode;
        }
        public OxdbProviderConnection(IOxDbConnection readWriteConnection)
        {
            if (readWriteConnection == null)
            {
                throw new OxArgumentNullException("readWriteConnection");
            }
          
            this.readConnection = readWriteConnection;
            this.writeConnection = readWriteConnection;
            this.isCommonsConnections = true;
            this.mode = OxdbProviderMode.All;
        }
        /// <summary>
        /// Takes two connections, both released on disposal; isCommonsConnections stays false and
        /// mode is All.
        /// </summary>
        public OxdbProviderConnection(IOxDbConnection readConnection, IOxDbConnection writeConnection)
        {
            if (readConnection == null)
            {
                throw new OxArgumentNullException("readConnection");                
            }
            if (writeConnection == null)
            {
                throw new OxArgumentNullException("writeConnection");
            }
         
            this.readConnection = readConnection;
            this.writeConnection = writeConnection;

            this.mode = OxdbProviderMode.All;
        }
    }
}
