/*
 * Holds the plug-in loader settings that a designer edits in a property grid and stores as XML
 * under a PlugInLoaderSetup root. An instance can be built empty for the XML serializer, copied
 * from another setup, derived from loader info, or derived from an assembly's plug-in attribute;
 * only the last one also locks the guarded setters through the read-only flag. Localized titles
 * live in one list that pack filters to neutral culture Ids whenever titles are copied, read from
 * XML or saved, and UITitle reads that list for the current UI culture. A companion converter and
 * collection editor control how the list appears and is edited in the grid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Ox.Sys.OxServices.Contracts;
using System.Reflection;
using System.CodeDom;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxServices.Helpers;
using DevExpress.XtraEditors;
using System.Windows.Forms.Design;
using IxdeNia.Sys.ComposantModel.ITCDesign;
using Ox.Sys.ModelException;
using System.ComponentModel;
using IxdeNia.Sys.ITCReflection;
using System.ComponentModel.Design;
using System.Collections;
using IxdeNia.Sys.ComposantModel;
using Ox.Sys.OxSecurity;
using System.Security.Principal;
using System.Globalization;
using System.Drawing.Design;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxComponentModel.OxPlugIn;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace OxServices.Design.ApplicationDomain.Loader
{
    /// <summary>
    /// Deserialization goes through the default constructor and the public setters, so an instance
    /// read from XML starts unlocked and has no Informations, which is XmlIgnore and get-only.
    /// </summary>
    [Serializable]
    [XmlRoot(ElementName = "PlugInLoaderSetup", Namespace = ""),  TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public sealed class OxDefaultPlugInLoaderSetupDesigner : IOxPlugInLoaderSetup
    {
        private string _TypeOfConfManager;
        /// <summary>
        /// Text lines describing the loader info the setup was derived from; set only by
        /// SetIOxPlugInLoaderInfo or copied from another instance of this class.
        /// </summary>
        [NonSerialized] 
        private string[] informations;
        /// <summary>
        /// Set only by the assembly constructor after all values are assigned; while true, the
        /// guarded setters throw OxReadOnlyPropertyException.
        /// </summary>
        [NonSerialized] 
        private bool readOnly;
        private bool _SharingConfigFile;
        private bool _ShadowCopyFiles;
        private bool _AllowSharingAssembly;
        private bool _Debug;
        private bool _SharingWSIdentity;
        /// <summary>
        /// Localized titles that UITitle looks up by culture name; the grid edits them through
        /// SRTitles and XML reads and writes them through SRTitleArray.
        /// </summary>
        private ITCInterfaceList<OxSRTitlePlugIn, IOxSRTitlePlugIn> _SRTitles=new ITCInterfaceList<OxSRTitlePlugIn, IOxSRTitlePlugIn>();

        public OxDefaultPlugInLoaderSetupDesigner()
        {
        }

        /// <summary>
        /// Derives the setup from loader info: assembly sharing is on only for the full (own AppDomain)
        /// isolation mode. Config sharing is on unless the loader manages the file and
        /// mandatory config is not inherited.
        /// </summary>
        private void SetIOxPlugInLoaderInfo(IOxPlugInLoaderInfo info)
        {
            this.ApplicationName = null;
            this.Title = info.Text;
            this.AllowSharingAssembly = (info.IsolationMode == OxIsolationMode.Full);
            this.ShadowCopyFiles = false;
            this.SharingConfigFile = (info.ConfFileMode != OxPlugInConfFileMode.IntegritySection || info.InheritsMandatoryConf);
            // Stores the full name of the runtime type of the current default configuration
            // manager instance.
            this.TypeOfConfManager = IxdeNia.Sys.Utils.ConfigurationUtils.DefautConfigManager.GetType().FullName;
            this._SharingWSIdentity = info.SharingMandatoryWSIdentity;
            List<string> list = new List<string>();
            // Format "F" writes flag combinations as comma-separated names; a resulting line
            // reads, for example, "IsolationMode : Full".
            list.Add("ExecutionMode : " + Enum.Format(info.ExecutionMode.GetType(), info.ExecutionMode, "F"));
            list.Add("IsolationMode : " + Enum.Format(info.IsolationMode.GetType(), info.IsolationMode, "F"));
            list.Add("ConfFileMode : " + Enum.Format(info.ConfFileMode.GetType(), info.ConfFileMode, "F"));
            list.Add("InheritsMandatory : " + info.InheritsMandatoryConf);

            informations = list.ToArray();
        }

        /// <summary>
        /// Informations and PluginName exist only on this class, so they are copied only when the
        /// source is one. Titles are rebuilt as new OxSRTitlePlugIn objects from CultureName and
        /// Title and then packed, so the copy holds no title object of the source.
        /// </summary>
        public OxDefaultPlugInLoaderSetupDesigner(IOxPlugInLoaderSetup setup)
        {
            if (setup == null) throw new OxArgumentNullException("setup");
            this.ApplicationName = setup.ApplicationName;
            // Title is copied from setup.Title.
            this.Title = setup.Title;
            this.AllowSharingAssembly = setup.AllowSharingAssembly;
            if (setup is OxDefaultPlugInLoaderSetupDesigner)
            {
                informations = ((OxDefaultPlugInLoaderSetupDesigner)setup).Informations;
                this.PluginName = ((OxDefaultPlugInLoaderSetupDesigner)setup).PluginName;
            }
            this.ShadowCopyFiles = setup.ShadowCopyFiles;
            this.SharingConfigFile = setup.SharingConfigFile;
            this.TypeOfConfManager = setup.TypeOfConfManager;

            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementArray(setup.SRTitles))
            {
                foreach (IOxSRTitlePlugIn t in setup.SRTitles)
                {
                    _SRTitles.Add(new OxSRTitlePlugIn() { CultureName = t.CultureName, Title = t.Title });
                }
                pack(_SRTitles);
            }
        }

        /// <summary>
        /// Derives the settings from the assembly's loader info for client execution, takes Debug
        /// from whether the assembly is debuggable, then locks the instance.
        /// </summary>
        public OxDefaultPlugInLoaderSetupDesigner(Assembly assembly)
        {
            OxPlugInAssemblyAttribute service = IxdeNia.Sys.Utils.StandardAttributeUtils.GetCustomAttributesNotAllowMultiple<OxPlugInAssemblyAttribute, Assembly>(assembly);
            // An assembly without the plug-in attribute is rejected with an exception that names
            // it.
            if (service == null)
            {
                throw new NotPlugInDefinedException("Not plugIn : " + assembly.FullName);
            }

            IOxPlugInLoaderInfo service2 = service.GetInfo(assembly, OxPlugInExecutionMode.Client);
            this.SetIOxPlugInLoaderInfo(service2);
            this._Debug = IxdeNia.Sys.Utils.StandardAttributeUtils.IsDebuggable(assembly);
            // Must stay last, because the setters called above throw once readOnly is true.
            this.readOnly = true;
        }

        /// <summary>
        /// Same derivation as the assembly constructor, but the instance stays editable and Debug
        /// stays false.
        /// </summary>
        public OxDefaultPlugInLoaderSetupDesigner(IOxPlugInLoaderInfo info)
        {
            if (info == null) throw new OxArgumentNullException("info");
            SetIOxPlugInLoaderInfo(info);
        }

        /// <summary>
        /// Loads through SerializationUtils with this class and OxPlugInLoaderSetup as types and
        /// wraps the object in an OK result; any exception becomes an error result instead of
        /// propagating. With leaveToOpen false the stream is closed after a successful load.
        /// </summary>
        public static IDataResult<IOxPlugInLoaderSetup> LoadXML(Stream xmlStream, bool leaveToOpen)
        {
            try
            {
                IDataResult<IOxPlugInLoaderSetup> result = ResultServiceHelper.NewDataResultOk<IOxPlugInLoaderSetup>((IOxPlugInLoaderSetup)IxdeNia.Sys.Utils.SerializationUtils.LoadObjectXML(xmlStream, typeof(OxDefaultPlugInLoaderSetupDesigner), typeof(OxPlugInLoaderSetup)));
                if(!leaveToOpen)
                    xmlStream.Close();
                return result;
            }
            catch (Exception ex)
            {
                return OxErrorHelper.GetDataResultError<IOxPlugInLoaderSetup>(ex, true);
            }
        }

        /// <summary>
        /// A blank path throws instead of returning an error, while a failure to open the file
        /// comes back as an empty result carrying that error. The inner call leaves the stream open
        /// because the finally block closes it whether loading succeeds or not.
        /// </summary>
        public static IDataResult<IOxPlugInLoaderSetup> LoadXML(string file)
        {
            if (STRUtils.IsNullOrWhiteSpace(file))
                throw new OxTechnicalException("file not defined");

            using (IDataResult<System.IO.FileStream> dfs = OxFileUtils.GetFileStream(file, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                if (dfs.IsError) return ResultServiceHelper.NewDataResultEmpty<IOxPlugInLoaderSetup>(dfs);
                try
                {
                    return LoadXML(dfs.Data, true);
                }
                finally
                {
                    dfs.Data.Close();
                }
            }
        }

        /// <summary>
        /// Walks the items returned by Extract() and re-adds an item only when its Id names a
        /// neutral culture and the list does not already contain it; every other item is disposed.
        /// For Ids "fr" and "fr-FR", only "fr" stays, since "fr-FR" is a specific culture.
        /// </summary>
        private static void pack(ITCInterfaceList<OxSRTitlePlugIn, IOxSRTitlePlugIn> srTitles)
        {
            if (IxdeNia.Sys.Utils.CollectionUtils.IsElementListe(srTitles))
            {
                foreach(OxSRTitlePlugIn t in srTitles.Extract())
                {
                    if (t.Id != null && !STRUtils.IsNullOrWhiteSpace(t.Id))
                    {
                        try
                        {
                            // A name that GetCultureInfo rejects throws, and the empty catch sends
                            // that item on to Dispose.
                            if (CultureInfo.GetCultureInfo(t.Id).IsNeutralCulture && !srTitles.Contains(t))
                            {
                                srTitles.Add(t);
                                continue;
                            }
                        }
                        catch
                        { }
                    }
                    // Reached for blank Ids, specific or rejected culture names, and items already
                    // in the list.
                    t.Dispose();
                }
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing file; a failure to open it is returned as an error
        /// result.
        /// </summary>
        public IResult SaveXML(string file)
        {
            if (STRUtils.IsNullOrWhiteSpace(file))
                throw new OxTechnicalException("file not defined");

            using (IDataResult<System.IO.FileStream> dfs = OxFileUtils.GetFileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite))
            {
                if (dfs.IsError) return ResultServiceHelper.NewResult(dfs);
                SaveXML(dfs.Data, true);
                dfs.Data.Close();
                return ResultServiceHelper.NewResultOK();
            }
        }

        /// <summary>
        /// Packs first, so titles with blank, specific or rejected culture Ids are dropped before
        /// writing.
        /// </summary>
        public void SaveXML(Stream xmlStream, bool leaveToOpen)
        {
            pack(_SRTitles);
            IxdeNia.Sys.Utils.SerializationUtils.SaveXMLToStream(this.GetType(), this, xmlStream, leaveToOpen);
        }


        /// <summary>
        /// True only for instances built from an assembly.
        /// </summary>
        [Category("Informations")]
        [XmlIgnore]
        public bool ReadOnly
        {
            get
            {
                return readOnly ;
            }
        }

        [Category("Informations")]
        [XmlIgnore]
        public string UITitle
        {
            get
            {
                ITCList<OxSRTitlePlugIn> titles = _SRTitles;
                // The lookup walks from the current UI culture (for example "fr-FR") up through its
                // parents, so the neutral Ids kept by pack (for example "fr") are matched; when none
                // matches it falls back to Title.
                CultureInfo culture = CultureInfo.CurrentUICulture;
                // The walk ends at the invariant culture, whose name is empty.
                while (culture != null && !STRUtils.IsNullOrWhiteSpace(culture.Name))
                {
                    if (titles.Contains((object)culture.Name))
                        return titles.Find((object)culture.Name).Title;
                    culture = culture.Parent;
                }
                return Title;
            }
        }

        /// <summary>
        /// Null unless the instance was derived from loader info or an assembly, or copied from an
        /// instance that had it.
        /// </summary>
        [Category("Informations"), XmlIgnore, ITCDisplayValueExpandableObjectConverter("Informations"), TypeConverter(typeof(ITCPolymorphArrayConverter))]
        public string[] Informations
        {
            get
            {
                return informations;
            }
        }

        [Category("General")]
        public string PluginName { get; set; }

        [Category("General")]
        public string ApplicationName { get; set; }

        /// <summary>
        /// Guarded by readOnly like AllowSharingAssembly, SharingConfigFile, TypeOfConfManager and
        /// Debug; Title, PluginName, ApplicationName and SharingWSIdentity have no guard.
        /// </summary>
        [Category("References")]
        public bool ShadowCopyFiles
        {
            get
            {
                return this._ShadowCopyFiles;
            }
            set
            {
                if (readOnly)
                {
                    throw new OxReadOnlyPropertyException("ShadowCopyFiles");
                }
                this._ShadowCopyFiles = value;
            }
        }

        /// <summary>
        /// No constructor sets these three, so they keep their defaults unless a caller sets them
        /// or they are read from XML.
        /// </summary>
        public bool StartScheduler { get; set; }

        public DataPlugModeEnum DataPlugMode { get; set; }

        public bool IsXCopySite { get; set; }

        [Category("AppConfig")]
        public bool SharingConfigFile
        {
            get
            {
                return this._SharingConfigFile;
            }
            set
            {
                if (readOnly)
                {
                    throw new OxReadOnlyPropertyException("TypeOfConfManager");
                }
                this._SharingConfigFile = value;
            }
        }

        /// <summary>
        /// XmlSerializer omits the element when the value equals DefaultValue(null), and the setter
        /// maps blank strings to null.
        /// </summary>
        [DefaultValue((string)null), Category("AppConfig")]
        public string TypeOfConfManager
        {
            get
            {
                return this._TypeOfConfManager;
            }
            set
            {
                if (readOnly)
                {
                    throw new OxReadOnlyPropertyException("TypeOfConfManager");
                }
                if (STRUtils.IsNullOrWhiteSpace(value))
                {
                    this._TypeOfConfManager = null;
                }
                else
                {
                    this._TypeOfConfManager = value;
                }
            }
        }

        [Category("References")]
        public bool AllowSharingAssembly
        {
            get
            {
                return this._AllowSharingAssembly;
            }
            set
            {
                if (readOnly)
                {
                    throw new OxReadOnlyPropertyException("AllowSharingAssembly");
                }
                this._AllowSharingAssembly = value;
            }
        }

        /// <summary>
        /// These three interface members always read null and refuse writes.
        /// </summary>
        string IOxPlugInLoaderSetup.ConfigurationFile
        {
            get
            {
                return null;
            }
            set
            {
                throw new OxReadOnlyPropertyException("ConfigurationFile");
            }
        }

        string IOxPlugInLoaderSetup.FilePlugIn
        {
            get
            {
                return null;
            }
            set
            {
                throw new OxReadOnlyPropertyException("ConfigurationFile");
            }
        }

        string IOxPlugInLoaderSetup.ConfigurationFileRoot
        {
            get
            {
                return null;
            }
            set
            {
                throw new OxReadOnlyPropertyException("ConfigurationFile");
            }
        }

        [Category("AppConfig")]
        public bool Debug
        {
            get
            {
                return this._Debug;
            }
            set
            {
                if (readOnly)
                {
                    throw new OxReadOnlyPropertyException("Debug");
                }
                this._Debug = value;
            }
        }

        [Category("AppConfig")]
        public string Title
        {
            get;
            set;
        }

        public bool SharingWSIdentity
        {
            get
            {
                return this._SharingWSIdentity;
            }
            set
            {
                this._SharingWSIdentity = value;
            }
        }

        /// <summary>
        /// Always null and refuses writes; XmlIgnore and Browsable(false) keep it out of files and
        /// the grid.
        /// </summary>
        [XmlIgnore, Browsable(false)]
        public IWSIdentity Identity
        {
            get
            {
                return null;
            }
            set
            {
                throw new OxReadOnlyPropertyException("Identity");
            }
        }

        /// <summary>
        /// Get-only, so XmlSerializer does not write it; reads the same field as SharingWSIdentity.
        /// </summary>
        [Browsable(false)]
        public bool SetIdentity
        {
            get
            {
                return this._SharingWSIdentity;
            }
        }

        /// <summary>
        /// Live list edited in the grid; edits made here are not packed until a save or a copy.
        /// </summary>
        [Category("AppConfig"), XmlIgnore,ITCDisplayValueExpandableObjectConverter("(Titles)"),TypeConverter(typeof(SRTitlePlugInCollectionConverter)), Editor(typeof(SRTitlePlugInCollectionEditor), typeof(UITypeEditor)), RefreshProperties(RefreshProperties.All)]
        public IList<OxSRTitlePlugIn> SRTitles
        {
            get
            {
                return this._SRTitles;
            }
        }

        /// <summary>
        /// The getter returns an array snapshot of the list; the setter replaces the list contents
        /// and packs them, so titles read from a file are filtered the same way as on save.
        /// </summary>
        [Browsable(false), XmlArray("SRTitles"),XmlArrayItem("SRTitle")]
        public OxSRTitlePlugIn[] SRTitleArray
        {
            get
            {
                return _SRTitles.ToArray();
            }
            set
            {
                _SRTitles.Clear(true);
                _SRTitles.AddRange(value);
                pack(_SRTitles);
            }
        }

        /// <summary>
        /// Writes through the interface are refused.
        /// </summary>
        IOxSRTitlePlugIn[] IOxPlugInLoaderSetup.SRTitles
        {
            get
            {
                return _SRTitles.ToArrayIT();
            }
            set
            {
                throw new OxReadOnlyPropertyException("SRTitles");
            }
        }
    }

    /// <summary>
    /// Shows a title list in the grid as one sub-property per element, named from its Id, with
    /// descriptors that read and write by position.
    /// </summary>
    sealed class SRTitlePlugInCollectionConverter : ITCDisplayValueCollectionConverter
    {
        private sealed class SRTitlePropertyDescriptor : SimplePropertyDescriptor
        {
            private int index;
            public SRTitlePropertyDescriptor(Type arrayType, string name, Type elementType, int index)
                : base(arrayType, name, elementType)
            {
                this.index = index;
            }

            /// <summary>
            /// Returns null when the instance is not a list or the position is past its end.
            /// </summary>
            public override object GetValue(object instance)
            {
                if (instance is IList)
                {
                    IList list = (IList)instance;
                    if (list.Count > this.index)
                        return list[index];
                }
                return null;
            }

            /// <summary>
            /// Writes only within range, but raises the change notification for any list instance.
            /// </summary>
            public override void SetValue(object instance, object value)
            {
                if (instance is IList)
                {
                    IList list = (IList)instance;
                    if (list.Count > this.index)
                        list[this.index] = value;
                    base.OnValueChanged(instance, EventArgs.Empty);
                }
            }
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            PropertyDescriptor[] propDescs = null;
            if (value is IList)
            {
                IList c = (IList)value;
                int count = c.Count;
                propDescs = new PropertyDescriptor[count];
                for (int i = 0; i < count; i++)
                {
                   // Each element must be an IOxSRTitlePlugIn, otherwise the cast throws.
                   IOxSRTitlePlugIn t =(IOxSRTitlePlugIn) c[i];
                    Type elementType = typeof(OxSRTitlePlugIn);
                    // An element with Id "fr" shows as "[fr]"; one with a null Id at position 2
                    // shows as "[2]".
                    string name = t.Id != null ? "[" + t.Id + "]" : "[" + i + "]";
                   
                        propDescs[i] = new SRTitlePropertyDescriptor(value.GetType(), name, elementType, i);
                  
                }
            }
            return new PropertyDescriptorCollection(propDescs);
        }

        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
    }

    /// <summary>
    /// Edits one title at a time, creates plain OxSRTitlePlugIn items, and labels each item by its
    /// Id, or "SRTitle" when Id is null.
    /// </summary>
    sealed class SRTitlePlugInCollectionEditor : ITCCollectionEditor
    {
        /// <summary>
        /// The type argument is ignored; the base is always given IList.
        /// </summary>
        public SRTitlePlugInCollectionEditor(Type type)
            : base(typeof(IList))
        {
        }

        protected override bool CanSelectMultipleInstances()
        {
            return false;
        }

        protected override Type CreateCollectionItemType()
        {
            return typeof(OxSRTitlePlugIn);
        }

        protected override object CreateInstance(Type itemType)
        {
            return new OxSRTitlePlugIn();
        }

        protected override IList GetObjectsFromInstance(object instance)
        {
            return base.GetObjectsFromInstance(instance);
        }

        protected override string GetDisplayText(object value)
        {
            if (value is IOxSRTitlePlugIn)
            {
                if (((IOxSRTitlePlugIn)value).Id != null)
                    return ((IOxSRTitlePlugIn)value).Id;
                return "SRTitle";
            }
            return base.GetDisplayText(value);
        }

        /// <summary>
        /// Left empty, so items removed in the editor are not disposed here.
        /// </summary>
        protected override void DestroyInstance(object instance)
        {
        }
    }
}
