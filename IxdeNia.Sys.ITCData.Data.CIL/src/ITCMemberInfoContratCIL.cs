/*
 * Abstract root for contract descriptions. It stores the contract type and declares the two steps
 * that subclasses implement: finalisation and IL emission into a context.
 */
#region

using System;
using System.Reflection.Emit;
using IxdeNia.Sys.ITCData.Data.GMap.Interfaces;
using IxdeNia.Sys.ITCData.Data.CIL.Utils;

#endregion

namespace IxdeNia.Sys.ITCData.Data.CIL
{
    public abstract class ITCMemberInfoContratCIL : ITCObject
    {
        /// <summary>
        /// Contract type this description belongs to; it is set only in the constructor.
        /// </summary>
        private System.Type _ContratDataCIL;

        /// <summary>
        /// Subclasses run their checks and build their dependent data here.
        /// </summary>
        protected internal abstract void DoFinalise();

        /// <summary>
        /// Subclasses write their part of the generated method body into the given context.
        /// </summary>
        internal abstract void EmitCodeIL(IITCContextCIL in_ContextCIL);


        public System.Type ContratDataCIL { get { return _ContratDataCIL; } }

        internal ITCMemberInfoContratCIL(System.Type in_ContratDataCIL)
        {
            _ContratDataCIL = in_ContratDataCIL;
        }
    }
}
