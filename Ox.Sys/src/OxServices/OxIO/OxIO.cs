using System;
using System.Diagnostics;
using System.IO;

using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Ressources;
using Ox.Sys.ModelException;
using IxdeNia.Sys;
using IxdeNia.Sys.OxIO;
using IxdeNia.Sys.Utils;
using System.Net;

namespace Ox.Sys.OxServices.OxIO
{

	/// <summary>
	/// La classe <see cref="ManagerStream"/> .
	/// </summary>
	[DebuggerDisplay("TypeOf = {GetType()}; LeaveToOpen = {LeaveToOpen}; FluxIsNull = {FluxIsNull}; Stream = {Flux};")]
	public class ManagerStream : OxObject, IManagerStream
	{
		#region Properties
		[NonSerialized]
		private Stream flux = null;
		/// <summary>
		/// Récupère le Stream géré .
		/// </summary>
		public Stream Flux
		{
			get
			{
				return this.flux;
			}
		}

		[NonSerialized]
		private bool leaveToOpen = false;

		[NonSerialized]
		private bool fluxIsNull = false;

		/// <summary>
		/// Récupère la valeur boolean true if the Stream is null, and false otherwise .
		/// </summary>
		public bool FluxIsNull
		{
			get { return this.fluxIsNull; }
		}

		/// <summary>
		/// Récupère la valeur boolean true si le Stream reste ouvert .
		/// </summary>
		public bool LeaveToOpen
		{
			get { return this.leaveToOpen; }
		}


		/// <summary>
		/// Récupère une longueur du Stream (-1 si Flux est null) .
		/// </summary>
		public long Length
		{
			get
			{
				if (this.flux == null)
				{
					return -1;
				}
				else
				{
					return this.flux.Length;
				}
			}
		}

		/// <summary>
		/// Récupère ou définie une position sur le Stream (-1 si Flux est null) .
		/// </summary>
		public long LongPosition
		{
			get
			{
				if (this.flux == null)
				{
					return -1;
				}
				else
				{
					return (this.flux.Position);
				}
			}
			set
			{
				// Setting a position on a null or non-seekable stream throws.
				if (this.CanSeek)
				{
					this.flux.Position = value;
				}
				else
				{
					throw new OxTechnicalException();
				}

			}
		}
		/// <summary>
		/// Récupère ou définie la position de lecture ou d'écriture dans le Stream courrant (-1 si Flux est null ).
		/// </summary>
		public int Position
		{
			get
			{
				// Positions beyond Int32.MaxValue are truncated by this cast.
				return (int)this.LongPosition;

			}

			set { this.LongPosition = value; }
		}


		/// <summary>
		/// Récupère la valeur boolean True si la position peut être changé, false sinon (false si Flux est null).
		/// </summary>
		public bool CanSeek
		{
			get
			{
				if (this.flux == null)
				{
					return false;
				}
				else
				{
					return this.flux.CanSeek;
				}
			}
		}
		/// <summary>
		/// Récupère la valeur boolean True si peut en lecture, false sinon (false si Flux est null).
		/// </summary>
		public bool CanRead
		{
			get
			{
				if (this.flux == null)
				{
					return false;
				}
				else
				{
					return this.flux.CanRead;
				}
			}
		}

		/// <summary>
		/// Récupère la valeur boolean True si peut en écriture, false sinon (false si Flux est null).
		/// </summary>
		public bool CanWrite
		{
			get
			{
				if (this.flux == null)
				{
					return false;
				}
				else
				{
					return this.flux.CanWrite;
				}
			}
		}


		#endregion Properties

		#region Operations
		public void Read(Byte[] buffer, Int32 offset, Int32 count)
		{
			if (this.CanRead)
			{
				// The count actually read is discarded, so callers cannot tell a short read from a
				// full one.
				this.flux.Read(buffer, offset, count);
			}
			else
			{
				throw new OxTechnicalException();
			}
		}

		public void Write(Byte[] buffer, Int32 offset, Int32 count)
		{
			if (this.CanWrite)
			{
				this.flux.Write(buffer, offset, count);
			}
			else
			{
				throw new OxTechnicalException();
			}
		}

		public void Close()
		{
			// Close refuses to run when the stream was given with leaveToOpen true. It also
			// assumes Flux is not null.
			if (!this.leaveToOpen)
			{
				this.flux.Close();
			}
			else
			{
				throw new OxTechnicalException();
			}
		}
		#endregion Operations

		#region Constructors/Destructors
		protected override void Dispose(Boolean disposing)
		{
			try
			{
				if (disposing)
				{
					// Only streams owned by this instance are closed. The reference is cleared in
					// both cases.
					if (!this.leaveToOpen && this.flux != null)
					{
						this.flux.Close();
						this.flux.Dispose();
					}
					this.flux = null;
				}
			}
			finally
			{
				// The base dispose runs even if closing the stream throws.
				base.Dispose(disposing);
			}
			
		}

