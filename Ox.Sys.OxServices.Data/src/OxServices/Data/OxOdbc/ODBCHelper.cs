/*
 * Lists the ODBC data sources registered in the Windows registry, filters them, and builds or
 * tests connection strings for them. The two public list methods read the machine-wide or per-user
 * registry root through one shared reader, which wraps each source in an InformationsOdbcSource
 * with its description, driver details and raw registry values. The filter methods copy an array
 * of sources into a short-lived FilterOdbcSource, which keeps the current criterion in fields for
 * the length of one call. ConnectionString and TestConnection take one source; a source that
 * already carries an error yields that error rather than a connection string.
 */
using System.Data.Odbc ;

using IxdeNia.Sys.Utils ;

using Ox.Sys.ModelException ;
using Ox.Sys.OxServices.Contracts ;
using Ox.Sys.OxServices.Helpers ;

using Microsoft.Win32 ;

using System ;

using System.IO ;
using System.Collections ;
using System.Collections.Generic ;

namespace Ox.Sys.OxServices.Data.OxOdbc 
{
    /// <summary>
    /// Every public method is static and keeps no state between calls; each filter call builds and
    /// disposes its own FilterOdbcSource.
    /// </summary>
    public static class ODBCHelper
    {
        #region Private Constants

        /// <summary>
        /// Connection string pieces joined in this order by ConnectionString; only the DSN part is
        /// always present, and the PWD pattern has no trailing separator because it is appended
        /// last.
        /// </summary>
        private const string cst_PatternConnectionString_DNS = "DSN={0};" ;
        private const string cst_PatternConnectionString_UID = "UID={0};" ;
        private const string cst_PatternConnectionString_PWD = "PWD={0}" ;

        /// <summary>
        /// Path segments walked one at a time under the chosen root: SOFTWARE, then ODBC, then
        /// ODBC.INI, then "ODBC Data Sources".
        /// </summary>
        private const string cst_KeyRegistry_Software = "SOFTWARE" ;
        private const string cst_KeyRegistry_ODBC = "ODBC" ;
        private const string cst_KeyRegistry_ODBCINI = "ODBC.INI" ;
        private const string cst_KeyRegistry_ODBCDataSources = "ODBC Data Sources" ;  

        /// <summary>
        /// Value names read from a source's own subkey under ODBC.INI.
        /// </summary>
        private const string cst_NameValue_ODBCSource_Driver = "Driver" ;
        private const string cst_NameValue_ODBCSource_DBQ = "DBQ" ;

        #endregion Private Constants

        #region Private Static Methods

