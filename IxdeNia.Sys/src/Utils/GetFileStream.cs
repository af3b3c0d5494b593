/*
 * Opens a FileStream without letting the common open failures escape, turning each one into an
 * ErrorFileMode code plus the caught exception. The constructor runs the checks and the open, and
 * callers must test IsError or IsOpen before touching FileStream, which stays null on failure. The
 * same code and exception are exposed again through IITCDefinitionError. ExpliciteDispose closes
 * the stream only when the instance was told it owns it.
 */
using System;
using System.IO;
using IxdeNia.Sys.Ressources;
using IxdeNia.Sys.Interfaces;

namespace IxdeNia.Sys.Utils
{
    public sealed class GetFileStream : ITCObject, IITCDefinitionError
    {
        #region Base

        private const string STR_PathFile = "pathFile";

        #endregion

        #region members

        private System.IO.FileStream fileStream;
        /// <summary>
        /// Set by the constructor to the failure category; IsError treats any value other than
        /// Success as a failure.
        /// </summary>
        private ErrorFileMode errorType;
        private Exception error;
        private string pathFile;
        private FileMode mode;
        private FileAccess acess;
        /// <summary>
        /// When true, disposing this object leaves the stream open, so the caller owns it and must
        /// close it.
        /// </summary>
        private bool leaveToOpen;

        #endregion

        #region Properties

        /// <summary>
        /// Returns an empty string rather than null when no error was recorded.
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                if (error == null)
                    return string.Empty;
                else
                    return error.Message;
            }
        }

        public System.IO.FileStream FileStream
        {
            get
            {
                return fileStream;
            }
        }

        public ErrorFileMode ErrorType
        {
            get
            {
                return errorType;
            }
        }

        public Exception Error
        {
            get
            {
                return error;
            }
        }

        public string PathFile
        {
            get
            {
                return pathFile;
            }
        }

        public FileMode Mode
        {
            get
            {
                return mode;
            }
        }

        public FileAccess Acess
        {
            get
            {
                return acess;
            }
        }

        public bool IsError
        {
            get
            {
                return errorType != ErrorFileMode.Success;
            }
        }

        /// <summary>
        /// True only when no error was recorded and the stream was actually created.
        /// </summary>
        public bool IsOpen
        {
            get
            {
                return (!IsError && fileStream != null);
            }
        }

        public bool LeaveToOpen
        {
            get
            {
                return leaveToOpen;
            }
        }

        #endregion

        /// <summary>
        /// Closes the stream only if this object owns it (LeaveToOpen false) and the open
        /// succeeded; otherwise the stream is left to whoever took it.
        /// </summary>
        protected override void ExpliciteDispose()
        {
            base.ExpliciteDispose();
            if (!LeaveToOpen)
            {
                if (!IsError)
                {
                    if (IsOpen)
                    {
                        fileStream.Close();
                        fileStream.Dispose();
                    }
                }
            }
        }

        #region constructeur

        /// <summary>
        /// The three-argument form passes leaveToOpen as true, so by default disposing this object
        /// does not close the stream.
        /// </summary>
        internal GetFileStream(string pathFile, FileMode mode, FileAccess acess) : this(pathFile, mode, acess, true) { }

        internal GetFileStream(string pathFile, FileMode mode, FileAccess acess, bool leaveToOpen)
        {
            try
            {
                this.leaveToOpen = leaveToOpen;

                this.pathFile = pathFile;
                this.mode = mode;
                this.acess = acess;
                // The validation checks are not chained with else, so when several match, the last
                // one to run decides the recorded error.
                if (pathFile == null)
                {
                    this.errorType = ErrorFileMode.PathFileNull;
                    this.error = new IxdeNia.Sys.ITCArgNullException(STR_PathFile);
                }
                if (STRUtils.IsNullOrEmpty(STRUtils.Trim(pathFile)))
                {
                    this.errorType = ErrorFileMode.PathFileEmpty;
                    this.error = new IxdeNia.Sys.ITCArgumentException(STR_PathFile);
                }
                // For CreateNew, an existing file is detected beforehand so it gets the
                // FileAlreadyExists code instead of the generic IOError that FileStream would
                // raise.
                if (mode == System.IO.FileMode.CreateNew)
                {
                    try
                    {
                        if (System.IO.File.Exists(pathFile))
                        {
                            this.errorType = ErrorFileMode.FileAlreadyExists;
                            this.error = new System.IO.IOException(STRUtils.Format(SR.NewFileStream_FileAlreadyExists, pathFile));
                        }
                    }
                    catch (Exception exc)
                    {
                        this.errorType = ErrorFileMode.Unknow;
                        this.error = exc;
                    }
                }
                // The stream is only created if every check passed. Exceptions from the open are
                // mapped by the catch clauses below. FileNotFound, DirectoryNotFound and
                // PathTooLong derive from IOException, so they must come before the IOException
                // clause. Any exception type not listed there reaches the caller.
                if (!IsError)
                    this.fileStream = new System.IO.FileStream(pathFile, mode, acess);
            }
            catch (System.NotSupportedException eNotSupport)
            {
                this.errorType = ErrorFileMode.PathFileNotSupported;
                this.error = eNotSupport;
            }
            catch (System.IO.FileNotFoundException eFileNotFound)
            {
                this.errorType = ErrorFileMode.FileNotFound;
                this.error = eFileNotFound;
            }
            catch (System.Security.SecurityException eSecurity)
            {
                this.errorType = ErrorFileMode.SecurityError;
                this.error = eSecurity;
            }
            catch (System.IO.DirectoryNotFoundException eDirectoryNotFound)
            {
                this.errorType = ErrorFileMode.DirectoryNotFound;
                this.error = eDirectoryNotFound;
            }
            catch (System.UnauthorizedAccessException eUnauthorizedAccess)
            {
                this.errorType = ErrorFileMode.UnauthorizedAccess;
                this.error = eUnauthorizedAccess;
            }
            catch (System.IO.PathTooLongException ePathTooLong)
            {
                this.errorType = ErrorFileMode.PathTooLong;
                this.error = ePathTooLong;
            }
            catch (System.ArgumentOutOfRangeException exceptOutRange)
            {
                // FileStream raises this for a mode or access value outside the enum's range.
                this.error = exceptOutRange;
                this.errorType = ErrorFileMode.FileModeError;
            }
            catch (System.IO.IOException eIO)
            {
                this.errorType = ErrorFileMode.IOError;
                this.error = eIO;
            }
        }

        #endregion

        #region IITCDefinitionError

        Exception IITCDefinitionError.InnerException
        {
            get { return this.error; }
        }

        Exception IITCDefinitionError.Error
        {
            get { return this.error; }
        }

        /// <summary>
        /// The numeric value of errorType serves as the error code; DetailException gives its enum
        /// name, and both InnerException and Error return the same exception.
        /// </summary>
        int IITCDefinitionError.Code
        {
            get { return (int)this.errorType; }
        }

        string IITCDefinitionError.DetailException
        {
            get { return this.errorType.ToString(); }
        }
        #endregion
    }
}
