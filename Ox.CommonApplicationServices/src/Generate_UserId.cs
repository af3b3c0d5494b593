using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Ox;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using Ox.Sys;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices.Resources;
using Entity = Ox.Sys.OxServices.Entity;

namespace Ox.CommonApplicationServices
{
  #region UserIdEntity
  [Serializable]
  [XmlRoot("UserId")]
  [Entity.ProviderMemberNameEntity(typeof(ResourceMemberNameEntity))]
  [XmlInclude(typeof(UserEntity))]
  public class UserIdEntity : Entity.ValnetiaEntity, Contracts.IUserIdEntity
  {
        private string email;
        [ServicePropertyInfos(Order = 1)]
        public string Email { get { return email; } set { email = value; }}

        /// <summary>Initializes a new instance of the <see cref="UserIdEntity" /> class.</summary>
        internal UserIdEntity()
        {
        }
  }
  #endregion

  #region UserListEntity
  /// <summary>
  /// User List Parameter.
  /// </summary>
  [Serializable]
  [XmlRoot("UserList")]
  [ServiceValidator(typeof(UserListValidator))]
  public class UserListEntity : Entity.BaseEntity, Contracts.IUserListEntity
  {
    #region Fields and properties
    /// <summary>
    /// Pagination.
    /// </summary>
    public PaginationEntity PageInformation { get; set; }

    private DateTime startLatestModifiedDate;

    /// <summary>
    /// Date the users modified start.
    /// </summary>
    public DateTime LatestModifiedDateStart
    {
      get { return startLatestModifiedDate; }
      set { startLatestModifiedDate = value; }
    }

    private DateTime endLatestModifiedDate;

    /// <summary>
    /// Date the users modified end.
    /// </summary>
    public DateTime LatestModifiedDateEnd
    {
      get { return endLatestModifiedDate; }
      set { endLatestModifiedDate = value; }
    }


    private List<UserIdEntity> userList;
    /// <summary>
    /// List of Ox ID.
    /// </summary>
    [XmlArray("UsersID")]
    [XmlArrayItem("UserID")]
    public UserIdEntity[] UserListID
    {
      // This returns a copy of the list, so changing the returned array does not change the
      // entity's list.
      get { return userList.ToArray(); }
      // The old items are cleared before the new array is added, so assigning the property
      // replaces the list instead of appending to it. Only the old items that are not passed in
      // again are disposed; a null value leaves the list empty.
      set
      {
        List<UserIdEntity> old = new List<UserIdEntity>(userList);
        userList.Clear();
        if (value != null) userList.AddRange(value);
        old.RemoveAll(o => userList.Exists(n => ReferenceEquals(n, o)));
        CollectionUtils.DisposeAll<UserIdEntity>(old);
      }
    }

    ///<summary>
    /// List of Users.
    /// </summary>
    Contracts.IUserIdEntity[] Contracts.IUserListEntity.UserList { get { return UserListID; } }

    ///<summary>
    /// Pagination to return a part of the User list.
    /// </summary>
    Contracts.IPaginationEntity Contracts.IUserListEntity.Pagination { get { return PageInformation; } }

    #endregion

    #region Constructor And Destructor

    /// <summary>Dispose All ValnetiaEntity</summary>
    protected override void ExpliciteDispose()
    {
      base.ExpliciteDispose();
      // The base cleanup runs first, and then every user id in the list is disposed. The list
      // itself is not cleared here.
      CollectionUtils.DisposeAll<UserIdEntity>(userList);
    }
    /// <summary>Initializes a new instance of the <see cref="UserListEntity" /> class.</summary>
    internal UserListEntity()
    {
      this.userList = new List<UserIdEntity>();
      // Both dates start at the same current value, then the start is moved back two hours, so a
      // list built without setting the dates covers the last two hours of changes. For example, a
      // current value of 14:00 gives a window from 12:00 to 14:00.
      startLatestModifiedDate = endLatestModifiedDate = IxdeNia.Sys.Utils.DateUtils.Aujourdhui();
      startLatestModifiedDate = startLatestModifiedDate.AddHours(-2);
    }
    #endregion
  }
  #endregion

  #region UserListValidator
  ///<summary>
  /// Validation helper for services IUserListService.
  ///</summary>
  internal sealed class UserListValidator : AbstractServiceValidatorBase<Contracts.IUserListEntity>
  {
    #region Constructor

    /// <summary>
    /// The handler list is built once for each type and is shared by every validator instance.
    /// </summary>
    private static EntityValidateHandlers<Contracts.IUserListEntity> handlers = init();