        /// <summary>
        /// Reads SOFTWARE\ODBC\ODBC.INI\ODBC Data Sources under the given root. Each source found
        /// becomes an InformationsOdbcSource tagged with the given type. When the SOFTWARE, ODBC,
        /// ODBC.INI or "ODBC Data Sources" key is missing, Data is null and the result is marked as
        /// an error that names the missing key.
        /// </summary>
        private static IDataResult<IInformationsOdbcSource[]> GetDataSourceNames( RegistryKey contextKey, ODBCDataSourceType type )
        {

            // Nothing here sets the result to an error when sources are found, even if some of
            // them carry errors of their own, so callers must check each entry's IsError as well.
            DataResultService<IInformationsOdbcSource[]> result = new DataResultService<IInformationsOdbcSource[]>() ;

            // Keyed by source name, so the returned array comes out in the SortedList's name
            // order, not in registry order.
            SortedList list = new SortedList() ;

            RegistryKey key = contextKey.OpenSubKey( cst_KeyRegistry_Software ) ;
    
            if (key != null)
            {
                key = key.OpenSubKey( cst_KeyRegistry_ODBC ) ;
                if (key != null)
                {
                    RegistryKey keyOdbcIni = key.OpenSubKey( cst_KeyRegistry_ODBCINI ) ;
                    if (keyOdbcIni != null)
                    {
                        key = keyOdbcIni.OpenSubKey( cst_KeyRegistry_ODBCDataSources ) ;
                        if (key != null)
                        {
                            // Each value name under "ODBC Data Sources" is a source name, and its
                            // data is the description; value names are unique within a key, so
                            // list.Add never meets a duplicate key here.
                            foreach (string name in key.GetValueNames() )
                            {
                                object valueDesc = key.GetValue( name ) ;
                                // The constructor gives the source an empty result, so the source
                                // counts as valid until a later step records an error.
                                InformationsOdbcSource information = new InformationsOdbcSource( name, valueDesc.ObjectToString(string.Empty), type ) ;

                                list.Add( name, information ) ;

                                // The details of a source live in a sibling subkey of the same
                                // name under ODBC.INI, not under "ODBC Data Sources", which is why
                                // keyOdbcIni is kept apart from key.
                                RegistryKey keyOdbcSource = keyOdbcIni.OpenSubKey( name ) ;
                                if (keyOdbcSource != null)
                                {
                                    // Assigning this runs the setter, which derives the file name
                                    // and version and may record an error on the source; all
                                    // values, including Driver itself, are still copied
                                    // afterwards.
                                    information.FullNameDriver = keyOdbcSource.GetValue(cst_NameValue_ODBCSource_Driver).ObjectToString(string.Empty) ;
                                    string [] keySource = keyOdbcSource.GetValueNames() ;
                                    foreach (string keySourceItem in keySource)
                                    {
                                        information.AddKeyValue( keySourceItem, keyOdbcSource.GetValue(keySourceItem) ) ;
                                    }
                                }
                                else
                                {
                                    // The source stays in the list with this error, so it appears
                                    // in Data but is skipped by every filter and refused by
                                    // ConnectionString.
                                    information.SetResult( ResultServiceHelper.NewError(@"OdbcSource : " + name + " not defined") ) ;
                                }
                            }

                            // With no value names under the key, this is an empty array, not null.
                            result.Data = list.Values.CopyToArray<IInformationsOdbcSource>() ;
                        }
                        else
                        {
                            // In each missing-key branch below, the message names the first
                            // segment that could not be opened; the deeper segments are never
                            // tried.
                            result.Data = null;
                            result.IsError = true ;
                            result.AppendLine(@"Register Key ODBC Data Sources not defined") ;
                        }
                    }
                    else
                    {
                        result.Data = null ;
                        result.IsError = true ;
                        result.AppendLine(@"Register Key ODBC.INI not defined") ;
                    }
                }
                else
                {
                    result.Data = null ;
                    result.IsError = true ;
                    result.AppendLine(@"Register Key ODBC not defined") ;
                }
            }
            else
            {
                result.Data = null ;
                result.IsError = true ;
                result.AppendLine(@"Register Key SOFTWARE not defined") ;
            }

            return result ;
        }

        #endregion Private Static Method

        #region Public Static Method

        /// <summary>
        /// Reads from HKEY_LOCAL_MACHINE and tags every source as System.
        /// </summary>
        public static IDataResult<IInformationsOdbcSource[]> GetSystemDataSourceNames() 
        {
            return GetDataSourceNames( Registry.LocalMachine, ODBCDataSourceType.System) ;
        }

        /// <summary>
        /// Reads from HKEY_CURRENT_USER and tags every source as User.
        /// </summary>
        public static IDataResult<IInformationsOdbcSource[]> GetUserDataSourceNames() 
        {
            return GetDataSourceNames( Registry.CurrentUser, ODBCDataSourceType.User) ;
        }

        /// <summary>
        /// A null array throws from the FilterOdbcSource constructor, and the filter object is
        /// disposed as soon as the matching array has been built.
        /// </summary>
        public static IInformationsOdbcSource[] FilterByKeyValue( IInformationsOdbcSource[] dataSourceNames, KeyValuePair<string,object> kv ) 
        {
            using (FilterOdbcSource cachedObj = new FilterOdbcSource( dataSourceNames )) 
            {
                return cachedObj.FilterByKeyValue( kv ) ;
            }
        }

        public static IInformationsOdbcSource[] FilterByFileNameDriver( IInformationsOdbcSource[] dataSourceNames, string fileNameDriver ) 
        {
            using (FilterOdbcSource cachedObj = new FilterOdbcSource( dataSourceNames )) 
            {
                return cachedObj.FilterByFileNameDriver( fileNameDriver ) ;
            }
        }

