/*
 * Provides application-level operations on image gallery records, layered on
 * ImageGalleryCRUDServices. UpdateFile and CheckUpdateFile classify an incoming file as either an
 * update of an existing record or a new image, and report the outcome through the NewImage and
 * UpdateImage flags, which each call clears first. UpdateFile also copies the file over the stored
 * one and saves the record, or hands a new valid image to Add. View loads a record by Id into a
 * plug entity, and ImageExist tests for a record by OrgFileName. RefPathFile is static, so it is
 * shared by every instance, and setting it through the constructor changes it for all of them.
 */
namespace Ox.WinApplicationServices.Services
{
    using System.IO;
    using Ox.Sys.OxSecurity;
    using Ox.Sys.OxServices.Contracts;
    using Ox.Sys.OxServices;
    using Ox.WinApplicationServices.Contracts;
    using Ox.WinCRUDServices.Services;
    using Ox.CommonCRUDServices.Contracts;
    using Ox.CommonApplicationServices;
    using IxdeNia.Sys.Utils;
    using Ox.WinCRUDServices.Helpers;
    using Ox.Sys.OxServices.Entity;


    /// <summary>
    /// Application service for the image gallery.
    /// </summary>
    public partial class ImageGalleryApplicationService
        : WinApplicationServices
    {
        #region constructor
        /// <summary>
        /// Constructor Empty
        /// </summary>
        public ImageGalleryApplicationService()
            : base()
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="refPathFile"></param>
        public ImageGalleryApplicationService(string refPathFile)
            : base()
        {
            // Writes the static RefPathFile, so the value also applies to every other instance and
            // to later calls of the static copy helper below.
            RefPathFile = refPathFile;
        }
        #endregion

        #region static members
        /// <summary>
        /// pour ajouter l'image dans la medialibrary. partie physique fichier
        /// </summary>
        private static string refPathFile;
        /// <summary>
        /// Gets or sets the ref path file.
        /// </summary>
        /// <value>The ref path file.</value>
        /// pour ajouter l'image dans la medialibrary. partie physique fichier
        public static string RefPathFile
        {
            get { return ImageGalleryApplicationService.refPathFile; }
            set { ImageGalleryApplicationService.refPathFile = value; }
        }
        #endregion

        #region methods public noStatic
        /// <summary>
        /// Whether new image or update image. false : updateImage
        /// </summary>
        /// <value>The new image.</value>
        public bool NewImage
        {
            get { return this.newImage; }
            set { this.newImage = value; }
        }

        /// <summary>
        /// Set to true by UpdateFile or CheckUpdateFile when no record matches and the lookup
        /// status is not -1; both methods clear it at entry, so it describes only the latest call.
        /// </summary>
        private bool newImage = false;
        /// <summary>
        /// Whether update image or new imag. false : newImage
        /// </summary>
        /// <value>The update image.</value>
        public bool UpdateImage
        {
            get { return this.updateImage; }
            set { this.updateImage = value; }
        }

        /// <summary>
        /// Set to true when a matching record was found; in UpdateFile it is set even if the copy
        /// or the record update failed, so callers must also check the returned result.
        /// </summary>
        private bool updateImage = false;

        /// <summary>
        /// Org file name.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns></returns>
        // Check FilepathName
        public string OrgFileName(FileInfo file)
        {
            // The directory is passed through DirUtils.CompleteDirName, and the file name is then
            // concatenated directly onto it.
            string fileName = file.DirectoryName;
            fileName = DirUtils.CompleteDirName(fileName);
            fileName = fileName + file.Name;

            return fileName;
        }

        /// <summary>
        /// Updates the file.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="file">The file.</param>
        /// <param name="sourceRefPath">The source ref path.</param>
        /// <param name="ImageGallery">The image gallery.</param>
        /// <returns></returns>
        public IDataResult<int> UpdateFile(IWSIdentity identity, FileInfo file, string sourceRefPath
            , IDataPlugImageGalleryEntity ImageGallery, bool startSession)
        {
            // Both flags are cleared first so that a call taking none of the branches below
            // reports neither an update nor a new image.
            newImage = false;
            updateImage = false;

            // Stays empty unless a branch below sets it, so a false return from FileToUpdate
            // yields an empty result with both flags false.
            IDataResult<int> result = new DataResultService<int>();
            DataResultService<IDataImageGallery> dataResult = new DataResultService<IDataImageGallery>();

            // Without a category, the stored image is looked for by its file name alone.
            if (FileToUpdate(identity, file, ImageGallery.Category != null ? ImageGallery.Category.Name : null, dataResult))
            {

                // FileToUpdate fills dataResult: Data holds the existing record when one matches,
                // and an error in it is passed straight back as the result.
                if (!dataResult.IsError)
                {
                    // Update
                    if (dataResult.Data != null)
                    {
                        if (ImageGallery != null)
                        {
                            // The incoming file is copied onto the stored image's path, which
                            // ImageGalleryHelper.ImageCRUDFileName computes from the existing
                            // record.
                            FileInfo fileDest = DirUtils.CopyFile(OrgFileName(file), ImageGalleryHelper.ImageCRUDFileName(identity, dataResult.Data), true);

                            // The existence check on the returned destination decides between
                            // saving the record and reporting a 500 error that names both files.
                            if (fileDest.Exists)
                            {
                                using (ImageGalleryCRUDServices crudService = new ImageGalleryCRUDServices())
                                {
                                    // Only Modified changes, plus CategoryName when a category was
                                    // given; the other fields of the fetched record are saved as
                                    // they were.
                                    dataResult.Data.Modified = System.DateTime.Now;
                                    if (ImageGallery.Category != null)
                                        dataResult.Data.CategoryName = ImageGallery.Category.Name;

                                    //Start Session
                                    if (startSession)
                                        WinApplicationServices.StartSession(identity, true);

                                    // The session was opened only when startSession is true, which
                                    // lets a caller wrap several updates in its own session; the
                                    // same flag guards the abort and end below.
                                    IDataResult<IDataImageGallery> rtn = crudService.Update(dataResult.Data);
                                    // A status other than 200 counts as a failure even when
                                    // IsError is false.
                                    if (rtn.IsError
                                        || rtn.StatusCode != 200)
                                    {
                                        // Cancel Session
                                        if (startSession)
                                            WinApplicationServices.AbortSession(identity);
                                        result.SetResult(rtn);
                                    }
                                    else
                                    {
                                        // End Session
                                        if (startSession)
                                            WinApplicationServices.EndSession(identity);
                                    }

                                }
                            }
                            else
                            {
                                // Reached when the copy left no file at the destination; no
                                // session was opened on this path, so none needs closing.
                                result.SetResult(new ResultService((int)System.Net.HttpStatusCode.InternalServerError,
                                    STRUtils.Format(Ox.WinApplicationServices.Resources.SR.FileImageError,
                                                    file.Name, fileDest.FullName)));
                            }
                        }

                        updateImage = true;
                    }
                    // Add data image
                    else
                    {
                            // section importation
                            if (dataResult.StatusCode != -1)
                            {
                                // Reached only when the lookup found no record and its status is
                                // not -1; NewImage is set before validation, so it stays true even
                                // when the image is rejected below.
                                newImage = true;
                                if (ImageGallery != null)
                                {
                                    if (ImageGallery.IsValidImage)
                                    {
                                        // Valid images are inserted by Add, whose result is
                                        // returned directly and bypasses result.
                                        return Add(identity, ImageGallery, startSession);
                                    }
                                    else
                                    {
                                        // The status code comes from the entity's validation
                                        // result, and the message combines the file name with the
                                        // validation details.
                                        ResultService rsltAdd = new ResultService(ImageGallery.ResultValidationImage.StatusCode,
                                            STRUtils.Format(Ox.WinApplicationServices.Resources.SR.FileImageError,
                                                            file.Name, ImageGallery.ResultValidationImage.ErrorDetails));
                                        result.SetResult(rsltAdd);
                                    }
                                }
                            }
                            else
                                result.SetResult(dataResult);
                    }
                }
                else
                    result.SetResult(dataResult);
            }

            return result;
        }

        /// <summary>
        /// Checks the update file.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="file">The file.</param>
        /// <param name="sourceRefPath">The source ref path.</param>
        /// <param name="suffixe">The suffixe.</param>
        /// <returns></returns>
        public IDataResult<int> CheckUpdateFile(IWSIdentity identity, FileInfo file, string sourceRefPath, string suffixe)
        {
            // Follows the same classification as UpdateFile but copies no files and writes no
            // records; it only sets the flags and the result. The lookup goes through
            // CompareSourceFileToUpdate with the given suffixe instead of a category.
            newImage = false;
            updateImage = false;

            IDataResult<int> result = new DataResultService<int>();
            DataResultService<IDataImageGallery> dataResult = new DataResultService<IDataImageGallery>();

            if (CompareSourceFileToUpdate(identity, file, dataResult, suffixe))
            {

                if (!dataResult.IsError)
                {
                    // Update
                    if (dataResult.Data != null)
                    {
                        updateImage = true;
                    }
                    // Add data image
                    else
                    {
                        // As in UpdateFile, a -1 status on an empty lookup is returned as the
                        // result rather than marking a new image.
                        if (dataResult.StatusCode != -1)
                        {
                            newImage = true;
                        }
                        else
                            result.SetResult(dataResult);
                    }
                }
                else
                    result.SetResult(dataResult);
            }

            return result;
        }
        #endregion

        #region Functions privates
        /// <summary>
        /// Fills a new record from a plug entity: ValnetiaId is reset to 0, RefPathFile is copied
        /// in, and FileName becomes the relative path that ImageGalleryHelper.GetRelPathFileName
        /// builds from the record.
        /// </summary>
        private static void CopyImageGalleryEntityToDataImageGallery(IDataImageGallery dataImageGallery, IDataPlugImageGalleryEntity ImageGallery)
        {
            dataImageGallery.ValnetiaId = 0;

            // OrgFileName is first set to the entity's FileName before GetRelPathFileName runs,
            // and it is replaced by the assignment after that call.
            dataImageGallery.OrgFileName = ImageGallery.FileName;

            ((Ox.WinCRUDServices.DataImageGallery)dataImageGallery).RefPathFile =  RefPathFile;
            // The record must be the concrete DataImageGallery, because the line above casts it to
            // set RefPathFile; any other implementation would throw InvalidCastException.
            dataImageGallery.FileName = ImageGalleryHelper.GetRelPathFileName((Ox.WinCRUDServices.DataImageGallery)dataImageGallery);

            // With a Name, OrgFileName is that Name followed by the extension of the relative
            // FileName; for example, a Name of Sunset and a FileName ending in photo.png give
            // Sunset plus the png extension as ExtractExtFileName returns it. Without a Name,
            // OrgFileName is the file name part of FileName.
            dataImageGallery.OrgFileName = ImageGallery.Name != null ?
                                     ImageGallery.Name + FilesUtils.ExtractExtFileName(dataImageGallery.FileName)
                                     : FilesUtils.ExtractFileName(dataImageGallery.FileName);
            // Name falls back to the file name part of FileName when the entity's Name is null or
            // empty.
            dataImageGallery.Name = STRUtils.IsNullOrEmpty(ImageGallery.Name) ? FilesUtils.ExtractFileName(dataImageGallery.FileName)
                                                                              : ImageGallery.Name;

            if (ImageGallery.Category != null)
                dataImageGallery.CategoryName = ImageGallery.Category.Name;

            dataImageGallery.ImageSource = ImageGallery.ImageSource;
        }

        /// <summary>
        /// Copies in the reverse direction, from a stored record into a plug entity: ValnetiaId
        /// becomes OxId, and the entity's FileName receives OrgFileName rather than the stored
        /// relative path.
        /// </summary>
        private static void CopyDataImageGalleryToDataImageEntity(IDataImageGallery dataImageGallery,
                                                           IDataPlugImageGalleryEntity ImageGallery)
        {
            ImageGallery.Id = dataImageGallery.Id;
            ImageGallery.OxId = dataImageGallery.ValnetiaId;
            ImageGallery.FileName = dataImageGallery.OrgFileName;
            ImageGallery.Name = dataImageGallery.Name;

            ImageGallery.ImageSource = dataImageGallery.ImageSource;
            // Category is replaced only when the record has a category name; otherwise the entity
            // keeps whatever Category it already held.
            if (!STRUtils.IsNullOrEmpty(dataImageGallery.CategoryName))
            {
                ImageGallery.Category = new CategoryEntity();
                ImageGallery.Category.Name = dataImageGallery.CategoryName;
            }

            ImageGallery.Id = dataImageGallery.Id;
            ImageGallery.FileName = dataImageGallery.OrgFileName;
            ImageGallery.Created = dataImageGallery.Created;
            ImageGallery.Modified = dataImageGallery.Modified;
            ImageGallery.Uploaded = dataImageGallery.Uploaded;
        }
        #endregion

        #region methods
        /// <summary>
        /// Selects a instance of ImageGallery
        /// </summary>
        /// <param name="identity">Login id.</param>
        /// <param name="imageGalleryEntity">Data.</param>
        /// <returns>The result of the selection.</returns>
        public IResult View(IDataPlugImageGalleryEntity imageGalleryEntity, IWSIdentity identity)
        {
            // The service comes from InnerServicesHelper rather than a using block, and the
            // finally block returns it through FreeService on every path, including exceptions.
            ImageGalleryCRUDServices service = Helpers.InnerServicesHelper.ImageGalleryCRUDServices();
            try
            {
                ResultService result = new ResultService();

                // A fresh record carrying only the Id serves as the selection key; the copy below
                // reads from this same object rather than from rtn, so it relies on Select having
                // filled it.
                IDataImageGallery imageGallery = service.NewImageGallery(identity);
                imageGallery.Id = imageGalleryEntity.Id;

                IDataResult<IDataImageGallery> rtn = service.Select(imageGallery);
                if (!rtn.IsError)
                {
                    CopyDataImageGalleryToDataImageEntity(imageGallery, imageGalleryEntity);
                    // FileName is then overwritten with the stored image path from
                    // ImageCRUDFileName, replacing the OrgFileName the copy put there.
                    imageGalleryEntity.FileName = ImageGalleryHelper.ImageCRUDFileName(identity, imageGallery);
                }
                else
                {
                    // On failure the entity is left unchanged, and the returned result carries the
                    // select error.
                    result.SetResult(rtn);
                }

                return result;
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }

        /// <summary>
        /// Images the exist check on filename.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        public bool ImageExist(IWSIdentity identity, string filename)
        {
            ImageGalleryCRUDServices service = Helpers.InnerServicesHelper.ImageGalleryCRUDServices();
            try
            {
                // The criterion matches OrgFileName exactly and is disposed when the using block
                // ends; the method returns true when the select yields at least one record.
                using (IxdeNia.Sys.ITCData.Data.Expression.Interfaces.IITCCritere hasCrit = new IxdeNia.Sys.ITCData.Data.Expression.ITCEqualExpression("OrgFileName", filename))
                {
                    return CollectionUtils.IsElementListe(service.Select(identity, hasCrit));
                }
            }
            finally
            {
                OxAbstractService.FreeService(service);
            }
        }
        #endregion
    }
}
