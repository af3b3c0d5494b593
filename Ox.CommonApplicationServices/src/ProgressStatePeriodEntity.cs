#region

using System;
using System.Collections.Generic;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Entity;
using Ox.CommonApplicationServices.Contracts;
using Ox.Sys;
using IxdeNia.Sys.Utils;
using System.Xml.Serialization;

#endregion

namespace Ox.CommonApplicationServices
{
  /// <summary>
  /// Represents an order progress state entity.
  /// </summary>
  [Serializable]
  [XmlRoot("ProgressStatePeriod")]
  [ServiceValidator(typeof(ProgressStatePeriodValidator))]
  public class ProgressStatePeriodEntity : BaseEntity, IProgressStatePeriodEntity
  {
    #region Ox.CommonApplicationServices.Contracts.IProgressStatePeriodEntity
    /// <summary>
    /// The interface getter returns a new array on each call.
    /// </summary>
    IOrderIdEntity[] IProgressStatePeriodEntity.OrderList { get { return OrderList; } }

    IPaginationEntity IProgressStatePeriodEntity.Pagination { get { return PageInformation; } }
    #endregion

    #region constructors
    /// <summary>
    /// 
    ///   Initializes a new instance of the ProgressStatePeriodEntity class.
    /// 
    ///   Default constructors.
    /// 
    /// </summary>
    internal ProgressStatePeriodEntity()
    {
      // The list must exist before XmlSerializer calls the OrderList setter.
      orderList = new List<OrderIdEntity>();
    }
    #endregion

    #region Private fields
    private List<OrderIdEntity> orderList;
    #endregion

    #region Properties
    /// <summary>
    /// Gets or sets the pagination of the query
    /// </summary>
    public PaginationEntity PageInformation { get; set; }

    /// <summary>
    /// Gets or sets the orders list
    /// </summary>
    [XmlArray("Orders")]
    [XmlArrayItem("Order", typeof(OrderIdEntity))]
    public OrderIdEntity[] OrderList
    {
      // Returns a copy, so edits to the array do not reach the list.
      get { return orderList.ToArray(); }
      set
      {
        // Old orders are disposed before the new ones are added, so assigning this entity's own
        // array would keep disposed objects.
        orderList.ClearAndDispose();
        orderList.AddRange(value);
      }
    }

    /// <summary>
    /// Gets or sets The start of the affecteds rows
    /// </summary>
    public DateTime StartDate { get; set; }
    /// <summary>
    /// Gets or sets The end of the affecteds rows
    /// </summary>
    public DateTime EndDate { get; set; }


    #endregion

    #region explicite dispose and clear
    protected override void ExpliciteDispose()
    {
      base.ExpliciteDispose();
      // Runs after the base dispose and goes through the OrderList getter, so the list must still
      // exist at that point.
      OrderList.DisposeAll<OrderIdEntity>();
    }
    #endregion
  }
}