        /// <summary>
        /// The predicate is called once for each source that is not in error; a null predicate
        /// throws before any source is looked at.
        /// </summary>
        public static IInformationsOdbcSource[] Filter( IInformationsOdbcSource[] dataSourceNames, FilterOdbcSourceHandler predicate, object arg ) 
        {
            using (FilterOdbcSource cachedObj = new FilterOdbcSource( dataSourceNames )) 
            {
                return cachedObj.Filter( predicate, arg ) ;
            }
        }
        /// <summary>
        /// Throws on a null source; for a source in error it returns a result that carries the
        /// source's own error and leaves Data unset.
        /// </summary>
        public static IDataResult<string> ConnectionString( IInformationsOdbcSource informationObdcSource, string user, string pswd )
        {
            if (informationObdcSource == null)
            {
                throw new OxArgumentNullException("informationObdcSource") ;
            }

            DataResultService<string> result = new DataResultService<string>() ;

            // The DSN part uses the source name, so a source named S1 with a user and no password
            // yields the DSN and UID parts and no PWD part.
            if (!informationObdcSource.IsError)
            {
                System.Text.StringBuilder connectionString = new System.Text.StringBuilder() ;

                connectionString.Append( cst_PatternConnectionString_DNS.Format( informationObdcSource.Name )) ;
               
                // Only null skips a part; an empty user or password string still appends UID or
                // PWD with an empty value.
                if (user != null)
                {
                    connectionString.Append( cst_PatternConnectionString_UID.Format( user )) ;
                }

                if (pswd != null)
                {
                    connectionString.Append( cst_PatternConnectionString_PWD.Format( pswd )) ;
                }

                result.Data = connectionString.ToString() ;
            }
            else
            {
                // Copies the stored error so that the caller sees why the source cannot be used.
                result.SetResult( informationObdcSource.Result ) ;
            }
            
            return result ;
        }

        /// <summary>
        /// Throws on a null source; otherwise returns either the connection string error or the
        /// failure to open, with an empty result meaning the open and close both succeeded.
        /// </summary>
        public static IResult TestConnection( IInformationsOdbcSource informationObdcSource, string user, string pswd ) 
        {
            if (informationObdcSource == null)
            {
                throw new OxArgumentNullException("informationObdcSource") ;
            }

            ResultService globalResult = new ResultService() ;

            // The string is built before any connection object exists, so a source in error never
            // reaches the ODBC driver.
            using (IDataResult<string> ccscsResult = ConnectionString( informationObdcSource, user, pswd) )
            {
                if (ccscsResult.IsError)
                {
                    globalResult.SetResult( ccscsResult ) ;
                }
                else
                {
                    // The connection is opened and closed at once only to prove it can be made;
                    // the using block also releases it if Open throws.
                    using (OdbcConnection connection = new OdbcConnection()) 
                    {
                        try {
                            connection.ConnectionString = ccscsResult.Data ;
                            connection.Open() ;
                            connection.Close() ;
                        }
                        catch ( Exception ex ) 
                        { 
                            // Any exception from assigning the string, Open or Close becomes a
                            // result with code 500 and the exception's message.
                            using (ResultService r = new ResultService(500, ex.Message, ex)) 
                            {
                                globalResult.SetResult( r ) ;
                            }
                        }
                    }
                }
            }

            return globalResult ;

        }

        #endregion Public Static Method
 
        #region const

        #region class FilterOdbcSourceArgs

        /// <summary>
        /// One instance is made per Filter call and reused for every source; only
        /// InformationOdbcSource changes between predicate calls, while Arg stays fixed.
        /// </summary>
        private sealed class FilterOdbcSourceArgs : OxObject, IFilterOdbcSourceArgs
        {   
            #region Fields

            private object _Arg;
            private IInformationsOdbcSource _InformationOdbcSource ;

            #endregion Fields

            #region IFilterOdbcSourceArgs Members

            public object Arg
            {
                get
                {
                    return this._Arg;
                }
            }
            public IInformationsOdbcSource InformationOdbcSource
            {
                get
                {
                    return this._InformationOdbcSource;
                }
                set
                {
                    this._InformationOdbcSource = value;
                }
            }

            #endregion IFilterOdbcSourceArgs Members

            /// <summary>
            /// Arg is set once here and has no setter, so a predicate cannot change it for later
            /// sources.
            /// </summary>
            public FilterOdbcSourceArgs(object arg)
            {
                _Arg = arg;
            }

        }