		/// <summary>
		/// New Stream .
		/// </summary>
		protected virtual Stream NewStream(byte[] bytesFlux)
		{
			// The memory stream is read-only over the given array. Subclasses may override this to
			// supply another stream.
			return new MemoryStream(bytesFlux, writable: false);
		}

		/// <summary>
		/// Fonction membre .
		/// </summary>
		protected ManagerStream()
		{ }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public ManagerStream(byte[] bytesFlux) : this()
		{
			this.leaveToOpen = false;
			// A null or empty array leaves Flux null and FluxIsNull true. Length and LongPosition
			// then return -1, and the Can* properties return false.
			if (CollectionUtils.IsElementArray(bytesFlux))
			{
				this.flux = this.NewStream(bytesFlux);
				this.fluxIsNull = false;
			}
			else
			{
				this.flux = null;
				this.fluxIsNull = true;
			}
			
		}

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public ManagerStream(Stream flux, bool leaveToOpen)
	
		{
			// The stream is not owned when leaveToOpen is true. Dispose then only drops the
			// reference.
			this.flux = flux;
			this.leaveToOpen = leaveToOpen;
			this.fluxIsNull = (flux == null);
		}
		#endregion Constructors/Destructors


	}

	/// <summary>
	/// La classe <see cref="OxIOHelper"/> fournit des méthodes utilitaires pour la gestion du Stream.
	/// </summary>
	public static class OxIOHelper
	{
		#region Operations

		/// <summary>
		/// Méthode de conversion des octets en Stream permettant l'écriture.<para></para>
		/// Méthode qui appelle BytesToStream (bytes, true);
		/// </summary>
		/// <param name="bytes">Array Bytes</param>
		/// <returns>Stream</returns>
		public static Stream BytesToStream(byte[] bytes)
		{
			return BytesToStream(bytes, writable: true);
		}

		/// <summary>
		/// Méthode de conversion des octets en Stream permettant ou non l'écriture.
		/// </summary>
		/// <param name="bytes">Array Bytes</param>
		/// <param name="writable">True si Stream accessible en écriture, sinon false</param>
		/// <returns>Stream</returns>
		public static Stream BytesToStream(byte[] bytes, bool writable)
		{
			// A null array throws here, before any stream is created.
			return new MemoryStream(bytes, 0, bytes.Length, writable);
		}

		/// <summary>
		/// Méthode de conversion d'un Stream en Array Byte.<para></para>
		/// Méthode qui appelle ReadStreamToBytes (flux, false);
		/// </summary>
		/// <param name="flux">Stream</param>
		/// <returns>Array Bytes</returns>
		public static byte[] ReadStreamToBytes(Stream flux)
		{
			return ReadStreamToBytes(flux, leaveOpen: false);
		}

		/// <summary>
		/// Méthode de conversion d'un Stream en Array Byte.
		/// </summary>
		/// <param name="flux">Stream</param>
		/// <param name="leaveOpen">True si le Stream peut rester ouvert après, sinon false</param>
		/// <returns>Array Bytes</returns>
		public static byte[] ReadStreamToBytes(Stream flux, bool leaveOpen)
		{ 
			int DEPART   = 0;
			int BUFF_MAX = 256;

			if (flux != null && flux.CanRead)
			{ 
				try
				{
					// Non-seekable streams have no known length, so the buffer is grown by
					// doubling until Read returns 0. It always keeps room for one more 256-byte
					// read. Example: after 256 bytes are read, 256 < 512, so the buffer becomes
					// 512 bytes.
					if (!flux.CanSeek)
					{
						int nbytesRead = 0;
						int nreadByeRead;
						byte[] buff = new byte[BUFF_MAX];
						do
						{

							if ((buff.Length) < (nbytesRead + BUFF_MAX))
							{
								byte[] newbuff = new byte[buff.Length * 2];
								Array.Copy(buff, newbuff, buff.Length);
								buff = newbuff;
							}
							// Each Read asks for at most BUFF_MAX bytes at offset nbytesRead.
							// Because of the growth check above, it never writes past the end of
							// buff.
							nreadByeRead = flux.Read(buff, nbytesRead, BUFF_MAX);
							nbytesRead += nreadByeRead;

						}
						while (nreadByeRead != 0);
						// The result is trimmed to the bytes actually read. An empty source gives
						// a zero-length array, not null.
						byte[] result = new byte[nbytesRead];
						Array.Copy(buff, result, nbytesRead);
						return result;
					}
					else
					{
						// For a seekable stream the whole content is read from position 0,
						// whatever the current position is. The caller's position is restored
						// afterwards.
						long oldPosition = flux.Position;

						flux.Position = 0;
						// The length is cast to int, so a stream longer than Int32.MaxValue does
						// not fit this path.
						int nbytesRead = (int)flux.Length;
						byte[] result = new byte[nbytesRead];
						// One Read call is used and its return value is ignored. The array is
						// sized to the full length either way.
						flux.Read(result, DEPART, nbytesRead);
						flux.Position = oldPosition;
						return result;
					}
				}
				catch (Exception e)
				{
					throw new IOHelperStreamException(STRUtils.Format(SR.IOHelper_UnexpectedError, flux.GetType().Name), e);
				}
				finally
				{
					// The stream is closed in every case unless leaveOpen is set, including when
					// the read throws.
					if (!leaveOpen)
					{
						flux.Close();
					}
				}
			}
			else if (flux == null)
			{
				throw new IOHelperStreamException(SR.IOHelper_FluxIsNull);
			}
			else
			{
				throw new IOHelperReadStreamException(STRUtils.Format(SR.IOHelper_ReadError, flux.GetType().Name));
			}
		}


