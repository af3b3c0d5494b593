/*
 * Creates or updates one stored address for each user id and address label, using an incoming
 * entity and a CRUD service that is opened for each call and disposed afterwards.
 * UpdateUserAddresses looks up the existing row by user id and label and builds a candidate row
 * from the entity. It writes only when no row is found, when the row's hash differs from the
 * candidate's, or when the row has a deletion flag to clear. The session methods forward to the
 * base class so callers can frame a series of updates, and CopyEntityToData is the one place where
 * entity fields reach a data row.
 */
#region Namespaces

using System;
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Contracts;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinApplicationServices.Helpers;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CommonApplicationServices.Contracts;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.Expression.Interfaces;

#endregion

namespace Ox.WinApplicationServices.Services
{
    public class UserAddressesApplicationService : WinApplicationServices
    {

        #region Gestion rapide de la piste d'audit 
        /// <summary>
        /// Annule la session
        /// </summary>
        public void SessionAbort ( IWSIdentity identity)
        {
            // Forwards straight to the base class; no session state is kept in this class.
            AbortSession ( identity );
        }

        /// <summary>
        /// Ouvre la session
        /// </summary>
        public void SessionStart ( IWSIdentity identity)
        {
            StartSession ( identity );
        }

        /// <summary>
        /// Ferme la session sans annuler les modifications
        /// </summary>
        public void SessionEnd (IWSIdentity identity)
        {
            EndSession(identity);
        }
        #endregion

