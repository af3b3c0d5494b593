/*
 * Base class for query handlers that run either before or after a query. Handler stores the args
 * it receives in a field and dispatches on StepMode to DoHandlerBefore or DoHandlerAfter. The
 * results they return are appended to a List<IResult> kept in args.Context.Tag, and ResultArray
 * reads that list back. Errors have to be signalled through Cancel, not returned. The members that
 * read args work only once Handler has set the field, because it is null until then.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;
using IxdeNia.Sys.Utils;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.ITCData.Data.Query.Classes;
using Ox.Sys.ModelException;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;

namespace Ox.Sys.OxServices.Data.OxTriggers
{
    [Serializable]
    public abstract class OxAbstractHandlerQuery : ITCAbstractHandlerQuery
    {
        /// <summary>
        /// Holds the args of the latest Handler call and is replaced on every call.
        /// </summary>
        private ITCHandlerQueryArgs args;

        /// <summary>
        /// Initialisation d'une nouvelle instance de la classe <see cref="OxAbstractHandlerQuery"/>.
        /// </summary>
        protected OxAbstractHandlerQuery()
        {
            
        }

        protected abstract IResult[] DoHandlerBefore();

        protected abstract IResult[] DoHandlerAfter();


        public IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver ManagerDriver
        {
            get
            {
                return this.args.Context;
            }
        }


        public bool IsBefore
        {
            get
            {
                return this.args.StepMode.Equals(StepExecuteMode.Before);
            }
        }

        public bool IsAfter
        {
            get
            {
                return this.args.StepMode.Equals(StepExecuteMode.After);
            }
        }

        /// <summary>
        /// HandlerParam is cast straight to T, so asking for the wrong type throws
        /// InvalidCastException.
        /// </summary>
        public T GetDataInstance<T>() where T : IData
        {
            return (T)args.HandlerParam;
        }


        /// <summary>
        /// cancel et déclenche une exception MiroVanCancelException
        /// </summary>
        /// <param name="errorResult"></param>
        public void Cancel(IResult errorResult)
        {
            // Only a non-null result with IsError set is accepted. Cancelling sets args.Cancel and
            // stores that result in args.ErrorTag.
            if (errorResult == null)
                throw new Ox.Sys.ModelException.OxArgumentNullException("errorResult");

            if (!errorResult.IsError)
                throw new Ox.Sys.ModelException.OxArgumentException("errorResult not error");
            this.args.Cancel = true;
            this.args.ErrorTag = errorResult;
        }


        /// <summary>
        /// Gets the type of the commande.
        /// </summary>
        /// <value>The type of the commande.</value>
        public ITCTypeRequete  CommandeType
        {
            get { return args.Commande; }
        }

        /// <summary>
        /// Gets the result.
        /// </summary>
        /// <value>The result.</value>
        public IResult[] ResultArray
        {
            get {

                try
                {
                    // Returns a new array copied from the shared list, or null when no results
                    // have been stored yet. A Tag of any other type is reported as
                    // OxHandlerQueryException.
                    if (args.Context.Tag != null)
                        return ((List<IResult>)args.Context.Tag).ToArray();
                    return null;
                }
                catch (InvalidCastException e)
                {
                    throw new OxHandlerQueryException("args.Context.Tag not List<IResult>  : " + args.Context.Tag.GetType().FullName, e);
                }
            }
        }

        /// <summary>
        /// Sealed, so subclasses act only through DoHandlerBefore and DoHandlerAfter. The args must
        /// be stored first, because those methods reach them only through the field.
        /// </summary>
        protected sealed override void Handler(object sender, ITCHandlerQueryArgs args)
        {
            this.args = args;
            IResult[] oxResults = null;
            switch (args.StepMode)
            {
                case StepExecuteMode.Before:
                    oxResults = DoHandlerBefore();
                    break;
                case StepExecuteMode.After:
                    oxResults = DoHandlerAfter();
                    break;
                // Any StepMode other than Before or After is rejected.
                default:
                    throw new OxTechnicalException("StepMode : " + args.StepMode.ToString());
            }

            // Results are kept only when oxResults passes IsElementArray. A single error result
            // throws before anything is appended, so nothing from that batch is stored.
            if (oxResults.IsElementArray())
            {
                foreach (IResult  rest in oxResults)
                {
                    if (rest.IsError)
                        throw new OxHandlerQueryException("Result error not authorized (use Cancel method) : " + rest.ErrorDetails);
                }

                List<IResult> setR = null;
                // The list lives on the context. The first call returning results creates it,
                // sized to its batch, and later calls with the same context append to it.
                if (this.args.Context.Tag != null)
                {
                    try
                    {
                        setR = (List<IResult>)this.args.Context.Tag;
                    }
                    catch (InvalidCastException e)
                    {
                        throw new OxHandlerQueryException("args.Context.Tag not List<IResult>  : " + this.args.Context.Tag.GetType().FullName, e);
                    }
                    
                }
                else
                {
                    setR = new List<IResult>(oxResults.Length);
                    this.args.Context.Tag = setR;

                }
                setR.AddRange(oxResults);
                
            }


        }
    }


    /// <summary>
    /// Thrown for a returned error result, an unknown step mode, or a Context.Tag that is not a
    /// List&lt;IResult&gt;.
    /// </summary>
    [Serializable]
    public class OxHandlerQueryException : OxTechnicalException
    {
        public OxHandlerQueryException() { }
        public OxHandlerQueryException(string message) : base(message) { }
        public OxHandlerQueryException(string message, Exception inner) : base(message, inner) { }
        protected OxHandlerQueryException(
          System.Runtime.Serialization.SerializationInfo info,
          System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