		/// <summary>
		/// Méthode de copie de inStream to outStream.
		/// </summary>
		/// <param name="inStream">Stream</param>
		/// <param name="outStream">Stream</param>
		/// <param name="inleaveOpenStream">True si inStream reste ouvert après, sinon false</param>
		/// <param name="outleaveOpenStream">True si outStream reste ouvert après, sinon false</param>
		public static void WriteStreamToStream(Stream inStream, Stream outStream, bool inleaveOpenStream, bool outleaveOpenStream)
		{
			// The whole input is read into memory first, then written out. inStream is already
			// closed, unless asked otherwise, before outStream is touched.
			byte[] bytes = ReadStreamToBytes(inStream, inleaveOpenStream);
			try
			{
				WriteBytesToStream(outStream, bytes, outleaveOpenStream);
			}
			finally
			{
				bytes = null;
			}
		}

		/// <summary>
		/// Méthode copie bytes to flux.
		/// </summary>
		/// <param name="flux">Stream</param>
		/// <param name="bytes">Array Bytes</param>
		/// <param name="leaveOpen">True si flux reste ouvert après, sinon false</param>
		public static void WriteBytesToStream(Stream flux, byte[] bytes, bool leaveOpen)
		{

			if (flux != null && flux.CanWrite)
			{
				try
				{
					// The target is truncated before writing, so its old content is replaced
					// rather than overwritten in part. This needs a stream that supports
					// SetLength.
					flux.SetLength(0);

					// A null bytes array throws here, and that exception is wrapped as
					// IOHelperStreamException.
					flux.Write(bytes, 0, bytes.Length);
					flux.Flush();
				}
				catch (Exception e)
				{
					throw new IOHelperStreamException(STRUtils.Format(SR.IOHelper_UnexpectedError, flux.GetType().Name), e);
				}
				finally
				{

					if (!leaveOpen)
					{
						flux.Close();
					}
				}
			}
			else if (flux == null)
			{
				throw new IOHelperStreamException(SR.IOHelper_FluxIsNull);
			}
			else
			{
				throw new IOHelperWriteStreamException(STRUtils.Format(SR.IOHelper_WriteError, flux.GetType().Name));
			}
		}

		/// <summary>
		/// Méthode qui teste si un Stream est correctement paramétré.
		/// </summary>
		private static void CheckStream(Stream stream)
		{
			// Output streams must be writable and seekable. WriteBytesToStream calls SetLength on
			// them, and the buffer is read back from position 0.
			if (stream == null)
			{
				throw new OxArgumentNullException("stream");
			}
			else if (!stream.CanWrite)
			{
				throw new IOHelperWriteStreamException(STRUtils.Format(SR.IOHelper_WriteError, stream.GetType().Name));
			}
			else if (!stream.CanSeek)
			{
				throw new IOHelperWriteStreamException(STRUtils.Format(SR.IOHelper_UnauthorizedSeeking, stream.GetType().Name));
			}
		}


		/// <summary>
		/// Méthode que appel LoadStream en utilisant un Stream basé sur un fichier.<para></para>
		/// Etape 1: Méthode qui ouvre un fichier en écriture selon le mode indiqué.<para></para>
		/// Etape 2: Méthode que appel LoadStream avec le Stream du Fichier référencé par le paramètre pathFilename.<para></para>
		/// Un fichier temporaire via le répertoire système sera utilisé pour contenir les données si nécessaire.
		/// </summary>
		/// <param name="streamObject"></param>
		/// <param name="pathFilename">Fichier de résultats de lecture, s’il existe déjà d’écraser,
		///  sinon de le créer</param>
		/// <param name="mode">Un des optons de la Enumération FileStream</param>
		/// <returns>Un objet IResult pour le statut du chargement.</returns>
        public static IResult SaveAsStream(IStreamObject streamObject, string pathFilename, System.IO.FileMode mode)
		{
            return SaveAsStream(streamObject, pathFilename, mode, new DirectoryInfo(Path.GetTempPath()));
		}

