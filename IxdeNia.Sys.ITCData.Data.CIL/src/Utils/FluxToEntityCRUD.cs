/*
 * Holds what one load needs: the source, the destination, the DTypeInfoContratCIL, a sender, and a
 * row reader that the subclass builds from the source. Loader loops take it as
 * IITCArgsNewinstanceCIL and pull rows from Reader. They create each business object through
 * NewInstanceMetier, which forwards the sender to the decorator, and fill it through the
 * decorator. Disposal releases the reader and, unless the decorator was tagged Reference, the
 * decorator too.
 */
using System;
using IxdeNia.Sys.Interfaces;
using IxdeNia.Sys.Utils;

namespace IxdeNia.Sys.ITCData.Data.CIL.Utils
{
    [Serializable]
    internal abstract class FluxToEntityCRUD<Source, Dest> : ITCObject, IITCFluxToEntityCRUD<Source,Dest>, IITCArgsNewinstanceCIL, IITCNewinstanceCIL
    {
        protected abstract ReaderFluxData CreateReader(Source datasSource);
        #region Private Fields
        private Source datasSource;
        private Dest destination;
        private DTypeInfoContratCIL decorator;
        private Object sender;
        private ReferenceInstanceClassType refTypeDecorator;
        private ReaderFluxData _Reader;
        #endregion
        #region Dispose
        protected override void ExpliciteDispose()
        {
            try
            {
                // A decorator tagged Reference is not disposed here, so whoever created it must
                // dispose it. Every other tag makes this context dispose it.
                if (refTypeDecorator != ReferenceInstanceClassType.Reference)
                    decorator.Dispose();

                sender = null;
                destination = default(Dest);
                decorator = null;

                // The finally block runs the base disposal even if disposing the reader throws.
                _Reader.Dispose();
                _Reader = null;
            }
            finally
            {
                base.ExpliciteDispose();
            }
        }
        #endregion 
        #region Public Properties
        public ReaderFluxData Reader
        {
            get { return _Reader; }
        }
        public Object NewInstanceMetier()
        {
            return decorator.NewInstanceMetier(sender);
        }

        public CRUD NewInstanceMetier<CRUD>()
        {
            return decorator.NewInstanceMetier<CRUD>(sender);
        }

        public Object Sender
        {
            get { return sender; }
        }

        public Source DatasSource
        {
            get { return datasSource; }
        }

        public Dest Destination
        {
            get { return destination; }
        }

        internal DTypeInfoContratCIL Decorator
        {
            get { return decorator; }
        } 
        #endregion

        #region Constructeurs
        protected FluxToEntityCRUD(Source datas, Dest destination, DTypeInfoContratCIL decorator, ReferenceInstanceClassType refType, Object sender)
        {
            this.datasSource = datas;
            this.destination = destination;
            this.decorator = decorator;
            this.sender = sender;
            // CreateReader is a virtual call made from the base constructor. An override therefore
            // runs before the subclass constructor body and before refTypeDecorator is set, so it
            // must rely only on its argument.
            _Reader = CreateReader(datas);
            refTypeDecorator = refType;
        } 
        #endregion

        public ReferenceInstanceClassType RefTypeDecorator
        {
            get { return refTypeDecorator; }
        }

        public bool IsReusable
        {
            get { return false; }
        }
        /// <summary>
        /// An internal property cannot implement an interface member implicitly, so the interface's
        /// Decorator is implemented explicitly and returns the same field.
        /// </summary>
        DTypeInfoContratCIL IITCArgsNewinstanceCIL.Decorator
        {
            get { return decorator; }
        }
    }
}
