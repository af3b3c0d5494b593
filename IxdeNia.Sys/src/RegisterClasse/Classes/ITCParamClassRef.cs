using System;

namespace IxdeNia.Sys.RegisterClasse.Classes
{
    /// <summary>
    /// Parameter handed to a class when it is created, with the object that asked for it.
    /// </summary>
    [Serializable]
    public sealed class ITCParamClassRef : ITCObject, IITCParamRef
    {
        private readonly object sender;
        private object param;

        public ITCParamClassRef(object sender, object param)
        {
            this.sender = sender;
            this.param = param;
        }

        public object Sender
        {
            get { return sender; }
        }

        public object Param
        {
            get { return param; }
            set { param = value; }
        }
    }
}
