using System;
using System.ComponentModel;
using System.IO;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.ModelException;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinApplicationServices.Helper;
using Ox.WinApplicationServices.Resources;
using Ox.WinCRUDServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using System.Drawing;

namespace Ox.WinApplicationServices
{
    /// <summary>
    /// This class defines the settings to apply to transform image files.
    /// </summary> 
    [Serializable]
    public sealed class SettingTransformationImage : OxObject
    {
        # region Private Fields

        /// <summary>
        /// These members are not serialized and are null after deserialization until rebuilt.
        /// </summary>
        [NonSerialized]
        private OxTransformationImage transformationImage;
        [NonSerialized]
        private WrapGlobalSaveMode wrapGlobalSaveMode;
        [NonSerialized]
        private WrapBatchTransformationModes wrapTransformationModes;
        [NonSerialized]
        private WrapUnitTransformationMode wrapWatermarkerList;
        /// <summary>
        /// Unlike the other wrappers this one is serialized with the object.
        /// </summary>
        private WrapGlobalTransformationMode wrapGlobalTransformationMode;

        private static object syncObject_GlobalSettingTransformationImage = new object();
        private static object syncObject_UnitSettingTransformationImage = new object();
        private static object syncObject_BatchSettingTransformationImage = new object();
        private static object syncObject_BatchSettingTransformationImageFromClone = new object();
        #endregion

        #region factory method

        /// <summary>
        /// transformation image from setting in the file the name is <seealso cref="OxTransformationImage.fileNameSettingGlobalTransformationMode"/> 
        /// </summary>
        /// <param name="fileName">setting file</param>
        /// <returns>IDataResult{SettingTransformationImage} </returns>
        /// <exception cref="OxArgumentNullException"></exception>
        public static IDataResult<SettingTransformationImage> GlobalSettingTransformationImage(string fileName)
        {
            // Each factory has its own lock, so loads of the same kind are serialized but
            // different kinds may run together.
            lock (syncObject_GlobalSettingTransformationImage)
            {
                // Throws before any file access; a missing file instead yields default settings.
                if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");
                DataResultService<SettingTransformationImage> result = null;
                if (FilesUtils.Exists(fileName)) //settings exists
                {
                    using (IDataResult<OxTransformationImage> resultOxTransformationImage =
                        OxTransformationImage.LoadSetting(fileName,
                                                          Misc.DeskTopDataPathTempFileName(
                                                              OxSecurityPrincipal.Principal.Identity, true)))
                    {
                        if (resultOxTransformationImage.IsError) //error charge setting
                        {
                            // A load error still returns usable default data, with the error
                            // copied into the result.
                            result = new DataResultService<SettingTransformationImage>();
                            result.SetResult(resultOxTransformationImage);
                            result.Data = new SettingTransformationImage(WrapType.GlobalTransformationMode);
                        }
                        else //initialize 
                        {
                            result =
                                new DataResultService<SettingTransformationImage>(
                                    new SettingTransformationImage(resultOxTransformationImage.ExtractData(),
                                                                   WrapType.GlobalTransformationMode));
                            ((DataResultService<OxTransformationImage>)resultOxTransformationImage).Data = null;
                        }
                    }
                }
                else //settings doesn't exist, default settings
                {
                    result = new DataResultService<SettingTransformationImage>(new SettingTransformationImage(WrapType.GlobalTransformationMode));
                }
                return result;
            }
            
        }

        /// <summary>
        ///  transformation image from setting in the file the name is <seealso cref="OxTransformationImage.fileNameSettingUnitTransformationMode"/> 
        /// </summary>
        /// <param name="fileName">setting file</param>
        /// <returns>IDataResult{SettingTransformationImage}  </returns>
        /// <exception cref="OxArgumentNullException"></exception>
        public static IDataResult<SettingTransformationImage> UnitSettingTransformationImage(string fileName)
        {
            lock (syncObject_UnitSettingTransformationImage)
            {
                if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");
                DataResultService<SettingTransformationImage> result = null;
                if (FilesUtils.Exists(fileName)) //settings exists
                {
                    using (IDataResult<OxTransformationImage> resultOxTransformationImage =
                        OxTransformationImage.LoadSetting(fileName,
                                                          Misc.DeskTopDataPathTempFileName(
                                                              OxSecurityPrincipal.Principal.Identity, true)))
                    {
                        if (resultOxTransformationImage.IsError) //error charge setting
                        {
                            result = new DataResultService<SettingTransformationImage>();
                            result.SetResult(resultOxTransformationImage);
                            result.Data = new SettingTransformationImage(WrapType.UnitTransformationMode);
                        }
                        else
                        {
                            result =
                                new DataResultService<SettingTransformationImage>(
                                    new SettingTransformationImage(resultOxTransformationImage.ExtractData(),
                                                                   WrapType.UnitTransformationMode));
                            ((DataResultService<OxTransformationImage>)resultOxTransformationImage).Data = null;
                        }
                    }
                }
                else //settings doesn't exist, default settings
                {
                    result = new DataResultService<SettingTransformationImage>(new SettingTransformationImage(WrapType.UnitTransformationMode));
                }
                return result;
            }
        }