        #endregion class FilterOdbcSourceArgs

        #region class FilterOdbcSource

        /// <summary>
        /// Holds its own copy of the sources, so filtering never changes the caller's array; the
        /// criterion fields are set by a public method and read by the matching private predicate
        /// during FindAll.
        /// </summary>
        private sealed class FilterOdbcSource : OxObject  
        {
            #region Fields

            /// <summary>
            /// Unlike the other criterion fields, this one is not cleared after FilterByKeyValue
            /// returns.
            /// </summary>
            private KeyValuePair<string, object> _CurrentKV ;
            private string _CurrentFileNameDriver ;
            private List<IInformationsOdbcSource> _List ;
            private FilterOdbcSourceHandler _CurrentFilterOdbcSourceHandler;
            private FilterOdbcSourceArgs _CurrentFilterOdbcSourceArgs;

            #endregion Fields

            #region Private methods
            
            /// <summary>
            /// Sources in error never match; a match needs the key present and either equal values
            /// or both values null.
            /// </summary>
            private bool ByKeyValue( IInformationsOdbcSource obj )
            {
                if (obj.IsError) 
                {
                    return false ;
                }

                // Key lookup uses the dictionary's default comparer, which is case-sensitive, so
                // "driver" does not find a value stored as "Driver".
                if (obj.IsContains( _CurrentKV.Key ))
                {
                    object value = obj.GetValue( _CurrentKV.Key ) ;
                    if (value != null) 
                    {
                        // Uses the stored value's Equals, so types must agree: a DWORD read from
                        // the registry comes back as an int and does not equal a long with the
                        // same number.
                        return value.Equals( _CurrentKV.Value );
                    }
                    else 
                    {
                        if (_CurrentKV.Value == null)
                        {
                            return true ;
                        }
                        else
                        {
                            return false ;
                        }
                    }
                }
                else
                {
                    return false ;
                }
            }

            /// <summary>
            /// The comparison itself is left to IdemTEXT on the requested name; sources in error
            /// are excluded before it runs.
            /// </summary>
            private bool ByFileNameDriver( IInformationsOdbcSource obj )
            {
                if (obj.IsError) 
                {
                    return false ;
                }

                return this._CurrentFileNameDriver.IdemTEXT(obj.FileNameDriver) ;
            }

            /// <summary>
            /// Sources in error never reach the caller's predicate.
            /// </summary>
            private bool CustomFilter( IInformationsOdbcSource obj )
            {
                if (obj.IsError) 
                {
                    return false ;
                }

                try 
                {
                    // The shared args object points at the current source only while the predicate
                    // runs.
                    this._CurrentFilterOdbcSourceArgs.InformationOdbcSource = obj ;
                    return this._CurrentFilterOdbcSourceHandler(_CurrentFilterOdbcSourceArgs);
                }
                finally
                {
                    // Cleared even if the predicate throws, so an args object kept by the
                    // predicate does not keep pointing at a source afterwards.
                    this._CurrentFilterOdbcSourceArgs.InformationOdbcSource = null;
                }
            }
            #endregion Private methods
            
            #region Public Methods

            public IInformationsOdbcSource[] Filter( FilterOdbcSourceHandler predicate, object arg )
            {
                try 
                {
                    // Thrown inside the try, so the finally block still runs before the exception
                    // leaves.
                    if (predicate == null)
                    {
                        throw new OxArgumentNullException("predicate") ;
                    }

                    // These two fields are read by CustomFilter during FindAll and are reset in
                    // the finally block, whether the filter ends normally or throws.
                    this._CurrentFilterOdbcSourceHandler = predicate ;
                    this._CurrentFilterOdbcSourceArgs = new FilterOdbcSourceArgs(arg);

                    return _List.FindAll(this.CustomFilter).ToArray() ;
                }
                finally
                {
                    this._CurrentFilterOdbcSourceHandler = null;
                    this._CurrentFilterOdbcSourceArgs = null;
                }

            }

            /// <summary>
            /// An empty key throws from IsContains only once a source that is not in error is
            /// tested, so an empty list or one made only of error sources returns an empty array
            /// instead.
            /// </summary>
            public IInformationsOdbcSource[] FilterByKeyValue( KeyValuePair<string, object> kv ) 
            {
                _CurrentKV = kv ;
                return _List.FindAll( this.ByKeyValue ).ToArray();
            }

