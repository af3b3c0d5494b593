/*
 * Handles image gallery entries for the persistence layer. Inserts, updates and deletes go through
 * the base class's OMQuery helpers, and their outcome is attached to a DataResultService. Reads
 * take one of two paths: an identity-bound MiroVanList, or a DataTable that is copied into a list.
 * Two row factories share one name, one per read path; the one taking a sender gives each row that
 * sender's identity. Every write and single-row read first passes its argument through
 * CastAndCheckInstance and then works on the returned DataImageGallery.
 */
using IxdeNia.Sys.ITCData.Data.CIL;
using IxdeNia.Sys.ITCData.Data;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query;
using IxdeNia.Sys.ITCData.Data.Query.Collections;
using Ox.CommonCRUDServices.Contracts;
using Ox.CommonCRUDServices.Contracts.Services;
using Ox.CRUDServices;
using Ox.CRUDServices.Contracts;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Data;
using Ox.Sys.OxServices.OxIO;
using System;
using System.Collections.Generic;

namespace Ox.WinCRUDServices.Services
{
    /// <summary>
    /// CRUD service for image gallery entries; criteria are passed through without added filters.
    /// </summary>
    public class ImageGalleryCRUDServices : WinCRUDService, IImageGalleryCRUDService
    {
        /// <summary>
        /// Builds a new entry bound to the caller's identity, unlike the parameterless instances
        /// that the DataTable read creates.
        /// </summary>
        public IDataImageGallery NewImageGallery(IWSIdentity identity)
        {
            return new DataImageGallery(identity);
        }

        /// <summary>
        /// Parameterless row factory for the DataTable path in Select(predicate), where no identity
        /// is available; the compiler picks this overload wherever a one-argument delegate is
        /// expected.
        /// </summary>
        object NewInstanceDataCILHandler(NewInstanceDataCILArgs args)
        {
            return new DataImageGallery();
        }

        /// <summary>
        /// Row factory for MiroVanList reads; the sender must implement IAgregatIdentity, because
        /// the as-cast yields null otherwise and reading Identity then throws.
        /// </summary>
        IDataImageGallery NewInstanceDataCILHandler(object sender, NewInstanceDataCILArgs args)
        {
            return new DataImageGallery((sender as IAgregatIdentity).Identity);
        }

        /// <summary>
        /// Ajouter un nouveau DataImageGallery
        /// Id sera mis à jour
        /// </summary>
        /// <param name="ImageGallery"></param>
        public IDataResult<IDataImageGallery> Add(IDataImageGallery ImageGallery)
        {
            DataImageGallery dataImageGallery = CastAndCheckInstance<DataImageGallery, IDataImageGallery>(ImageGallery);
            // The result wraps the caller's instance, which the insert updates in place through
            // the cast reference.
            DataResultService<IDataImageGallery> result = new DataResultService<IDataImageGallery>(ImageGallery);
            // The insert's IResult is copied onto the result, so the result reports the insert's
            // outcome while its data stays the caller's instance.
            result.SetResult(OMQueryInsert(dataImageGallery));
            return result;
        }

        public IDataResult<IDataImageGallery> Update(IDataImageGallery ImageGallery)
        {
            DataImageGallery dataImageGallery = CastAndCheckInstance<DataImageGallery, IDataImageGallery>(ImageGallery);
            DataResultService<IDataImageGallery> result = new DataResultService<IDataImageGallery>(ImageGallery);
            // Works like Add: the update's outcome is copied onto a result that wraps the caller's
            // instance.
            result.SetResult(OMQueryUpdate(dataImageGallery));
            return result;
        }

        /// <summary>
        /// Sélectionner un DataImageGallery existant
        /// tous les autres champs seront complétés
        /// </summary>
        /// <param name="ImageGallery"></param>
        public IDataResult<IDataImageGallery> Select(IDataImageGallery ImageGallery)
        {
            ITCOMQuery<DataImageGallery> iTCOMQuery = new ITCOMQuery<DataImageGallery>();
            try
            {
                DataImageGallery dataImageGallery = CastAndCheckInstance<DataImageGallery, IDataImageGallery>(ImageGallery);
                // Select fills the cast instance in place, so the returned result wraps that same
                // object; the finally block disposes the query even when the cast check throws.
                iTCOMQuery.Select(dataImageGallery);
                return new DataResultService<IDataImageGallery>(dataImageGallery);
            }
            finally
            {
                iTCOMQuery.Dispose();
            }
        }

