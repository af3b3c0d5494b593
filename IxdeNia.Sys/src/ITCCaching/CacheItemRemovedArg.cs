/*
 * Carries the key, value and removal reason of a removed cache entry to removal handlers. The
 * public constructor fills all three values, and the protected setters leave later changes to this
 * class and its subclasses.
 */
using System;


namespace IxdeNia.Sys.ITCCaching
{
    [Serializable]
    public class CacheItemRemovedArg : ITCObject, ICacheItemRemovedArg
    {
        #region Properties

        public String Key
        {
            get;
            protected set;   
        }

        public Object Value
        {
            get;
            protected set;
        }

        public ITCCacheItemRemovedReason Reason
        {
            get;
            protected set;
        }



        #endregion

        #region Constructeur

        public CacheItemRemovedArg(String key, object value, ITCCacheItemRemovedReason reason)
        {
            this.Key = key;
            this.Value = value;
			this.Reason = reason;
        }

        /// <summary>
        /// Leaves Key and Value null and Reason at its default value, for subclasses that set them
        /// through the protected setters.
        /// </summary>
        protected CacheItemRemovedArg()
        {
            
        }

        #endregion


    }
}
