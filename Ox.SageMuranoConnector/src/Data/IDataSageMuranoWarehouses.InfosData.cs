namespace Ox.SageMuranoConnector.Data
{
    using Ox.CRUDServices.Contracts;

    /// <summary>
    /// Represents a data containing SageMurano warehouse names.
    /// </summary>
    /// <remarks>Can be coerced to <see cref="DataSageMuranoWarehouses"/>.</remarks>
    public interface IDataSageMuranoWarehouses
        : IInfosData
    {
        /// <summary>
        /// Language field.
        /// </summary>
        string Language
        {
            get;
            set;
        }

        /// <summary>
        /// Check if the item is selected for export.
        /// </summary>
        bool Selected
        {
            // Only warehouses with Selected set are meant for export.
            get;
            set;
        }

        /// <summary>
        /// Check if the item is marked to deleted.
        /// </summary>
        bool ToDelete
        {
            get;
            set;
        }

        /// <summary>
        /// The ware id.
        /// </summary>
        string WareHouseID
        {
            // The warehouse identifier is a string, so it is compared as text rather than as a
            // number.
            get;
            set;
        }

        /// <summary>
        /// The ware name.
        /// </summary>
        string WareHouseName
        {
            get;
            set;
        }
    }
}