    private static EntityValidateHandlers<Contracts.IUserListEntity> init()
    {
      EntityValidateHandlers<Contracts.IUserListEntity> handlers = new EntityValidateHandlers<Contracts.IUserListEntity>();
      handlers.Add(ValidateDates);
      return handlers;
    }

    private static void ValidateDates(Contracts.IUserListEntity UserList, ResultService result)
    {
      // Warn invalid dates start and end
      DateTime dt = new DateTime(2000, 1, 1);
      // Only dates earlier than 1 January 2000 are rejected. The check returns after the first
      // failure, so when both dates are too early only the start date is reported. Nothing here
      // checks that the start date comes before the end date.
      if (DateUtils.CompareDateTime(TypeCompareDateTime.All, UserList.LatestModifiedDateStart, dt) < 0)
      {
        result.AppendLine(STRUtils.Format(SR.StartDateMinimum, dt.ToShortDateString()));
        result.IsError = true;
        return;
      }

      // The end date is checked only when the start date has passed.
      if (DateUtils.CompareDateTime(TypeCompareDateTime.All, UserList.LatestModifiedDateEnd, dt) < 0)
      {
        result.AppendLine(STRUtils.Format(SR.EndDateMinimum, dt.ToShortDateString()));
        result.IsError = true;
        return;
      }
    }    
    #endregion
    
    #region AbstractServiceValidatorBase abstract method override

    /// <summary>Overload ValidateHandlers</summary>
    protected override EntityValidateHandlers<Contracts.IUserListEntity> ValidateHandlers { get { return handlers; } }

    #endregion
  }
  #endregion

  #region TaskQueueValidator
  ///<summary>
  /// Validator for task queue entities.
  ///</summary>
  internal sealed class TaskQueueValidator : AbstractServiceValidatorBase<Contracts.ITaskQueueEntity>
  {
    #region Constructor

    private static EntityValidateHandlers<Contracts.ITaskQueueEntity> handlers = init();

    private static EntityValidateHandlers<Contracts.ITaskQueueEntity> init()
    {
      EntityValidateHandlers<Contracts.ITaskQueueEntity> handlers = new EntityValidateHandlers<Contracts.ITaskQueueEntity>();
      handlers.Add(ValidateTaskQueueId);
      // The task queue id is checked before the common id validation. Both handlers run, so a
      // single result can hold messages from both.
      handlers.Add(Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId);
      return handlers;
    }

    /// <summary>
    /// Method to verify the task queue identifier is specified.
    /// </summary>
    /// <param name="taskQueueEntity">Task queue entity.</param>
    /// <param name="result">Result.</param>
    private static void ValidateTaskQueueId(Contracts.ITaskQueueEntity taskQueueEntity, ResultService result)
    {
      // A missing id and an id of zero are both treated as not specified.
      if (!taskQueueEntity.OxId.HasValue || taskQueueEntity.OxId == 0)
      {
        result.AppendLine(STRUtils.Format(SR.TaskQueueIDMandatory));
        // This validator reports failure by setting a status code of 500, while the date
        // validators set IsError instead.
        result.StatusCode = StatusCode.Failed;
      }
    }

    #endregion

    #region AbstractServiceValidatorBase abstract method override

    /// <summary>Overload ValidateHandlers</summary>
    protected override EntityValidateHandlers<Contracts.ITaskQueueEntity> ValidateHandlers {get { return handlers; }}

    #endregion
  }
  #endregion

  #region UserShippingAddressIdValidator
  ///<summary>
  /// Validator for user shipping address identifier entities.
  ///</summary>
  internal sealed class UserShippingAddressIdValidator : AbstractServiceValidatorBase<Contracts.IUserShippingAddressIdEntity>
  {
    #region Constructor

    private static EntityValidateHandlers<Contracts.IUserShippingAddressIdEntity> handlers = init();

    private static EntityValidateHandlers<Contracts.IUserShippingAddressIdEntity> init()
    {
      EntityValidateHandlers<Contracts.IUserShippingAddressIdEntity> handlers = new EntityValidateHandlers<Contracts.IUserShippingAddressIdEntity>();
      handlers.Add(ValidateAddressId);
      // The address id check runs first, followed by the common id validation.
      handlers.Add(Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId);
      return handlers;
    }

    /// <summary>
    /// Method to verify the shipping address identifier is specified.
    /// </summary>
    /// <param name="userAddressId">Shipping address identifier entity.</param>
    /// <param name="result">Result.</param>
    private static void ValidateAddressId(Contracts.IUserShippingAddressIdEntity userAddressId, ResultService result)
    {
      // A missing id and an id of zero are both rejected in the same way.
      if( !userAddressId.OxId.HasValue || userAddressId.OxId == 0 )
      {
        result.AppendLine(STRUtils.Format(SR.ShippingAddressIDMandatory));
        result.StatusCode = StatusCode.Failed;
      }
    }

