/*
 * Base class for self-tests of an application service over one entity type T. Testing(token)
 * builds an identity from the token, creates a test entity with NewEntity, validates it and then
 * runs the subclass's ProcessTesting. Each step appends an OK or KO entry to one shared
 * StringBuilder report. The protected Do... wrappers call a service delegate, log it through
 * AddInfosReport, turn exceptions into report entries and feed the shared sticky IsError flag.
 * Testing resets that flag at the start of each run. Every AddInfosReport call also raises
 * StepProgressTesting.
 */
using System;
using System.Text;

using IxdeNia.Sys.Utils;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity.Testing;
using Ox.Sys.OxServices.Helpers;

namespace Ox.Sys.OxServices.Entity.Testing
{
    public abstract class AbstractTestingApplicationServices<T> : OxObject, ITestingApplicationServices
        where T : IValnetiaEntity
    {
        #region Privates Members
        /// <summary>
        /// Used only by Testing, to turn the token into an authentication status and identity.
        /// </summary>
        private IFactoryWSIdentity _FactoryWSIdentity;
        /// <summary>
        /// Sticky failure flag behind IsError. Only ClearError sets it back to false.
        /// </summary>
        private bool _IsError;

        #endregion

        #region Constructor
        protected AbstractTestingApplicationServices(IFactoryWSIdentity factoryWSIdentity)
        {
            _FactoryWSIdentity = factoryWSIdentity;

        }
        #endregion
        #region Abstract
        /// <summary>
        /// Subclasses build the entity under test here. Any exception thrown here is caught by
        /// PrivateNewEntity.
        /// </summary>
        protected abstract T NewEntity();
        #endregion

        #region ATestingApplicationServices members

        /// <summary>
        /// Included in the message that ExceptionToResult builds for every exception it reports.
        /// </summary>
        public abstract string Name
        {
            get;
        }


        /// <summary>
        /// Turns an exception from NewEntity into a status-500 result that holds default(T) and the
        /// exception, so Testing can report it as an ordinary failed step.
        /// </summary>
        private IDataResult<T> PrivateNewEntity(StringBuilder report)
        {
            try
            {
                return new DataResultService<T>(NewEntity());
            }
            catch (Exception error)
            {
                return new DataResultService<T>(default(T), 500, "Can not created Entity : " + typeof(T).FullName, error);
            }

        }

        /// <summary>
        /// Callers store the return value as their error flag, so true means the two entities do
        /// not match.
        /// </summary>
        protected abstract bool DoCompareEntity(StringBuilder report, T entity1, T entity2);

        /// <summary>
        /// If either entity is null, this returns true without calling DoCompareEntity. The error
        /// result built for that case is added to the report in the finally block and then freed.
        /// The finally block still runs after the early returns.
        /// </summary>
        private bool _DoCompareEntity(StringBuilder report, T entity1, T entity2)
        {
            IResult result = null;
            try
            {
                if (entity1 == null)
                {
                    result = ResultServiceHelper.NewError("entity1 is null : " + typeof(T).FullName);
                    return true;
                }
                if (entity2 == null)
                {
                    result = ResultServiceHelper.NewError("entity2 is null: " + typeof(T).FullName);
                    return true;
                }
                return DoCompareEntity(report, entity1, entity2);

            }
            finally
            {
                if (ResultServiceHelper.IsError(result))
                {
                    AddInfosReport("Compare " + typeof(T).FullName + " Value", report, result);
                }

                ClassUtils.FreeObject(result);
            }
        }

        /// <summary>
        /// Calls a service that takes only the identity, and logs the call under the delegate's
        /// method name. The data result is returned undisposed, so the caller owns it. After an
        /// exception, null is returned.
        /// </summary>
        protected IDataResult<NT> DoCallApplicationIdentityServicesSet<NT>(StringBuilder report, IWSIdentity identity, ApplicationIdentityServicesSet<NT> serviceGet) 
            where NT : IEntity
        {
            bool error = false;
            IDataResult<NT> proccessResult = null;
            try
            {
                proccessResult = serviceGet(identity);
                error = AddInfosReport(serviceGet.Method.Name, report, proccessResult);
            }
            catch (Exception exception)
            {
                // The exception's result is disposed as soon as it is built, so only its report
                // entry and the error flag remain.
                using (ExceptionToResult("CallApplicationServiceGet : " + serviceGet.Method.Name, report, exception))
                {
                    error = true;

                }
            }

            // Because IsError is sticky, a successful call here does not clear a failure recorded
            // by an earlier step.
            this.IsError = error;

            return proccessResult;
        }

        /// <summary>
        /// The same call-log-catch pattern for an inner service returning any IResult. After an
        /// exception it returns default(TRESULT), which is null for reference types.
        /// </summary>
        protected TRESULT DoCallInnerApplicationServices<NT, TRESULT>(StringBuilder report, IWSIdentity identity, NT entity,
            InnerCallApplicationServices<NT, TRESULT> innerService)
            where NT : IEntity
            where TRESULT : IResult
        {
            bool error = false;
            TRESULT methodResult = default(TRESULT);
            try
            {
                methodResult = innerService(identity, entity);
                error = AddInfosReport(innerService.Method.Name, report, methodResult);

            }
            catch (Exception exception)
            {
                using (ExceptionToResult("CallInnerService : " + innerService.Method.Name, report, exception))
                {
                    error = true;

                }
            }

            this.IsError = error;

            return methodResult;
        }

        /// <summary>
        /// Overload for inner services whose result carries an entity. It returns null after an
        /// exception.
        /// </summary>
        protected IDataResult<TRESULT> DoCallInnerApplicationServices<NT, TRESULT>(StringBuilder report,
            IWSIdentity identity, NT entity, InnerApplicationServices<NT, TRESULT> innerService)
            where NT : IEntity
            where TRESULT : IEntity
        {
            bool error = false;
            IDataResult<TRESULT> proccessResult = null;
            try
            {
                proccessResult = innerService(identity, entity);
                error = AddInfosReport(innerService.Method.Name, report, proccessResult);
                
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("CallInnerService : " + innerService.Method.Name, report, exception))
                {
                    error = true;

                }
            }

            this.IsError = error;

            return proccessResult;
        }