        /// <summary>
        /// Méthode que appel LoadStream en utilisant un Stream basé sur un fichier.<para></para>
        /// </summary>
        /// <param name="streamObject"></param>
        /// <param name="pathFileName">Fichier de résultats de lecture, s’il existe déjà d’écraser,
        ///  sinon de le créer</param>
        /// <param name="mode"></param>
        /// <param name="temporaryDirectory"></param>
        /// <returns>Un objet IResult pour le statut du chargement.</returns>
        public static IResult SaveAsStream(IStreamObject streamObject, string pathFileName, System.IO.FileMode mode, DirectoryInfo temporaryDirectory)
		{
			// A non-null temporaryDirectory makes the data pass through a temporary file there
			// first. That file is deleted in the finally block.
			bool cleaner = (temporaryDirectory != null);
			string originalPathFileName = null;

			IDataResult<FileStream> outDataResult = null;

            // The target file is opened before the try block. The finally block frees its result
            // wrapper even on early returns.
            IDataResult<FileStream> inDataResultFileStream = OxFileUtils.GetFileStream(pathFileName, mode, FileAccess.ReadWrite);
            IResult resultLoadStream = null;

			try
			{
				if (inDataResultFileStream.IsError)
				{
					return inDataResultFileStream.ResultError();
				}

				if (cleaner)
				{
					if (!temporaryDirectory.Exists)
					{
						// A temporary directory that does not exist throws instead of returning an
						// error result.
						throw new OxArgumentException(STRUtils.Format("{0} not exist", temporaryDirectory.FullName));
					}

                    // The temporary name is the directory, a timestamp from DateUtils, and the
                    // extension of the target file.
                    originalPathFileName = DirUtils.CompleteDirName(temporaryDirectory.FullName) + DateUtils.NowTemplateDateTimeFileLong() + FilesUtils.ExtractExtFileName(pathFileName);

					outDataResult = OxFileUtils.GetFileStream(originalPathFileName, System.IO.FileMode.Create, FileAccess.ReadWrite);

                    if (outDataResult.IsError)
                    {
                        return outDataResult.ResultError();
                    }
                    // Both streams stay open here. Their lifetime ends with FreeAndNull in the
                    // finally block.
                    resultLoadStream = LoadStream(streamObject, inDataResultFileStream.Data, leaveOpenOutStream:true, bufferStream:outDataResult.Data, leaveOpenBufferStream: true);
				}
                else
				{
                    resultLoadStream = LoadStream(streamObject, inDataResultFileStream.Data, leaveOpenOutStream:true);
				}

                // When loading fails, the target file is closed and deleted so that no partial
                // output is left. Errors during deletion are ignored.
                if (resultLoadStream.IsError)
				{
                    if (System.IO.File.Exists(pathFileName))
					{
						try
						{
                            inDataResultFileStream.Data.Close();
                            System.IO.File.Delete(pathFileName);

                        }
                        catch
						{ }
				    }

					return resultLoadStream;
				}

                return resultLoadStream;
            }
			finally
			{
				ClassUtils.FreeAndNull<IDataResult<FileStream>>(ref outDataResult);
                ClassUtils.FreeAndNull<IDataResult<FileStream>>(ref inDataResultFileStream);

				if (cleaner)
				{
					try
					{
						// This runs even when the temporary file was never created, for example
						// when the target failed to open. Any exception is swallowed.
						File.Delete(originalPathFileName);
					}
					catch (Exception)
					{ }
				}

			}
		}


		/// <summary>
		/// Méthode qui charge un Stream en utilisant un Stream comme tampon et en y copiant ensuite.
		/// </summary>
		/// <param name="streamObject"></param>
		/// <param name="outStream">Sortie du résultats de lecture</param>
		/// <param name="leaveOpenOutStream">True si outStream reste ouvert, sinon false</param>
		/// <param name="bufferStream">Stream tampon</param>
		/// <param name="leaveOpenBufferStream">True si bufferStream reste ouvert, sinon false</param>
		/// <returns>Un objet IResult pour le statut du chargement.</returns>
		public static IResult LoadStream(IStreamObject streamObject, Stream outStream, bool leaveOpenOutStream, 
			Stream bufferStream, bool leaveOpenBufferStream)
		{
			// Only outStream is checked here. bufferStream is checked by the inner LoadStream.
			CheckStream(outStream);

            // The buffer is always left open by the first load so that it can be read back and
            // copied.
            IResult result = LoadStream(streamObject, bufferStream, true);


			if (!result.IsError)
			{
				try
				{
					// The copy reads the buffer from position 0, because the buffer is seekable
					// after CheckStream. It then truncates and writes outStream.
					WriteStreamToStream(bufferStream, outStream, leaveOpenBufferStream, leaveOpenOutStream);
				}
				catch (Exception e)
				{
                    result = OxErrorHelper.GetResultError(STRUtils.Format(SR.IOHelper_UnexpectedError, outStream.GetType().Name), e); ;
				}
			}


            return result;
		}