        /// <summary>
        /// Update des adresses d'un utilisateur
        /// </summary>
        public IDataResult<int> UpdateUserAddresses(IWSIdentity identity, IDataPlugUserAddressesEntity userAddressesEntity)
        {
            // The CRUD service lives only for this call and is disposed when the method returns,
            // including when an exception is thrown.
            using (UserAddressesCRUDService userAddressesCRUDService = InnerServicesHelper.UserAddressesCRUDService())
            {
                // The cast requires the concrete DataPlugUserAddressesEntity, so any other
                // implementation of the interface throws InvalidCastException here.
                DataPlugUserAddressesEntity winUserAddressesEntity = (DataPlugUserAddressesEntity)userAddressesEntity;
                // -1 is the starting value, and each branch below replaces it through SetResult or
                // by setting Data directly.
                DataResultService<int> result = new DataResultService<int>(-1);

                // Null means that either no row or more than one row matched the user id and
                // label, so both cases take the insert branch.
                DataUserAddresses dataUserAddresses = (DataUserAddresses)DataUserAddressesRecordExists(identity, userAddressesCRUDService, winUserAddressesEntity.UserId, winUserAddressesEntity.AddressLabel);

                if (dataUserAddresses == null)
                {
                    dataUserAddresses = (DataUserAddresses)userAddressesCRUDService.NewDataUserAddresses(identity);

                    //On créé l'objet à partir de l'entité.
                    CopyEntityToData(dataUserAddresses, userAddressesEntity);

                    // Uploaded is cleared whenever row content is written, both here on insert and
                    // in the changed-content branch below.
                    dataUserAddresses.Uploaded = null;
                    result.SetResult(userAddressesCRUDService.Add(dataUserAddresses));
                }
                else
                {
                    // The candidate is a fresh row filled from the entity. Fields left empty in
                    // the entity keep the fresh row's defaults here, while on the existing row
                    // they keep their stored values.
                    DataUserAddresses futurDataUserAddresses = (DataUserAddresses)userAddressesCRUDService.NewDataUserAddresses(identity);
                    CopyEntityToData(futurDataUserAddresses, userAddressesEntity);
                    if (futurDataUserAddresses.CompareHash() != dataUserAddresses.CompareHash())
                    {
                        // Copying onto the loaded row keeps its Id and keeps stored values for any
                        // field the entity leaves empty.
                        CopyEntityToData(dataUserAddresses, userAddressesEntity);
                        dataUserAddresses.Uploaded = null;
                        result.SetResult(userAddressesCRUDService.Update(dataUserAddresses));
                    }
                    else
                    {
                        // The hashes match, so the content is unchanged and only a pending
                        // deletion flag still needs a write.
                        if (dataUserAddresses.ToDelete)
                        {
                            dataUserAddresses.ToDelete = false;
                            result.SetResult(userAddressesCRUDService.Update(dataUserAddresses));
                            // Data is set to 0 after the update, overwriting what SetResult
                            // stored, so the caller gets 0 for a revived row and the existing Id
                            // when nothing was written.
                            result.Data = 0;
                        }
                        else
                            result.Data = dataUserAddresses.Id;
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Indique si un enregistrement est déjà présent dans la base pour cet utilisateur avec la référence passée en paramètre.
        /// </summary>
        private static IDataPlugUserAddresses DataUserAddressesRecordExists(IWSIdentity identity, UserAddressesCRUDService userAddressesCRUDService, Int32 userID, string labelAddress)
        {
            // The filters match the columns UserID and AddrLabel, and the using blocks dispose
            // each expression once Select has run.
            using (ITCEqualExpression matchUserId = new ITCEqualExpression("UserID", userID))
            {
                using (ITCEqualExpression matchLabelAddress = new ITCEqualExpression("AddrLabel", labelAddress))
                {
                    using (ITCAndExpression matchUserIdAndLabelAddress = new ITCAndExpression(matchUserId, matchLabelAddress))
                    {
                        IList<IDataPlugUserAddresses> listDataUserAddresses = userAddressesCRUDService.Select(identity, matchUserIdAndLabelAddress, null, null);
                        // Exactly one match is required; an empty list or duplicate matches both
                        // return null.
                        if(listDataUserAddresses.Count == 1)
                        {
                            return listDataUserAddresses[0];
                        }
                        return null;
                    }
                }
            }
        }

        /// <summary>
        /// Met à jour l'objet en parametre en fonction de l'entité
        /// </summary>
        /// <param name="data"></param>
        /// <param name="userAddressEntity"></param>
        private void CopyEntityToData(DataUserAddresses data, IDataPlugUserAddressesEntity userAddressEntity)
        {
            // UserID is always copied, while each string below is copied only when it is
            // non-empty. An empty or null value therefore never clears what the row already holds.
            data.UserID = userAddressEntity.UserId;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.Address))
                data.Address = userAddressEntity.Address;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.Title))
                data.Title = userAddressEntity.Title;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.FirstName))
                data.FirstName = userAddressEntity.FirstName;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.LastName))
                data.LastName = userAddressEntity.LastName;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.Phone))
                data.Phone = userAddressEntity.Phone;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.State))
                data.State = userAddressEntity.State;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.City))
                data.City = userAddressEntity.City;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.Company))
                data.Company = userAddressEntity.Company;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressLabel))
                data.AddrLabel = userAddressEntity.AddressLabel;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.ZipCode))
                data.ZipCode = userAddressEntity.ZipCode;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.CountryISOCode))
                data.CountryISOCode = userAddressEntity.CountryISOCode;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressBuilding))
                data.AddressBuilding = userAddressEntity.AddressBuilding;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressFloor))
                data.AddressFloor = userAddressEntity.AddressFloor;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressStreet))
                data.AddressStreet = userAddressEntity.AddressStreet;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressOtherInfo))
                data.AddressOtherInfo = userAddressEntity.AddressOtherInfo;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressL1))
                data.AddressL1 = userAddressEntity.AddressL1;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressL2))
                data.AddressL2 = userAddressEntity.AddressL2;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressL3))
                data.AddressL3 = userAddressEntity.AddressL3;
            if (!STRUtils.IsNullOrEmpty(userAddressEntity.AddressL4))
                data.AddressL4 = userAddressEntity.AddressL4;

            // ToDelete is reset on every copy, so any row that UpdateUserAddresses writes after a
            // copy is saved with the flag cleared.
            data.ToDelete = false;
        }
    }
}