        /// <summary>
        ///  transformation image from setting in the file the name is <seealso cref="OxTransformationImage.fileNameSettingBatchTransformationMode"/> 
        /// </summary>
        /// <param name="fileName">setting file</param>
        /// <returns>IDataResult{SettingTransformationImage}  </returns>
        /// <exception cref="OxArgumentNullException"></exception>
        public static IDataResult<SettingTransformationImage> BatchSettingTransformationImage(string fileName)
        {
            lock (syncObject_BatchSettingTransformationImage)
            {
                if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");
                DataResultService<SettingTransformationImage> result = null;
                if (FilesUtils.Exists(fileName)) //settings exists
                {
                    using (IDataResult<OxTransformationImage> resultOxTransformationImage =
                        OxTransformationImage.LoadSetting(fileName,
                                                          Misc.DeskTopDataPathTempFileName(
                                                              OxSecurityPrincipal.Principal.Identity, true)))
                    {
                        if (resultOxTransformationImage.IsError) //error charge setting
                        {
                            result = new DataResultService<SettingTransformationImage>();
                            result.SetResult(resultOxTransformationImage);
                            result.Data = new SettingTransformationImage(WrapType.BatchTransformationModes);
                        }
                        else
                        {
                            // Unlike the global and unit loads, this branch does not clear the
                            // loaded data before the result is disposed.
                            result =
                                new DataResultService<SettingTransformationImage>(
                                    new SettingTransformationImage(resultOxTransformationImage.ExtractData(),
                                                                   WrapType.BatchTransformationModes));
                        }
                    }
                }
                else //settings doesn't exist, default settings
                {
                    result = new DataResultService<SettingTransformationImage>(new SettingTransformationImage(WrapType.BatchTransformationModes));
                }
                return result;
            }
        }

        /// <summary>
        /// Create new setting transfomation image for image cloned
        /// </summary>
        /// <param name="transformationImage"></param>
        /// <param name="init"></param>
        public static IDataResult<SettingTransformationImage> NewSettingBatchTransformationImageFomClone(
            OxTransformationImage transformationImage, bool init)
        {
            lock (syncObject_BatchSettingTransformationImageFromClone)
            {
                
                // init true ignores the passed image and builds a default setting.
                if (!init)
                {
                    {
                        return new DataResultService<SettingTransformationImage>(
                            new SettingTransformationImage(transformationImage, WrapType.BatchTransformationModes));
                    }
                }
                else
                {
                    return new DataResultService<SettingTransformationImage>(
                        new SettingTransformationImage(WrapType.BatchTransformationModes));
                }
            }
        }
        #endregion

        #region Overrides

