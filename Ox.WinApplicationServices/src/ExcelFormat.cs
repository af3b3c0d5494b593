/*
 * Lists Xls (0), Xlsx (1) and Csv, which is pinned to value 10.
 */
using System;

namespace Ox.WinApplicationServices
{
    [Serializable]
    public enum ExcelFormat
    {
        Xls,
        Xlsx,
        Csv = 10
    }
}
