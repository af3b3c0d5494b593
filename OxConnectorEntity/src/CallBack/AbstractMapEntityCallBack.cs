/*
 * Base for callbacks that map a data row onto an entity. The public entry points DoBeginCallBack,
 * DoCallBack, DoEndCallBack and DoErrorCallBack each forward to a protected virtual DoOn* hook.
 * Exceptions from the begin and main hooks are turned into error results; exceptions from the end
 * and error hooks escape. SetValue is the helper a subclass uses to convert, default, validate and
 * store one mapped member value, routing it to a nested entity when the member belongs to another
 * entity type.
 */
using System;
using IxdeNia.Sys;
using IxdeNia.Sys.ITCData.Utils;
using Ox.Sys.OxComponentModel;
using Ox.Sys.OxComponentModel.SysServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using IxdeNia.Sys.Utils;
using Ox.Sys.ModelException;
using OxConnectorEntity.Helpers;
using OxConnectorEntity.Ressources;
using System.Data;
using Ox.Sys.OxServices;

namespace OxConnectorEntity.CallBack
{
    [Serializable]
    [System.Diagnostics.DebuggerDisplay("Name = {Name}")]
    public abstract class AbstractMapEntityCallBack
        : AbstractConnectorCallBack , IMapEntityCallBack
    {

        protected abstract IResult DoOnCallBack(object sender, IMapEntityCallBackArgs args);

        /// <summary>
        /// Loads every row of the reader into a table named after the callback. The finally block
        /// closes and disposes the reader even when Load throws, so the caller gives up ownership
        /// of it.
        /// </summary>
        protected static DataTable NewDataTable(IConnectorCallBack callBack, IDataReader reader)
        {
            try
            {
                DataTable table = new DataTable(callBack.Name);
                table.Load(reader);
                return table;
            }
            finally
            {
                reader.Close();
                reader.Dispose();
            }
        }        

        #region IConnectorCallBack Members

        /// <summary>
        /// Caption falls back to Name, which is the runtime type's simple name, so a subclass
        /// MyCallBack shows MyCallBack in both unless it overrides them.
        /// </summary>
        public override  string Caption
        {
            get { return this.Name; }
        }

        public override string Name
        {
            get { return this.GetType().Name; }
        }

        protected virtual IDataResult<object> DoOnErrorBeginCallBack(object sender, IBeginMapEntityCallBackArgs args, Exception error)
        {
            return Ox.Sys.ModelException.OxErrorHelper.GetDataResultError<object>(STRUtils.Format(SR.AbstractMapMemberEntityCallBack_CallError, error.Message), error);
        }


        /// <summary>
        /// Reports the exception that ErreursUtils.FindInnerException finds for
        /// OxErrorHelper.InternalTypeExection as a status 500 result. The finally block then logs
        /// name, caption, message and exception text when an ILogErrorAppDomainService is
        /// registered.
        /// </summary>
        protected virtual IDataResult<object> DoOnErrorGetValue(object sender, IMapEntityCallBackArgs  args, Exception error)
        {
            Exception innerEx = ErreursUtils.FindInnerException(error, OxErrorHelper.InternalTypeExection);

            try
            {
                return new DataResultService<object>(null, 500, STRUtils.Format(SR.AbstractMapMemberEntityCallBack_CallError, innerEx.Message), innerEx);
            }
            finally
            {
                ILogErrorAppDomainService logService = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Current);
                if (logService != null)
                {
                    logService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, this.Name + ", " + this.Caption + " : " + innerEx.Message + "\r\n" + ErreursUtils.ExceptionToString(innerEx, true));
                }
            }
        }

        protected virtual IResult DoOnBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
        { 
            return null;
        }

        protected virtual void DoOnEndCallBack(object sender, IEndMapEntityCallBackArgs args)
        { }

        /// <summary>
        /// Logs the ErrorDetails and DetailsException of args.Result; nothing is logged when no
        /// ILogErrorAppDomainService is found.
        /// </summary>
        protected virtual void DoOnErrorCallBack(object sender, IMapEntityCallBackArgs args)
        {
            ILogErrorAppDomainService logService = OxAppDomainHelper.FindService<ILogErrorAppDomainService>(OxAppDomainManager.CurrentAppDomainContext, OxFindService.Current);
            if (logService != null)
            {
                logService.Save(OxAppDomainManager.CurrentAppDomainContext.IdentityAppDomain, this.Name + ", " + this.Caption + " : " + args.Result.ErrorDetails+"\r\n"+args.Result.DetailsException);
            }
        }

        public void DoErrorCallBack(object sender, IMapEntityCallBackArgs args)
        {           
                DoOnErrorCallBack(sender, args);       
        }

        /// <summary>
        /// Exceptions from the begin hook become an error data result through
        /// DoOnErrorBeginCallBack, which does not log.
        /// </summary>
        public IResult DoBeginCallBack(object sender, IBeginMapEntityCallBackArgs args)
        {
            try
            {
                return DoOnBeginCallBack(sender, args);
            }
            catch (Exception ex)
            {
                return DoOnErrorBeginCallBack(sender, args, ex);
            }
        }

        /// <summary>
        /// Unlike DoBeginCallBack and DoCallBack, exceptions from the end hook reach the caller.
        /// </summary>
        public void DoEndCallBack(object sender, IEndMapEntityCallBackArgs args)
        {            
                DoOnEndCallBack(sender, args);    
        }
   
        /// <summary>
        /// Any exception from DoOnCallBack is converted and logged by DoOnErrorGetValue, so callers
        /// receive an error result rather than an exception.
        /// </summary>
        public IResult DoCallBack(object sender, IMapEntityCallBackArgs args)
        {
            try
            {
                return DoOnCallBack(sender, args);
            }
            catch(Exception ex)
            {
                return DoOnErrorGetValue(sender, args,ex);
            }
        }

        #endregion IConnectorCallBack Members
        #region constructor
        protected AbstractMapEntityCallBack()
        { }
        #endregion constructor


        /// <summary>
        /// retourne les valeurs sous forme de résultat
        /// Applique les valeurs par défault
        /// </summary>
        /// <param name="value">valeur donn par le connecteur</param>
        protected IResult SetValue(IMapEntityCallBackArgs args, IMapMemberEntity mapMemberEntity, object value)
        {
            return SetValue(args, mapMemberEntity, value, true);
        }

        /// <summary>
        /// The steps run in order: refuse an already mapped member, turn DBNull into null, convert
        /// strings for non-string members, apply the default when null, validate, then store. Each
        /// failing step returns its error result instead of throwing. Example: the value "42" for
        /// an int member goes through ConvertValue and, if it passes validation, is stored as the
        /// converted value. DBNull with appliedDefaultValue true is replaced by the data from
        /// GetDefaultValue.
        /// </summary>
        protected IResult SetValue(IMapEntityCallBackArgs args, IMapMemberEntity mapMemberEntity, object value, bool appliedDefaultValue)
        {
            if(mapMemberEntity==null){
                throw new OxArgumentNullException("mapMemberEntity");
            }            
            // The row must belong to a DataTableEntity; any other table type makes this cast throw
            // InvalidCastException.
            DataTableEntity dataTable = (DataTableEntity)args.CurrentRow.Table;

       
           

            // A member that is already mapped is refused with status 500 and left untouched.
            if (mapMemberEntity.IsMap)
            {            
            return new ResultService(500, mapMemberEntity.MemberEntity.Infos.IdentifName + " est déja mappé!");
            }

            object dbvalue;
            if(DBUtils.IsDBNull(value))
            {
                dbvalue = null;
            }
            else {
                dbvalue = value;
            }

            // Only string input is converted, and only when the member's underlying type is not
            // string; other values pass through unchanged to validation.
            if (dbvalue != null && dbvalue.GetType() == typeof(string) && mapMemberEntity.MemberEntity.DescriptionType.UnderlyingType != typeof(string))
            {
                using (IDataResult<object> result = DataTableEntity.ConvertValue(dataTable,  args.CurrentRow, args.IdxRow, mapMemberEntity, (string)dbvalue))
                {
                    if(result.IsError){
                        return new ResultService(result.StatusCode, result.ErrorDetails,result.Error);
                    }
                    dbvalue = result.Data;
                }
            }


            // With appliedDefaultValue false, a null value stays null and goes to validation as it
            // is.
            if (dbvalue == null & appliedDefaultValue)
            {
                  
               IDataResult<object> dataResult = DataTableEntity.GetDefaultValue(dataTable,  mapMemberEntity,  args.CurrentRow, args.IdxRow);
                    if(dataResult.IsError){
                        return dataResult;
                    }
                    dbvalue = dataResult.Data;
                    dataResult.Dispose();                  
            }

            IResult result2 = DataTableEntity.ValidateValue(args.CurrentRow, args.IdxRow, mapMemberEntity, dbvalue);

            if (!result2.IsError)
            { 
            object entity;
            // When the member is declared on an entity type other than the current entity's, the
            // value is written to a nested entity held by a member of the current one.
            if (mapMemberEntity.MemberEntity.DeclaringDescriptionType.IsEntity &&
                 mapMemberEntity.MemberEntity.DeclaringDescriptionType.TypeOf != args.CurrentEntity.GetType())
            {
                IDescriptionMemberEntity idx = null;
                // Picks the table member whose type is the declaring type and whose identifier
                // name matches by STRUtils.Pos; if several match, the last one wins.
                foreach (IDescriptionMemberEntity memberEntity in dataTable.DescriptionEntity.Members)
                {
                    if (memberEntity.DescriptionType.TypeOf == mapMemberEntity.MemberEntity.DeclaringDescriptionType.TypeOf &&
                        STRUtils.Pos(mapMemberEntity.MemberEntity.Infos.IdentifName, memberEntity.Infos.IdentifName) >= 0)
                    {
                        idx = memberEntity;
                    }
                }
                if (idx != null)
                {
                    entity = ReflexionUtils.GetValue(args.CurrentEntity, idx.MemberInfos);
                    // A missing nested entity is created from the declaring description and
                    // attached before the value is set.
                    if (entity == null)
                    {
                        entity = dataTable._NewEntity((IDescriptionEntity)mapMemberEntity.MemberEntity.DeclaringDescriptionType);
                        ReflexionUtils.SetValue(args.CurrentEntity, idx.MemberInfos, entity);
                    }
                }
                else
                {
                    // Unlike the other failures, this one throws instead of returning a result.
                    throw new OxTechnicalException("not found : " + mapMemberEntity.MemberEntity.Infos.IdentifName);
                }
            }
            else
            {
                entity = args.CurrentEntity;
            }             
            result2 =
                DataTableEntity.SetValueEntity(entity, mapMemberEntity, args.CurrentRow, args.IdxRow, dbvalue);            
            }
            return result2;

        }

        /// <summary>
        /// Writes straight to the current entity by reflection, bypassing the conversion, default
        /// and validation steps of SetValue.
        /// </summary>
        protected void MemberSetValue(IMapEntityCallBackArgs args, IDescriptionMember member, object value)
        {
            if (args == null)
            {
                throw new OxArgumentNullException("args");
            }
            if (member == null)
            {
                throw new OxArgumentNullException("member");
            }

            ReflexionUtils.SetValue(args.CurrentEntity, member.MemberInfos, value);
        }
    }
}
