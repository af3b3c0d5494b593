/*
 * Schema update callbacks that each bring one table of the database to a target shape by sending
 * DDL through the static ITCManagerDriver helpers on args.ManagerDriver. Most classes use two
 * phases: Init counts matching rows in information_schema.columns for one marker column and stores
 * the outcome in the instance field _Exists, then Execute runs its ALTER statements only when that
 * column was not found. For that reason, the same instance must receive Init before Execute. The
 * OrdersBundleDetails and OrdersDetail callbacks have no probe and resize their columns on every
 * Execute. Failures are returned as an error result built from SR.ErrorUpdatingDatabase; what
 * counts as a failure is a zero count from ExecuteNonQuery in most classes and a thrown exception
 * in the Orders one.
 */
#pragma warning disable 1591

namespace Ox.DataPlug.Application.VersX
{
	
	/// <summary>
	/// Adds ProcessID to DiscountRules and then an index over AccountsID, ProcessID and
	/// SentToValnetia. Both steps are skipped when Init found the ProcessID column already present.
	/// </summary>
	internal sealed class _9_92_DataDiscountRulesUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		/// <summary>
		/// Lists the columns in the order AccountsID, ProcessID, SentToValnetia. Because the index
		/// uses ProcessID, it can only succeed after cst_AlterProcessID has added that column.
		/// </summary>
		private const string cst_CreateNewIndex = @"CREATE INDEX IDX_DISCOUNTRULES_ACCOUNTSID_PROCESSID_SENTTOVALNETIA ON DISCOUNTRULES(ACCOUNTSID,PROCESSID,SENTTOVALNETIA)";
		private const string cst_AlterProcessID = @"ALTER TABLE DiscountRules ADD ProcessID [nvarchar](50) NULL";
		/// <summary>
		/// Counts the information_schema.columns rows that match table DiscountRules and column
		/// ProcessID, and Init reads that count as a single scalar. The filter uses the table name
		/// only, not the schema.
		/// </summary>
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'DiscountRules' and Column_Name='ProcessID'";
		
		/// <summary>
		/// Only Init sets this flag, and nothing resets it. If Execute runs on an instance whose
		/// Init was never called, the flag stays false and the ALTER is attempted.
		/// </summary>
		private bool _Exists = false;
		
		public _9_92_DataDiscountRulesUpdate() : base() {}

