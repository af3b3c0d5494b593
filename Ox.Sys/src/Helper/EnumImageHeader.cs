/*
 * Image formats Bmp, Gif, Jpeg and Png, with NotSupported as the zero default that property
 * browsers hide; SRServicesProviderEmumImage supplies the display text and ITCEnumConverter
 * converts values.
 */
using System;
using System.ComponentModel;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices;

namespace Ox.Sys.Helper
{
    [Serializable, EnumProviderLibelle(typeof(SRServicesProviderEmumImage)), TypeConverter(typeof(ITCEnumConverter))]
    public enum EnumImageHeader
    {
        [Browsable(false)]
        NotSupported = 0x0,
        Bmp = 0x1,
        Gif = 0x2,
        Jpeg = 0x3,
        Png = 0x4,
    }
}
