namespace Ox.Sys.OxServices.Contracts
{
    using System;

    /// <summary>
    /// Interface IDataResult.
    /// </summary>
    public interface IDataResult<T> : IResult, IOxGetData {
        /// <summary>
        /// Obtient the TypeOfData.
        /// </summary>
        System.Type TypeOfData { get; }

        /// <summary>
        /// Obtient ou modifie the T.
        /// </summary>
        T Data { get; }


        /// <summary>
        /// functoion d'extraction<see cref="Data"/>
        /// </summary>
        T ExtractData();

        /// <summary>
        /// functoion d'extraction du <typeparamref name="IT"/>
        /// <para>
        /// Dans le cas ou Data est un tableau IT doit est une reference applicative vers l'objet.
        /// </para>
        /// </summary>
        IT ExtractData<IT>();
    }
}
