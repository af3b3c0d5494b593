#region

using System;
using System.ComponentModel;
using System.Xml.Serialization;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys;

#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents a quantity entity.
  /// </summary>
  [Serializable]
  [XmlRoot("Quantity")]
#pragma warning disable 612,618
  [TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
#pragma warning restore 612,618
  public sealed class QuantityV2Entity : OxObject, IQuantityV2Entity
  {
    #region Private fields
    /// <summary>
    /// Nullable fields let the XML tell a missing value or flag from zero or false.
    /// </summary>
    private bool? append;
    private double? value;
    #endregion

    #region constructors
    /// <summary>
    /// 
    ///   Initializes a new instance of the QuantityV2Entity class.
    /// 
    ///   Default constructors.
    /// 
    /// </summary>
    internal QuantityV2Entity()
    {
    }
    #endregion

    #region Public properties

    /// <summary>
    /// Gets or sets the value
    /// </summary>
    public double? Value
    {
      // Null means no quantity was given, which is not the same as zero.
      get { return value; }
      set { this.value = value; }
    }

    /// <summary>
    /// Gets or sets the append value
    /// </summary>
    public bool? Append
    {
      // Null leaves the choice unstated, which is not the same as false.
      get { return append; }
      set { append = value; }
    }
    #endregion
  }
}
