/*
 * Product options as bit flags combined with OR: SaleIfOutOfStock with ShowDaysToship gives 0x06,
 * and None means no option set.
 */
using System;

namespace Ox.CommonApplicationServices
{
    /// <summary>
    /// Gestion des flags produits
    /// </summary>
    [Flags]
    public enum ProductFlags
    {
        None = 0x00,
        Show4OutOfStockonly = 0x01,
        SaleIfOutOfStock = 0x02,
        ShowDaysToship = 0x04,
        ShowInStockNote = 0x10,
        ShowStockLevel = 0x20,
    }
}
