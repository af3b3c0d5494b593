/*
 * Specializes the generic predicate-delegate base for FileInfo items by passing the sequence and
 * the predicate straight to the base constructor, with no behavior of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using IxdeNia.Sys.ITCCollection.ITCGeneric;

namespace IxdeNia.Sys.ITCIO
{
  [Serializable]
  public sealed class FileInfosPredicateDelegate: ITCAbstractPredicateDelegate<FileInfo, FileInfo>
  {
    public FileInfosPredicateDelegate(IEnumerable<FileInfo> values, Predicate<FileInfo> fctPredicate)
      :base(values, fctPredicate)
    {
    }
  } // FileInfosPredicateDelegate
} // namespace IxdeNia.Sys.ITCIO
