/*
 * Wraps a System.Drawing.Image together with the object that owns the wrapper and the object
 * responsible for the image, and enforces that ownership through disposal events. The constructors
 * are private and are reached through the static factories, which load from a file, a byte array
 * or a resource, or clone an image by reference, into a new bitmap or through a temporary file.
 * The load mode chosen there decides which later operations (reload, transformation, extraction)
 * are allowed. Images decoded from a stream keep that stream in the held result until disposal,
 * and a failed load is carried as an error result instead of an image. Disposal must go through
 * Dispose(owner), because the guard handlers attached at construction turn any other disposal, or
 * an early disposal of an owner or of the held result, into an exception.
 */
using System;
using IxdeNia.Sys.Interfaces;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Helpers;
using IxdeNia.Sys.Utils;
using Ox.Sys.Helper;
using System.ComponentModel;
using System.IO;
using System.Diagnostics;

using System.Drawing;
using Ox.Sys.Resources;

namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// Only the path and the load mode are serialized; the image, the owners and the stream are
    /// NonSerialized, so a deserialized instance has no image and no owner.
    /// </summary>
    [Serializable]
    [DebuggerDisplay("LoadMode={LoadMode}; PathFileName={PathFileName}; IsError={IsError}; ImageOwnerLess = {ImageOwnerLess}; ImageExtracted={ImageExtracted}; CanExtractImage ={CanExtractImage}")]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public sealed class OxAImage : OxObject, IOxAImage, IDisposable
    {
        /// <summary>
        /// Shared sentinel used as ownerImage by every owner-less instance; ImageOwnerLess compares
        /// against it by reference.
        /// </summary>
        private static IITCObject _OwnerLess = new ITCObject();

        /// <summary>
        /// Set when ExpliciteImage hands the image out and never cleared, so from then on every
        /// CheckIOxAImageSource call on this instance fails.
        /// </summary>
        [field: NonSerialized()]
        private bool _ImageExtracted;
        [field: NonSerialized()]
        private IITCObject owner;
        /// <summary>
        /// Object responsible for disposing img. It is this when the instance owns its image
        /// (IsOwnerImage then defers to owner), another object for a shared ByRef image, or
        /// _OwnerLess.
        /// </summary>
        [field: NonSerialized()]
        private IITCObject ownerImage;
        [field: NonSerialized()]
        private Image img;
        /// <summary>
        /// Holds the stream the image was decoded from, or an error result. Image.FromStream needs
        /// its stream open for the image's lifetime, so the stream is closed only when the result
        /// is replaced or the instance is disposed.
        /// </summary>
        [field: NonSerialized()]
        private IDataResult<Stream> _StreamResult;

        private string pathFileName;
        private OxLoadModeImage loadMode;

        public bool ImageOwnerLess
        {
            get { return (_OwnerLess == ownerImage); }
        }

        #region ctor

        /// <summary>
        /// Owner-less ByRef wrapper: the sentinel becomes ownerImage, so this instance never
        /// disposes the image.
        /// </summary>
        private OxAImage(IITCObject owner, Image imageSource)
            : this(owner, _OwnerLess, imageSource)
        {
        }

        /// <summary>
        /// Error instance: it has no image and holds a result built from the error, so IsError is
        /// true and Result carries the details; a non-error result throws.
        /// </summary>
        private OxAImage(IITCObject owner, IResult error)
        {
            if (owner == null)
                throw new OxAImageCtorException("owner is null");
            if (error == null)
                throw new OxAImageCtorException("error is null");

            if (!error.IsError)
                throw new OxAImageCtorException("result is not error :" + error.GetType().FullName);

            this.owner = owner;
            this.ownerImage = this;
            loadMode = OxLoadModeImage.ByRef;

            img = null;
            SetSecurityEvents(true);

            StreamResult = ResultServiceHelper.NewDataResultEmpty<Stream>(error);
        }

        /// <summary>
        /// Instance whose image is loaded afterwards; only LoadImage(owner, byte[]) uses it, with
        /// ArrayBytes.
        /// </summary>
        private OxAImage(IITCObject owner, OxLoadModeImage mode)
        {
            if (owner == null)
                throw new OxAImageCtorException("owner is null");

            this.owner = owner;
            this.ownerImage = this;
            loadMode = mode;

            img = null;
            SetSecurityEvents(true);
        }

        /// <summary>
        /// Takes ownership of a fresh bitmap (ownerImage is this), so disposal releases it.
        /// </summary>
        private OxAImage(IITCObject owner, Bitmap img)
        {
            if (img == null)
                throw new OxAImageCtorException("img is null");
            if (owner == null)
                throw new OxAImageCtorException("owner is null");

            this.owner = owner;
            this.ownerImage = this;
            this.img = img;

            loadMode = OxLoadModeImage.NewBitmap;
            SetSecurityEvents(true);
        }

        /// <summary>
        /// ByRef view of another wrapper: it shares that wrapper's image and inherits its image
        /// owner, and the source must be loaded, not in error and not extracted.
        /// </summary>
        private OxAImage(IITCObject owner, IOxAImage refSourceImage)
        {
            CheckIOxAImageSource<OxAImageCtorException>(refSourceImage, "Ctor");
            if (owner == null)
                throw new OxAImageCtorException("owner is null");

            this.owner = owner;
            this.ownerImage = refSourceImage.OwnerImage;
            this.img = refSourceImage.ImageSource;
            loadMode = OxLoadModeImage.ByRef;
            SetSecurityEvents(true);
        }

        /// <summary>
        /// Constructeur par fichier
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="pathFileName"></param>
        /// <param name="isTempFile">Ce fichier doit il etre supprimé a la fin </param>
        private OxAImage(IITCObject owner, string pathFileName, bool isTempFile)
        {
            if (owner == null)
                throw new OxAImageCtorException("owner is null");

            this.owner = owner;
            this.ownerImage = this;

            img = null;
            this.pathFileName = pathFileName;
            // A temporary file is deleted by ExpliciteDispose; a plain file is only read.
            if (isTempFile)
                loadMode = OxLoadModeImage.CopyTemporaryFile;
            else
                loadMode = OxLoadModeImage.FileStream;

            SetSecurityEvents(true);
        }

        private OxAImage(IITCObject owner, IITCObject ownerImage, Image imageSource)
        {
            if (owner == null)
                throw new OxAImageCtorException("owner is null");
            if (ownerImage == null)
                throw new OxAImageCtorException("ownerImage is null");
            if (imageSource == null)
                throw new OxAImageCtorException("imageSource is null");

            this.pathFileName = null;
            loadMode = OxLoadModeImage.ByRef;
            this.owner = owner;
            // When ownerImage is the owner itself, the instance takes the image as its own and
            // disposes it; otherwise ownerImage stays responsible, and its Disposed event is
            // watched.
            if (ownerImage == owner)
                this.ownerImage = this;
            else
                this.ownerImage = ownerImage;

            img = imageSource;
            SetSecurityEvents(true);
        }



        #endregion


        #region security

        /// <summary>
        /// Attached to this instance's ExpliciteDisposed event, and also called directly by
        /// Dispose(owner) and ExtractImage; it always throws.
        /// </summary>
        private static void OxAImage_ExpliciteDisposed(object sender, EventArgs e)
        {
            OxAImage i = ((OxAImage)sender);
            throw new OxAImageLockException("-ExpliciteDisposed- " + i.GetType().FullName + " : " + i.PathFileName);
        }

        /// <summary>
        /// Attached by ResetStreamResult, so disposing the held result from outside throws; the
        /// class detaches it before freeing the result itself.
        /// </summary>
        private static void StreamResult_Disposed(object sender, EventArgs e)
        {
            IDataResult<Stream> i = ((IDataResult<Stream>)sender);
            string msg = "-StreamResult_Disposed- " + i.GetType().FullName;
            if (i.Data != null)
                msg += " : " + i.Data.GetType().FullName;
            throw new OxAImageDataResultLockException(msg);
        }

        /// <summary>
        /// Throws when the owner is disposed while this instance is still attached to it, that is,
        /// before the owner released it.
        /// </summary>
        private void Owner_Disposed(object sender, EventArgs e)
        {
            throw new OxAImageMemoryLeakException(pathFileName + " -> Owner is Disposed : " + sender.GetType().FullName);
        }

        private void OwnerImage_Disposed(object sender, EventArgs e)
        {
            throw new OxAImageMemoryLeakException(pathFileName + " -> OwnerImage is Disposed : " + sender.GetType().FullName);
        }

        /// <summary>
        /// With true it attaches the guards, and every constructor calls it that way after setting
        /// owner, ownerImage and loadMode. Disposal calls it with false before freeing anything.
        /// </summary>
        private void SetSecurityEvents(bool enable)
        {
            if (enable)
            {
                this.ExpliciteDisposed += new EventHandler(OxAImage_ExpliciteDisposed);
                (owner).Disposed += new EventHandler(Owner_Disposed);

                switch (loadMode)
                {
                    case OxLoadModeImage.ByRef:
                        // Only a ByRef image held for another object needs this extra watch; an
                        // instance that owns its image disposes it itself.
                        if (ownerImage != this)
                            (ownerImage).Disposed += new EventHandler(OwnerImage_Disposed);
                        break;
                    case OxLoadModeImage.FileStream:
                    case OxLoadModeImage.CopyTemporaryFile:
                    case OxLoadModeImage.NewBitmap:
                    case OxLoadModeImage.ArrayBytes:
                        break;
                    default:
                        throw new OxAImageTechnicalException(loadMode.ToString());
                }

            }
            else
            {
                (owner).Disposed -= new EventHandler(Owner_Disposed);
                this.ExpliciteDisposed -= new EventHandler(OxAImage_ExpliciteDisposed);
                switch (loadMode)
                {
                    case OxLoadModeImage.ByRef:
                        if (ownerImage != this)
                            (ownerImage).Disposed -= new EventHandler(OwnerImage_Disposed);
                        // The stream-result handler is attached by ResetStreamResult, not here,
                        // but it must be removed here as well, so that ExpliciteDispose can free
                        // the result without setting off StreamResult_Disposed.
                        if (!ResultIsNull)
                            ((IITCObject)_StreamResult).Disposed -= new EventHandler(StreamResult_Disposed);
                        break;
                    case OxLoadModeImage.FileStream:
                    case OxLoadModeImage.CopyTemporaryFile:
                    case OxLoadModeImage.NewBitmap:
                    case OxLoadModeImage.ArrayBytes:
                        if (!ResultIsNull)
                            ((IITCObject)_StreamResult).Disposed -= new EventHandler(StreamResult_Disposed);
                        break;
                    default:
                        throw new OxAImageTechnicalException(loadMode.ToString());
                }
            }
        }

        #endregion

        #region dispose

        /// <summary>
        /// Detaches the guards and releases resources, swallowing any exception, including those
        /// thrown by the guard handlers.
        /// </summary>
        protected override void GCDispose()
        {
            try
            {
                SetSecurityEvents(false);
                ExpliciteDispose();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the owner given at construction may dispose. The guards are removed first so they
        /// cannot fire during base.Dispose; any other caller gets OxAImageLockException.
        /// </summary>
        public void Dispose(Object owner)
        {
            if (this.owner == owner)
            {
                SetSecurityEvents(false);
                base.Dispose();
            }
            else
                OxAImage_ExpliciteDisposed(this, EventArgs.Empty);
        }

        protected override void ExpliciteDispose()
        {
            try
            {
                // The image is disposed only when this instance owns it; shared ByRef and
                // owner-less images are only dropped.
                if (ownerImage == this)
                    if (img != null)
                        img.Dispose();
                img = null;
                ownerImage = null;


                // The stream is closed before the result is freed, and a temporary file is deleted
                // last, after its stream has been closed.
                if (!StreamIsEmpty)
                    _StreamResult.Data.Close();

                ClassUtils.FreeAndNull(ref _StreamResult);

                if (IsTempFile)
                    File.Delete(pathFileName);

            }
            finally
            {
                base.ExpliciteDispose();
            }
        }

        #endregion

        #region static members

        #region Constructor Aid methodes

        /// <summary>
        /// Decodes only when the result is not an error, but stores the result either way, so a
        /// failed load leaves img null and IsError true. The false argument turns off embedded
        /// color management.
        /// </summary>
        private static void LoadAndSetImage(OxAImage aImage, IDataResult<Stream> _AImageFileStreamResult)
        {
            if (!_AImageFileStreamResult.IsError)
            {
                aImage.img = System.Drawing.Image.FromStream(_AImageFileStreamResult.Data, false);
                // A file that states no resolution (a JPEG giving only an aspect ratio) has GDI+'s
                // 96 dpi; libgdiplus leaves it 0, which the resizes' SetResolution refuses.
                if (aImage.img.HorizontalResolution <= 0 && aImage.img is Bitmap)
                    ((Bitmap)aImage.img).SetResolution(96f, 96f);
            }
            aImage.StreamResult = _AImageFileStreamResult;
        }

        /// <summary>
        /// A null return means the header is accepted.
        /// </summary>
        private static IDataResult<Stream> CheckStreamHearder(string pathFileName, Stream data)
        {
            if (ImageHelper.GetImageHeader(data) == EnumImageHeader.NotSupported)
                return ResultServiceHelper.NewDataResultEmpty<Stream>(500, 1002,
                    STRUtils.Format(SR.ImageNotSupportedException, pathFileName));

            return null;
        }

        /// <summary>
        /// On an unsupported header the opened stream is closed and freed, and the error result
        /// takes its place, so LoadAndSetImage skips decoding and stores the error.
        /// </summary>
        private static void CheckStreamAngLoadImage(OxAImage aImage, IDataResult<Stream> _AImageFileStreamResult)
        {
            if (!_AImageFileStreamResult.IsError)
            {
                IDataResult<Stream> errorStream = CheckStreamHearder(aImage.PathFileName, _AImageFileStreamResult.Data);

                if (errorStream != null)
                {
                    _AImageFileStreamResult.Data.Close();
                    ClassUtils.FreeAndNull(ref _AImageFileStreamResult);
                    _AImageFileStreamResult = errorStream;
                }
            }
            LoadAndSetImage(aImage, _AImageFileStreamResult);
        }

        /// <summary>
        /// Opens the file read-only. ReloadFile also uses it, and storing the new result there
        /// closes the stream held before.
        /// </summary>
        private static void LoadImage(OxAImage aImage)
        {
            IDataResult<Stream> _AImageFileStreamResult = OxFileUtils.GetStream(aImage.PathFileName,
                FileMode.Open, FileAccess.Read);

            CheckStreamAngLoadImage(aImage, _AImageFileStreamResult);
        }

        #endregion

        /// <summary>
        /// Builds an exception of type T by reflection, so T needs a message constructor, plus one
        /// taking the message and the result's Error for the error case. The checks run in the
        /// order null, error, extracted, empty, so an extracted image (img null) reports "Image
        /// Extracted", not "Image not loaded".
        /// </summary>
        private static void CheckIOxAImageSource<T>(IOxAImage aImage, string methodName)
            where T : OxAImageException
        {
            if (aImage == null)
                throw (Exception)ClassUtils.NewInstance(typeof(T), methodName + ": aImage is null");
            if (aImage.IsError)
                throw (Exception)ClassUtils.NewInstance(typeof(T),
                    CollectionUtils.NewArray<object>(methodName + ": " + aImage.Result.ErrorDetails, aImage.Result.Error));
            if (aImage.ImageExtracted)
                throw (Exception)ClassUtils.NewInstance(typeof(T), methodName + ": Image Extracted");

            if (aImage.IsEmpty)
                throw (Exception)ClassUtils.NewInstance(typeof(T), methodName + ": Image not loaded");
        }

        private static void CheckIOxAImageSource(IOxAImage aImage, string methodName)
        {
            CheckIOxAImageSource<OxAImageTechnicalException>(aImage, methodName);
        }

        /// <summary>
        /// Writes the image to a temporary file in its original format and decodes it back through
        /// that stream, giving a CopyTemporaryFile instance that is independent of the source and
        /// whose file is deleted on disposal. If no temporary stream is available, an error
        /// instance is returned, and the failed result is disposed only after that instance has
        /// been built from it.
        /// </summary>
        private static IOxAImage CloneImageTempFile(IITCObject owner, Image sourceImage)
        {
            IDataResult<Stream> fileResult = OxFileUtils.GetTempStream();
            if (fileResult.IsError)
                try
                {
                    return OxAImageError(owner, fileResult);
                }
                finally
                {
                    fileResult.Dispose();
                    fileResult = null;
                }
            // The same open stream is handed on, so the new instance keeps it as its held result.
            sourceImage.Save(fileResult.Data, sourceImage.RawFormat);
            OxAImage newAImage = new OxAImage(owner, ((FileStream)fileResult.Data).Name, true);
            CheckStreamAngLoadImage(newAImage, fileResult);
            return newAImage;
        }

        /// <summary>
        /// A bitmap copy of source with its resolution (libgdiplus gives a copy none).
        /// </summary>
        internal static Bitmap NewBitmap(Image source)
        {
            var copy = new Bitmap(source);
            copy.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            return copy;
        }

        /// <summary>
        /// ByRef without ownerImage gives an owner-less wrapper and with one gives a ByRef wrapper;
        /// NewBitmap copies the image so the wrapper owns the copy; CopyTemporaryFile goes through
        /// a temporary file.
        /// </summary>
        private static IOxAImage InnnerCloneImage(IITCObject owner, IITCObject ownerImage, Image source, OxTypeImageClonning modeClone)
        {
            switch (modeClone)
            {
                case OxTypeImageClonning.ByRef:
                    if (ownerImage == null)
                        return new OxAImage(owner, source);
                    return new OxAImage(owner, ownerImage, source);
                case OxTypeImageClonning.NewBitmap:
                    return new OxAImage(owner, NewBitmap(source));
                case OxTypeImageClonning.CopyTemporaryFile:
                    return CloneImageTempFile(owner, source);
                default:
                    throw new OxAImageTechnicalException(modeClone.ToString());
            }
        }

        #endregion

        #region private methodes

        /// <summary>
        /// The current handler is detached before the result is freed, so freeing does not throw,
        /// and the current stream is closed. Passing null only clears the result, as ExtractImage
        /// does.
        /// </summary>
        private void ResetStreamResult(IDataResult<Stream> newResult)
        {
            if (_StreamResult != null)
            {
                ((IITCObject)_StreamResult).Disposed -= new EventHandler(StreamResult_Disposed);
                if (!StreamIsEmpty)
                    _StreamResult.Data.Close();
                ClassUtils.FreeAndNull(ref _StreamResult);
            }
            if (newResult != null)
            {
                _StreamResult = newResult;
                ((IITCObject)_StreamResult).Disposed += new EventHandler(StreamResult_Disposed);
            }
        }

        #endregion

        #region properties

        public OxLoadModeImage LoadMode { get { return loadMode; } }

        public bool IsTempFile { get { return loadMode == OxLoadModeImage.CopyTemporaryFile; } }

        /// <summary>
        /// Actualiser à l'aide de cette méthode si img a été reinitialisé
        /// </summary>
        private IDataResult<Stream> StreamResult
        {
            get { return _StreamResult; }
            // Every assignment goes through ResetStreamResult, so replacing the result always
            // closes the stream held before.
            set
            {
                ResetStreamResult(value);
            }
        }

        public string PathFileName { get { return pathFileName; } }

        public IResult Result { get { return _StreamResult; } }

        public bool ResultIsNull { get { return StreamResult == null; } }

        public bool StreamIsEmpty { get { return StreamResult == null || StreamResult.Data == null; } }

        public bool IsEmpty { get { return img == null; } }

        public bool IsError { get { return ResultServiceHelper.IsError(_StreamResult); } }

        public bool IsSupportedTransformation
        {
            get
            {
                return (!IsError && !IsEmpty && ImageTransformationHelper.InnerIsSupportedTransformation(img));
            }
        }

        public System.Drawing.Image ImageSource { get { return img; } }

        public IITCObject OwnerImage { get { return ownerImage; } }

        #endregion

        #region publics methodes

        /// <summary>
        /// Acts only for FileStream, CopyTemporaryFile and ArrayBytes and passes true: the file
        /// modes reopen the file, and ArrayBytes decodes its held stream again. ByRef and NewBitmap
        /// do nothing here, although Reload(bool) rejects them.
        /// </summary>
        public void Reload()
        {
            bool reloadStream = (loadMode != OxLoadModeImage.ByRef && loadMode != OxLoadModeImage.NewBitmap);
            if (reloadStream)
                Reload(reloadStream);
        }

        /// <summary>
        /// Any failure, an error result included, is rethrown wrapped in
        /// OxAImageTechnicalException("Reload").
        /// </summary>
        private void ReloadStream()
        {
            try
            {
                if (!IsError)
                {
                    // The stream is rewound first, and the old image is disposed only after the
                    // new one is decoded.
                    StreamResult.Data.Position = 0;
                    Image newImg = System.Drawing.Image.FromStream(StreamResult.Data);
                    img.Dispose();
                    img = newImg;
                }
                else
                    throw new OxAImageTechnicalException(StreamResult.ErrorDetails, StreamResult.Error);

            }
            catch (Exception e)
            {
                throw new OxAImageTechnicalException("Reload", e);
            }
        }

        private void ReloadFile()
        {
            LoadImage(this);
        }

        /// <summary>
        /// For the file modes, true reopens the file and false decodes the held stream again. For
        /// ArrayBytes, true decodes the held stream again and false is refused.
        /// </summary>
        public void Reload(bool reloadStream)
        {
            switch (loadMode)
            {
                case OxLoadModeImage.FileStream:
                case OxLoadModeImage.CopyTemporaryFile:
                    if (!reloadStream)
                        ReloadStream();
                    else
                        ReloadFile();
                    break;
                case OxLoadModeImage.ByRef:
                case OxLoadModeImage.NewBitmap:
                    throw new OxAImageUnauthorizedException("Reload : " + loadMode.ToString());
                case OxLoadModeImage.ArrayBytes:
                    if (reloadStream)
                        ReloadStream();
                    else
                        throw new OxAImageUnauthorizedException("Reload (reloadStream = false): " + loadMode.ToString());
                    break;
                default:
                    throw new OxAImageTechnicalException(loadMode.ToString());
            }
        }

        public bool IsOwner(IITCObject value)
        {
            return this.owner == value;
        }

        /// <summary>
        /// An instance that owns its image answers for its owner, so the owner counts as the image
        /// owner.
        /// </summary>
        public bool IsOwnerImage(IITCObject value)
        {
            if (ownerImage == this)
                return IsOwner(value);
            return ownerImage == value;
        }

        /// <summary>
        /// non OxAImage contract implements -> can't clone object
        /// </summary>
        /// <returns></returns>
        public new object Clone()
        {
            throw new OxAImageUnauthorizedException("Clone");
        }

        public IOxAImage Clone(IITCObject owner, OxLoadModeImage mode)
        {
            return CloneImage(owner, this, mode);
        }

        /// <summary>
        /// The handler's result replaces the image and the old image is disposed. ByRef is refused
        /// even when this instance owns its image.
        /// </summary>
        public void ApplyTransformation(HighTrustTransformationHandler HighTrustTransformation)
        {
            OxLoadModeImage md = this.loadMode;

            switch (md)
            {
                case OxLoadModeImage.FileStream:
                case OxLoadModeImage.CopyTemporaryFile:
                case OxLoadModeImage.NewBitmap:
                case OxLoadModeImage.ArrayBytes:
                    CheckIOxAImageSource(this, "ApplyTransformation -HighTrustTransformation-");
                    Image newImage = HighTrustTransformation(this.img);
                    this.img.Dispose();
                    this.img = newImage;
                    return;
                case OxLoadModeImage.ByRef:
                    throw new OxAImageUnauthorizedException("ApplyTransformation -HighTrustTransformation- " + loadMode.ToString());
                default:
                    throw new OxAImageTechnicalException(loadMode.ToString());
            }
        }

        /// <summary>
        /// The mode processes the image first, then ExtractData supplies the result, and the old
        /// image is disposed only when a different instance comes back. On an error result the
        /// image is left as it was, Reset is not called and the result is returned as is.
        /// </summary>
        public IResult ApplyTransformation(OxTransformationMode mode)
        {
            switch (loadMode)
            {
                case OxLoadModeImage.FileStream:
                case OxLoadModeImage.CopyTemporaryFile:
                case OxLoadModeImage.NewBitmap:
                case OxLoadModeImage.ArrayBytes:
                    CheckIOxAImageSource(this, "ApplyTransformation");
                    IResult result = mode.Processing(this.img);
                    if (!result.IsError)
                    {
                        Image imgTrans = mode.ExtractData(this);
                        if (imgTrans != img)
                        {
                            img.Dispose();
                            img = null;
                            img = imgTrans;
                        }
                        mode.Reset();
                    }
                    return result;
                case OxLoadModeImage.ByRef:
                    throw new OxAImageUnauthorizedException("ApplyTransformation : " + loadMode.ToString());
                default:
                    throw new OxAImageTechnicalException(loadMode.ToString());
            }
        }

        public bool ImageExtracted { get { return _ImageExtracted; } }

        /// <summary>
        /// Extraction needs an image that is loaded, not extracted and not in error, a caller that
        /// owns the image (or an owner-less image), and mode ByRef or NewBitmap. The stream-backed
        /// modes return false because their image depends on the held stream.
        /// </summary>
        public bool CanExtractImageByOwner(IITCObject ownerImage)
        {
            if (!_ImageExtracted && !IsError && !IsEmpty)
                if (IsOwnerImage(ownerImage) || ImageOwnerLess)
                    switch (loadMode)
                    {
                        case OxLoadModeImage.ByRef:
                        case OxLoadModeImage.NewBitmap:
                            return true;
                        case OxLoadModeImage.FileStream:
                        case OxLoadModeImage.CopyTemporaryFile:
                        case OxLoadModeImage.ArrayBytes:
                            return false;
                        default:
                            throw new OxAImageTechnicalException(loadMode.ToString());
                    }
                else
                    return false;
            else
                return false;
        }

        /// <summary>
        /// Hands the image to the caller and gives up responsibility for it. The stream result is
        /// cleared, and the finally block nulls img and sets the flag after the return value is
        /// taken, so later disposal leaves the image alone. A caller that does not own an owned
        /// image gets OxAImageLockException; an allowed caller whose mode is refused gets
        /// OxAImageUnauthorizedException.
        /// </summary>
        public Image ExtractImage(IITCObject ownerImage)
        {
            CheckIOxAImageSource(this, "ExtractImage");
            if (!CanExtractImageByOwner(ownerImage))
            {
                if (!IsOwnerImage(ownerImage) && !ImageOwnerLess)
                {
                    OxAImage_ExpliciteDisposed(this, EventArgs.Empty);
                    return null;
                }
                throw new OxAImageUnauthorizedException("ExtractImage");
            }
            StreamResult = null;
            try
            {
                return img;
            }
            finally
            {
                _ImageExtracted = true;
                img = null;
            }
        }

        #endregion

        #region public statics

        /// <summary>
        /// charge l'image puis testes les en-tetes de l'image pour vérifier si le type d'image est supporté
        /// il est préférable d'utiliser le contrat IOxAImage
        /// </summary>
        /// <param name="pathFileName"></param>
        public static IOxAImage LoadImage(IITCObject owner, string pathFileName)
        {
            // An unsupported header does not throw here: the returned instance reports IsError and
            // carries the details in Result.
            if (STRUtils.IsNullOrEmpty(pathFileName))
                throw new OxArgumentNullException("PathFileName");

            OxAImage newAImage = new OxAImage(owner, pathFileName, false);
            LoadImage(newAImage);
            return newAImage;
        }

        /// <summary>
        /// charge le tableau de byte puis testes les en-tetes de l'image pour vérifier si le type d'image est supporté
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="arrayBytes"></param>
        /// <returns></returns>
        public static IOxAImage LoadImage(IITCObject owner, Byte[] arrayBytes)
        {
            if (!CollectionUtils.IsElementArray(arrayBytes))
                throw new OxArgumentNullException("arrayBytes");

            // The MemoryStream wraps the caller's array without copying it and is held for the
            // life of the instance, so later changes to the array show through. Unlike the file
            // overload, an unsupported header throws.
            MemoryStream stream = new MemoryStream(arrayBytes, true);

            if (ImageHelper.GetImageHeader(stream) == EnumImageHeader.NotSupported)
                throw new OxAImageTechnicalException(STRUtils.Format(SR.ImageNotSupportedException, "LoadImage : arrayBytes"));

            OxAImage newAImage = new OxAImage(owner, OxLoadModeImage.ArrayBytes);
            IDataResult<Stream> _AImageFileStreamResult = new DataResultService<Stream>(stream);
            LoadAndSetImage(newAImage, _AImageFileStreamResult);

            return newAImage;
        }

        public static IOxAImage CloneImage(IITCObject owner, IOxAImage aImage, OxTypeImageClonning modeClone)
        {
            // The cast maps by numeric value, so each OxTypeImageClonning member must share its
            // value with the OxLoadModeImage member of the same name; a value with no counterpart
            // throws in the default branch.
            return CloneImage(owner, aImage, (OxLoadModeImage)modeClone);
        }

        /// <summary>
        /// FileStream and ArrayBytes cannot be clone targets. ByRef validates the source inside the
        /// constructor; the copying modes validate it here before reading ImageSource.
        /// </summary>
        public static IOxAImage CloneImage(IITCObject owner, IOxAImage aImage, OxLoadModeImage mode)
        {
            switch (mode)
            {
                case OxLoadModeImage.FileStream:
                case OxLoadModeImage.ArrayBytes:
                    throw new OxAImageUnauthorizedException(mode.ToString());
                case OxLoadModeImage.CopyTemporaryFile:
                    CheckIOxAImageSource(aImage, "CloneImage");
                    return CloneImageTempFile(owner, aImage.ImageSource);
                case OxLoadModeImage.ByRef:
                    return new OxAImage(owner, aImage);
                case OxLoadModeImage.NewBitmap:
                    CheckIOxAImageSource(aImage, "CloneImage");
                    return new OxAImage(owner, NewBitmap(aImage.ImageSource));
                default:
                    throw new OxAImageTechnicalException(mode.ToString());
            }
        }

        /// <summary>
        /// The null ownerImage makes a ByRef clone owner-less, so the caller keeps responsibility
        /// for disposing source.
        /// </summary>
        public static IOxAImage CloneImageOwnerLess(IITCObject owner, Image source, OxTypeImageClonning modeClone)
        {
            if (owner == null)
                throw new OxAImageTechnicalException("owner is null");
            if (source == null)
                throw new OxAImageTechnicalException("source is null");

            return InnnerCloneImage(owner, null, source, modeClone);
        }

        /// <summary>
        /// ownerImage matters only for ByRef: passing owner there hands the image to the new
        /// instance, which then disposes it.
        /// </summary>
        public static IOxAImage CloneImage(IITCObject owner, IITCObject ownerImage, Image source, OxTypeImageClonning modeClone)
        {
            if (owner == null)
                throw new OxAImageTechnicalException("owner is null");
            if (ownerImage == null)
                throw new OxAImageTechnicalException("ownerImage is null");
            if (source == null)
                throw new OxAImageTechnicalException("source is null");
            

            return InnnerCloneImage(owner, ownerImage, source, modeClone);
        }

        /// <summary>
        /// The resource image is always copied into a new bitmap, so the instance owns its copy and
        /// never disposes the object returned by the resource manager.
        /// </summary>
        public static IOxAImage CloneImage(IITCObject owner, System.Resources.ResourceManager rm, string resourceName)
        {
            if (owner == null)
                throw new OxAImageTechnicalException("owner is null");
            if (rm == null)
                throw new OxAImageTechnicalException("rm is null");
            if (STRUtils.IsNullOrWhiteSpace(resourceName))
                throw new OxAImageTechnicalException("resourceName not defined");

            Image srcImage = rm.GetObject(resourceName) as Image;
            if (srcImage == null)
                throw new OxAImageTechnicalException(resourceName + " not image");

            return InnnerCloneImage(owner, null, srcImage, OxTypeImageClonning.NewBitmap);
        }

        /// <summary>
        /// The result must be an error, or the constructor throws OxAImageCtorException.
        /// </summary>
        public static IOxAImage OxAImageError(IITCObject owner, IResult resultError)
        {
            return new OxAImage(owner, resultError);
        }

        public static IOxAImage OxAImageError(IITCObject owner, IOxAImage aImageError)
        {
            return new OxAImage(owner, aImageError.Result);
        }

        /// <summary>
        /// Créer un IOxAImage a partir d'une image, celle ci peut etre dispose si besoin
        /// </summary>
        /// <param name="owner"></param>
        /// <param name="ownerImage"></param>
        /// <param name="imageResult"></param>
        /// <param name="disposeResultImage"></param>
        /// <returns>jamais null</returns>
        public static IOxAImage NewAImage(IITCObject owner, IITCObject ownerImage, ref IDataResult<Image> imageResult, bool disposeResultImage)
        {
            // The image is taken out of the result before any disposal. When disposeResultImage is
            // set, the finally block disposes the result and nulls the caller's variable, on the
            // error path too.
            if (imageResult == null)
                throw new OxAImageCtorException("imageResult is null");
            try
            {
                if (imageResult.IsError)
                    return OxAImageError(owner, imageResult);

                Image img = imageResult.ExtractData();
                return NewAImage(owner, ownerImage, img);
            }
            finally
            {
                if (disposeResultImage)
                {
                    imageResult.Dispose();
                    imageResult = null;
                }
            }
        }

        /// <summary>
        /// Passing owner as ownerImage makes the instance own img and dispose it; any other
        /// ownerImage stays responsible for it.
        /// </summary>
        public static IOxAImage NewAImage(IITCObject owner, IITCObject ownerImage, Image img)
        {
            return new OxAImage(owner, ownerImage, img);
        }

        public static IOxAImage NewAImageOwnerLess(IITCObject owner, Image img)
        {
            // The instance never disposes img; the caller keeps it.
            return new OxAImage(owner, img);
        }

        #endregion
    }
}
