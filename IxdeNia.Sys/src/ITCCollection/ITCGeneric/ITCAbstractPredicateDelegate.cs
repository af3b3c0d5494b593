/*
 * Adapts a Predicate<Val> delegate into the test of ITCAbstractPredicate; since every Item is a
 * Val, each item goes straight to the delegate.
 */
using System;
using System.Collections.Generic;

namespace IxdeNia.Sys.ITCCollection.ITCGeneric
{
    /// <summary>
    /// Predicate over a list whose condition is a delegate.
    /// </summary>
    [Serializable]
    public abstract class ITCAbstractPredicateDelegate<Item, Val> : ITCAbstractPredicate<Item, Predicate<Val>>
        where Item : Val
    {
        protected ITCAbstractPredicateDelegate(IEnumerable<Item> values, Predicate<Val> fctPredicate)
            : base(fctPredicate, values)
        {
            // A null delegate is refused because FctPredicate calls it on every test without
            // checking.
            if (fctPredicate == null)
                throw new ITCArgNullException("fctPredicate");
        }

        protected override bool FctPredicate(Item val)
        {
            return Value(val);
        }
    }
}
