/*
 * Base class for predicates that search a private copy of a sequence with the subclass's
 * FctPredicate, which can use Value. Find returns the first match or default(Item), and FindAll
 * returns every match in list order.
 */
using System;
using System.Collections.Generic;
using IxdeNia.Sys.ITCCollection.ITCGeneric;


namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    [Serializable]
	public abstract class ITCAbstractPredicate<Item,Val> :ITCObject,IITCPredicate<Item>
	{
        protected abstract Boolean FctPredicate(Item val);

        private Val value;
        readonly List<Item> _List;
        /// <summary>
        /// When this returns true, which it does unless overridden, Value cannot be set after
        /// construction.
        /// </summary>
        protected virtual Boolean LockValue
        {
            get
            {
                return true;
            } 
        }
        protected Val Value
        {
            get { return this.value; }
            set 
            {
                if (LockValue) throw new ITCException("Value is locked : " + GetType().FullName);
                this.value = value; 
            }
        }

        public Item Find()
        {
            return _List.Find(FctPredicate);
        }

        public Item[] FindAll()
        {
            return _List.FindAll(FctPredicate).ToArray();
        }

        protected ITCAbstractPredicate(IEnumerable<Item> values)
            : this(default(Val), values)
        {
            // The virtual LockValue runs here, so with the default of true this constructor always
            // throws; a subclass that calls it must override LockValue to return false.
            if (LockValue) throw new ITCException("Value is locked : " + GetType().FullName);
        }

        protected ITCAbstractPredicate(Val value, IEnumerable<Item> values)
        {
            if (values == null) throw new ITCArgNullException("value");
            // The items are copied here, so later changes to the source sequence are not seen by
            // Find or FindAll.
            _List = new List<Item>(values); 
            this.value = value;
        }
	}
}