		/// <summary>
		/// Méthode qui charge un Stream depuis streamObject 
		/// </summary>
		/// <param name="streamObject"></param>
		/// <param name="outStream">SortieRésultats de chargement</param>
		/// <param name="leaveOpenOutStream">True si outStream reste ouvert, sinon false</param>
		/// 
		/// <returns>Un objet IResult pour le statut du chargement, selon le membre SendMode (Url ou Stream).</returns>
		public static IResult LoadStream(IStreamObject streamObject, Stream outStream, bool leaveOpenOutStream)
		{
			// A null object throws. An empty or invalid object returns a warning or validation
			// result instead, and outStream is not checked or touched.
			if (streamObject == null)
			{
				throw new OxArgumentNullException("streamObject");
			}
			else if (streamObject.IsEmpty)
			{
				return ResultServiceHelper.NewWarning("Stream Is Empty");
			}
			else if (!streamObject.IsValid)
			{
				return  ResultServiceHelper.NewResult(streamObject.ResultValidation);
			}
       

			CheckStream(outStream);

            IResult result = null;

			SendModeStream send = streamObject.SendMode;

            switch(send) 
			{
				case SendModeStream.Url:
					// The response is disposed by the using block. It is closed explicitly only
					// when the request did not report an error.
					using (IDataResult<HttpWebResponse> response = HttpHelper.GetResponse(streamObject.Url))
					{
						if (response.IsError)
						{
							result = response.ResultError();
							break;
						}
						//Obtenir le stream à partir de la réponse
						Stream bufferStream = response.Data.GetResponseStream();
						try
						{
							// The response stream is left open here. Closing the response ends it.
							WriteStreamToStream(bufferStream, outStream, inleaveOpenStream: true, outleaveOpenStream: true);
						}
						catch (Exception  e)
						{
							// A copy failure is kept as the result.
							result =  OxErrorHelper.GetResultError(STRUtils.Format(SR.IOHelper_UnexpectedError, outStream.GetType().Name), e); ;
							
						}
						finally
						{
							if (!response.IsError)
							{
								response.Data.Close();
							}
						}

						// Validation runs on outStream only when the copy succeeded.
						if (result == null && streamObject.RWStreamObject.CanValidate(outStream, streamObject))
						{
							result = streamObject.RWStreamObject.Validate(outStream, streamObject);
						}


					}
					
					
					break;
				case SendModeStream.Stream:
					// In Stream mode the object writes itself and closes outStream according to
					// leaveOpenOutStream. It may then be closed again below.
					streamObject.SaveToStream(outStream, leaveOpenOutStream);
					break;
				case SendModeStream.NotDefined:
					throw new OxTechnicalException(send.ToString());
				default:
					throw new OxTechnicalException(send.ToString());					
			}

		
			// outStream is closed here for both modes, unless the caller keeps it open.
			if (!leaveOpenOutStream)
			{
				outStream.Close();
			}


            // A null result means no error and no validation occurred, so OK is returned.
            if (result != null)
			{
				return result;
			}


			return ResultServiceHelper.NewResultOK();
		}



		#endregion Operations

	}//class

	[DebuggerDisplay("TransformationMethod = {TransformationMethod}; Guid = {Guid}")]
	public sealed class OxTransformationBase64 : ISymmetricTransformation
	{
		#region Properties
		private ITCBase64FormattingOptions options;

		private readonly string cst_TransformationMethod = "OxTransformationBase64";
		private readonly string cst_GUID = "0792a517-8fa6-41a1-885e-9a5b2060f7d4";

		/// <summary>
		/// Récupère un identifiant unique .
		/// </summary>
		public string Guid
		{
			get { return cst_GUID; }
		}

		/// <summary>
		/// Récupère une chaîne qui indique le type d’encodage transformation .
		/// </summary>
		public string TransformationMethod
		{
			get { return cst_TransformationMethod; }
		}

		/// <summary>
		/// Récupère les options de format pour l'objet IxdeNia.Sys.Utils.ITCBase64FormattingOptions .
		/// </summary>
		public ITCBase64FormattingOptions Options
		{
			get { return options; }
		}

		#endregion Properties

		#region Cosntructors
		/// <summary>
		/// Fonction membre .
		/// </summary>
		public OxTransformationBase64(ITCBase64FormattingOptions options)
		{
			this.options = options;
		}

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public OxTransformationBase64() { }
		#endregion

		#region Operations
		/// <summary>
		/// Méthode de l'encodage du Stream en base64 .
		/// <returns>String</returns>
		/// </summary>
		public string EncodeToByte(byte[] flux)
		{
			// The formatting options may be null when the parameterless constructor was used.
			return STRUtils.EncodeTo64(flux, options);
		}

		/// <summary>
		/// Méthode de décodage d'une chaîne  base64 en octets  .
		/// </summary>
		/// <param name="in_Flux">Entrée chaîne en base64</param>
		/// <returns>Byte[]</returns>
		public byte[] DecodeFromStringToByte(string in_Flux)
		{
			try
			{
				return STRUtils.DecodeFrom64ToBytes(in_Flux);
			}
			catch (Exception e)
			{
				// Any decoding failure is wrapped, and the original message is kept in the text.
				throw new OxTransformationBase64DecodeStreamException(STRUtils.Format(SR.OxTransformationBase64_DecodeStream, e.Message), e);
			}

		}
		#endregion

	}//class

