/*
 * Option and result types for file and directory utilities. They cover error codes, which file
 * timestamps to save or compare, and how finely two dates are compared. They also cover which file
 * changes to collect and whether copying overwrites. Most are flag enums whose named combinations
 * are built with bitwise OR. Two delegates let callers supply file comparison logic.
 */
using System;
using System.IO;
using IxdeNia.Sys.Interfaces;
namespace IxdeNia.Sys.Utils
{
    /// <summary>
    /// Internal comparer returning an int for two files at the precision given by the
    /// TypeCompareDateTime flags.
    /// </summary>
    internal delegate int CompareDateTimeFileHandler(FileInfo file1, FileInfo file2, TypeCompareDateTime compareToDateTime);    

    [Serializable]
    public enum ErrorFileMode
    {
        /// <summary>
        /// Codes after None are distinct powers of two, from 1 for PathFileNull up to 2048 for
        /// Unknow. Success shares None's value of 0.
        /// </summary>
        None = 0,
        /// <summary>
        /// No error (same as None).
        /// </summary>
        Success = None,
        PathFileNull = 1,
        PathFileEmpty = 2,
        PathFileNotSupported = 4,
        FileNotFound = 8,
        FileAlreadyExists = 16,
        DirectoryNotFound = 32,
        UnauthorizedAccess = 64,
        SecurityError = 128,
        PathTooLong = 256,
        FileModeError = 512,
        IOError = 1024,
        Unknow = 2048,
    }

    [Serializable, Flags]
    public enum SavFileInformations
    {
        None = 0x0,
        /// <summary>
        /// These bits match CompareDateTimeFileInfo: CreationTime 0x1, LastAccessTime 0x2,
        /// LastWriteTime 0x4. So Default is 0x5 and All is 0x7.
        /// </summary>
        CreationTime = 0x1,
        LastWriteTime = 0x4,
        LastAccessTime = 0x2,
        Default = LastWriteTime | CreationTime,
        All = LastWriteTime
            | CreationTime
            | LastAccessTime

    }

    /// <summary>
    /// Each flag adds one date or time part to a comparison. For example, CompareDateTimeP is 0x3F,
    /// year through second. CompareTime is 0x18, hour and minute with no date part. All is 0x7F,
    /// which adds milliseconds.
    /// </summary>
    [Flags]
    public enum TypeCompareDateTime
    {
        Annee   = 0x00000001,
        Mois    = 0x00000002,
        Jour    = 0x00000004,
        Heure   = 0x00000008,
        Minute  = 0x00000010,
        Seconde = 0x00000020,
        MilliSeconde    = 0x00000040,
        CompareDate     = Annee | Mois | Jour,
        CompareTime     = Heure | Minute,
        CompareTimeP    = Heure | Minute | Seconde,
        CompareDateTime = Annee | Mois | Jour | Heure | Minute,
        CompareDateTimeP = Annee | Mois | Jour | Heure | Minute | Seconde,
        /// <summary>
        /// Other names callers use for the same precisions.
        /// </summary>
        Year = Annee,
        Month = Mois,
        Day = Jour,
        Hour = Heure,
        Second = Seconde,
        /// <summary>
        /// Date, DateOnly and dmy all equal CompareDate (0x07). When several names share a value,
        /// Enum.ToString may return any one of them.
        /// </summary>
        Date = CompareDate,
        DateOnly = CompareDate,
        dmy = CompareDate,
        DateTime = CompareDateTime,
        SecondDateTime = CompareDateTimeP,
        /// <summary>
        /// Every part, down to the millisecond.
        /// </summary>
        All = Annee | Mois | Jour | Heure | Minute | Seconde | MilliSeconde
    }

    /// <summary>
    /// Uses the same bit layout as SavFileInformations.
    /// </summary>
    [Serializable, Flags]
    public enum CompareDateTimeFileInfo
    {
        CreationTime = 0x1,
        LastAccessTime = 0x2,
        LastWriteTime = 0x4,
        Default = CreationTime | LastWriteTime,
        /// <summary>
        /// All is 0xFF, which sets every low bit, not only the three defined ones (0x7).
        /// </summary>
        All = 0xFF
    }

    [Serializable, Flags]
    public enum GetFileMethod
    {
        /// <summary>
        /// New is 0, so it contributes no bit. All equals Update | Delete (0x3), and HasFlag(New)
        /// is true for every value.
        /// </summary>
        New = 0x0,
        Update = 0x1,
        Delete = 0x2,
        Default = Update,
        All = New | Update | Delete
    }

    /// <summary>
    /// Not flags: a single mode is chosen among the three.
    /// </summary>
    public enum CopyFileMode
    {
        NoOverwrite = 0,
        OverwriteIsNotReadOnly = 1,
        OverwriteIsReadOnly = 2
    }

    /// <summary>
    /// Caller-supplied test returning a bool for a pair of files.
    /// </summary>
    public delegate bool CompareFileInfo(FileInfo file1, FileInfo file2);
}