    #endregion

    #region AbstractServiceValidatorBase abstract method override

    /// <summary>Overload ValidateHandlers</summary>
    protected override EntityValidateHandlers<Contracts.IUserShippingAddressIdEntity> ValidateHandlers { get { return handlers; } }

    #endregion
  }
  #endregion

  #region OptionTypeListEntity
  /// <summary>
  /// Option Type List Parameter.
  /// </summary>
  [Serializable]
  [XmlRoot("OptionTypeList")]
  public class OptionTypeListEntity : Entity.BaseEntity, Contracts.IOptionTypeListEntity
    {

    #region Fields and properties

    private List<Entity.ValnetiaEntity> _OxIDList;
    /// <summary>
    /// List of Ox ID.
    /// </summary>
    [XmlArray("OxIDArray")]
    [XmlArrayItem("OxID", Type = typeof(Entity.ValnetiaEntity))]
    public Entity.ValnetiaEntity[] OxIDList
    {
      get { return _OxIDList.ToArray(); }
      // As with the user list, assigning the property replaces the current ids with the new array
      // and disposes the current ids that are not passed in again.
      set
      {
        List<Entity.ValnetiaEntity> old = new List<Entity.ValnetiaEntity>(_OxIDList);
        _OxIDList.Clear();
        if (value != null) _OxIDList.AddRange(value);
        old.RemoveAll(o => _OxIDList.Exists(n => ReferenceEquals(n, o)));
        CollectionUtils.DisposeAll<Entity.ValnetiaEntity>(old);
      }
    }

    ///<summary>
    /// List of OxID.
    /// </summary>
    Entity.IValnetiaEntity[] Contracts.IOptionTypeListEntity.OxIDList { get { return OxIDList; } }

    #endregion

    #region Constructor And Destructor

    /// <summary>Initializes a new instance of the <see cref="OptionTypeListEntity" /> class.</summary>
    internal OptionTypeListEntity()
    {
      this._OxIDList = new List<Entity.ValnetiaEntity>();
    }

    /// <summary>Dispose All ValnetiaEntity</summary>
    protected override void ExpliciteDispose()
    {
      // Here the ids are disposed and the list is cleared before the base cleanup runs, which is
      // the reverse of the order used by the user list.
      CollectionUtils.ClearAndDispose(_OxIDList);
      base.ExpliciteDispose();
    }
    #endregion
  }
  #endregion

  #region ProductListValidator
  ///<summary>
  /// Validation helper for services IProductListService.
  ///</summary>
  internal sealed class ProductListValidator : AbstractServiceValidatorBase<Contracts.IProductListEntity>
  {
    #region Constructor

    private static EntityValidateHandlers<Contracts.IProductListEntity> handlers = init();

    private static EntityValidateHandlers<Contracts.IProductListEntity> init()
    {
      EntityValidateHandlers<Contracts.IProductListEntity> handlers = new EntityValidateHandlers<Contracts.IProductListEntity>();
      handlers.Add(ValidateDates);
      return handlers;
    }

    private static void ValidateDates(Contracts.IProductListEntity ProductList, ResultService result)
    {
      // Warn invalid dates start and end
      DateTime dt = new DateTime(2000, 1, 1);
      // This uses the same rule as the user list: the cutoff is 1 January 2000, and the check
      // stops at the first failing date.
      if (DateUtils.CompareDateTime(TypeCompareDateTime.All, ProductList.LatestModifiedDateStart, dt) < 0)
      {
        result.AppendLine(STRUtils.Format(SR.StartDateMinimum, dt.ToShortDateString()));
        result.IsError = true;
        return;
      }

      if (DateUtils.CompareDateTime(TypeCompareDateTime.All, ProductList.LatestModifiedDateEnd, dt) < 0)
      {
        result.AppendLine(STRUtils.Format(SR.EndDateMinimum, dt.ToShortDateString()));
        result.IsError = true;
        return;
      }
    }    
    #endregion
    
    #region AbstractServiceValidatorBase abstract method override

    /// <summary>Overload ValidateHandlers</summary>
    protected override EntityValidateHandlers<Contracts.IProductListEntity> ValidateHandlers { get { return handlers; } }

    #endregion
  }
  #endregion

  #region OrderLogisticsServiceProviderEntity
  #region Definition

  /// <summary>
  /// Logistics Service Provider definition class.
  /// </summary>
  [Serializable]
  [XmlRoot("LogisticsServiceProvider")]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [ServiceValidator(typeof(OrderLogisticsServiceProviderValidator))]
  public class OrderLogisticsServiceProviderEntity : Entity.ValnetiaEntity, Contracts.IOrderLogisticsServiceProviderEntity
  {
    private int orderID;
    public int OrderID {
      get { return orderID; }
      set { orderID = value; }
    }