	/// <summary>
	/// La classe <see cref="OxTransformationBase64DecodeStreamException"/>.<para></para>
	/// Exception débouchant sur un OxTechnicalException.
	/// </summary>
	[Serializable]
	public class OxTransformationBase64DecodeStreamException : OxTechnicalException
	{
		#region Constructors

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public OxTransformationBase64DecodeStreamException() : base() { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public OxTransformationBase64DecodeStreamException(string message) : base(message) { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public OxTransformationBase64DecodeStreamException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		protected OxTransformationBase64DecodeStreamException(
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		#endregion Constructors
	}

	#region ReaderBinStreamObject

	/// <summary>
	/// Lecteur de Stream binaire.
	/// </summary>
	internal sealed class ReaderBinStreamObject : ReaderStreamObject
	{
		#region Operations
		private const string cst_GUID = "57a7df14-e191-4c59-a837-1f32a549a2fe";

        internal ReaderBinStreamObject():
            base()
        {
		}

		/// <summary>
		/// Méthode qui indique si on peut valider le stream (toujours false).
		/// </summary>
		/// <param name="inStream">Entrée Stream</param>
		/// <param name="streamObject">Valeur streamObject</param>
		/// <returns>boolean</returns>
		public override bool CanValidate(Stream inStream, IStreamObject streamObject)
		{
			// Binary content is never validated, so the Url path of LoadStream keeps the copy
			// result.
			return false;
		}

		/// <summary>
		/// Une chaîne qui identifie unique this reader and assigned to MediaStreamObject.GuidReader .
		/// </summary>
		public override string Guid
		{
			get { return cst_GUID; }
		}

		/// <summary>
		/// Une chaîne  unique pour le groupe media type .
		/// </summary>
		public override string MediaTypeGroupName
		{
			get { return string.Empty; }
		}

		string[] _SuportedMediaType = new string[] { "bin" };

		/// <summary>
		/// Media types actués par tous related reader .
		/// </summary>
		public override string[] SuportedMediaType
		{
			get { return this._SuportedMediaType; }
		}

		/// <summary>
		/// Méthode qui rapporte à partir d'un paramètre un média qui permet de savoir si ce stream est pris en charge .
		/// </summary>
		public override bool IsSupported(string mediaType)
		{
			// The match ignores surrounding spaces and uses the STRUtils text comparison.
			return STRUtils.IdemTEXT(STRUtils.Trim(mediaType), "bin");
		}
		/// <summary>
		/// Méthode qui valide le stream (retourne un résultat vide).
		/// </summary>
		/// <param name="inStream">Entrée Stream</param>
		/// <param name="streamObject">Valeur streamObject</param>
		/// <returns>Object Resultat IResult</returns>
		public override IResult Validate(Stream inStream, IStreamObject streamObject)
		{
			return new ResultService();
		}

		/// <summary>
		/// Méthode qui enregistre un inStream Stream to outStream .
		/// </summary>
		public override void SaveToStreamToStream(Stream inStream, Stream outStream, IStreamObject streamObject, bool leaveOpenInStream, bool leaveOpenOutStream)
		{
			OxIOHelper.WriteStreamToStream(inStream, outStream, leaveOpenInStream, leaveOpenOutStream);
		}

		/// <summary>
		///  enregistre un inStream Stream to un fichier .
		/// </summary>
		public override void SaveToStreamToFile(Stream inStream, IITCDirInfo dirInfo, string filename, IStreamObject streamObject, bool leaveOpenInStream)
		{
			SaveToStreamToFile(inStream, DirUtils.CompleteDirName(dirInfo.DirFullName) + filename, streamObject, leaveOpenInStream);
		}

		/// <summary>
		///  enregistre un inStream Stream to un fichier .
		/// </summary>
		public override void SaveToStreamToFile(Stream inStream, string filename, IStreamObject streamObject, bool leaveOpenInStream)
		{
			// OpenOrCreate does not truncate. WriteBytesToStream does it, through SetLength(0),
			// before writing.
			GetFileStream outResFileStream = FilesUtils.NewFileStream(filename, FileMode.OpenOrCreate, FileAccess.Write);
			try
			{
				if (!outResFileStream.IsError)
				{
					// The file stream is left open by the copy and closed in the finally block.
					OxIOHelper.WriteStreamToStream(inStream, outResFileStream.FileStream, inleaveOpenStream: leaveOpenInStream, outleaveOpenStream: true);
				}
				else
				{
					throw new OxTechnicalException(STRUtils.Format(SR.StreamObject_ErrorSavingFile, outResFileStream.PathFile, outResFileStream.ErrorType.ToString()), outResFileStream.Error);
				}
			}
			finally
			{
				// The file stream is closed only when it was opened. On an open error, the
				// exception above is thrown.
				if (!outResFileStream.IsError)
				{
					outResFileStream.FileStream.Close();
					outResFileStream.FileStream.Dispose();
				}

			}
		}

		/// <summary>
		///  charge un fichier que l'on met à disposition dans un tableau d'octets .
		/// </summary>
		public override byte[] LoadFromStreamToByte(string filename, IStreamObject streamObject)
		{
			GetFileStream outResFileStream = FilesUtils.NewFileStream(filename, FileMode.Open, FileAccess.Read);
			try
			{
				if (!outResFileStream.IsError)
				{
					// The file stays open for the read and is closed in the finally block.
					return OxIOHelper.ReadStreamToBytes(outResFileStream.FileStream, true);
				}
				else
				{
					throw new OxTechnicalException(STRUtils.Format(SR.StreamObject_ErrorOpenFile, outResFileStream.PathFile, outResFileStream.ErrorType.ToString()), outResFileStream.Error);
				}
			}
			finally
			{
				if (!outResFileStream.IsError)
				{
					outResFileStream.FileStream.Close();
					outResFileStream.FileStream.Dispose();
				}
			}
		}

		/// <summary>
		/// charge un fichier que l'on met  à disposition dans un Array d'octets à l'aide de la methode LoadFromStreamToByte (filename, streamObject) .
		///  </summary>
		public override byte[] LoadFromStreamToByte(IITCDirInfo dirInfo, string filename, IStreamObject streamObject)
		{
			return LoadFromStreamToByte(DirUtils.CompleteDirName(dirInfo.DirFullName) + filename, streamObject);
		}

		/// <summary>
		/// charge un fichier que l'on met  à disposition pour être écris dans le outStream à l'aide de la méthode WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream) .
		/// </summary>
		public override void LoadFromStreamToStream(Stream outStream, IITCDirInfo dirInfo, string filename, IStreamObject streamObject, bool leaveOpenOutStream)
		{
			OxIOHelper.WriteBytesToStream(outStream, LoadFromStreamToByte(dirInfo, filename, streamObject), leaveOpenOutStream);
		}

		/// <summary>
		/// charge un fichier que l'on met  à disposition pour être écris dans le outStream à l'aide de la méthode WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream) .
		/// </summary>
		public override void LoadFromStreamToStream(Stream outStream, string filename, IStreamObject streamObject, bool leaveOpenOutStream)
		{
			OxIOHelper.WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream);
		}

		/// <summary>
		/// contient la définition de la chaine atomique du type mime à utiliser pour encoder/décoder un type stream object, <para></para>
		///Uniquement si la valeur du paramètre find est : FindDefinitionStreamObject.MediaType est passée en paramètre mais l'usager de cette méthofe peut allué
		/// <para></para>
		///On utilisera plutôt l’extension du mediatype associé à l’extension associée pour des raisons pragmatiques
		/// </summary>
		/// <param name="stream"></param>
		/// <param name="streamObject"></param>
		/// <param name="find"></param>
		/// <returns>La chaîne atomique du type mime à utiliser pour encoder et décoder un stream object UiquementFindDefinitionStreamObject.MediaType, sinon l’extension du mediaType associé à l’extension du fichier à encoder</returns>
		public override string GetDefinitionStreamObject(Stream stream, IStreamObject streamObject, FindDefinitionStreamObject find)
		{
			switch (find)
            {
                case FindDefinitionStreamObject.MediaType:
                    {
                        return "bin"; 
                    }
                case FindDefinitionStreamObject.Extension:
                    {
                        return ".bin";
                    }
                default:
                    {
                        // Only MediaType and Extension are supported. Any other value throws.
                        throw new OxArgumentException("Unknow value find: " + find.ToString());
                    }
            }
        }


        #endregion Operations

    }//class
	#endregion ReaderBinStreamObject
	#region Reader

	/// <summary>
	/// La classe <see cref="ReaderStreamObject"/> strate qui expose les méthodes du StreamObject.
	/// </summary>
	[DebuggerDisplay("MediaTypeGroupName = {MediaTypeGroupName}; SuportedMediaType = {SuportedMediaType}; Guid = {Guid}")]
	public abstract class ReaderStreamObject : OxObject, IRWStreamObject
    {
        #region Operations
        /// <summary>
        /// Une chaîne qui identifie unique this reader and assigned to MediaStreamObject.GuidReader .
        /// </summary>
        public abstract string Guid { get;}

        /// <summary>
        /// Une chaîne  unique pour le groupe media type .
        /// </summary>
        public abstract string MediaTypeGroupName { get;}

        /// <summary>
        /// Media types actués par tous related reader .
        /// </summary>
        public abstract string[] SuportedMediaType { get;}

		/// <summary>
		/// Méthode qui rapporte à partir d'un paramètre un média qui permet de savoir si ce stream est pris en charge .
		/// </summary>
		public abstract bool IsSupported(string mediaType);
		/// <summary>
		/// Méthode qui valide le stream.
		/// </summary>
		/// <param name="inStream">Entrée Stream</param>
		/// <param name="streamObject">Valeur streamObject</param>
		/// <returns>Object Resultat IResult</returns>
		public abstract IResult Validate(Stream inStream, IStreamObject streamObject);

        /// <summary>
        /// Méthode qui enregistre un inStream Stream to outStream .
        /// </summary>
        public abstract void SaveToStreamToStream(Stream inStream, Stream outStream, IStreamObject streamObject, bool leaveOpenInStream, bool leaveOpenOutStream);

        /// <summary>
        ///  enregistre un inStream Stream to un fichier .
        /// </summary>
        public abstract void SaveToStreamToFile(Stream inStream, IITCDirInfo dirInfo, string filename, IStreamObject streamObject, bool leaveOpenInStream);

        /// <summary>
        ///  enregistre un inStream Stream to un fichier .
        /// </summary>
        public abstract void SaveToStreamToFile(Stream inStream, string filename, IStreamObject streamObject, bool leaveOpenInStream);

        /// <summary>
        ///  charge un fichier que l'on met à disposition dans un tableau d'octets .
        /// </summary>
        public abstract byte[] LoadFromStreamToByte(string filename, IStreamObject streamObject);

        /// <summary>
        /// charge un fichier que l'on met  à disposition dans un Array d'octets à l'aide de la methode LoadFromStreamToByte (filename, streamObject) .
        ///  </summary>
        public abstract byte[] LoadFromStreamToByte(IITCDirInfo dirInfo, string filename, IStreamObject streamObject);

        /// <summary>
        /// charge un fichier que l'on met  à disposition pour être écris dans le outStream à l'aide de la méthode WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream) .
        /// </summary>
        public abstract void LoadFromStreamToStream(Stream outStream, IITCDirInfo dirInfo, string nameFile, IStreamObject streamObject, bool leaveOpenOutStream);

        /// <summary>
        /// charge un fichier que l'on met  à disposition pour être écris dans le outStream à l'aide de la méthode WriteBytesToStream(outStream, LoadFromStreamToByte(filename, streamObject), leaveOpenOutStream) .
        /// </summary>
        public abstract void LoadFromStreamToStream(Stream outStream, string filename, IStreamObject streamObject, bool leaveOpenOutStream);

        /// <summary>
        /// contient la définition de la chaine atomique du type mime à utiliser pour encoder/décoder un type stream object, <para></para>
  ///Uniquement si la valeur du paramètre find est : FindDefinitionStreamObject.MediaType est passée en paramètre mais l'usager de cette méthofe peut allué
 /// <para></para>
  ///On utilisera plutôt l’extension du mediatype associé à l’extension associée pour des raisons pragmatiques
        /// </summary>
        /// <param name="stream"></param>
        /// <param name="streamObject"></param>
        /// <param name="find"></param>
        /// <returns>La chaîne atomique du type mime à utiliser pour encoder et décoder un stream object UiquementFindDefinitionStreamObject.MediaType, sinon l’extension du mediaType associé à l’extension du fichier à encoder</returns>
        public abstract string GetDefinitionStreamObject(Stream stream, IStreamObject streamObject, FindDefinitionStreamObject find);
        #endregion Operations

        #region constructors

        /// <summary> </summary>
        protected ReaderStreamObject():
            base()
        {
        }

		/// <summary>
		/// Méthode qui test si on peut valider le stream.<para></para>
		/// </summary>
		/// <param name="inStream">Entrée Stream</param>
		/// <param name="streamObject">Valeur streamObject</param>
		/// <returns>boolean</returns>
		public virtual bool CanValidate(Stream inStream, IStreamObject streamObject)
		{
			// By default every reader accepts validation. Subclasses opt out by returning false.
			return true;

		}
        #endregion Constructors
    }//class
	#endregion Reader


	#region Exceptions
	/// <summary>
	/// Exception de l'objet OxIO.ReaderStreamObjectIsNullException.
	/// </summary>
	[Serializable]
	public class ReaderStreamObjectIsNullException : OxServiceException
	{
		/// <summary>
		/// Fonction membre .
		/// </summary>
		#region Constructors
		public ReaderStreamObjectIsNullException() : base() { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public ReaderStreamObjectIsNullException(string message) : base(message) { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		public ReaderStreamObjectIsNullException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Fonction membre .
		/// </summary>
		protected ReaderStreamObjectIsNullException(
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		#endregion Exceptions Constructors
	}


	/// <summary>
	/// La classe <see cref="SaveImageStreamException"/>.<para></para>
	/// Exception débouchant sur un OxTechnicalException.
	/// </summary>
	[Serializable]
	public class SaveImageStreamException : ImageStreamObjectException
	{
		#region Constructors

		/// <summary>
		/// Classe exception SaveImageStreamException .
		/// </summary>
		public SaveImageStreamException() : base() { }

		/// <summary>
		/// Classe exception SaveImageStreamException .
		/// </summary>
		public SaveImageStreamException(string message) : base(message) { }

		/// <summary>
		/// Classe exception SaveImageStreamException .
		/// </summary>
		public SaveImageStreamException(string message, Exception inner) : base(message, inner) { }

		/// <summary>
		/// Classe exception SaveImageStreamException .
		/// </summary>
		protected SaveImageStreamException(
		System.Runtime.Serialization.SerializationInfo info,
		System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
		#endregion Constructors
	}

	#endregion Exceptions
}//namespace
