/*
 * Event arguments for image transformations are read-only views over a shared
 * ITransformationImageUserState. Start, progress and completion arguments read their values from
 * it on each access, so they show later changes to it; start arguments also carry their own cancel
 * flag and result slot. TransformationImageUserState holds one transformation run: start and
 * current action, mode, progress, argument, collected results, error and cancel flags, and the
 * current image. Copy returns a nested subclass that forwards results, error, cancel, argument and
 * SyncRoot to the original. This lets several copies report into one result list while each keeps
 * its own current action, mode, image, progress and initial-image flag. The error and cancel flags
 * latch: once true, their setters ignore later writes.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using Ox.Sys.ModelException;
using System.Diagnostics;
using Ox.Sys.OxServices.Contracts;
using IxdeNia.Sys;
using IxdeNia.Sys.Interfaces;
#endregion

namespace Ox.Sys.OxServices.OxDrawing
{
    #region----------------Enum

    #endregion ------------Enum





    /// <summary>
    /// Base for all transformation event arguments; each inherited property dereferences the stored
    /// state, so it must not be null.
    /// </summary>
    [DebuggerDisplay("IsInitialImage = {IsInitialImage}; PathFileName = {PathFileName}; StartAction = {StartAction};")]
    public abstract class DoEventTransformationImageArgs : ITCEventArgs
    {
        #region Var
        private ITransformationImageUserState transformationImageUserState;
        #endregion Var
        protected internal ITransformationImageUserState TransformationImageUserState
        {
            get { return transformationImageUserState; }
        }

        #region Public Method
        #region Public Property
        public TransformationImageAction StartAction
        {
            get { return transformationImageUserState.StartAction; }
        }
        public object Argument
        {
            get { return transformationImageUserState.Argument; }
        }
        public TransformationImageAction CurrentAction
        {
            get { return transformationImageUserState.CurrentAction; }
        }
        public Image Source
        {
            // Needs a current image on the state; the state constructor accepts a null image and
            // SetAImage can replace it later.
            get { return transformationImageUserState.CurrentAImage.ImageSource; }
        }
        public string PathFileName
        {
            get { return transformationImageUserState.PathFileName; }
        }
        public bool IsInitialImage
        {
            get { return transformationImageUserState.IsInitialImage; }
        }
        #endregion Public Property

        private DoEventTransformationImageArgs() { }
        protected internal DoEventTransformationImageArgs(ITransformationImageUserState transformationImageUserState)
        {
            this.transformationImageUserState = transformationImageUserState;
        }
        #endregion
    }

    /// <summary>
    /// Completion arguments; Cancelled reads the state's Cancel, which reports false whenever an
    /// error was recorded, so an errored run never also shows as cancelled.
    /// </summary>
    public sealed class DoCompletedEventArgs : DoEventTransformationImageArgs
    {
        #region Public Method
        #region Public Property

        public bool isError { get { return TransformationImageUserState.IsError; } }
        public bool Cancelled { get { return TransformationImageUserState.Cancel; } }
        public Exception Error { get { return TransformationImageUserState.Error; } }
        /// <summary>
        /// Each read returns a fresh array snapshot of the results collected so far.
        /// </summary>
        public IResult[] ResultArray { get { return TransformationImageUserState.Results; } }

        internal DoCompletedEventArgs(ITransformationImageUserState transformationImageUserState) : base(transformationImageUserState) { }

        #endregion
        


        #endregion  
    }

    /// <summary>
    /// Progress arguments; the percentage is passed through as stored, with no range check here.
    /// </summary>
    public sealed class DoProgressTransformationImageArgs : DoEventTransformationImageArgs
    {
        #region Public Method
        #region Public Property

        public OxTransformationMode CurrentTransformationImageMode { get { return TransformationImageUserState.CurrentTransformationMode; } }
        public int ProgressPercentage { get { return TransformationImageUserState.ProgressPercentage; } }


        internal DoProgressTransformationImageArgs(ITransformationImageUserState transformationImageUserState) : base(transformationImageUserState) { }

        #endregion
        #endregion

    }

    /// <summary>
    /// Start arguments; Cancel and ResultAsyncOp are held here, not forwarded to the shared state.
    /// </summary>
    public class DoStartTransformationImageArgs : DoEventTransformationImageArgs
    {
        #region Var
        private Boolean cancel;
        private Object resultAsyncOp;
        #endregion Var
        #region Public Method
        #region Public Property
        /// <summary>
        /// Once true, later assignments, false included, are ignored, so a cancel set by one
        /// handler stays set.
        /// </summary>
        public Boolean Cancel 
        { 
            get { return cancel; } 
            set 
            {
                if (cancel)
                {
                    return;
                }

                cancel = value;
            } 
        }
        public Object ResultAsyncOp
        {
            get { return resultAsyncOp; }
            set { resultAsyncOp = value; }
        }
        #endregion
        internal DoStartTransformationImageArgs(ITransformationImageUserState transformationImageUserState) : base(transformationImageUserState) { }
        #endregion

    }


    #region Event Image transformtion
    #region TransformationImageUserState : OxObject

    /// <summary>
    /// Mutable state of one transformation run, shared by the event arguments built over it.
    /// </summary>
    [DebuggerDisplay("StartAction = {StartAction}; CurrentAction = {CurrentAction}; PathFileName = {PathFileName}; IsSynchronized= {IsSynchronized}")]
    internal class TransformationImageUserState : OxObject, ITransformationImageUserState, IITCSyncClasse
    {
        #region Var
        private OxTransformationMode currentTransformationMode;
        private Object argument;
        /// <summary>
        /// Created in the constructor; copies leave their own field null and reach the owner's list
        /// through the overridden TransformationImageReturn.
        /// </summary>
        private List<IResult> transformationImageReturn;
        private Boolean cancel;
        private TransformationImageAction currentAction;
        private TransformationImageAction startAction;
        private String pathFileName;
        private Exception error;
        /// <summary>
        /// Created on first SyncRoot read and then reused.
        /// </summary>
        private Object internalStaticObjectSync;
        private int progressPercentage;
        private bool isInitialImage;
        /// <summary>
        /// Set by AddResult, by Error and by IsError; none of them clears it.
        /// </summary>
        private bool isError = false;
        private IOxAImage _CurrentAImage;
        #endregion Var


        #region Method Public
        #region Public Property
        public IOxAImage CurrentAImage
        {
            get { return _CurrentAImage; }
        }
        public bool IsInitialImage
        {
            set
            {
                isInitialImage = value;
            }
            get
            {
                return isInitialImage;
            }
        }
        public int ProgressPercentage
        {
            get
            {
                return progressPercentage;
            }
            set
            {
                progressPercentage = value;
            }
        }

        /// <summary>
        /// Virtual so that AddResult in a copy adds to the owner's list, not its own.
        /// </summary>
        protected virtual List<IResult> TransformationImageReturn
        {
            get { return transformationImageReturn; }
        }
        public TransformationImageAction StartAction
        {
            get { return startAction; }
        }
        public String PathFileName
        {
            get { return pathFileName; }
        }
        public virtual TransformationImageAction CurrentAction
        {
            get { return currentAction; }
            set { currentAction = value; }
        }
        public OxTransformationMode CurrentTransformationMode
        {
            get { return currentTransformationMode; }
            set { currentTransformationMode = value; }
        }
        /// <summary>
        /// Error wins: after an error the getter returns false even if cancel was set; for example,
        /// Cancel = true followed by Error = ex gives Cancel == false.
        /// </summary>
        public virtual Boolean Cancel
        {
            get
            {
                if (isError)
                {
                    return false;
                }

                return cancel;
            }
            set
            {
                // Latch: once cancel is true, no write can clear it.
                if (cancel)
                {
                    return;
                }

                cancel = value;
            }
        }
        public virtual IResult[] Results
        {
            get { return transformationImageReturn.ToArray(); }
        }
        public virtual Object Argument
        {
            get { return argument; }
        }
        public virtual Exception Error
        {
            get { return error; }
            // Any assignment, null included, marks the state as errored.
            set
            {
                error = value;
                isError = true;
            }
        }
        public virtual Boolean IsError
        {
            get { return isError; }
            // Latch: once isError is true, assigning false has no effect.
            set
            {
                if (isError)
                {
                    return;
                }

                isError = value;
            }
        }
        #endregion Public Property
        #region Public Void Method
        /// <summary>
        /// Replaces only the image; PathFileName keeps the value taken at construction.
        /// </summary>
        public void SetAImage(IOxAImage aImage)
        {
            _CurrentAImage = aImage;
        }
        #endregion Public Void Method

        #region----------------Cstor

        private TransformationImageUserState() { }
        /// <summary>
        /// PathFileName is copied only when an image is given; the result list starts empty and
        /// CurrentAction starts at None.
        /// </summary>
        public TransformationImageUserState(TransformationImageAction startAction, IOxAImage currentAImage, Object argument)
        {
            this.argument = argument;
            this._CurrentAImage = currentAImage;

            if (currentAImage != null)
            {
                this.pathFileName = currentAImage.PathFileName;
            }

            transformationImageReturn = new List<IResult>();
            this.startAction = startAction;
            currentAction = TransformationImageAction.None;
        }
        #endregion ---------CStor

        /// <summary>
        /// Object initializer sets the new instance's private fields, which is allowed because the
        /// nested type lies inside this class. Progress, the initial-image flag and the argument
        /// are not copied; the argument is instead read through the owner.
        /// </summary>
        public TransformationImageUserState Copy()
        {
            return new OwnerTransformationImageUserState(this)
            {
                pathFileName = this.pathFileName,
                _CurrentAImage = this._CurrentAImage,
                startAction = this.startAction,
                currentTransformationMode = this.currentTransformationMode,
                currentAction = this.currentAction
            };
        }

        /// <summary>
        /// Adds the result, then marks the state errored if that result reports an error; isError
        /// is set directly, so the latch in IsError does not matter here.
        /// </summary>
        public virtual void AddResult(IResult result)
        {
            TransformationImageReturn.Add(result);

            if (result.IsError)
            {
                isError = true;
            }
        }
        public virtual object SyncRoot
        {
            get
            {
                if (internalStaticObjectSync == null)
                {
                    // CompareExchange stores a new object only while the field is still null, so
                    // racing threads all end up with the same lock object.
                    System.Threading.Interlocked.CompareExchange(ref internalStaticObjectSync, new Object(), null);
                }
                return internalStaticObjectSync;
            }
        }
        /// <summary>
        /// The original reports false; copies report true.
        /// </summary>
        public virtual bool IsSynchronized
        {
            get { return false; }
        }
        #endregion Method Public

        #region Internal Class
        /// <summary>
        /// Copy returned by Copy(); it forwards shared data to its owner and keeps per-copy fields
        /// itself.
        /// </summary>
        private sealed class OwnerTransformationImageUserState : TransformationImageUserState
        {
            #region Var
            private TransformationImageUserState owner;
            #endregion Var

            #region Public Members
            #region Public Property
            /// <summary>
            /// Points the list used by the inherited AddResult at the owner's list.
            /// </summary>
            protected override List<IResult> TransformationImageReturn
            {
                get { return owner.TransformationImageReturn; }
            }
            public override Exception Error
            {
                get { return owner.Error; }
                set
                {
                    // Locks the owner's SyncRoot, so writes from different copies of one owner are
                    // serialized against each other.
                    lock (SyncRoot)
                    {
                        owner.Error = value;
                    }
                }
            }
            public override bool IsError
            {
                // The getter reads the owner's flag, so an error set through the copy or the
                // owner is seen here.
                get { return owner.IsError; }
                set
                {
                    lock (SyncRoot)
                    {
                        owner.IsError = value;
                    }
                }
            }
            public override object Argument
            {
                get 
                {
                    lock (SyncRoot)
                    {
                        return owner.Argument;
                    }
                }
            }
            public override bool Cancel
            {
                // Getters for Cancel, Error and IsError read the owner without taking the lock;
                // Argument and Results take it.
                get { return owner.Cancel; }
                set 
                {
                    lock (SyncRoot)
                    {
                        owner.Cancel = value;
                    }
                }
            }
            public override object SyncRoot
            {
                // All copies of one owner share one lock; a copy of a copy reaches the root's lock
                // through the chain of owners.
                get { return owner.SyncRoot; }
            }
            public override bool IsSynchronized
            {
                get { return true; }
            }
            public override IResult[] Results
            {
                get 
                {
                    lock (SyncRoot)
                    {
                        return owner.Results;
                    }
                }
            }
            #endregion
            #region Public Method
            public override void AddResult(IResult result)
            {
                lock (SyncRoot)
                {
                    owner.AddResult(result);
                }
            }
            #endregion

            #region Builder

            /// <summary>
            /// Implicitly runs the private base constructor, so the copy's own fields start at
            /// their defaults until Copy fills them.
            /// </summary>
            public OwnerTransformationImageUserState(TransformationImageUserState owner)
            {
                this.owner = owner;
            }
            #endregion


            #endregion
        }
        #endregion Internal Class
    }
    #endregion

    #endregion




}
