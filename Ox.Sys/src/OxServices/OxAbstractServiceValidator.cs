#region Using References
using System;
using System.Collections.Generic;

using Ox.Sys.OxServices.Contracts;
using Ox.Sys.ModelException;
#endregion

namespace Ox.Sys.OxServices
{
    #region AbstractServiceValidatorBase<Entity>
    /// <summary>
    /// Classe abstraite servant de base aux validateurs de services.
    /// </summary>
    public abstract class AbstractServiceValidatorBase<Entity> :
                                                OxObject,
                                                IServiceValidator
    {
        #region methods
       
        /// <summary>
        /// Each subclass supplies the list; AddValidateHandler and Validate both use it.
        /// </summary>
        protected abstract  EntityValidateHandlers<Entity>  ValidateHandlers
        {
            get;
        }
        #endregion
        #region virtual methods

        /// <summary>
        /// Definit un comportement. 
        /// False par defaut.
        /// Si à true, le validateur aurat son execution interrompue dès qu'un 'result' est en erreur.
        /// </summary>
        public virtual bool BreakIsError
        {
            get { return false; }
        }
        #endregion

        #region Implémentatio IServiceValidator

        /// <summary>
        /// Permer d'ajouter un validateur au fur et a mesure de sa construction.
        /// </summary>
        /// <param name="handler"></param>
        public void AddValidateHandler(ValidateHandler<Entity, ResultService> handler)
        {
            // A handler already in the list is not added twice.
            if (this.ValidateHandlers.Contains(handler) == false)
            {
                this.ValidateHandlers.Add(handler);
            }
        }

        /// <param name="servicePropertyInfos"></param>
        public virtual bool CanValidate(IServicePropertyInfos servicePropertyInfos)
        {
            return true;
        }
        public virtual IResult Validate(IServicePropertyInfos servicePropertyInfos, object value)
        {
            // value is cast to Entity without a check, so a wrong type throws
            // InvalidCastException.
            if (this.BreakIsError)
            {
                return this.ValidateHandlers.IsValidBreakIsError((Entity)value);
            }
            else
            {
                return this.ValidateHandlers.IsValid((Entity)value);
            }
        }
        #endregion
    }
    #endregion

    #region AbstractValidateHandlers<Entity>
    /// <summary>
    /// Ordered list of checks that write into one shared result; ResultService here is a type
    /// parameter, not the class of that name.
    /// </summary>
    public abstract class AbstractValidateHandlers<Entity,
                                                   ResultService>
                                :
                                    List<ValidateHandler<Entity,
                                                         ResultService>>
                                    where ResultService : IResult, new()
                                     
    {
        #region Constructeur
        protected AbstractValidateHandlers()
            : base()
        {
        }

        protected AbstractValidateHandlers(IEnumerable<ValidateHandler<Entity, ResultService>> collection)
            : base(collection)
        {
        }

        protected AbstractValidateHandlers(int capacity)
            : base(capacity)
        {
        }
        #endregion

        #region methods

        /// <param name="entity"></param>
        public virtual IResult IsValidBreakIsError(Entity entity)
        {
            // Resultat. 
            ResultService result = new ResultService();

            // On fait la boucle sur les validateurs.
            foreach (ValidateHandler<Entity, ResultService> validate in this)
            {
                // Checked before each handler, so the handler that sets the error is the last one
                // run.
                if (result.IsError == true)
                {
                    break;
                }
                // Handlers report by changing the result they are given; their return is ignored.
                validate(entity, result);
            }

            // S'il y a une erreur alors on genere le Sub status a 1002
            if (result.IsError == true)
            {
                ((ISetResult)result).StatusSubCode = 1002;
            }
            // Sub-code 1002 marks any failed validation.
            return result;
        }

        /// <param name="entity"></param>
        public virtual IResult IsValid(Entity entity)
        {
            // Resultat. 
            ResultService result = new ResultService();

            // On fait la boucle sur les validateurs.
            foreach (ValidateHandler<Entity, ResultService> validate in this)
            {
                // Every handler runs even after an error, so later ones may change or add to the
                // result.
                validate(entity, result);
            }

            // S'il y a une erreur alors on genere le Sub status a 1002
            if (result.IsError == true)
            {
                ((ISetResult)result).StatusSubCode = 1002;
            }
            return result;
        }
      #endregion
    } 
    #endregion

    #region AbstractDataValidateHandlers<Entity>
    /// <summary>
    /// Same checks, for results that also carry data.
    /// </summary>
    public abstract class AbstractDataValidateHandlers<Entity,
                                                       DataResultService,
                                                       Data>
                                :
                          AbstractValidateHandlers<Entity, DataResultService>
                                    where DataResultService : IDataResult<Data>, new()
    {
        #region Constructeur
        protected AbstractDataValidateHandlers()
            : base()
        {
        }

        protected AbstractDataValidateHandlers(IEnumerable<ValidateHandler<Entity, DataResultService>> collection)
            : base(collection)
        {
        }

        protected AbstractDataValidateHandlers(int capacity)
            : base(capacity)
        {
        }
        #endregion

    } 
    #endregion
}
