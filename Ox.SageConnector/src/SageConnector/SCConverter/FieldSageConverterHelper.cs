/*
 * Turns raw Sage field values into typed .NET values, each method matching the
 * FieldSageConverterHandler signature (sender, value) and ignoring sender. Bad input is handled
 * per type: bytes are clamped, dates outside a fixed window become null, and integers, doubles,
 * flags and strings that fail to convert give an ok result holding null. Only RTFConverter returns
 * an error result. The only shared state is the two static date bounds.
 */
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using System;
using System.Text;
using System.Windows.Forms;

namespace Ox.SageConnector.SCConverter
{
  public static class FieldSageConverterHelper
  {
    #region Byte

    /// <summary>
    /// Converter's implementation for type byte
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static IDataResult<object> ByteConverter(object sender, object value)
    {
      // No try here, so non-numeric input or values beyond the short range make Convert.ToInt16
      // throw to the caller. Otherwise out-of-range values are clamped: 300 gives 255, -5 gives 0.
      int _t = Convert.ToInt16(value);
      if (_t > byte.MaxValue)
        return ResultServiceHelper.NewDataResultOk<object>(byte.MaxValue);
      else if (_t < 0)
        return ResultServiceHelper.NewDataResultOk<object>(byte.MinValue);

      // The value is now known to be within 0..255, so the original value is converted directly,
      // e.g. 42 gives 42.
      return ResultServiceHelper.NewDataResultOk<object>(Convert.ToByte(value));
    }

    #endregion

    #region Date

    /// <summary>
    /// Inclusive window for dates accepted by DateTimeConverter; anything outside it is returned as
    /// null.
    /// </summary>
    static DateTime dtMin = new DateTime(1901, 1, 1);
    static DateTime dtMax = new DateTime(2100, 1, 1);

    /// <summary>
    /// Converter's implementation for type DateTime
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static IDataResult<object> DateTimeConverter(object sender, object value)
    {

      DateTime? _res = null;
      if (value == null)
        return ResultServiceHelper.NewDataResultOk<object>(_res);

      _res = Convert.ToDateTime(value);
      // Comparing a nullable date with a DateTime is true only when the value is present, so a
      // date below dtMin such as DateTime.MinValue becomes null.
      if ((_res < dtMin) || (_res > dtMax))
        _res = null;

      return ResultServiceHelper.NewDataResultOk<object>(_res);
    }

    #endregion

    #region Int

    /// <summary>
    /// Converter's implementation for type int
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static IDataResult<object> IntegerConverter(object sender, object value)
    {
      int _t = 0;
      try
      {
        // Failure is not an error: "abc" yields an ok result holding null, while "12" yields 12.
        _t = Convert.ToInt32(value);
      }
      catch
      {
        return ResultServiceHelper.NewDataResultOk<object>(null);
      }
      return ResultServiceHelper.NewDataResultOk<object>(_t);
    }

    #endregion

    #region Float

    /// <summary>
    /// Converter's implementation for type double
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static IDataResult<object> FloatConverter(object sender, object value)
    {
      double _t = 0;
      try
      {
        _t = Convert.ToDouble(value);
      }
      catch
      {
        return ResultServiceHelper.NewDataResultOk<object>(null);
      }
      return ResultServiceHelper.NewDataResultOk<object>(_t);
    }

    #endregion

    #region Boolean

    /// <summary>
    /// Converter's implementation for type bool
    /// </summary>
    /// <param name="sender">Converter's caller</param>
    /// <param name="value">Value to convert</param>
    /// <returns>Returns converted value</returns>
    public static IDataResult<object> BooleanConverter(object sender, object value)
    {
      bool _t = false;
      try
      {
        // Only 0 and 1 are accepted, so 2 gives null, and a string such as "true" makes ToInt16
        // throw, which is caught and also gives null.
        int _tt = Convert.ToInt16(value);
        if (_tt == 1)
          _t = true;
        else if (_tt == 0)
          _t = false;
        else
          return ResultServiceHelper.NewDataResultOk<object>(null);
      }
      catch
      {
        return ResultServiceHelper.NewDataResultOk<object>(null);
      }
      return ResultServiceHelper.NewDataResultOk<object>(_t);
    }

    #endregion

    #region RTF
    /// <summary>
    /// Converter for RTF text fields
    /// </summary>
    /// <param name="sender">Converter caller</param>
    /// <param name="value">Value to convert</param>
    /// <returns></returns>
    public static IDataResult<object> RTFConverter(object sender, object value)
    {
      try
      {
        if (value == null)
          return ResultServiceHelper.NewDataResultOk<object>(null);

        string _res;
        string _src;

        // Byte arrays are read as UTF-8 text; any other value uses its ToString.
        if (value is byte[])
          _src = Encoding.UTF8.GetString(value as byte[]);
        else
          _src = value.ToString();

        // Only text containing the RTF header is parsed through a RichTextBox, whose Text property
        // gives the plain text; other text is returned unchanged.
        if (_src.IndexOf(@"{\rtf1") > -1)
          using (RichTextBox _rt = new RichTextBox())
          {
            _rt.Rtf = _src;
            _res = _rt.Text;
          }
        else
          _res = _src;

        return ResultServiceHelper.NewDataResultOk<object>(_res);
      }
      catch
      {
        // Unlike the other converters, a failure here becomes an invalid-data error result, not a
        // null value.
        return ResultServiceHelper.NewDataResultEmptyError_InvalidData<object>("RTF Converter error : ");
      }
    }

    #endregion

    #region String
    /// <summary>
    /// Converter for string fields
    /// </summary>
    /// <param name="sender">Converter caller</param>
    /// <param name="value">Value to convert</param>
    /// <returns></returns>
    public static IDataResult<object> StringConverter(object sender, object value)
    {
      try
      {
        string _res = String.Empty;

        // A null value makes value.ToString throw NullReferenceException, which the empty catch
        // swallows, so the method falls through to the null result below.
        if (value is byte[])
          _res = Encoding.UTF8.GetString(value as byte[]);
        else
          _res = value.ToString();

        return ResultServiceHelper.NewDataResultOk<object>(_res);
      }
      catch
      {
      }

      return ResultServiceHelper.NewDataResultOk<object>(null);
    }

    #endregion
  }
}
