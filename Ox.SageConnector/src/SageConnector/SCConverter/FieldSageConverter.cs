using System;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.Contracts;

namespace Ox.SageConnector.SCConverter
{
  /// <summary>
  /// Attached converter's signature
  /// </summary>
  /// <param name="sender"></param>
  /// <param name="value"></param>
  /// <returns></returns>
  [Serializable]
  public delegate IDataResult<object> FieldSageConverterHandler(object sender, object value);
}
