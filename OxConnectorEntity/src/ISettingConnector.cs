/*
 * Settings shared by connectors: a title, the input stream format, the number format and a
 * read-only state. A setting can be cloned, saved to a file, to bytes or to a stream, and reset
 * with SetDefault.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;

namespace OxConnectorEntity
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public interface ISettingConnector : ICloneable, IFormatProvider
    {
        bool IsReadOnly { get; }
        string Title { get; }
        string InputStreamFormat { get; }
        NumberFormatInfo NumberFormat { get; }
        /// <summary>
        /// Takes a setting and returns an ISettingConnector, which pairs with IsReadOnly.
        /// </summary>
        ISettingConnector ReadOnly(ISettingConnector setting);
        void SaveSetting(string fileName);
        byte[] SaveSetting();
        void SaveSetting(Stream stream, bool leaveToOpen);
        void SetDefault();
    }
}
