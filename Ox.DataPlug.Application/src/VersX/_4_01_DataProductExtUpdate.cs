/*
 * Migrates the ProductsExt table in place by running a fixed sequence of SQL text commands through
 * the driver passed in the callback arguments. Init first adds two NVARCHAR(100) web block columns
 * and eleven nullable float columns. It then copies each current price and the tax rate into one
 * of those new columns, and finally drops the eleven original columns. Each add and each drop runs
 * only if the step before it returned a nonzero value from ITCManagerDriver.ExecuteNonQuery, so
 * the first zero result stops the chain and the method returns the database update error. The copy
 * steps must run after the adds and before the drops, because they read the old columns and write
 * the new ones.
 */
namespace Ox.DataPlug.Application.VersX
{
  using Ox.DataPlug.Application.Resources;
  using IxdeNia.Sys.ITCData.Data.ExpertSQL;
  using IxdeNia.Sys.ITCData.ManagerDrivers;
  using Ox.Sys.OxServices.Data.VerX;
  using Ox.Sys.OxServices.Helpers;
  using System.Data;

  /// <summary>
  /// Holds no instance state: every SQL statement is a compile-time constant and Init receives its
  /// driver through args, so what happens depends only on those arguments and on the current shape
  /// of the database.
  /// </summary>
  internal sealed class _4_01_DataProductExtUpdate : AbstractDbVerXCallBack
  {
    #region Attributes

    #region Alter Database

    /// <summary>
    /// The two web block columns are the only text columns added, each NVARCHAR(100) and nullable.
    /// Unlike the price columns, nothing later in Init fills them, so after the migration every
    /// existing row holds NULL in both.
    /// </summary>
    private const string cst_AlterAddDescriptionWebBlock = "ALTER TABLE ProductsExt ADD DescriptionWebBlock [NVARCHAR](100) NULL";
    private const string cst_AlterAddLongDescriptionWebBlock = "ALTER TABLE ProductsExt ADD LongDescriptionWebBlock [NVARCHAR](100) NULL";
    /// <summary>
    /// Five obsolete VAT-included price slots, numbered 1 to 5. All are nullable floats, which lets
    /// SQL Server add them to a table that already has rows without supplying a default value.
    /// </summary>
    private const string cst_AlterAddObsoletePrice1VATIncluded = "ALTER TABLE ProductsExt ADD ObsoletePrice1VATIncluded  [float] NULL";
    private const string cst_AlterAddObsoletePrice2VATIncluded = "ALTER TABLE ProductsExt ADD ObsoletePrice2VATIncluded  [float] NULL";
    private const string cst_AlterAddObsoletePrice3VATIncluded = "ALTER TABLE ProductsExt ADD ObsoletePrice3VATIncluded  [float] NULL";
    private const string cst_AlterAddObsoletePrice4VATIncluded = "ALTER TABLE ProductsExt ADD ObsoletePrice4VATIncluded  [float] NULL";
    private const string cst_AlterAddObsoletePrice5VATIncluded = "ALTER TABLE ProductsExt ADD ObsoletePrice5VATIncluded  [float] NULL";
    /// <summary>
    /// The same five slots for VAT-excluded prices, again nullable float, paired one-to-one with
    /// the VAT-included set above.
    /// </summary>
    private const string cst_AlterAddObsoletePrice1VATExcluded = "ALTER TABLE ProductsExt ADD ObsoletePrice1VATExcluded [float] NULL";
    private const string cst_AlterAddObsoletePrice2VATExcluded = "ALTER TABLE ProductsExt ADD ObsoletePrice2VATExcluded [float] NULL";
    private const string cst_AlterAddObsoletePrice3VATExcluded = "ALTER TABLE ProductsExt ADD ObsoletePrice3VATExcluded [float] NULL";
    private const string cst_AlterAddObsoletePrice4VATExcluded = "ALTER TABLE ProductsExt ADD ObsoletePrice4VATExcluded [float] NULL";
    private const string cst_AlterAddObsoletePrice5VATExcluded = "ALTER TABLE ProductsExt ADD ObsoletePrice5VATExcluded [float] NULL";
    /// <summary>
    /// Nullable float column that receives the current TaxRateValue before that column is dropped.
    /// </summary>
    private const string cst_AlterAddObsoleteTaxRateValue = "ALTER TABLE ProductsExt ADD ObsoleteTaxRateValue [float] NULL";