        protected override void ExpliciteDispose()
        {
            try
            {
                // Each member is freed and nulled; base disposal runs even if one throws.
                ClassUtils.FreeAndNull(ref transformationImage);
                ClassUtils.FreeAndNull(ref wrapGlobalSaveMode);
                ClassUtils.FreeAndNull(ref wrapTransformationModes);
                ClassUtils.FreeAndNull(ref wrapWatermarkerList);
                ClassUtils.FreeAndNull(ref wrapGlobalTransformationMode);
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion

        # region Properties

        /// <summary>
        /// The transformation image object
        /// </summary>
        [Browsable(false)]
        public OxTransformationImage TransformationImage
        {
            get { return transformationImage; }
        }


        [Browsable(false)]
        public string PathFileName
        {
            // These members assume transformationImage is set; after disposal they throw.
            get { return transformationImage.PathFileName; }
            set { transformationImage.PathFileName = value; }
        }
        /// <summary>
        /// Calcution result of transformation of the image
        /// </summary>
        [Browsable(false)]
        public IResult Result
        {
            get { return transformationImage.Result; }
        }

        /// <summary>
        /// is the result of calculation of the image is error , means <seealso cref="Result"/> is true
        /// </summary>
        [Browsable(false)]
        public bool IsError
        {
            get { return transformationImage.IsError; }
        }

        /// <summary>
        /// image modified
        /// </summary>
        [Browsable(false)]
        public Image Image
        {
            get { return transformationImage.Source; }
        }

        /// <summary>
        ///  Initial image from source image
        /// </summary>
        [Browsable(false)]
        public Image InitialImage
        {
            get { return transformationImage.InitialImage; }
        }

        /// Wrap class use to connect the width widget of the Winfom
        /// <see cref="T:Ox.Sys.OxServices.OxDrawing.OxTransformationImageMode"/>
        [Browsable(false)]
        public WrapUnitTransformationMode WrapWatermarkerList
        {
            get { return wrapWatermarkerList; }
        }

        /// Wrap class use to connect the width widget of the Winfom
        ///  <see cref="T:Ox.Sys.OxServices.OxDrawing.OxTransformationImageMode"/>
        [Browsable(false)]
        public WrapBatchTransformationModes WrapTransformationModes
        {
            get { return wrapTransformationModes; }
        }

        /// <summary>
        /// Wrap class use to connect the width widget of the Winfom
        /// <see cref="T:Ox.Sys.OxServices.OxDrawing.OxTransformationImageMode"/>
        /// </summary>
        [Browsable(false)]
        public WrapGlobalSaveMode WrapGlobalSaveMode
        {
            get { return wrapGlobalSaveMode; }
        }

        /// Wrap class use to connect the global widget  of the Winfom
        ///  <see cref="OxTransformationImageGlobalTransformationMode"/>
        [Browsable(false)]
        public WrapGlobalTransformationMode WrapGlobalTransformationMode
        {
            get { return wrapGlobalTransformationMode; }
        }

        #endregion

        #region private method

        /// <summary>
        /// init transformation image and all member of the class
        /// </summary>
        /// <param name="defaultValue"></param>
        /// <param name="wrapType"></param>
        /// <exception cref="OxNotFoundRightException"></exception>
        private void Init(bool defaultValue, WrapType wrapType)
        {
            // Initial image is set from resources before wrappers are built on the image.
            transformationImage.SetInitialImage(SR.ResourceManager, "Logo_NewValnetia");
            transformationImage.DefaultDirectoryDestination = new DirectoryInfo(Misc.DeskTopDataPathTempFileName(OxSecurityPrincipal.Principal.Identity, true));
           
            // Every wrap type gets a save-mode wrapper; only the wrapper matching wrapType is
            // created, so the others stay null.
            wrapGlobalSaveMode = new WrapGlobalSaveMode(transformationImage);
            switch (wrapType)
            {
                case WrapType.GlobalTransformationMode:
                    wrapGlobalTransformationMode = new WrapGlobalTransformationMode(transformationImage);
                    break;
                case WrapType.BatchTransformationModes:
                    // Only the batch wrapper gets defaultValue: true for a new setting, false for
                    // one loaded from file.
                    wrapTransformationModes = new WrapBatchTransformationModes(transformationImage, defaultValue);
                    break;
                case WrapType.UnitTransformationMode:
                    wrapWatermarkerList = new WrapUnitTransformationMode(transformationImage);
                    break;

            }
        }

        /// <summary>
        /// constructor with default setting(s)  
        /// </summary>
        /// <param name="wrapType"></param>
        /// <exception cref="OxNotFoundRightException"></exception>
        private SettingTransformationImage(WrapType wrapType)
        {
            transformationImage = new OxTransformationImage();
            Init(true, wrapType);
        }

        /// <summary>
        /// Constructor from load setting(s)
        /// </summary>
        /// <param name="transformationImage"></param>
        /// <param name="wrapType"></param>
        /// <exception cref="OxNotFoundRightException"></exception>
        private SettingTransformationImage(OxTransformationImage transformationImage, WrapType wrapType)
        {
            this.transformationImage = transformationImage;
            Init(false, wrapType);
        }
        #endregion

        /// <param name="bytes"></param>
        public void SetInitialImage(byte[] bytes)
        {
            transformationImage.SetInitialImage(bytes);
        }

        /// <summary>
        /// Save the setting of the transformation image in the file
        /// </summary>
        /// <exception cref="OxArgumentNullException"></exception>
        public IResult SaveSettingTransformationImage(string fileName)
        {
            if (STRUtils.IsNullOrEmpty(fileName)) throw new OxArgumentNullException("fileName");
            return transformationImage.SaveSetting(fileName);
        }

        public void Reload()
        {
            transformationImage.Reset();
        }


        /// <summary>
        /// Cloning the image,before modify all parameters in the mode the transformation process was apply
        /// An image is create and Result contain the result of transformation.
        /// If error when transformation , the image is the initial image
        /// you can see the error in <see cref=" IResult.Messages "/>
        /// </summary>
        public IOxAImage ApplyGlobalTransformation(IITCObject owner)
        {
            return transformationImage.GlobalProcessing(owner);
        }

        public IResult LoadImage(string pathFileName)
        {
            
            // Setting the path loads the file; the result is read from the image state right
            // after.
            transformationImage.PathFileName = pathFileName;
            if (transformationImage.IsError)
            {
                return new ResultService(transformationImage.Result);
            }
            else
            {
                return ResultServiceHelper.NewResultOK();
            }
        }
    }
}
