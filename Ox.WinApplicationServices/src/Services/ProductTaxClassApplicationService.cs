/*
 * Creates and looks up product tax class records by external ID through a disposable CRUD service,
 * and forwards session start, end and abort calls to the base class. UpdateProductTaxClass finds a
 * record by scanning every tax class for a matching ExternalID. If none matches, it adds one and
 * then renames it from its Id. An existing record is returned unchanged.
 */
#region Using...
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Ox.Sys.OxServices.Data;
using Ox.WinApplicationServices.Helpers;
#endregion

namespace Ox.WinApplicationServices.Services
{
    public class ProductTaxClassApplicationService : WinApplicationServices
    {
        public void SessionAbort(IWSIdentity identity)
        {
            WinApplicationServices.AbortSession(identity);
        }

        public void SessionStart(IWSIdentity identity)
        {
            WinApplicationServices.StartSession(identity);
        }

        public void SessionEnd(IWSIdentity identity)
        {
            WinApplicationServices.EndSession(identity);
        }

        /// <summary>
        /// Builds a record from the entity's name and the external ID, then returns the CRUD Add
        /// result directly, with no lookup for duplicates first.
        /// </summary>
        private IDataResult<int> AddProductTaxClass(
            IWSIdentity identity,
            ITaxClassEntity taxClassEntity,
            string externalID)
        {
            using (ProductTaxClassesCRUDService taxClassesCrudService = InnerServicesHelper.ProductTaxClassesCRUDService())
            {
                var dataProductTaxClasses = (DataProductTaxClasses)taxClassesCrudService.NewDataProductTaxClasses(identity);
                dataProductTaxClasses.Name = taxClassEntity.Name;
                dataProductTaxClasses.ExternalID = externalID;
                return taxClassesCrudService.Add(dataProductTaxClasses);
            }
        }

        public IDataResult<IDataProductTaxClasses> UpdateProductTaxClass(
            IWSIdentity identity,
            ITaxClassEntity taxClassEntity,
            string externalID,
            string prefixTaxClass,
            ref bool? modified,
            bool disableCreatingNewRecord = false)
        {
            // Reset to null so that null on return means an existing record was found and not
            // touched.
            modified = new bool?();
            using (ProductTaxClassesCRUDService taxClassesCrudService = InnerServicesHelper.ProductTaxClassesCRUDService())
            {
                DataResultService<IDataProductTaxClasses> resultService = new DataResultService<IDataProductTaxClasses>();
                var dataProductTaxClasses = (DataProductTaxClasses)ProductTaxClassRecordExists(identity, taxClassesCrudService, externalID);
                if (dataProductTaxClasses == null)
                {
                    // Error 1001 is returned without creating anything, and modified stays null.
                    if (disableCreatingNewRecord)
                        return ResultServiceHelper.NewDataResultEmptyError<IDataProductTaxClasses>(1001, new string[0]);
                    dataProductTaxClasses = (DataProductTaxClasses)taxClassesCrudService.NewDataProductTaxClasses(identity);
                    dataProductTaxClasses.Name = taxClassEntity.Name;
                    dataProductTaxClasses.ExternalID = externalID;
                    resultService.SetResult(taxClassesCrudService.Add(dataProductTaxClasses));
                    if (resultService.IsError)
                        return resultService;
                    // The entity's name is only a placeholder for the Add. The rename reads Id
                    // from the added object, so with prefix "TC" and Id 42 the stored name becomes
                    // "TC42".
                    dataProductTaxClasses.Name = prefixTaxClass + dataProductTaxClasses.Id.ToString();
                    // The Update result replaces the Add result, so an update error is what the
                    // caller sees, though Data is still set below.
                    resultService.SetResult(taxClassesCrudService.Update(dataProductTaxClasses));
                    modified = new bool?(false);
                }
                resultService.Data = dataProductTaxClasses;
                return resultService;
            }
        }

        private static IDataProductTaxClasses ProductTaxClassRecordExists(
            IWSIdentity identity,
            ProductTaxClassesCRUDService ProductTaxClassesCRUDService,
            string externalID)
        {
            // Null filters fetch every tax class, and the scan below is linear in their count.
            var productTaxClasses = ProductTaxClassesCRUDService.Select(identity, null, null, new int?());

            foreach (var productTaxClass in productTaxClasses)
            {
                // Returns the first ordinal match, and a null externalID matches a record whose
                // ExternalID is null.
                if (productTaxClass.ExternalID == externalID) return productTaxClass;
            }

            return null;
        }
    }
}
