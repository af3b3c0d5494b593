/*
 * Keeps sales rep records in step with incoming entities through the WinCRUDServices sales rep
 * CRUD service. UpdateSalesRep finds a record by Code, then adds it, rewrites it when its hash
 * differs or only clears its ToDelete flag. SetAllSalesRepToDelete flags every record matching a
 * code or an email, and GetSalesRepToDelete counts records by the same match. Each method opens
 * its own CRUD service and disposes it before returning.
 */
using System.Collections.Generic;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.WinApplicationServices.Helpers;
using Ox.Sys.OxServices.Helpers;
using ox = Ox.WinCRUDServices;
using IxdeNia.Sys.ITCFactoryServices.Interfaces;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.Sys.OxServices;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using ox2 = Ox.CommonCRUDServices.Contracts;

namespace Ox.WinApplicationServices.Services
{
	public class SalesRepApplicationService : WinApplicationServices
	{
		#region Sessions Handling

		/// <summary>
		/// Each of the three session methods passes the identity unchanged to the matching static
		/// session helper on WinApplicationServices.
		/// </summary>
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

		#endregion

		/// <summary>
		/// Selects records whose Code equals code or whose Email equals email; no record is
		/// deleted, each unflagged one is only flagged. The first failing Update is returned at
		/// once, leaving earlier flags in place, and success returns data 0.
		/// </summary>
		public IDataResult<int> SetAllSalesRepToDelete(IWSIdentity identity,string code, string email)
		{
			using (ITCEqualExpression x = new ITCEqualExpression("Code", code))
			using (ITCEqualExpression y = new ITCEqualExpression("Email", email))
			using (ITCOrJunction z = new ITCOrJunction())
			{
				z.Add(x);
				z.Add(y);
				using (ox.Services.SalesRepCRUDService salesRepCRUDService = new ox.Services.SalesRepCRUDService())
				{
					IList<ox2.IDataSalesRep> listSalesRep =
						salesRepCRUDService.Select(identity, z);
					foreach (ox.DataSalesRep dataSalesRep in listSalesRep)
					{
						if (dataSalesRep.ToDelete == false)
						{
								dataSalesRep.ToDelete = true;

								IDataResult<int> res = salesRepCRUDService.Update(dataSalesRep);

								if (res.IsError)
								{
									return (res);
								}
						}
					}
				}
			}
			return ResultServiceHelper.NewDataResultOk(0);
		}

		/// <summary>
		/// Counts every record matching code or email, whatever its ToDelete flag, using the same
		/// OR condition as SetAllSalesRepToDelete.
		/// </summary>
		public int GetSalesRepToDelete(IWSIdentity identity, string code, string email)
		{
			using (ITCEqualExpression x = new ITCEqualExpression("Code", code))
			using (ITCEqualExpression y = new ITCEqualExpression("Email", email))
			using (ITCOrJunction z = new ITCOrJunction())
			{
				z.Add(x);
				z.Add(y);
				using (ox.Services.SalesRepCRUDService salesRepCRUDService = new ox.Services.SalesRepCRUDService())
				{
					IList<ox2.IDataSalesRep> listSalesRep =
						salesRepCRUDService.Select(identity, z);
					return listSalesRep.Count;
				}
			}
		}

		/// <summary>
		/// Result data is 1 when a record was added or rewritten, 0 when it already matched, or
		/// carries the error of a failing Add or Update; a null entity gives data 0 and another
		/// ISalesRepEntity implementation fails the cast with InvalidCastException.
		/// </summary>
		public IDataResult<int> UpdateSalesRep(IWSIdentity identity, ISalesRepEntity ISalesRepEntity)
		{
			using (ox.Services.SalesRepCRUDService salesRepCRUDService = InnerServicesHelper.SalesRepCRUDService())
			{
				SalesRepEntity salesRepEntity = (SalesRepEntity)ISalesRepEntity;
				DataResultService<int> res = new DataResultService<int>(0);
				int nbRecordUpdated = 0;
				if (salesRepEntity != null)
				{
					ox.DataSalesRep dataSalesRepExist = (ox.DataSalesRep)DataSalesRepExist(identity, salesRepCRUDService, ISalesRepEntity);
					if (dataSalesRepExist == null)
					{
						dataSalesRepExist = (ox.DataSalesRep) salesRepCRUDService.NewDataSalesRep(identity);
						CopyEntityToData(salesRepEntity, dataSalesRepExist);
						dataSalesRepExist.Uploaded = null;
						IDataResult<int> resAdd = salesRepCRUDService.Add(dataSalesRepExist);
						if (resAdd.IsError)
							res.SetResult(resAdd);
						else
							res.Data = ++nbRecordUpdated;
					}
					else
					{
						// A fresh record filled from the entity supplies the hash to compare, so
						// identical content causes no write unless the stored record is flagged.
						ox.DataSalesRep dataSalesRepNew = (ox.DataSalesRep) salesRepCRUDService.NewDataSalesRep(identity);
						CopyEntityToData(salesRepEntity, dataSalesRepNew);
						if (dataSalesRepExist.CompareHash() != dataSalesRepNew.CompareHash())
						{
							CopyEntityToData(salesRepEntity, dataSalesRepExist);
							dataSalesRepExist.Uploaded = null;
							IDataResult<int> resUpdate = salesRepCRUDService.Update(dataSalesRepExist);
							if (resUpdate.IsError)
								res.SetResult(resUpdate);
							else
								res.Data = ++nbRecordUpdated;
						}
						else
						{
							if (dataSalesRepExist.ToDelete)
							{
								dataSalesRepExist.ToDelete = false;
								IDataResult<int> resUpdate = salesRepCRUDService.Update(dataSalesRepExist);
								if (resUpdate.IsError)
									res.SetResult(resUpdate);
								else if (res.Data < 0)
									res.Data = 0;
							}
						}
					}
				}
				return res;
			}
		}

		/// <summary>
		/// Looks up by Code only, not Email; a record is returned only when exactly one matches, so
		/// a missing or duplicated code gives null and leads to an Add.
		/// </summary>
		private static ox2.IDataSalesRep DataSalesRepExist(IWSIdentity identity, ox.Services.SalesRepCRUDService salesRepCRUDService, ISalesRepEntity salesRepEntity)
		{
			using (ITCEqualExpression x = new ITCEqualExpression("Code", salesRepEntity.Code))
			{
				
				IList<ox2.IDataSalesRep> listSalesRep =
					salesRepCRUDService.Select(identity, x);
				if (listSalesRep.Count == 1)
				{
					return (listSalesRep[0]);
				}
				return (null);
			}
		}

		/// <summary>
		/// Copying the entity fields and information into data
		/// </summary>
		/// <param name="salesRepEntity">entity to copy from</param>
		/// <param name="dataSalesRep">data to copy in</param>
		private void CopyEntityToData(SalesRepEntity salesRepEntity, ox.DataSalesRep dataSalesRep)
		{

			// Code and Email are both copied, and ToDelete is reset below so every record
			// UpdateSalesRep writes leaves the flagged set.
			dataSalesRep.Code = salesRepEntity.Code;
			dataSalesRep.Email = salesRepEntity.Email;
			dataSalesRep.FirstName = salesRepEntity.FirstName;
			dataSalesRep.LastName = salesRepEntity.LastName;
			dataSalesRep.ToDelete = false;
		}
	}
}
