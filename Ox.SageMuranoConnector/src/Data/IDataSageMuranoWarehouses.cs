namespace Ox.SageMuranoConnector.Data
{
	/// <summary>
    /// DataSageMuranoWarehouses
    /// </summary>

    public interface IDataSageMuranoWarehouses
    {
        /// <summary>The WareHouseID</summary>
        string WareHouseID { get; set; }
        /// <summary>The WareHouseName</summary>
        string WareHouseName { get; set; }
        /// <summary>The ToDelete</summary>
        bool ToDelete { get; set; }
        /// <summary>The Language</summary>
        string Language { get; set; }
    }

}
