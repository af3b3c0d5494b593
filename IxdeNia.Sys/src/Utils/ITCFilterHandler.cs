/*
 * Predicate deciding for one item whether it passes a filter.
 */
using System;

namespace IxdeNia.Sys.Utils
{
    public delegate Boolean ITCFilterHandler<T>(T item);
}