            public IInformationsOdbcSource[] FilterByFileNameDriver( string fileNameDriver ) 
            {
                try 
                {
                    // Null and empty names are both refused before any source is compared.
                    if (fileNameDriver.IsNullOrEmpty())
                    {
                        throw new OxArgumentNullException("fileNameDriver") ;
                    }

                    this._CurrentFileNameDriver = fileNameDriver ;

                    return _List.FindAll( this.ByFileNameDriver ).ToArray();
                }
                finally 
                {
                    this._CurrentFileNameDriver = null ;
                }
            }

 
            #endregion Public Methods
 

            #region Constructor
             
            /// <summary>
            /// Throws on a null array; an empty array is accepted, and every filter then returns an
            /// empty array.
            /// </summary>
            public FilterOdbcSource( IInformationsOdbcSource[] odbcSources ) 
            {
                if ( odbcSources == null)
                {
                    throw new OxArgumentNullException( "odbcSources" ) ;
                }

                // Copies the references, so the list can be searched without touching the caller's
                // array.
                _List = new List<IInformationsOdbcSource>( odbcSources.Length );
                _List.AddRange(odbcSources) ;

            }
            #endregion Constructor
        }

        #endregion class FilterOdbcSource

        #region class InformationsOdbcSource

        /// <summary>
        /// Carries one registry source: its name, description and type, the driver path with the
        /// file name and version derived from it, every raw value of its subkey, and a result that
        /// records the first problem found.
        /// </summary>
        [Serializable]
        [System.Diagnostics.DebuggerDisplay("Name = {Name}; IsError = {IsError}; FileNameDriver = {FileNameDriver}; Description = {Description}")]
        private sealed class InformationsOdbcSource : OxObject, IInformationsOdbcSource, IDisposable 
        {
            #region Fields

            private ResultService result ;
            private ODBCDataSourceType sourceType;
            private string name;
            private string description;

            private string fileNameDriver;
            private string fullNameDriver;
            private string driverVersion ;

            /// <summary>
            /// Value names map to whatever GetValue returned for them, so the types vary with the
            /// registry value kind.
            /// </summary>
            private Dictionary<string, object> _KeyValue = new Dictionary<string,object>();
            /// <summary>
            /// Used by ToString; GetHashCode and Equals rely on that output.
            /// </summary>
            private const string pattern_InformationOdbcSource = "DNS={0};DRIVER={1};VERSION={2};TYPE={3}" ;

            #endregion Fields

            #region Internal methods

            /// <summary>
            /// Dictionary.Add throws on a duplicate key, which cannot happen when values come from
            /// a single registry key.
            /// </summary>
            internal void AddKeyValue( string key, object value )
            {
                _KeyValue.Add( key, value ) ;
            }
            #endregion Internal methods
         
            #region Constructors

            public InformationsOdbcSource()
            {
            }

            /// <summary>
            /// The parameterless constructor leaves result null; this one creates an empty result,
            /// which SetResult needs before it is called.
            /// </summary>
            public InformationsOdbcSource( string name, string description, ODBCDataSourceType sourceType )
            {
                this.sourceType = sourceType ;
                this.description = description ;
                this.name = name ;
                this.result = new ResultService() ;
            }

            #endregion Constructors

            #region public methods

            /// <summary>
            /// Takes in only name, driver file name, version and type, so the description and the
            /// key values have no effect on the output.
            /// </summary>
            public override string ToString()
            {
                return pattern_InformationOdbcSource.Format( this.name, this.fileNameDriver, this.driverVersion, this.sourceType ) ;
            }
            #endregion public methods

            #region 'Embedded code'

            /// <summary>
            /// Hashes the ToString text so that it agrees with Equals, which compares the same
            /// text.
            /// </summary>
            public override int GetHashCode()
            {
                return this.ToString().GetHashCode();
            }
            /// <summary>
            /// Falls back to comparing ToString text with any IInformationsOdbcSource, so two
            /// sources with the same name, driver file, version and type are equal even when their
            /// descriptions differ.
            /// </summary>
            public override bool Equals( object obj )
            {
                if (!base.Equals( obj ))
                {
                    IInformationsOdbcSource iOdbcsTemp = obj as IInformationsOdbcSource ;

                    return (iOdbcsTemp != null) && (iOdbcsTemp.ToString() == this.ToString()) ;
                }

                return true;
            }
            #endregion 'Embedded code'