        /// <summary>
        /// Get variant that passes the entity to the service. The result is handed back undisposed,
        /// so the caller owns it.
        /// </summary>
        protected IDataResult<NT> DoCallApplicationServiceGet<NT>(StringBuilder report, IWSIdentity identity, NT entity, 
            ApplicationServicesGet<NT> serviceGet)
            where NT : IEntity
        {
            bool error = false;
            IDataResult<NT> proccessResult = null;
            try
            {
                proccessResult = serviceGet(identity, entity);
                error = AddInfosReport(serviceGet.Method.Name, report, proccessResult);
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("CallApplicationServiceGet : " + serviceGet.Method.Name, report, exception))
                {
                    error = true;

                }
            }

            this.IsError = error;

            return proccessResult;
        }

        /// <summary>
        /// The service returns the stored id as int data. That id is copied into entity.OxId before
        /// the result is logged, so Data is copied even when the result is an error.
        /// </summary>
        protected bool DoCallApplicationServiceSet<NT>(StringBuilder report, IWSIdentity identity, NT entity,
            ApplicationServicesSet<NT> serviceSet)
            where NT : IValnetiaEntity
        {
            bool error = false;

            try
            {

                using (IDataResult<int> proccessResult = serviceSet(identity, entity))
                {
                    entity.OxId = proccessResult.Data;
                    error = AddInfosReport(serviceSet.Method.Name, report, proccessResult);
                }
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("CallApplicationServiceSet : " + serviceSet.Method.Name, report, exception))
                {
                    error = true;

                } 
            }

            this.IsError = error;
            
            return error;
        }

        /// <summary>
        /// Same as the generic overload, but for the class's own entity type T.
        /// </summary>
        protected bool DoCallApplicationServiceSet(StringBuilder report, IWSIdentity identity, T entity,
        ApplicationServicesSet<T> serviceSet)
        {
            bool error = false;

            try
            {

                using (IDataResult<int> proccessResult = serviceSet(identity, entity))
                {
                    entity.OxId = proccessResult.Data;
                    error = AddInfosReport(serviceSet.Method.Name, report, proccessResult);
                }
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("CallApplicationServiceSet : " + serviceSet.Method.Name, report, exception))
                {
                    error = true;

                }
            }

            this.IsError = error;

            return error;
        }

        /// <summary>
        /// Reads the entity back and compares it with the one sent. The returned flag is the
        /// comparison result, which replaces the get's logging flag. A failed get still sets the
        /// sticky IsError, through AddInfosReport.
        /// </summary>
        protected bool DoCallApplicationServiceGet(StringBuilder report, IWSIdentity identity, T entity,
            ApplicationServicesGet<T> serviceGet)
        {
            bool error = false;
            
            try
            {
                using (IDataResult<T> proccessResult = serviceGet(identity, entity))
                {
                    error = AddInfosReport(serviceGet.Method.Name, report, proccessResult);
                    error = _DoCompareEntity(report, entity, proccessResult.Data);
                }
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("DoCallApplicationServiceGet : " + serviceGet.Method.Name, report, exception))
                {
                    error = true; 
                }
            }

            this.IsError = error;
            return error;
        }


        /// <summary>
        /// Round trip: the set call stores the entity, its returned id is copied into the entity,
        /// and then the get call reads it back and compares. The inner try means a failing get is
        /// reported under the get's method name, while the set result is still disposed by its
        /// using block.
        /// </summary>
        protected bool DoCallApplicationServiceSetGet(StringBuilder report, IWSIdentity identity, T entity,
            ApplicationServicesSet<T> serviceSet, ApplicationServicesGet<T> serviceGet)
        {
            bool error = false;

            try
            {
                using (IDataResult<int> proccessResultSet = serviceSet(identity, entity))
                {
                    error = AddInfosReport(serviceSet.Method.Name, report, proccessResultSet);
                    // This must happen before the get call, because the get receives the same
                    // entity and needs the new id.
                    entity.OxId = proccessResultSet.Data;

                    try
                    {
                        using (IDataResult<T> proccessResultGet = serviceGet(identity, entity))
                        {
                            error = AddInfosReport(serviceGet.Method.Name, report, proccessResultGet);
                            error = _DoCompareEntity(report, entity, proccessResultGet.Data);
                        }
                    }
                    catch (Exception exception)
                    {
                        using (ExceptionToResult("DoCallApplicationServiceSetGet : " + serviceGet.Method.Name, report, exception))
                        {
                            error = true;
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                using (ExceptionToResult("DoCallApplicationServiceSetGet : " + serviceSet.Method.Name, report, exception))
                {
                    error = true;
                }
            }

            this.IsError = error;

            return error;
        }


        /// <summary>
        /// Raised once for every AddInfosReport call, with the step name and that step's entry
        /// text.
        /// </summary>
        public event ProcessTestingHandler StepProgressTesting;

        protected virtual void DoProcessTesting(string name, IDataResult<string> resultRepport)
        {
            if (this.StepProgressTesting != null)
            {
                this.StepProgressTesting.Invoke(this, new ProcessTestingArgs(name, resultRepport));
            }
        }

        /// <summary>
        /// Builds a status-500 result that carries the exception, logs it as a report entry, and
        /// then sets its Data to the whole report so far, including that entry.
        /// </summary>
        private IDataResult<string> ExceptionToResult(string nameProcess, StringBuilder report, Exception error)
        {
            DataResultService<string> resultStep1 = new DataResultService<string>(null, 500, nameProcess + " : "+ this.Name,error);
            AddInfosReport(nameProcess, report,resultStep1);

            resultStep1.Data = report.ToString();
            return resultStep1;
        }


        /// <summary>
        /// The setter ignores every assignment once the flag is true. For example, setting true and
        /// then false leaves it true.
        /// </summary>
        protected bool IsError
        {
            get
            {
                return _IsError;
            }
            set
            {
                if (!_IsError)
                {
                    _IsError = value;
                }
            }
        }

        protected void ClearError()
        {
            _IsError = false;
        }


        /// <summary>
        /// Builds one report entry: the step name, then " : OK" or " : KO". On success with status
        /// 300 it adds a Warning section with ErrorDetails. On error it adds ErrorDetails, and
        /// DetailsException when an exception is attached. It returns the sticky IsError, so after
        /// any failure every later call returns true until ClearError is called.
        /// </summary>
        protected virtual bool AddInfosReport(string nameProcess, StringBuilder report, IResult result)
        {
            StringBuilder compileStringBuilder = new StringBuilder();

            compileStringBuilder.Append(nameProcess);

            if (!result.IsError)
            {
                compileStringBuilder.AppendLine(" : OK");
                if (result.StatusCode == 300)
                {
                    compileStringBuilder.AppendLine("Warning :");
                    compileStringBuilder.Append("\t");
                    compileStringBuilder.AppendLine(result.ErrorDetails.StringReplace("\r\n", "\t" + "\r\n"));
                }
            }
            else
            {
                compileStringBuilder.AppendLine(" : KO");
                compileStringBuilder.AppendLine("Error :");
                compileStringBuilder.Append("\t");
                compileStringBuilder.AppendLine(result.ErrorDetails.StringReplace("\r\n", "\t" + "\r\n"));

                if (result.Error != null)
                {
                    compileStringBuilder.AppendLine("Details exception :");
                    compileStringBuilder.Append("\t");
                    compileStringBuilder.AppendLine(result.DetailsException.StringReplace("\r\n", "\t" + "\r\n"));
                }
                
            }


            // Handlers receive only this entry's text, wrapped in a result built from the step's
            // result.
            using (DataResultService<string> processResult = new DataResultService<string>(compileStringBuilder.ToString(), result))
            {
                DoProcessTesting(nameProcess, processResult);
            }

            report.Append(compileStringBuilder.ToString());

            this.IsError = result.IsError;
        
            return this.IsError;
        }


        private IDataResult<string> PrivateProcessTesting(StringBuilder report, IWSIdentity identity,T entity)
        {
            try
            {
                return ProcessTesting(identity,entity);
            }
            catch (Exception exception)
            {
                return ExceptionToResult("Exception to ProcessTesting"  , report, exception);
            }
        }

        protected abstract IDataResult<string> ProcessTesting(IWSIdentity identity, T entity);


        #region ATestingApplicationServices members
        /// <summary>
        /// Ten digits in MMddHHmmss form, from the local clock. Two calls within the same second
        /// return equal strings.
        /// </summary>
        protected virtual string GetAleaString()
        {
            return DateTime.Now.ToString("MMddHHmmss");
        }
    
        /// <summary>
        /// ClearError runs first, so each check in this run sees only this run's failures. Each
        /// early return gives back the report text so far together with the failing step's result.
        /// The using blocks dispose the status, the entity result and the validation result on
        /// every path.
        /// </summary>
        public IDataResult<string> Testing(string token)
        {
            ClearError();

            StringBuilder report = new StringBuilder();
            try
            {
                using (IAuthenticationStatus status = _FactoryWSIdentity.NewIWSIdentity(token))
                {
                    if (!this.AddInfosReport("Build WSIdentity", report, status))
                    {
                        using (IDataResult<T> testEntity = PrivateNewEntity(report))
                        {
                            if (this.AddInfosReport("New Entity : " + typeof(T).FullName, report, testEntity))
                            {
                                return new DataResultService<string>(report.ToString(), testEntity);
                            }
                            using (IResult result1 = ServiceValidatorHelper.ValidateEntity<T>(testEntity.Data))
                            {
                                if (this.AddInfosReport("Validation to Entity : " + typeof(T).FullName, report, result1))
                                {
                                    return new DataResultService<string>(report.ToString(), result1);
                                }

                                // Exceptions from ProcessTesting are caught inside
                                // PrivateProcessTesting and come back as an error result.
                                using (IDataResult<string> processResult = PrivateProcessTesting(report,status.Identity,testEntity.Data))
                                {
                                    report.Append(processResult.Data);

                                    return new DataResultService<string>(report.ToString(), processResult);
                                }
                            }
                        }
                    
                        
                    }
                    // Reached only when building the identity failed.
                    return new DataResultService<string>(report.ToString(), status);

                   
                }
            }
            catch (Exception exception)
            {
                // Catches exceptions that no step wrapper handles, such as those from the identity
                // factory or the validator.
                return ExceptionToResult("Exception to Testing",report, exception);
            }
        }


        #endregion


        #endregion

    }
}
