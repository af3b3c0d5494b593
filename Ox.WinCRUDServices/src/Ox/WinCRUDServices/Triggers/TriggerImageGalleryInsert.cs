/*
 * Query trigger that runs after an image-gallery record is written. It makes sure a read-only copy
 * of the record's original image exists at the path ImageGalleryHelper derives for that record.
 * The copy is skipped when the target file already exists. Any exception in the handler, including
 * a failed cast of the parameter, is rethrown as TriggerImageGalleryInsertException with the
 * original as the inner exception.
 */
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Contracts;
using IxdeNia.Sys.ITCData.Data.Expression;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Data;
using Ox.WinCRUDServices.Helpers;
using Ox.WinCRUDServices.Services;
using System;
using System.Runtime.Serialization;

namespace Ox.WinCRUDServices.Triggers
{
    /// <summary>
    /// Serializable technical exception for this trigger; the protected constructor supports
    /// deserialization.
    /// </summary>
    [Serializable]
    public class TriggerImageGalleryInsertException : OxTechnicalException
    {
        public TriggerImageGalleryInsertException()
        { }

        public TriggerImageGalleryInsertException(string message)
            : base(message)
        { }

        public TriggerImageGalleryInsertException(string message, Exception inner)
            : base(message, inner)
        { }

        protected TriggerImageGalleryInsertException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { }
    }

    public sealed class TriggerImageGalleryInsert : ITCAbstractHandlerQuery
    {
        protected override void Handler(object sender, IxdeNia.Sys.ITCData.Data.Query.Classes.ITCHandlerQueryArgs args)
        {
            try
            {
                var dataImageGallery_ = (Ox.CommonCRUDServices.Contracts.IDataImageGallery)args.HandlerParam;

                switch (args.StepMode)
                {
                    case StepExecuteMode.Before:
                        break;
                    case StepExecuteMode.After:
                        using (var serv = new ImageGalleryCRUDServices())
                        {
                            // The target file name is derived from the record's own identity and
                            // data.
                            string stFileName = ImageGalleryHelper.ImageCRUDFileName(dataImageGallery_.Identity, dataImageGallery_);
                            if (!IxdeNia.Sys.Utils.FilesUtils.Exists(stFileName))
                            {
                                // The source path needs the concrete DataImageGallery, so a
                                // parameter that only implements the interface throws here and is
                                // wrapped by the catch below.
                                System.IO.FileInfo info = IxdeNia.Sys.Utils.DirUtils.CopyFile(ImageGalleryHelper.GetOrgFileName((DataImageGallery)dataImageGallery_), stFileName, true);
                                if (info.Exists)
                                {
                                    // Read-only is set only when the copied file exists, and
                                    // Refresh reloads the FileInfo state afterwards.
                                    info.IsReadOnly = true;
                                    info.Refresh();
                                }
                            }
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new TriggerImageGalleryInsertException(ex.Message, ex);
            }
        }
    }
}