            #region IInformationsOdbcSource Members
            /// <summary>
            /// Throws on a null or empty key rather than returning false.
            /// </summary>
            public bool IsContains( string key ) 
            {
                if (key.IsNullOrEmpty())
                {
                    throw new OxArgumentNullException("key") ;
                }
                return _KeyValue.ContainsKey( key ) ;
            }
            /// <summary>
            /// Uses the dictionary indexer, so an absent key throws; call IsContains first, as
            /// ByKeyValue does.
            /// </summary>
            public object GetValue( string key ) 
            {
                if (key.IsNullOrEmpty())
                {
                    throw new OxArgumentNullException("key") ;
                }
                return _KeyValue[ key ] ;
            }
            public string [] GetKeys()
            {
                return _KeyValue.Keys.CopyToArray<string>();
            }            
            /// <summary>
            /// Get Name of the OdbcSource.
            /// </summary>
            public string Name
            {
                get
                {
                    return name ;
                }
            }
            /// <summary>
            /// Get the description of the OdbcSource.
            /// </summary>
            public string Description
            {
                get
                {
                    return description ;
                }
            }

            /// <summary>
            /// Get Full Name of the driver.
            /// </summary>
            public string FullNameDriver
            {
                get
                {
                    return fullNameDriver ;
                }
                // Besides storing the path, this derives the driver file name and, when the file
                // exists, its version; each failure is recorded on the source instead of being
                // thrown.
                internal set
                {
                    fullNameDriver = value ;

                    // Null and empty paths both land in the "Driver not defined" branch, leaving
                    // the file name and version unset.
                    if (!fullNameDriver.IsNullOrEmpty())
                    {
                        this.fileNameDriver = fullNameDriver.ExtractFileName() ;

                        // The file name is set before the existence check, so it is filled in even
                        // when the file is missing.
                        FileInfo fiDriver = new FileInfo( fullNameDriver ) ;
                        if(fiDriver.Exists)
                        {
                            try
                            {
                                this.driverVersion = fiDriver.GetFileVersion() ;
                            }
                            catch( Exception ex )
                            {
                                using (ResultService notAccessibleResult = new ResultService( 500, fullNameDriver + " not accessible", ex )) 
                                {
                                    this.SetResult( notAccessibleResult ) ;
                                }
                            }
                        }
                        else 
                        {
                            // A missing file leaves driverVersion null while the file name is
                            // still set.
                            this.SetResult( ResultServiceHelper.NewError( fullNameDriver + " not exist" ) ) ;
                            return ;
                        }
                    }
                    else 
                    {
                        // Records an error on the source; the source still stays in the list.
                        this.SetResult( ResultServiceHelper.NewError( "Driver not defined" ) ) ;
                    }
                }
            }

            /// <summary>
            /// Get the version of the driver.
            /// </summary>
            public string DriverVersion
            {
                get
                {
                    return this.driverVersion ;
                }
           }
 
            /// <summary>
            /// Get file Name (with extension) Of the driver.
            /// </summary>
            public string FileNameDriver
            {
                get
                {
                    return this.fileNameDriver ;
                }
            }

            /// <summary>
            /// Get the source type.
            /// </summary>
            public ODBCDataSourceType SourceType
            {
                get
                {
                    return this.sourceType ;
                }
            }

            /// <summary>
            /// Get the result associate to the current.
            /// </summary>
            public IResult Result 
            {
                get 
                {
                    return this.result ;
                }
            }

            /// <summary>
            /// Hands the given result to the stored ResultService through its SetResult.
            /// </summary>
            internal void SetResult( IResult result ) 
            {
                this.result.SetResult( result ) ;
            }

            /// <summary>
            /// Get true if result is in error.
            /// </summary>
            public bool IsError 
            {
                // Checks for null because the parameterless constructor never creates a result;
                // such an object reports no error.
                get 
                {
                    return (this.result !=null) && (this.result.IsError) ;
                }
            }
            #endregion IInformationsOdbcSource Members
        }            
        #endregion class InformationsOdbcSource

        #endregion const
     }
}