    /// <summary>
    /// Copy statements: despite the AlterSet prefix these are UPDATEs with no WHERE clause, so each
    /// touches every row of ProductsExt. Numbering shifts by one between source and target: the
    /// unnumbered PriceVATIncluded goes to ObsoletePrice1VATIncluded, Price1VATIncluded to
    /// ObsoletePrice2VATIncluded, and so on up to Price4VATIncluded into ObsoletePrice5VATIncluded.
    /// For a row with PriceVATIncluded 12.5 and Price1VATIncluded 11, the row afterwards holds
    /// ObsoletePrice1VATIncluded 12.5 and ObsoletePrice2VATIncluded 11.
    /// </summary>
    private const string cst_AlterSetObsoletePrice1VATIncluded = "UPDATE ProductsExt SET ObsoletePrice1VATIncluded = PriceVATIncluded";
    private const string cst_AlterSetObsoletePrice2VATIncluded = "UPDATE ProductsExt set ObsoletePrice2VATIncluded = Price1VATIncluded";
    private const string cst_AlterSetObsoletePrice3VATIncluded = "UPDATE ProductsExt set ObsoletePrice3VATIncluded = Price2VATIncluded";
    private const string cst_AlterSetObsoletePrice4VATIncluded = "UPDATE ProductsExt set ObsoletePrice4VATIncluded = Price3VATIncluded";
    private const string cst_AlterSetObsoletePrice5VATIncluded = "UPDATE ProductsExt set ObsoletePrice5VATIncluded = Price4VATIncluded";
    /// <summary>
    /// VAT-excluded copies follow the same shift, from PriceVATExcluded into slot 1 through
    /// Price4VATExcluded into slot 5. Changing one side of this mapping without the matching drop
    /// list below would either copy from a column that no longer exists or drop one whose values
    /// were never copied.
    /// </summary>
    private const string cst_AlterSetObsoletePrice1VATExcluded = "UPDATE ProductsExt set ObsoletePrice1VATExcluded = PriceVATExcluded";
    private const string cst_AlterSetObsoletePrice2VATExcluded = "UPDATE ProductsExt set ObsoletePrice2VATExcluded = Price1VATExcluded";
    private const string cst_AlterSetObsoletePrice3VATExcluded = "UPDATE ProductsExt set ObsoletePrice3VATExcluded = Price2VATExcluded";
    private const string cst_AlterSetObsoletePrice4VATExcluded = "UPDATE ProductsExt set ObsoletePrice4VATExcluded = Price3VATExcluded";
    private const string cst_AlterSetObsoletePrice5VATExcluded = "UPDATE ProductsExt set ObsoletePrice5VATExcluded = Price4VATExcluded";
    /// <summary>
    /// Copies the tax rate unchanged, one column into one column.
    /// </summary>
    private const string cst_AlterSetObsoleteTaxRateValue = "UPDATE  ProductsExt set ObsoleteTaxRateValue = TaxRateValue";

    /// <summary>
    /// Drop statements for the eleven source columns that the copies above read. After a drop, each
    /// column's data survives only in its obsolete counterpart, so these must stay after the copies
    /// in Init.
    /// </summary>
    private const string cst_AlterDropPriceVATIncluded = "ALTER TABLE ProductsExt DROP column PriceVATIncluded";
    private const string cst_AlterDropPrice1VATIncluded = "ALTER TABLE ProductsExt DROP column Price1VATIncluded";
    private const string cst_AlterDropPrice2VATIncluded = "ALTER TABLE ProductsExt DROP column Price2VATIncluded";
    private const string cst_AlterDropPrice3VATIncluded = "ALTER TABLE ProductsExt DROP column Price3VATIncluded";
    private const string cst_AlterDropPrice4VATIncluded = "ALTER TABLE ProductsExt DROP column Price4VATIncluded";
    /// <summary>
    /// VAT-excluded drops mirror the VAT-included ones, again from the unnumbered column through
    /// Price4.
    /// </summary>
    private const string cst_AlterDropPriceVATExcluded = "ALTER TABLE ProductsExt DROP column PriceVATExcluded";
    private const string cst_AlterDropPrice1VATExcluded = "ALTER TABLE ProductsExt DROP column Price1VATExcluded";
    private const string cst_AlterDropPrice2VATExcluded = "ALTER TABLE ProductsExt DROP column Price2VATExcluded";
    private const string cst_AlterDropPrice3VATExcluded = "ALTER TABLE ProductsExt DROP column Price3VATExcluded";
    private const string cst_AlterDropPrice4VATExcluded = "ALTER TABLE ProductsExt DROP column Price4VATExcluded";
    /// <summary>
    /// Dropped last in Init; only a nonzero result from this statement leads to a success result.
    /// </summary>
    private const string cst_AlterDropTaxRateValue = "ALTER TABLE ProductsExt DROP column TaxRateValue";

