using System.Collections;
using System.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    public static class ITCPersistanceDataUtils
    {
        #region DataTable
        ///<summary>
        ///Convertit un flux de donnée sous une collection métier représentée.
        ///</summary>
        ///<param name="in_SourceFlux">Source databale.</param>
        ///<param name="destination">Collection de destination.</param>
        public static void ReadDataTable<T>(DataTable in_SourceFlux, IList destination)
        {
            ReadDataTable<T>(in_SourceFlux, destination, null);
        }
        ///<summary>
        ///Convertit un flux de donnée sous une collection métier représentée.
        ///</summary>
        ///<param name="in_SourceFlux">Source databale.</param>
        ///<param name="in_SourceDestination">Collection de destination.</param>
        ///<param name="in_FctCallBack">La fonction permettant d'instancie une nouvelle instance métier.</param>
        public static void ReadDataTable<T>(DataTable in_SourceFlux, IList in_SourceDestination, NewInstanceDataCILHandler in_FctCallBack)
        {
            // Map dans un nouveau flux de destination le flux de données de la DataTable
            using (DataTableToEntityCRUD<IList> flux =
                FluxToEntityCRUDHelper.NewArgsStaticDec(in_SourceFlux, in_SourceDestination,
                                                        ITCInternalPersistanceDataUtils
                                                            .GetEnvirronementDataCIL<DataTable, T>(in_SourceFlux, in_FctCallBack),
                                                        null))
                ITCInternalPersistanceDataUtils.ReadDataTable(flux);
        } 
        #endregion

        #region DataReader
        ///<summary>
        ///Convertit un flux de donnée sous une collection métier représentée.
        ///</summary>
        ///<param name="in_SourceFlux">Source databale.</param>
        ///<param name="destination">Collection de destination.</param>
        public static void ReadDataReader<T>(IDataReader in_SourceFlux, IList destination)
        {
            ReadDataReader<T>(in_SourceFlux, destination, null);
        }
        ///<summary>
        ///Convertit un flux de donnée sous une collection métier représentée.
        ///</summary>
        ///<param name="in_SourceFlux">Source databale.</param>
        ///<param name="destination">Collection de destination.</param>
        ///<param name="in_FctCallBack">La fonction permettant d'instancie une nouvelle instance métier.</param>
        public static void ReadDataReader<T>(IDataReader in_SourceFlux, IList destination, NewInstanceDataCILHandler in_FctCallBack)
        {
            // Map dans un nouveau flux de destination le flux de données de la DataReader
            // Execute la collection
            using (DataReaderToEntityCRUD<IList> flux =
                FluxToEntityCRUDHelper.NewArgsStaticDec(in_SourceFlux, destination,
                    ITCInternalPersistanceDataUtils.GetEnvirronementDataCIL<IDataReader, T>(in_SourceFlux, in_FctCallBack),
                                                        null))
                ITCInternalPersistanceDataUtils.ReadDataReader(flux);
        }

        #endregion
    }
}