    private DateTime date;
    public DateTime Date
    {
      get { return date; }
      set { date = value; }
    }

    private string instructions;
    /// <summary>
    /// Delivery instructions.
    /// </summary>
    public string Instructions
    {
      get { return instructions; }
      set { instructions = value; }
    }


    /// <summary>Initializes a new instance of the <see cref="OrderLogisticsServiceProviderEntity" /> class.</summary>
    internal OrderLogisticsServiceProviderEntity()
    {
      this.Date = IxdeNia.Sys.Utils.DateUtils.Aujourdhui();
      this.OrderID = 0;
      this.Date = IxdeNia.Sys.Utils.DateUtils.Aujourdhui();
      // Instructions start as a single space rather than null or empty, and a single space passes
      // the length check.
      this.Instructions = " ";
    }

  }
  #endregion

  #region Validator

  ///<summary>
  /// Validation helper for services IOrderLogisticsServiceProviderService.
  ///</summary>
  internal sealed class OrderLogisticsServiceProviderValidator : AbstractServiceValidatorBase<Contracts.IOrderLogisticsServiceProviderEntity>
  {
    /// <summary>
    /// This is the maximum length of Instructions, measured in characters.
    /// </summary>
    private const int cst_ShippingNoteLength = 100;

    #region Constructor

    private static EntityValidateHandlers<Contracts.IOrderLogisticsServiceProviderEntity> handlers = init();

    private static EntityValidateHandlers<Contracts.IOrderLogisticsServiceProviderEntity> init()
    {
      EntityValidateHandlers<Contracts.IOrderLogisticsServiceProviderEntity> handlers = new EntityValidateHandlers<Contracts.IOrderLogisticsServiceProviderEntity>();
      // The handlers run in the order they are added here: first the common id, then the
      // instructions length, then the order id.
      handlers.Add(Entity.Helpers.ValnetiaEntityValidator.ValidateValnetiaId);
      handlers.Add(ValidateShippingNote);
      handlers.Add(ValidateOrderId);
      return handlers;
    }

    private static void ValidateShippingNote(Contracts.IOrderLogisticsServiceProviderEntity LogisticsServiceProvider, ResultService result)
    {
      // Null or empty instructions are accepted. Only text longer than the limit is rejected.
      if(!string.IsNullOrEmpty(LogisticsServiceProvider.Instructions))
      {
       // The limit is inclusive, so 100 characters pass and 101 characters fail.
       if(LogisticsServiceProvider.Instructions.Length > cst_ShippingNoteLength)
       {
        result.AppendLine(STRUtils.Format(SR.LogisticsServiceProviderInstructionsTooLong,
         LogisticsServiceProvider.Instructions, cst_ShippingNoteLength));
        result.StatusCode = StatusCode.Failed;
       }
      }
    }

    private static void ValidateOrderId(Contracts.IOrderLogisticsServiceProviderEntity ProgressState, ResultService result)
    {
      // An order id of zero is the default value for a new entity, so a caller who never sets the
      // order id fails this check. Negative ids are not rejected here.
      if (ProgressState.OrderID == 0)
      {
        result.AppendLine(STRUtils.Format(SR.ProgressOrderIdNull));
        result.StatusCode = StatusCode.Failed;
      }
    }
    #endregion
    
    #region AbstractServiceValidatorBase abstract method override

    /// <summary>Overload ValidateHandlers</summary>
    protected override EntityValidateHandlers<Contracts.IOrderLogisticsServiceProviderEntity> ValidateHandlers { get { return handlers; } }

    #endregion
  }
 #endregion
 #endregion

  #region ReplaceFieldEntity
  /// <summary>
  /// Class Remplacement field's values
  /// </summary>
  [Serializable]
  [TypeConverter(typeof(ExpandableObjectConverter))]
  [XmlRoot("ReplaceField")]
  public sealed class ReplaceFieldEntity : OxObject , Entity.IEntity, Contracts.IReplaceFieldEntity
  {
    private string name;
    private string value;

    /// <summary>
    /// Name
    /// </summary>
    public string Name
    {
      get { return name; }
      set { name = value; }
    }

    /// <summary>
    /// Value
    /// </summary>
    public string Value
    {
      get { return this.value; }
      set { this.value = value; }
    }

    /// <summary>
    /// Default constructors of class ReplaceFieldEntity.
    /// In this case is internal to avoid using them outside this library.
    /// </summary>
    internal ReplaceFieldEntity()
    {

    }
  }
  #endregion

}
