/*
 * Lists the keys for download queue entries: type, OxID, source URL, relative path file name,
 * request and upload dates, process step and error code, each value equal to its identifier.
 */
using System;

namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class DownloadQueueFieldsName
    {
        public const String DownloadType = "DownloadType";
        public const String OxID = "OxID";
        public const String SrcURL = "SrcURL";
        public const String RelPathFileName = "RelPathFileName";
        public const String DateRequest = "DateRequest";
        public const String DateUploaded = "DateUploaded";
        public const String ProcessStep = "ProcessStep";
        public const String ErrorCode = "ErrorCode";
    }
}