        public IList<IDataImageGallery> Select(IWSIdentity identity, IITCCritere predicate)
        {
            using (MiroVanList<DataImageGallery, IDataImageGallery> miroVanList = new MiroVanList<DataImageGallery, IDataImageGallery>(identity))
            {
                // Assigning the method group here binds the two-argument overload, so each row
                // read by the list gets the identity passed to this method.
                miroVanList.NewInstanceCallBack = NewInstanceDataCILHandler;
                // A null predicate is passed straight through, with no filter added here.
                miroVanList.SelectByCritere(predicate);
                return miroVanList.FluxToList();
            }
        }

        public int Count(IITCCritere predicate)
        {
            // The predicate reaches the count exactly as given, with no filter added, unlike the
            // order service's DocType filter.
            return SQLMapBuilder.GetCountListe<DataImageGallery>(predicate);
        }

        /// <summary>
        /// This overload inserts only the entry record; the image argument is not used.
        /// </summary>
        public IDataResult<IDataImageGallery> Add(IDataImageGallery ImageGallery, IFileObject image)
        {
            DataImageGallery dataImageGallery = CastAndCheckInstance<DataImageGallery, IDataImageGallery>(ImageGallery);
            DataResultService<IDataImageGallery> result = new DataResultService<IDataImageGallery>(ImageGallery);
            result.SetResult(OMQueryInsert(dataImageGallery));
            return result;
        }

        public IList<IDataImageGallery> Select(IITCCritere predicate)
        {
            using (ITCDatasItems<DataImageGallery> iTCDatasItems = new ITCDatasItems<DataImageGallery>())
            {
                // The whole result is loaded into a DataTable before any rows are read, and the
                // list is then sized to its row count.
                System.Data.DataTable dataTable = iTCDatasItems.SelectByCritere(predicate);
                try
                {
                    List<IDataImageGallery> list = new List<IDataImageGallery>(dataTable.Rows.Count);
                    // Rows are read through an in-memory reader over the table, and each row is
                    // built by the parameterless factory, so these entries carry no identity.
                    ITCPersistanceDataUtils.ReadDataReader<DataImageGallery>(dataTable.CreateDataReader(), list, NewInstanceDataCILHandler);
                    return list;
                }
                finally
                {
                    // The table is disposed once its rows are copied, including when reading
                    // throws.
                    dataTable.Dispose();
                }
            }
        }

        public IDataResult<int> Delete(IDataImageGallery ImageGallery)
        {
            DataImageGallery imageGallery = CastAndCheckInstance<DataImageGallery, IDataImageGallery>(ImageGallery);
            IResult result = OMQueryDelete(imageGallery);
            // Id is read after the delete has run, so the result carries the id the instance held
            // at deletion.
            DataResultService<int> result2 = new DataResultService<int>(imageGallery.Id);
            result2.SetResult(result);
            return result2;
        }

        /// <summary>
        /// These members throw when called.
        /// </summary>
        public IDataResult<IDataImageGallery> Update(IDataImageGallery imageGallery, IFileObject image)
        {
            throw new NotImplementedException();
        }

        public IDataResult<IDataImageGallery> GetDataImageGalleryByOriginalFileName(IWSIdentity identity, string originalFileName)
        {
            // Both lookups by file name throw OxNotImplementedException, while the Update overload
            // and Count(identity) throw the standard NotImplementedException.
            throw new Ox.Sys.ModelException.OxNotImplementedException();
        }

        public IDataResult<IDataImageGallery> GetDataImageGalleryByFileName(IWSIdentity identity, string fileName)
        {
            throw new Ox.Sys.ModelException.OxNotImplementedException();
        }

        public int Count(IWSIdentity identity)
        {
            throw new NotImplementedException();
        }
    }
}
