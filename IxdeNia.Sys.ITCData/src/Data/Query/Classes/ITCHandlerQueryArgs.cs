using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.ManagerDrivers;

namespace IxdeNia.Sys.ITCData.Data.Query.Classes
{
    // Arguments passés aux handlers de requête
    public sealed class ITCHandlerQueryArgs : ITCObject
    {
        /// <summary>
        /// Passed to every handler of one query; cancel and errorTag can only be set once.
        /// </summary>
        private readonly ITCManagerDriver context; // Le context d'éxécution de la requête
        private readonly ITCTypeRequete commande; // Le type de commande
        private object handlerParam; // Classe de référence du handler
        private StepExecuteMode stepMode; // Le Temps d'éxecution
        private bool cancel; // Annulation de l'action pour effet de bord ( ne devrait servir que dans les OM->Method pour empêche une intervention avant les handlers )
        private object errorTag; // Le pointeur du méchant

        public object ErrorTag
        {
            get { return errorTag; }
            set
            {
                // Only the first non-null value is kept, so later handlers cannot overwrite the
                // first error tag.
                if (errorTag == null)
                {
                    errorTag = value;
                }
            }
        }


        public bool Cancel
        {
            get { return cancel; }
            // Once set to true, Cancel stays true; assigning false later has no effect.
            set { if (!cancel) cancel = value; }
        }

        public StepExecuteMode StepMode
        {
            get { return stepMode; }
            internal set { stepMode = value; }
        }

        public ITCManagerDriver Context
        {
            get { return this.context; }
        }
        public ITCTypeRequete Commande
        {
            get { return commande; }
        }
        public object HandlerParam
        {
            get { return this.handlerParam; }
            internal set { this.handlerParam = value; }
        }


        internal ITCHandlerQueryArgs(ITCManagerDriver context, ITCTypeRequete commande, object handlerParam, StepExecuteMode step)
        {
            this.context = context;
            this.commande = commande;
            this.handlerParam = handlerParam;
            this.stepMode = step;
        }
    }
}