    #endregion

    #endregion

    #region Constructors

    /// <summary>
    /// Nothing to initialise here: all the work happens in Init, driven by the arguments passed
    /// there.
    /// </summary>
    public _4_01_DataProductExtUpdate()
    {
    }

    #endregion

    #region Inherited Methods

    /// <summary>
    /// Runs 35 statements in a fixed order: thirteen column adds, then eleven copies, then eleven
    /// drops. Each add and each drop runs only if the previous checked statement returned a nonzero
    /// value, while the copies are not checked. The method returns ResultServiceHelper.NewResultOK
    /// only when the final TaxRateValue drop returns nonzero, and every other path reaches the
    /// error result at the end. No rollback is issued here, so when the chain stops partway, the
    /// statements already executed stay as the driver left them.
    /// </summary>
    public override Ox.Sys.OxServices.Contracts.IResult Init(object sender, IOxDbVersXCallBackArgs args)
    {
      // Each command is wrapped in using and nested inside the previous one, so every command
      // object stays alive until the innermost step finishes or the chain breaks. All of them are
      // then disposed in reverse order as control leaves the blocks, including on the early
      // success return.
      using (ITCSQLCommande sqlAlterAddDescriptionWebBlock = new ITCSQLCommande(cst_AlterAddDescriptionWebBlock, CommandType.Text))
      {
        // A zero result from any checked step skips every later statement, including the copies
        // and drops, and falls through to the error result. For example, if this first add returns
        // 0, none of the 34 remaining statements are sent.
        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddDescriptionWebBlock) != 0)
        {
          using (ITCSQLCommande sqlAlterAddLongDescriptionWebBlock = new ITCSQLCommande(cst_AlterAddLongDescriptionWebBlock, CommandType.Text))
          {
            // Second add. The chain continues in this pattern through the thirteenth add of
            // ObsoleteTaxRateValue, each step nested one level deeper than the last.
            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddLongDescriptionWebBlock) != 0)
            {
              using (ITCSQLCommande sqlAlterAddObsoletePrice1VATIncluded = new ITCSQLCommande(cst_AlterAddObsoletePrice1VATIncluded, CommandType.Text))
              {
                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice1VATIncluded) != 0)
                {
                  using (ITCSQLCommande sqlAlterAddObsoletePrice2VATIncluded = new ITCSQLCommande(cst_AlterAddObsoletePrice2VATIncluded, CommandType.Text))
                  {
                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice2VATIncluded) != 0)
                    {
                      using (ITCSQLCommande sqlAlterAddObsoletePrice3VATIncluded = new ITCSQLCommande(cst_AlterAddObsoletePrice3VATIncluded, CommandType.Text))
                      {
                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice3VATIncluded) != 0)
                        {
                          using (ITCSQLCommande sqlAlterAddObsoletePrice4VATIncluded = new ITCSQLCommande(cst_AlterAddObsoletePrice4VATIncluded, CommandType.Text))
                          {
                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice4VATIncluded) != 0)
                            {
                              using (ITCSQLCommande sqlAlterAddObsoletePrice5VATIncluded = new ITCSQLCommande(cst_AlterAddObsoletePrice5VATIncluded, CommandType.Text))
                              {
                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice5VATIncluded) != 0)
                                {
                                  // VAT-excluded adds start here, in the same order 1 to 5 as the
                                  // VAT-included ones above.
                                  using (ITCSQLCommande sqlAlterAddObsoletePrice1VATExcluded = new ITCSQLCommande(cst_AlterAddObsoletePrice1VATExcluded, CommandType.Text))
                                  {
                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice1VATExcluded) != 0)
                                    {
                                      using (ITCSQLCommande sqlAlterAddObsoletePrice2VATExcluded = new ITCSQLCommande(cst_AlterAddObsoletePrice2VATExcluded, CommandType.Text))
                                      {
                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice2VATExcluded) != 0)
                                        {
                                          using (ITCSQLCommande sqlAlterAddObsoletePrice3VATExcluded = new ITCSQLCommande(cst_AlterAddObsoletePrice3VATExcluded, CommandType.Text))
                                          {
                                            if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice3VATExcluded) != 0)
                                            {
                                              using (ITCSQLCommande sqlAlterAddObsoletePrice4VATExcluded = new ITCSQLCommande(cst_AlterAddObsoletePrice4VATExcluded, CommandType.Text))
                                              {
                                                if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice4VATExcluded) != 0)
                                                {
                                                  using (ITCSQLCommande sqlAlterAddObsoletePrice5VATExcluded = new ITCSQLCommande(cst_AlterAddObsoletePrice5VATExcluded, CommandType.Text))
                                                  {
                                                    if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoletePrice5VATExcluded) != 0)
                                                    {
                                                      // The variable names in this chain do not always
                                                      // match their statements. This one runs the add of
                                                      // ObsoleteTaxRateValue, while the one holding the
                                                      // copy of TaxRateValue is named as an add. The
                                                      // constant passed in is what decides the SQL sent.
                                                      using (ITCSQLCommande sqlAlterObsoleteTaxRateValue = new ITCSQLCommande(cst_AlterAddObsoleteTaxRateValue, CommandType.Text))
                                                      {
                                                        if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterObsoleteTaxRateValue) != 0)
                                                        {
                                                          // From here on the eleven copies run back to back
                                                          // and their return values are discarded. The chain
                                                          // therefore reaches the drops whatever value the
                                                          // copies return, including zero.
                                                          using (ITCSQLCommande sqlAlterSetObsoletePrice1VATIncluded = new ITCSQLCommande(cst_AlterSetObsoletePrice1VATIncluded, CommandType.Text))
                                                          {
                                                            // Must come before the drop of PriceVATIncluded
                                                            // below; reversing the two would make this UPDATE
                                                            // name a column that no longer exists.
                                                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice1VATIncluded);

                                                            using (ITCSQLCommande sqlAlterSetObsoletePrice2VATIncluded = new ITCSQLCommande(cst_AlterSetObsoletePrice2VATIncluded, CommandType.Text))
                                                            {
                                                              ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice2VATIncluded);

                                                              using (ITCSQLCommande sqlAlterSetObsoletePrice3VATIncluded = new ITCSQLCommande(cst_AlterSetObsoletePrice3VATIncluded, CommandType.Text))
                                                              {
                                                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice3VATIncluded);

                                                                using (ITCSQLCommande sqlAlterSetObsoletePrice4VATIncluded = new ITCSQLCommande(cst_AlterSetObsoletePrice4VATIncluded, CommandType.Text))
                                                                {
                                                                  ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice4VATIncluded);

                                                                  using (ITCSQLCommande sqlAlterSetObsoletePrice5VATIncluded = new ITCSQLCommande(cst_AlterSetObsoletePrice5VATIncluded, CommandType.Text))
                                                                  {
                                                                    ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice5VATIncluded);

                                                                    // VAT-excluded copies begin here, with the same
                                                                    // one-slot shift as the VAT-included ones.
                                                                    using (ITCSQLCommande sqlAlterSetObsoletePrice1VATExcluded = new ITCSQLCommande(cst_AlterSetObsoletePrice1VATExcluded, CommandType.Text))
                                                                    {
                                                                      ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice1VATExcluded);

                                                                      using (ITCSQLCommande sqlAlterSetObsoletePrice2VATExcluded = new ITCSQLCommande(cst_AlterSetObsoletePrice2VATExcluded, CommandType.Text))
                                                                      {
                                                                        ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice2VATExcluded);

                                                                        using (ITCSQLCommande sqlAlterSetObsoletePrice3VATExcluded = new ITCSQLCommande(cst_AlterSetObsoletePrice3VATExcluded, CommandType.Text))
                                                                        {
                                                                          ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice3VATExcluded);

                                                                          using (ITCSQLCommande sqlAlterSetObsoletePrice4VATExcluded = new ITCSQLCommande(cst_AlterSetObsoletePrice4VATExcluded, CommandType.Text))
                                                                          {
                                                                            ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice4VATExcluded);

                                                                            using (ITCSQLCommande sqlAlterSetObsoletePrice5VATExcluded = new ITCSQLCommande(cst_AlterSetObsoletePrice5VATExcluded, CommandType.Text))
                                                                            {
                                                                              ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterSetObsoletePrice5VATExcluded);

                                                                              // Last copy. Once it has run, every value that the
                                                                              // drops below remove has already been written into
                                                                              // an obsolete column.
                                                                              using (ITCSQLCommande sqlAlterAddObsoleteTaxRateValue = new ITCSQLCommande(cst_AlterSetObsoleteTaxRateValue, CommandType.Text))
                                                                              {
                                                                                ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterAddObsoleteTaxRateValue);

                                                                                // Drops are checked again. A zero from any of them
                                                                                // stops the chain, leaving the remaining source
                                                                                // columns in place next to their filled obsolete
                                                                                // copies.
                                                                                using (ITCSQLCommande sqlAlterDropPriceVATIncluded = new ITCSQLCommande(cst_AlterDropPriceVATIncluded, CommandType.Text))
                                                                                {
                                                                                  if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPriceVATIncluded) != 0)
                                                                                  {
                                                                                    using (ITCSQLCommande sqlAlterDropPrice1VATIncluded = new ITCSQLCommande(cst_AlterDropPrice1VATIncluded, CommandType.Text))
                                                                                    {
                                                                                      if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice1VATIncluded) != 0)
                                                                                      {
                                                                                        using (ITCSQLCommande sqlAlterDropPrice2VATIncluded = new ITCSQLCommande(cst_AlterDropPrice2VATIncluded, CommandType.Text))
                                                                                        {
                                                                                          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice2VATIncluded) != 0)
                                                                                          {
                                                                                            using (ITCSQLCommande sqlAlterDropPrice3VATIncluded = new ITCSQLCommande(cst_AlterDropPrice3VATIncluded, CommandType.Text))
                                                                                            {
                                                                                              if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice3VATIncluded) != 0)
                                                                                              {
                                                                                                using (ITCSQLCommande sqlAlterDropPrice4VATIncluded = new ITCSQLCommande(cst_AlterDropPrice4VATIncluded, CommandType.Text))
                                                                                                {
                                                                                                  if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice4VATIncluded) != 0)
                                                                                                  {
                                                                                                    // Switches to the VAT-excluded drops; by this point
                                                                                                    // all five VAT-included source columns have been
                                                                                                    // dropped.
                                                                                                    using (ITCSQLCommande sqlAlterDropPriceVATExcluded = new ITCSQLCommande(cst_AlterDropPriceVATExcluded, CommandType.Text))
                                                                                                    {
                                                                                                      if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPriceVATExcluded) != 0)
                                                                                                      {
                                                                                                        using (ITCSQLCommande sqlAlterDropPrice1VATExcluded = new ITCSQLCommande(cst_AlterDropPrice1VATExcluded, CommandType.Text))
                                                                                                        {
                                                                                                          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice1VATExcluded) != 0)
                                                                                                          {
                                                                                                            using (ITCSQLCommande sqlAlterDropPrice2VATExcluded = new ITCSQLCommande(cst_AlterDropPrice2VATExcluded, CommandType.Text))
                                                                                                            {
                                                                                                              if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice2VATExcluded) != 0)
                                                                                                              {
                                                                                                                using (ITCSQLCommande sqlAlterDropPrice3VATExcluded = new ITCSQLCommande(cst_AlterDropPrice3VATExcluded, CommandType.Text))
                                                                                                                {
                                                                                                                  if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice3VATExcluded) != 0)
                                                                                                                  {
                                                                                                                    using (ITCSQLCommande sqlAlterDropPrice4VATExcluded = new ITCSQLCommande(cst_AlterDropPrice4VATExcluded, CommandType.Text))
                                                                                                                    {
                                                                                                                      if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropPrice4VATExcluded) != 0)
                                                                                                                      {
                                                                                                                        // Final statement of the migration.
                                                                                                                        using (ITCSQLCommande sqlAlterDropTaxRateValue = new ITCSQLCommande(cst_AlterDropTaxRateValue, CommandType.Text))
                                                                                                                        {
                                                                                                                          // The only success exit. If this drop returns 0,
                                                                                                                          // control leaves the using blocks without returning
                                                                                                                          // here and reaches the error result, even though
                                                                                                                          // every earlier statement has already run.
                                                                                                                          if (ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, sqlAlterDropTaxRateValue) != 0)
                                                                                                                            return ResultServiceHelper.NewResultOK();
                                                                                                                        }
                                                                                                                      }
                                                                                                                    }
                                                                                                                  }
                                                                                                                }
                                                                                                              }
                                                                                                            }
                                                                                                          }
                                                                                                        }
                                                                                                      }
                                                                                                    }
                                                                                                  }
                                                                                                }
                                                                                              }
                                                                                            }
                                                                                          }
                                                                                        }
                                                                                      }
                                                                                    }
                                                                                  }
                                                                                }
                                                                              }
                                                                            }
                                                                          }
                                                                        }
                                                                      }
                                                                    }
                                                                  }
                                                                }
                                                              }
                                                            }
                                                          }
                                                        }
                                                      }
                                                    }
                                                  }
                                                }
                                              }
                                            }
                                          }
                                        }
                                      }
                                    }
                                  }
                                }
                              }
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }

      // Reached whenever any checked add or drop returns 0. The result carries the
      // SR.ErrorUpdatingDatabase resource string and does not say which step stopped the chain.
      return ResultServiceHelper.NewError(SR.ErrorUpdatingDatabase);
    }
  }
    #endregion
}
