/*
 * String constants naming version fields: the latest and current version, plus the backup interval
 * in days, the backup date and the backup file.
 */
namespace Ox.CommonCRUDServices.Contracts.Const
{
    public static class VersionFieldsName
    {
        public const string LatestVersion = "LatestVersion";

        public const string CurrentVersion = "CurrentVersion";

        public const string BackupDaysInterval = "BackupDaysInterval";

        public const string BackupDate = "BackupDate";

        public const string BackupFile = "BackupFile";
    }
}