		/// <summary>
		/// Its only effect is the _Exists flag. It returns OK whatever the probe finds, so a
		/// missing column never fails this phase.
		/// </summary>
		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			// The probe command is built with tr_Update and is disposed when the using block ends.
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				// The `as int?` conversion yields null when the scalar is null or is boxed as a
				// type other than int, such as long. In that case the column counts as absent.
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				// Only a count of exactly 1 marks the column as present. A count of 0 leaves
				// _Exists false, and so does 2, for example when two schemas each hold a
				// DiscountRules table with a ProcessID column.
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			// When the column was found, both the ALTER and the index step are skipped and OK is
			// returned. An index that is missing next to an existing column is therefore not
			// created here.
			if (!_Exists)
			{
				// Runs the commands from CommandList in order and stops at the first one whose
				// ExecuteNonQuery result is exactly 0. Any other value, negative ones included,
				// counts as success. Here the list holds only the ProcessID ALTER.
				foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
				{
					//Si l'execution n'est pas ok, on jette
					if(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
					{
						// Returning here means the index step is never reached, so a failed ALTER
						// never leads to an index on a missing column.
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
					}
				}

				//on tente la création d'index dans un try
				try
				{
					// This command is sent through ExecuteScalar with tr_Select, and its return
					// value is ignored. The only thing that matters is whether it throws, and the
					// catch below swallows every exception.
					using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_CreateNewIndex, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Select))
                    {
						global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, command);
                    }
				}
				catch { }
			}

			// Reached both when the column already existed and when the ALTER succeeded, whether
			// or not the index was created.
			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		/// <summary>
		/// Builds a new list of new command objects on every call, and Execute walks it once.
		/// </summary>
		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> ret = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterProcessID, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return ret;
		}
	}
	
	/// <summary>
	/// Adds ProcessID to TaskRequested and changes ProcessStepTxt to nText, with both steps gated
	/// by the ProcessID probe in Init. Only ProcessID is probed, so a database that already has
	/// ProcessID never gets the ProcessStepTxt change from this class.
	/// </summary>
	internal sealed class _9_92_DataTaskRequestedUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		private const string cst_AlterProcessID = @"ALTER TABLE TaskRequested ADD ProcessID [nvarchar](50) NULL";
		/// <summary>
		/// Changes the type of an existing column. Unlike the ADD, running it again does not depend
		/// on the column being absent, but here it only runs when ProcessID was missing.
		/// </summary>
		private const string cst_AlterProcessStepTxt = @"ALTER TABLE TaskRequested ALTER COLUMN ProcessStepTxt [nText] NULL";
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'TaskRequested' and Column_Name='ProcessID'";
		
		/// <summary>
		/// Same contract as the DiscountRules flag: only Init sets it, and only a count of exactly
		/// 1 makes it true.
		/// </summary>
		private bool _Exists = false;
		
		public _9_92_DataTaskRequestedUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			// Unlike the DiscountRules callback, no index is attempted after these ALTERs.
			if (!_Exists)
			{
				// The commands run in list order. If the ProcessID ALTER returns 0, the error is
				// returned before the ProcessStepTxt ALTER runs, so a partial run leaves
				// ProcessStepTxt untouched.
				foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
				{
					//Si l'execution n'est pas ok, on jette
					if(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
					{
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
					}
				}
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> ret = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterProcessID, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			// This command does not depend on ProcessID, but its second place in the list ties it
			// to the outcome of the first command.
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterProcessStepTxt, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return ret;
		}
	}

	/// <summary>
	/// Adds the nullable bit column HandleOptions to CielSettings when Init did not find it. The
	/// single ALTER runs in a using block instead of going through a command list.
	/// </summary>
	internal sealed class _9_90_DataCielSettingsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		/// <summary>
		/// The probe matches CielSettings by table name only, and the result is read by the same
		/// exact-1 test as the other Init methods.
		/// </summary>
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'CielSettings' and Column_Name='HandleOptions'";

		private bool _Exists = false;
		private const string cst_AlterAddHandleOptions = @"ALTER TABLE CielSettings ADD HandleOptions [bit] NULL";

		public _9_90_DataCielSettingsUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddHandleOptions, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
				{

					// The test is inverted compared with the list-based classes. A non-zero result
					// returns OK at once, while 0 falls out of the using block, which disposes the
					// command, and reaches the error return below.
					if (global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
					}
				}
				return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}

			// Reached only when Init found HandleOptions already present.
			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
	}

	/// <summary>
	/// Follows the same probe-then-ALTER flow as the CielSettings callback, here for
	/// Accounts.EnableDiscountRulesFile.
	/// </summary>
	internal sealed class _9_90_DataAccountsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		/// <summary>
		/// This probe and the one in _9_80_DataAccountsUpdate both target Accounts but check
		/// different columns, so each class adds its own column independently of the other.
		/// </summary>
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='EnableDiscountRulesFile'";
		
		private bool _Exists = false;
		private const string cst_AlterAddEnableDiscountRulesFile = @"ALTER TABLE Accounts ADD EnableDiscountRulesFile bit";

		public _9_90_DataAccountsUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddEnableDiscountRulesFile, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
				{

					// Returning from inside the using block still disposes the command before the
					// OK result reaches the caller.
					if (global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
					}
				}
				return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
	}

	/// <summary>
	/// Adds Accounts.PackConfiguratorEnabled with the same probe-then-ALTER flow. A result of 0
	/// from ExecuteNonQuery yields the error result, and any other value yields OK.
	/// </summary>
	internal sealed class _9_80_DataAccountsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'Accounts' and Column_Name='PackConfiguratorEnabled'";
		
		private bool _Exists = false;
		private const string cst_AlterAddPackConfiguratorEnabled = @"ALTER TABLE Accounts ADD PackConfiguratorEnabled bit";

		public _9_80_DataAccountsUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddPackConfiguratorEnabled, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
				{

					if (global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
					}
				}
				return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
	}

	/// <summary>
	/// Adds the nullable bit column ManageDiscount to SageFRSettings. The step is skipped when Init
	/// counted exactly one matching column.
	/// </summary>
	internal sealed class _9_80_DataSageFRSettingsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		private const string cst_ColumnExists = @"select Count(1) from information_schema.columns where table_name = 'SageFRSettings' and Column_Name='ManageDiscount'";

		private bool _Exists = false;
		private const string cst_AlterAddManageDiscount = @"ALTER TABLE SageFRSettings ADD ManageDiscount [bit] NULL";

		public _9_80_DataSageFRSettingsUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				if (result.HasValue && result == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			if (!_Exists)
			{
				using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddManageDiscount, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
				{

					// A result of 0 counts as failure. The ALTER is not retried, and the error
					// result is returned after the command is disposed.
					if (global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) != 0)
					{
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
					}
				}
				return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}
	}

	/// <summary>
	/// Resizes three option-value columns of OrdersBundleDetails to nvarchar(70) NULL. There is no
	/// probe: Init returns OK without touching the database, and Execute runs all three ALTERs each
	/// time it is called.
	/// </summary>
	internal sealed class _9_80_DataOrderBundleDetailsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		/// <summary>
		/// Each of the three statements sets its column to nvarchar(70) and allows NULL. They do
		/// not depend on each other, so list order only decides which ones have already run when
		/// one fails.
		/// </summary>
		private const string cst_AlterColBundledItemOptionValue1 = @"ALTER TABLE OrdersBundleDetails ALTER COLUMN BundledItemOptionValue1  [nvarchar](70) NULL";
		private const string cst_AlterColBundledItemOptionValue2 = @"ALTER TABLE OrdersBundleDetails ALTER COLUMN BundledItemOptionValue2  [nvarchar](70) NULL";
		private const string cst_AlterColBundledItemOptionValue3 = @"ALTER TABLE OrdersBundleDetails ALTER COLUMN BundledItemOptionValue3  [nvarchar](70) NULL";
		
		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			// Stops at the first command that returns 0. For example, if the Value2 ALTER returns
			// 0, Value1 is already changed and Value3 is not attempted.
			foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
			{
				//Si l'execution n'est pas ok, on jette
				if(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
				{
					return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
				}
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> ret = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColBundledItemOptionValue1, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColBundledItemOptionValue2, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterColBundledItemOptionValue3, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return ret;
		}
	}

	/// <summary>
	/// Adds Orders.Comment as nvarchar(200) NULL when Init did not find it. Unlike the other
	/// callbacks, success is judged by the absence of an exception, not by the row count.
	/// </summary>
	internal sealed class _9_80_DataOrderUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		private bool _Exists = false;		
		private const string cst_ColumnsExists = @"select Count(1) from information_schema.columns where table_name = 'Orders' and Column_Name='Comment'";
		private const string cst_AlterAddComment = @"ALTER TABLE Orders ADD Comment [nvarchar](200) NULL";
		
		public _9_80_DataOrderUpdate() : base() {}

		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			using (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande cmd = new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_ColumnsExists, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update))
			{
				int? result = global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteScalar(args.ManagerDriver, cmd) as int?;
				// Compares result.Value directly, which gives the same outcome as the lifted
				// comparison used in the other Init methods, because HasValue is tested first.
				if(result.HasValue && result.Value == 1)
					_Exists = true;
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			// When Comment already exists, Execute touches nothing and returns OK.
			if (!_Exists)
			{
				//on tente la création de colonnes dans un try car on ne sait pas si ca va avoir un cout à l'installé
				foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
				{
					try
					{
						// The returned count is discarded, so a result of 0 here does not fail the
						// step.
						global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command);
					}
					catch
					{
						// Any exception ends the loop with the error result, and the exception
						// itself is not kept.
						return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
					}
				}
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> cmds = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			cmds.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterAddComment, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return cmds;
		}
	}

	/// <summary>
	/// Widens OrdersBundleDetails.BundledItemName to nvarchar(200) NULL. There is no probe, and the
	/// ALTER runs on every Execute.
	/// </summary>
	internal sealed class _9_75_DataOrderBundleDetailsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		/// <summary>
		/// Alters BundledItemName, and it is the only command CommandList returns.
		/// </summary>
		private const string cst_AlterBundleItemSKU = @"ALTER TABLE OrdersBundleDetails ALTER COLUMN BundledItemName [nvarchar](200) NULL";
		
		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
			{
				//Si l'execution n'est pas ok, on jette
				if(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
				{
					return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
				}
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> ret = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterBundleItemSKU, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return ret;
		}
	}

	/// <summary>
	/// Widens OrdersDetail.ItemName to nvarchar(200) NULL. As in the other probe-free callbacks,
	/// Init does nothing and Execute applies the ALTER on every call.
	/// </summary>
	internal sealed class _9_75_DataOrderDetailsUpdate : global::Ox.Sys.OxServices.Data.VerX.AbstractDbVerXCallBack
	{
		private const string cst_AlterItemName = @"ALTER TABLE OrdersDetail ALTER COLUMN ItemName [nvarchar](200) NULL";
		
		public override global::Ox.Sys.OxServices.Contracts.IResult Init(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{	
			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		public override global::Ox.Sys.OxServices.Contracts.IResult Execute(object sender, global::Ox.Sys.OxServices.Data.VerX.IOxDbVersXCallBackArgs args)
		{
			// With a single command, the loop either returns the error on a 0 result or falls
			// through to OK.
			foreach (global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande command in CommandList())
			{
				//Si l'execution n'est pas ok, on jette
				if(global::IxdeNia.Sys.ITCData.ManagerDrivers.ITCManagerDriver.ExecuteNonQuery(args.ManagerDriver, command) == 0)
				{
					return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewError(global::Ox.DataPlug.Application.Resources.SR.ErrorUpdatingDatabase);
				}
			}

			return global::Ox.Sys.OxServices.Helpers.ResultServiceHelper.NewResultOK();
		}

		private global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> CommandList()
		{
			global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande> ret = new global::System.Collections.Generic.List<global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande>();
			ret.Add(new global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCSQLCommande(cst_AlterItemName, global::System.Data.CommandType.Text, global::IxdeNia.Sys.ITCData.Data.ExpertSQL.ITCTypeRequete.tr_Update));
			return ret;
		}
	}
}
