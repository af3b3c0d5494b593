/*
 * Holds the options used to import and export delimited .csv and .txt data through the Excel
 * connector: field separator, header-row handling, default font and cell sizes, formula
 * separators, and the number format the class exposes as an IFormatProvider. The constructor fills
 * the extension list and then calls InnerSetDefault, and SetDefault applies the same reset again
 * later. ToReadOnly and ReadOnly wrap a setting in a private subclass whose getters forward to the
 * wrapped instance and whose public setters throw ReadOnlySettingConnectorExcelException. The save
 * methods serialize the instance through SerializationUtils, and Clone makes a shallow member
 * copy.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.IO;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using Ox.WinApplicationServices.Resources;
namespace Ox.WinApplicationServices
{
[Serializable]
public class SettingConnectorExcel : ISettingConnectorExcel, OxConnectorEntity.ISettingConnector, ICloneable, IFormatProvider
{
    #region -- constant --
    /// <summary>
    /// These are the only entries in extensionList, and ContainExt compares its input against these
    /// exact lowercase strings, leading dot included.
    /// </summary>
    private const string cst_Csv = ".csv";
    private const string cst_Txt = ".txt";
    /// <summary>
    /// Default for fieldsSeparator, which InnerSetDefault restores.
    /// </summary>
    private const string cst_FieldsSeparator = ";";
    #endregion

    #region -- readonly class --
    /// <summary>
    /// Wraps the given instance rather than copying its values, so later changes made directly on
    /// setting show through the view's getters.
    /// </summary>
    public static SettingConnectorExcel ToReadOnly(SettingConnectorExcel setting)
    {
        return new ReadOnlySettingConnectorExcel(setting);
    }

    /// <summary>
    /// read only view of a setting, every change throws
    /// </summary>
    [Serializable]
    private sealed class ReadOnlySettingConnectorExcel : SettingConnectorExcel
    {
        /// <summary>
        /// The wrapped instance that every forwarded getter, save call and Equals reads from.
        /// </summary>
        private SettingConnectorExcel setting;
        /// <summary>
        /// Built with NumberFormatInfo.ReadOnly, so setting any property on the object that
        /// FormulaNumberFormat returns from the view throws InvalidOperationException.
        /// </summary>
        private NumberFormatInfo settingformulaNumberFormat;

        /// <summary>
        /// Runs the base constructor, so the view gets its own extension list and default fields;
        /// ContainExt, MinimumRows, RowsCount and the auto-properties are not overridden, so on a
        /// view they use these view-owned values.
        /// </summary>
        private ReadOnlySettingConnectorExcel()
        {
        }

        /// <summary>
        /// setting must not be null, because its FormulaNumberFormat is read at once.
        /// </summary>
        public ReadOnlySettingConnectorExcel(SettingConnectorExcel setting)
            : this()
        {
            settingformulaNumberFormat = NumberFormatInfo.ReadOnly(setting.FormulaNumberFormat);
            this.setting = setting;
        }

        /// <summary>
        /// Lets callers test for a view before trying a set, since the forwarded public setters
        /// throw.
        /// </summary>
        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override bool FieldNameShown
        {
            get { return setting.FieldNameShown; }
            set { throw new ReadOnlySettingConnectorExcelException("FieldNameShown"); }
        }

        public override double DefaultColumnWidthChars
        {
            get { return setting.DefaultColumnWidthChars; }
            set { throw new ReadOnlySettingConnectorExcelException("DefaultColumnWidthChars"); }
        }

        public override string DefaultFontName
        {
            get { return setting.DefaultFontName; }
            set { throw new ReadOnlySettingConnectorExcelException("DefaultFontName"); }
        }

        public override double DefaultFontSize
        {
            get { return setting.DefaultFontSize; }
            set { throw new ReadOnlySettingConnectorExcelException("DefaultFontSize"); }
        }

        public override double DefaultRowHeightPoints
        {
            get { return setting.DefaultRowHeightPoints; }
            set { throw new ReadOnlySettingConnectorExcelException("DefaultRowHeightPoints"); }
        }

        public override string FieldsSeparator
        {
            get { return setting.FieldsSeparator; }
            set { throw new ReadOnlySettingConnectorExcelException("FieldsSeparator"); }
        }

        public override string WorkSheetName
        {
            // Reads the wrapped instance's private field directly, which a nested class is allowed
            // to do.
            get { return setting.workSheetName; }
            set { throw new ReadOnlySettingConnectorExcelException("workSheetName"); }
        }

        public override ExcelFormat Format
        {
            get { return setting.Format; }
            // Unlike the other setters, this internal one does not throw: it writes through to the
            // wrapped setting, so code in this assembly can still change the format behind a
            // read-only view.
            internal set { setting.Format = value; }
        }

        public override NumberFormatInfo FormulaNumberFormat
        {
            get { return settingformulaNumberFormat; }
        }

        public override char FormulaParamsSeparator
        {
            get { return setting.FormulaParamsSeparator; }
            set { throw new ReadOnlySettingConnectorExcelException("FormulaParamsSeparator"); }
        }

        public override char FormulaRowsSeparator
        {
            get { return setting.FormulaRowsSeparator; }
            set { throw new ReadOnlySettingConnectorExcelException("FormulaRowsSeparator"); }
        }

        public override bool GetColumnName
        {
            get { return setting.GetColumnName; }
            set { throw new ReadOnlySettingConnectorExcelException("GetColumnName"); }
        }

        public override string Title
        {
            get { return setting.Title; }
        }

        public override string InputStreamFormat
        {
            get { return setting.InputStreamFormat; }
        }

        public override NumberFormatInfo NumberFormat
        {
            get { return setting.NumberFormat; }
        }

        public override string ToString()
        {
            return setting.ToString();
        }

        /// <summary>
        /// SettingConnectorExcel does not override Equals, so the view compares equal to the very
        /// instance it wraps and gives the same hash code.
        /// </summary>
        public override bool Equals(object obj)
        {
            return setting.Equals(obj);
        }

        public override int GetHashCode()
        {
            return setting.GetHashCode();
        }

        /// <summary>
        /// All three save overloads serialize the wrapped setting, so the stored object is a plain
        /// SettingConnectorExcel rather than the view.
        /// </summary>
        public override byte[] SaveSetting()
        {
            return setting.SaveSetting();
        }

        public override void SaveSetting(string fileName)
        {
            setting.SaveSetting(fileName);
        }

        public override void SaveSetting(Stream stream, bool leaveToOpen)
        {
            setting.SaveSetting(stream, leaveToOpen);
        }

        /// <summary>
        /// Clones the wrapped setting and wraps the clone, so a clone of a view is still read-only.
        /// </summary>
        public override object Clone()
        {
            SettingConnectorExcel clone = (SettingConnectorExcel)setting.Clone();
            return new ReadOnlySettingConnectorExcel(clone);
        }

        public override void SetDefault()
        {
            throw new ReadOnlySettingConnectorExcelException("SetDefault");
        }

        /// <summary>
        /// Throws, whereas the static ToReadOnly still accepts a view and wraps it again.
        /// </summary>
        public override OxConnectorEntity.ISettingConnector ReadOnly(OxConnectorEntity.ISettingConnector settingConnector)
        {
            throw new ReadOnlySettingConnectorExcelException("ReadOnly");
        }

        public override object GetFormat(Type formatType)
        {
            return setting.GetFormat(formatType);
        }
    }

    #endregion

    #region -- field --
    private string fieldsSeparator;
    private string workSheetName;
    /// <summary>
    /// Starting values: no header row is read and field names are shown; InnerSetDefault never
    /// touches these, so SetDefault leaves them as they are.
    /// </summary>
    private bool getColumnName = false;
    private bool fieldNameShown = true;
    /// <summary>
    /// Left at the enum's default by the constructor; only code in this assembly can change it,
    /// through the internal Format setter.
    /// </summary>
    private ExcelFormat format;
    /// <summary>
    /// Filled in the constructor with the lowercase extensions ".csv" and ".txt".
    /// </summary>
    private StringCollection extensionList;
    #endregion

    #region -- affectation default

    /// <summary>
    /// InnerSetDefault sets this group: zero width and row height, an empty font name and font size
    /// 16.
    /// </summary>
    private double defaultColumnWidthChars;
    private string defaultFontName;
    private double defaultFontSize;
    private double defaultRowHeightPoints;
    private char formulaParamsSeparator;
    private char formulaRowsSeparator;
    /// <summary>
    /// A culture-based format exposed through FormulaNumberFormat, NumberFormat and GetFormat; it
    /// has no setter, so callers change it by editing properties on the returned instance.
    /// </summary>
    private NumberFormatInfo formulaNumberFormat;
    #endregion
    #region -- properties --

    #region -- properties readonly --
    public virtual bool FieldNameShown
    {
        get { return fieldNameShown; }
        set { fieldNameShown = value; }
    }


    public virtual string WorkSheetName
    {
        get { return workSheetName; }
        set { workSheetName = value; }
    }

    /// <summary>
    /// Hidden from the property grid; the read-only view overrides it to return true.
    /// </summary>
    [Browsable(false)]
    public virtual bool IsReadOnly
    {
        get { return false; }
    }

    public virtual double DefaultColumnWidthChars
    {
        get { return defaultColumnWidthChars; }
        set { defaultColumnWidthChars = value; }
    }

    /// <summary>
    /// The font-name converter and editor give a font picker in a PropertyGrid, and Hidden keeps
    /// designers from writing the value into generated code.
    /// </summary>
    [TypeConverter(typeof(FontConverter.FontNameConverter))]
    [Editor("System.Drawing.Design.FontNameEditor, System.Drawing.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Localizable(true)]
    public virtual string DefaultFontName
    {
        get { return defaultFontName; }
        set { defaultFontName = value; }
    }

    [Localizable(true)]
    public virtual double DefaultFontSize
    {
        get { return defaultFontSize; }
        set { defaultFontSize = value; }
    }

    public virtual double DefaultRowHeightPoints
    {
        get { return defaultRowHeightPoints; }
        set { defaultRowHeightPoints = value; }
    }

    public virtual char FormulaParamsSeparator
    {
        get { return formulaParamsSeparator; }
        set { formulaParamsSeparator = value; }
    }

    public virtual char FormulaRowsSeparator
    {
        get { return formulaRowsSeparator; }
        set { formulaRowsSeparator = value; }
    }

    /// <summary>
    /// ExpandableObjectConverter lets a property grid expand the NumberFormatInfo and edit its
    /// separators in place.
    /// </summary>
    [Localizable(true)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public virtual NumberFormatInfo FormulaNumberFormat
    {
        get { return formulaNumberFormat; }
    }
    #endregion

    #region -- method readonly --

    public virtual OxConnectorEntity.ISettingConnector ReadOnly(OxConnectorEntity.ISettingConnector settingConnector)
    {
        // Casts the argument through the factory check and wraps it; the view forwards to the
        // argument, not to this instance.
        return ToReadOnly(FactoryExcelConnector.CheckAndCast(settingConnector, false));
    }
    #endregion

    #region -- method contains --
    /// <summary>
    /// contains ext
    /// </summary>
    public bool ContainExt(string ext)
    {
        // Null or empty input throws OxArgumentNullException instead of returning false.
        if (STRUtils.IsNullOrEmpty(ext))
        {
            throw new OxArgumentNullException("ext");
        }
        string s = STRUtils.TrimLowerCase(ext);
        // StringCollection.Contains is a case-sensitive exact match, so the normalized value must
        // equal ".csv" or ".txt" exactly.
        return extensionList.Contains(s);

    }

    #endregion

    #region -- properties --
    [Category("Export")]
    public virtual ExcelFormat Format
    {
        get { return format; }
        // Outside this assembly Format can only be read; PropertyGrid shows it under Export.
        internal set { format = value; }
    }

    #endregion

    #region -- properties --
    [Browsable(false)]
    public virtual string Title
    {
        // Read from the localized resources on each call and not stored in a field.
        get { return SR.Title; }
    }

    /// <summary>
    /// delimited character
    /// </summary>
    [Category("Import")]
    public virtual string FieldsSeparator
    {
        get { return fieldsSeparator; }
        set { fieldsSeparator = value; }
    }

    /// <summary>
    /// Get the name of column in first line
    /// </summary>
    [Category("Import")]
    public virtual bool GetColumnName
    {
        get { return getColumnName; }
        set { getColumnName = value; }
    }

    #endregion

    #endregion
    #region -- constructor --
    /// <summary>
    /// The list must be filled and InnerSetDefault must run before the instance is used:
    /// formulaNumberFormat stays null until then, and GetFormat and FormulaNumberFormat depend on
    /// it.
    /// </summary>
    public SettingConnectorExcel()
    {
        extensionList = new StringCollection();
        extensionList.Add(cst_Csv);
        extensionList.Add(cst_Txt);
        InnerSetDefault();
    }

    #endregion

    #region ICloneable
    public virtual object Clone()
    {
        // MemberwiseClone is shallow, so the clone shares the original's extensionList and
        // formulaNumberFormat instances; editing FormulaNumberFormat properties on one is seen by
        // the other.
        return MemberwiseClone();
    }
    #endregion

    #region -- Save  --

    /// <summary>
    /// save setting to file
    /// </summary>
    /// <param name="fileName"></param>
    public virtual void SaveSetting(string fileName)
    {
        SerializationUtils.SaveObjectBinnary(fileName, this);
    }

    /// <summary>
    /// Save setting to the byte array
    /// </summary>
    public virtual byte[] SaveSetting()
    {
        return SerializationUtils.SaveObjectBinnary(this);
    }

    /// <summary>
    /// Save setting to the stream
    /// </summary>
    /// <param name="stream"></param>
    /// <param name="leaveToOpen">leave to open the stream</param>
    public virtual void SaveSetting(Stream stream, bool leaveToOpen)
    {
        SerializationUtils.SaveObjectToStream(stream, this, leaveToOpen);
    }
    #endregion

    #region -- Default --
    /// <summary>
    /// internal set default
    /// </summary>
    protected internal void InnerSetDefault()
    {
        // Clone returns a writable copy of the current culture's format, so the next line does not
        // change CultureInfo.CurrentCulture.
        formulaNumberFormat = (NumberFormatInfo)CultureInfo.CurrentCulture.NumberFormat.Clone();
        // Makes the number decimal separator match the currency one; for example, with a currency
        // decimal separator of ",", formatting 1.5 with this setting gives "1,5".
        formulaNumberFormat.NumberDecimalSeparator = formulaNumberFormat.CurrencyDecimalSeparator;
        // Both formula separators are reset to the NUL character (char)0.
        formulaParamsSeparator = (char)0;
        formulaRowsSeparator = (char)0;
        defaultRowHeightPoints = 0;
        defaultColumnWidthChars = 0;
        defaultFontName = "";
        defaultFontSize = 16;
        fieldsSeparator = cst_FieldsSeparator;
    }
    /// <summary>
    /// Leaves fieldNameShown, getColumnName, format, workSheetName and the image and key flags
    /// unchanged, because InnerSetDefault does not set them.
    /// </summary>
    public virtual void SetDefault()
    {
        InnerSetDefault();
    }
    #endregion

    public virtual NumberFormatInfo NumberFormat
    {
        // Returns the same instance as FormulaNumberFormat.
        get { return FormulaNumberFormat; }
    }
    public virtual string InputStreamFormat
    {
        // Enum.ToString gives the member name, or the number when the value is not a defined
        // member.
        get { return format.ToString(); }
    }

    public virtual object GetFormat(Type formatType)
    {
        // NumberFormatInfo.GetFormat returns the instance itself for typeof(NumberFormatInfo) and
        // null for any other type, so the setting acts only as a number format provider.
        return formulaNumberFormat.GetFormat(formatType);
    }
    
    /// <summary>
    /// These are plain public fields, so the read-only view neither forwards nor guards them.
    /// </summary>
    public int MinimumRows = 0;

    public int RowsCount = 0;
    #region Import / Export des images Catalogue

    public bool SaveImage { get; set; }
    public bool ProductIDIsKey { get; set; }
    public bool ProductOxIDIsKey { get; set; }
    public bool ProductLanguageIsKey { get; set; }

    public bool UserEmailIsKey { get; set; }
    public bool UserOxIDIsKey { get; set; }
    public bool UserNameIsKey { get; set; }

    public bool ImportImage { get; set; }
    /// <summary>
    /// Starts at 0, which matches no ImageSourceType member, until it is assigned.
    /// </summary>
    public ImageSourceType ImageSource { get; set; }
    public bool TransformImages { get; set; }
    
    [Serializable]
    public enum ImageSourceType
    {
        Web = 1,
        Folder = 2,
        Url = 3,
        None = 4,
    }

    #endregion
}
}
