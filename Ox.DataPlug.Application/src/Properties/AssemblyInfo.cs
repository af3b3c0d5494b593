using System.Reflection;
using IxdeNia.Sys.RegisterClasse.Classes;
using Ox.Sys.OxComponentModel;
using Ox.DataPlug.Application.Handler;
using Ox.Sys.OxServices.Data.VerX;
using Ox.DataPlug.Application.VersX;

// The tests copy the embedded database file as the program does.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Ox.Tests")]

// The program's version: the local database is upgraded to it (Ox.Sys.OxServices.Data's upgrade service reads the
// file version), and the backup taken before an upgrade is named after it.
[assembly: AssemblyVersion("11.30.0.0")]
[assembly: AssemblyFileVersion("11.30.0.0")]

// The local database's version row, and the backup taken before the upgrade and put back if it
// fails. No transaction around a version's steps: some steps run their own (4.01, 4.71).
[assembly: OxParametersVersXControler(typeof(Ox.WinCRUDServices.DataVersion), GlobalCallBack = typeof(DataPlugGlobalCallBack), StartTransaction = false)]

// The upgrade steps of src/VersX, one attribute a version, run in version order; within a version,
// the steps that create a table come before those that alter it.
[assembly: OxDbVerxCallBack("1.10", typeof(_1_10_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("1.50",
    typeof(_1_50_DataOrdersCreate),
    typeof(_1_50_DataOrdersDetailCreate),
    typeof(_1_50_DataOrdersTaxDetailCreate),
    typeof(_1_50_DataSettingScheduleTaskCreate),
    typeof(_1_50_ConnectorSchemaUpdate),
    typeof(_1_50_DataAccountUpdate),
    typeof(_1_50_DataProductUpdate),
    typeof(_1_50_DataSageSettingScheduleTask),
    typeof(_1_50_DataSchedulerTaskHistory),
    typeof(_1_50_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("1.60", typeof(_1_60_DataOrdersUpdate))]
[assembly: OxDbVerxCallBack("1.70",
    typeof(_1_70_DataShippingTypeCreate),
    typeof(_1_70_DataAccountUpdate),
    typeof(_1_70_DataOrdersUpdate),
    typeof(_1_70_DataProductUpdate))]
[assembly: OxDbVerxCallBack("1.80", typeof(_1_80_DataSyncTablesAnnexeCreate))]
[assembly: OxDbVerxCallBack("1.90",
    typeof(_1_90_DataAccountUpdate),
    typeof(_1_90_DataOrdersUpdate))]
[assembly: OxDbVerxCallBack("2.00",
    typeof(_2_00_DataAccountUpdate),
    typeof(_2_00_DataOrdersUpdate),
    typeof(_2_00_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("3.00",
    typeof(_3_00_DataImageGalleryUpdate),
    typeof(_3_00_DataProductExtUpdate),
    typeof(_3_00_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.01", typeof(_3_01_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("3.17", typeof(_3_17_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("3.50",
    typeof(_3_50_CheckSageSchema),
    typeof(_3_50_DataOrdersUpdate),
    typeof(_3_50_DataProductExtUpdate),
    typeof(_3_50_DataProductUpdate),
    typeof(_3_50_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("3.55", typeof(_3_55_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.56", typeof(_3_56_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.58", typeof(_3_58_DataOrdersUpdate))]
[assembly: OxDbVerxCallBack("3.60", typeof(_3_60_DataProductExtUpdate))]
[assembly: OxDbVerxCallBack("3.63",
    typeof(_3_63_DataProductExtUpdate),
    typeof(_3_63_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.64", typeof(_3_64_DataProductExtUpdate))]
[assembly: OxDbVerxCallBack("3.66", typeof(_3_66_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.67", typeof(_3_67_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("3.68", typeof(_3_68_DataOrdersUpdate))]
[assembly: OxDbVerxCallBack("3.74", typeof(_3_74_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.75", typeof(_3_75_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.76", typeof(_3_76_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.77", typeof(_3_77_DataProductUpdate))]
[assembly: OxDbVerxCallBack("3.78", typeof(_3_78_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("3.79", typeof(_3_79_DataImageGalleryUpdate))]
[assembly: OxDbVerxCallBack("3.80", typeof(_3_80_DataCategoryCreate))]
[assembly: OxDbVerxCallBack("3.90", typeof(_3_90_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("3.91",
    typeof(_3_91_DataOrdersUpdate),
    typeof(_3_91_DataShippingTypeUpdate))]
[assembly: OxDbVerxCallBack("3.92", typeof(_3_92_DataProductUpdate))]
[assembly: OxDbVerxCallBack("4.00",
    typeof(_4_00_DataMappingCountryCreate),
    typeof(_4_00_DataMappingLanguageCreate),
    typeof(_4_00_DataMappingPaymentMethodCreate),
    typeof(_4_00_DataMappingTitleCreate))]
[assembly: OxDbVerxCallBack("4.01",
    typeof(_4_01_DataAccountingItemCategorySettingsCreate),
    typeof(_4_01_DataAccountingJournalCreate),
    typeof(_4_01_DataAccountingPaymentSettingsCreate),
    typeof(_4_01_DataAccountingSettingsCreate),
    typeof(_4_01_DataAccountingTaxSettingsCreate),
    typeof(_4_01_DataAccountingUserCategorySettingsCreate),
    typeof(_4_01_DataDravaTixSettingScheduleTaskCreate),
    typeof(_4_01_DataDravaTixSettingsCreate),
    typeof(_4_01_DataProductPricesCreate),
    typeof(_4_01_DataSageFRSettingScheduleTaskCreate),
    typeof(_4_01_DataSageFRSettingsCreate),
    typeof(_4_01_DataOrdersUpdate),
    typeof(_4_01_DataProductExtUpdate),
    typeof(_4_01_DataProductUpdate),
    typeof(_4_01_DataShippingTypeUpdate),
    typeof(_4_01_DataSyncTablesUpdate),
    typeof(_4_01_DataUserUpdate))]
[assembly: OxDbVerxCallBack("4.13", typeof(_4_13_DataSageUKSettingsCreate))]
[assembly: OxDbVerxCallBack("4.15", typeof(_4_15_DataOrdersDetailUpdate))]
[assembly: OxDbVerxCallBack("4.16", typeof(_4_16_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("4.17",
    typeof(_4_17_DataDravaTixSettings),
    typeof(_4_17_DataPIElectSettingScheduleTaskUpdate),
    typeof(_4_17_DataProductUpdate))]
[assembly: OxDbVerxCallBack("4.18",
    typeof(_4_18_DataOrdersUpdate),
    typeof(_4_18_DataProductUpdate),
    typeof(_4_18_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.19", typeof(_4_19_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.30",
    typeof(_4_30_DataCielSettingScheduleTaskCreate),
    typeof(_4_30_DataCielSettingsCreate),
    typeof(_4_30_DataSageUKSettingScheduleTaskCreate),
    typeof(_4_30_DataAccountUpdate),
    typeof(_4_30_DataOrdersUpdate),
    typeof(_4_30_DataProductUpdate),
    typeof(_4_30_DataUserUpdate))]
[assembly: OxDbVerxCallBack("4.40",
    typeof(_4_40_DataDravaTixItemFamilyExcludeCreate),
    typeof(_4_40_DataDravaTixItemSubFamilyExcludeCreate),
    typeof(_4_40_DataPIElecItemReferencesCreate),
    typeof(_4_40_DataPIElecRestaurantsChoiceCreate),
    typeof(_4_40_DataCielSettingsUpdate),
    typeof(_4_40_DataDravaTixSettingsUpdate),
    typeof(_4_40_DataProductsExtUpdate))]
[assembly: OxDbVerxCallBack("4.50", typeof(_4_50_DataSageUKSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.60", typeof(_4_60_DataProductUpdate))]
[assembly: OxDbVerxCallBack("4.61",
    typeof(_4_61_DataAccountUpdate),
    typeof(_4_61_DataProductUpdate),
    typeof(_4_61_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.62",
    typeof(_4_62_DataOrderDetaislUpdate),
    typeof(_4_62_DataOrdersUpdate),
    typeof(_4_62_DataProductUpdate),
    typeof(_4_62_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.63", typeof(_4_63_DataProductUpdate))]
[assembly: OxDbVerxCallBack("4.71",
    typeof(_4_71_DataSageFRExportOrdersSettingsCreate),
    typeof(_4_71_DataProductUpdate),
    typeof(_4_71_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.72", typeof(_4_72_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.73", typeof(_4_73_DataOrderSourceTypeCreate))]
[assembly: OxDbVerxCallBack("4.74", typeof(_4_74_DataSageFRExportOrdersSettings))]
[assembly: OxDbVerxCallBack("4.81", typeof(_4_81_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.83", typeof(_4_83_DataProductUpdate))]
[assembly: OxDbVerxCallBack("4.86",
    typeof(_4_86_DataSageBESettingScheduleTaskCreate),
    typeof(_4_86_DataSageBESettingsCreate))]
[assembly: OxDbVerxCallBack("4.87", typeof(_4_87_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.88",
    typeof(_4_88_DataOrdersBundleDetailsCreate),
    typeof(_4_88_DataOrdersDetailUpdate))]
[assembly: OxDbVerxCallBack("4.89",
    typeof(_4_89_DataOrdersBundleDetailsUpdate),
    typeof(_4_89_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.90", typeof(_4_90_DataOrdersBundleDetailsUpdate))]
[assembly: OxDbVerxCallBack("4.92",
    typeof(_4_92_DataDiscountRulesCreate),
    typeof(_4_92_DataMigrationSageFRSettingsUpdate),
    typeof(_4_92_DataProductPricesUpdate),
    typeof(_4_92_DataProductUpdate),
    typeof(_4_92_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.93",
    typeof(_4_93_DataSageFRExportOrdersSettingsUpdate),
    typeof(_4_93_DataUserUpdate))]
[assembly: OxDbVerxCallBack("4.95", typeof(_4_95_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("4.96", typeof(_4_96_DataUpdateAppIdSyncTable))]
[assembly: OxDbVerxCallBack("4.97", typeof(_4_97_DataUpdateSageFRSettingScheduleTask))]
[assembly: OxDbVerxCallBack("4.99", typeof(_4_99_SageUKSettingsUpdate))]
[assembly: OxDbVerxCallBack("5.00",
    typeof(_5_00_CreateIndexProductID),
    typeof(_5_00_DataSageFRContactServicesChoiceCreate),
    typeof(_5_00_AlterSageUKSettingsBankRef),
    typeof(_5_00_DataAccountUpdate),
    typeof(_5_00_DataSageFRExportOrdersSettingsUpdate),
    typeof(_5_00_SageUKSettingsUpdate))]
[assembly: OxDbVerxCallBack("5.01", typeof(_5_01_DiscountRulesUpdate))]
[assembly: OxDbVerxCallBack("5.20",
    typeof(_5_20_DataOpenScriptSettingScheduleTaskCreate),
    typeof(_5_20_EBPLastOperationCreate),
    typeof(_5_20_EBPSettingsCreate),
    typeof(_5_20_EBPSettingScheduleTask))]
[assembly: OxDbVerxCallBack("5.30", typeof(_5_30_SchedulerTaskHistoryUpdate))]
[assembly: OxDbVerxCallBack("5.45",
    typeof(_5_45_EBPUserMappingCreate),
    typeof(_5_45_DataSageUKSettingsUpdate),
    typeof(_5_45_EBPUpdateSettings))]
[assembly: OxDbVerxCallBack("5.51", typeof(_5_51_DataSageUKSettingsUpdate))]
[assembly: OxDbVerxCallBack("5.52",
    typeof(_5_52_DataProductUpdate),
    typeof(_5_52_DataUserUpdate))]
[assembly: OxDbVerxCallBack("5.70", typeof(_5_70_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("5.80", typeof(_5_80_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("6.10",
    typeof(_6_10_DataSageFRMapCharacteristicsCreate),
    typeof(_6_10_SageFrSetttingsAlterTable))]
[assembly: OxDbVerxCallBack("6.20", typeof(_6_20_DataSageFRWarehousesCreate))]
[assembly: OxDbVerxCallBack("6.30", typeof(_6_30_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("6.40",
    typeof(_6_40_AddCurrencyCode),
    typeof(_6_40_AddCustomerFamily))]
[assembly: OxDbVerxCallBack("6.50", typeof(_6_50_EBPMapCharacteristicsCreate))]
[assembly: OxDbVerxCallBack("6.60",
    typeof(_6_60_DataSageMuranoExportOrdersSettingsCreate),
    typeof(_6_60_DataSageMuranoMapCharacteristicsCreate),
    typeof(_6_60_DataSageMuranoSettingScheduleTaskCreate),
    typeof(_6_60_DataSageMuranoSettingsCreate),
    typeof(_6_60_DataSageMuranoWarehousesCreate),
    typeof(_6_60_DatSageFRSettingScheduleTaskUpdate),
    typeof(_6_60_DataOrdersUpdate),
    typeof(_6_60_DataProductUpdate),
    typeof(_6_60_DataSageFRExportOrdersSettingsUpdate),
    typeof(_6_60_DataSageFRSettingsUpdate),
    typeof(_6_60_DataUserUpdate))]
[assembly: OxDbVerxCallBack("6.70", typeof(_6_70_EBPSettingsAlterSDKUser))]
[assembly: OxDbVerxCallBack("6.80", typeof(_6_80_DataProductUpdate))]
[assembly: OxDbVerxCallBack("6.90",
    typeof(_6_90_SageMuranoOLCountriesCreate),
    typeof(_6_90_SageMuranoOLLastOperationCreate),
    typeof(_6_90_SageMuranoOLLocalitiesCreate),
    typeof(_6_90_SageMuranoOLRegionsCreate),
    typeof(_6_90_SageMuranoOLSettingsCreate),
    typeof(_6_90_TasksSettingsCreate),
    typeof(_6_90_LastOperationAlter))]
[assembly: OxDbVerxCallBack("7.00",
    typeof(_7_00_DataOrderProgressStatesHistoryCreate),
    typeof(_7_00_DataSageFRProgressStateSettingsCreate),
    typeof(_7_00_EBPFRProgressStateSettingsCreate),
    typeof(_7_00_EBPPriceHistoryCreate),
    typeof(_7_00_ProductLinkedItemsCreate),
    typeof(_7_00_ProductPackagingCreate),
    typeof(_7_00_SalesRepCreate),
    typeof(_7_00_Ciel_RemoveOldConf),
    typeof(_7_00_DataOrdersDetailUpdate),
    typeof(_7_00_DataOrdersUpdate),
    typeof(_7_00_DataSageFRExportOrdersSettingsUpdate),
    typeof(_7_00_DataSageFRSettingScheduleTaskUpdate),
    typeof(_7_00_EBPSettingsAlter),
    typeof(_7_00_UserAddressesUpdate))]
[assembly: OxDbVerxCallBack("7.20",
    typeof(_7_20_DataOrdersUpdate),
    typeof(_7_20_DataSageFROrdersSettingsUpdate),
    typeof(_7_20_DataSageUKSettingsUpdate),
    typeof(_7_20_DataUserUpdate))]
[assembly: OxDbVerxCallBack("7.30",
    typeof(_7_30_CielMultiLang),
    typeof(_7_30_EBPSettingsCorrection))]
[assembly: OxDbVerxCallBack("7.40",
    typeof(_7_40_DataAccountUpdate),
    typeof(_7_40_DataProductPackagingUpdate),
    typeof(_7_40_DataUserUpdate))]
[assembly: OxDbVerxCallBack("7.50",
    typeof(_7_50_CatalogAccessRightsCreate),
    typeof(_7_50_DataOrderDetailItemTaxesCreate),
    typeof(_7_50_DataOrderUpdate),
    typeof(_7_50_DataOrdersTaxDetailUpdate),
    typeof(_7_50_DataProductUpdate),
    typeof(_7_50_DataSageFRExportOrdersSettingsUpdate),
    typeof(_7_50_DataSageFRSettingsUpdate),
    typeof(_7_50_DataUserUpdate),
    typeof(_7_50_ProductPackagingUpdate))]
[assembly: OxDbVerxCallBack("7.52", typeof(_7_52_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("7.53",
    typeof(_7_53_DataOrderUpdate),
    typeof(_7_53_DataUserAdressesUpdate),
    typeof(_7_53_DataUserUpdate))]
[assembly: OxDbVerxCallBack("7.54", typeof(_7_54_DataUserUpdate))]
[assembly: OxDbVerxCallBack("7.55", typeof(_7_55_DataUserUpdate))]
[assembly: OxDbVerxCallBack("7.56", typeof(_7_56_DataOrderUpdate))]
[assembly: OxDbVerxCallBack("7.57", typeof(_7_57_DataAccountUpdate))]
[assembly: OxDbVerxCallBack("7.60", typeof(_7_60_CreateIndexes))]
[assembly: OxDbVerxCallBack("7.72", typeof(_7_72_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("7.73", typeof(_7_73_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("7.80",
    typeof(_7_80_DataProductUpdate),
    typeof(_7_80_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("7.82", typeof(_7_82_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("7.90",
    typeof(_7_90_CielSettingsUpdate),
    typeof(_7_90_DatOrdersBundleDetailsUpdate),
    typeof(_7_90_DataOrderUpdate),
    typeof(_7_90_DataOrdersDetailUpdate),
    typeof(_7_90_DataOrdersTaxDetailUpdate),
    typeof(_7_90_DataProductPackagingUpdate),
    typeof(_7_90_DataProductPrices),
    typeof(_7_90_DataProductUpdate),
    typeof(_7_90_DataSageFRExportOrdersSettingsUpdate),
    typeof(_7_90_DataShippingTypeUpdate),
    typeof(_7_90_DataUserAdressesAlter),
    typeof(_7_90_DataUsersAlter),
    typeof(_7_90_ProductLinkedItemsUpdate),
    typeof(_7_90_TaskSettingsMigration))]
[assembly: OxDbVerxCallBack("7.93",
    typeof(_7_93_DataOrderUpdate),
    typeof(_7_93_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.00",
    typeof(_8_00_CielSettingsUpdate),
    typeof(_8_00_DataOrderUpdate),
    typeof(_8_00_DataSageFRExportOrdersSettingsUpdate),
    typeof(_8_00_DataSageUKSettingsUpdate),
    typeof(_8_00_DataUserAdressesUpdate),
    typeof(_8_00_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("8.10", typeof(_8_10_TaskSettingsMigration))]
[assembly: OxDbVerxCallBack("8.11",
    typeof(_8_11_DataOrdersBundleDetailsUpdate),
    typeof(_8_11_DataOrdersDetailUpdate),
    typeof(_8_11_DataOrdersTaxDetailUpdate))]
[assembly: OxDbVerxCallBack("8.12",
    typeof(_8_12_CielSettingsUpdate),
    typeof(_8_12_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.13", typeof(_8_13_DataProductUpdate))]
[assembly: OxDbVerxCallBack("8.14", typeof(_8_14_DataSageMuranoSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.15", typeof(_8_15_EBPMapCharacAlterColumnSize))]
[assembly: OxDbVerxCallBack("8.30",
    typeof(_8_30_DataAccountsUpdate),
    typeof(_8_30_DataProductsExtUpdate),
    typeof(_8_30_DataProductsUpdate),
    typeof(_8_30_DataSageFRSettingsUpdate),
    typeof(_8_30_DataSageMuranoSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.40",
    typeof(_8_40_DataPaymentTypeCreate),
    typeof(_8_40_DataOrderUpdate),
    typeof(_8_40_DataSageFRExportOrdersSettingsUpdate),
    typeof(_8_40_DataSageMuranoExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.50",
    typeof(_8_50_DataProductTaxClassesCreate),
    typeof(_8_50_DataTaxRatesCreate),
    typeof(_8_50_DataTaxRulesCreate),
    typeof(_8_50_DataUserTaxClassesCreate),
    typeof(_8_50_CielSettingsDropOldColumn),
    typeof(_8_50_DataAccountsUpdate),
    typeof(_8_50_DataOrderDetailsUpdate),
    typeof(_8_50_DataOrderUpdate),
    typeof(_8_50_DataOrdersTaxDetailUpdate),
    typeof(_8_50_DataProductsExtUpdate),
    typeof(_8_50_DataProductsUpdate),
    typeof(_8_50_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.51",
    typeof(_8_51_DataProductsUpdate),
    typeof(_8_51_DataSageFRExportOrdersSettingsUpdate),
    typeof(_8_51_DataSageMuranoExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.65", typeof(_8_65_DataOrderDetailsUpdate))]
[assembly: OxDbVerxCallBack("8.66", typeof(_8_66_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("8.69",
    typeof(_8_69_DataSageFRSettingsUpdate),
    typeof(_8_69_DataTaxRatesUpdate),
    typeof(_8_69_ProgressStateHistoryUpdate))]
[assembly: OxDbVerxCallBack("8.70",
    typeof(_8_70_DataOrderDetailsUpdate),
    typeof(_8_70_DataOrderUpdate),
    typeof(_8_70_DataSageFRExportOrdersSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.00",
    typeof(_9_00_DataOrderBundleDetailsUpdate),
    typeof(_9_00_DataOrderDetailsUpdate),
    typeof(_9_00_DataOrderUpdate),
    typeof(_9_00_DataProductPackagingUpdate),
    typeof(_9_00_DataProductsUpdate),
    typeof(_9_00_DataSageFRExportDocumentsSettingsUpdate),
    typeof(_9_00_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("9.20",
    typeof(_9_20_DataEBPSettingsUpdate),
    typeof(_9_20_DataOrdersTaxDetailUpdate),
    typeof(_9_20_DataSageFRExportDocumentsSettingsUpdate),
    typeof(_9_20_DataTaxRatesUpdate),
    typeof(_9_20_DataUserTaxClassesUpdate),
    typeof(_9_20_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("9.50",
    typeof(_9_50_DataEBPSettingsUpdate),
    typeof(_9_50_DataOrderUpdate),
    typeof(_9_50_DataPaymentTypeUpdate),
    typeof(_9_50_DataSageFRExportDocumentsSettingsUpdate),
    typeof(_9_50_DataSalesRepUpdate),
    typeof(_9_50_DataUsersUpdate))]
[assembly: OxDbVerxCallBack("9.51",
    typeof(_9_51_DataAccountsUpdate),
    typeof(_9_51_DataOrderUpdate))]
[assembly: OxDbVerxCallBack("9.60",
    typeof(_9_60_DataPaymentModelCreate),
    typeof(_9_60_DataTaskRequestedCreate),
    typeof(_9_60_DataOrderUpdate),
    typeof(_9_60_DataProductsUpdate),
    typeof(_9_60_DataSageFRExportOrdersSettingsUpdate),
    typeof(_9_60_DataUsersUpdate),
    typeof(_9_60_DiscountRulesUpdate),
    typeof(_9_60_TasksSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.70",
    typeof(_9_70_DataUserUpdate),
    typeof(_9_70_EBPFRProgressStateSettingsUpdate),
    typeof(_9_70_OrderProgressStatesHistoryUpdate),
    typeof(_9_70_SageFRProgressStateSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.75",
    typeof(_9_75_DataOrderBundleDetailsUpdate),
    typeof(_9_75_DataOrderDetailsUpdate),
    typeof(_9_75_DataProductsExtUpdate))]
[assembly: OxDbVerxCallBack("9.80",
    typeof(_9_80_DataAccountsUpdate),
    typeof(_9_80_DataOrderBundleDetailsUpdate),
    typeof(_9_80_DataOrderUpdate),
    typeof(_9_80_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.90",
    typeof(_9_90_DataAccountsUpdate),
    typeof(_9_90_DataCielSettingsUpdate),
    typeof(_9_90_DataProductsUpdate))]
[assembly: OxDbVerxCallBack("9.91", typeof(_9_91_DataOrderUpdate))]
[assembly: OxDbVerxCallBack("9.92",
    typeof(_9_92_DataDiscountRulesUpdate),
    typeof(_9_92_DataImageGalleryUpdate),
    typeof(_9_92_DataOrderUpdate),
    typeof(_9_92_DataTaskRequestedUpdate))]
[assembly: OxDbVerxCallBack("9.93",
    typeof(_9_93_DataAccountsUpdate),
    typeof(_9_93_DataSageFRExportDocumentsSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.94",
    typeof(_9_94_DataSageFRGlossaryCreate),
    typeof(_9_94_DataSageFRShippingTypeChoiceCreate),
    typeof(_9_94_DataProductsUpdate))]
[assembly: OxDbVerxCallBack("9.95",
    typeof(_9_95_DataSageFRMapDescriptionsCreate),
    typeof(_9_95_DataOrderDetailsUpdate),
    typeof(_9_95_DataSageFRExportDocumentsSettingsUpdate))]
[assembly: OxDbVerxCallBack("9.96",
    typeof(_9_96_DataEBPMapDescriptionsCreate),
    typeof(_9_96_DataAccountsUpdate),
    typeof(_9_96_DataEBPFRProgressStateSettingsUpdate),
    typeof(_9_96_DataSageFRSettingsUpdate))]
[assembly: OxDbVerxCallBack("11.30", typeof(_11_30_DataAccountUpdate))]

// A module of the class registry, whose classes are scanned: the main windows registered as "MAIN"
// and "MAINQUICKCONNECT" (RegisterMainFormAttribute) are found there.
[assembly: AutoRegisterClass(true)]
[assembly: System.Runtime.InteropServices.Guid("3F6C2A8E-1B47-4D9A-8E55-7C0B9D2F4A61")]

// The application-domain handlers of the program: the technical menu's command id, the plug-ins
// installed from the start arguments, the plug-in domains stopped and restarted around a database
// upgrade, and one handler per connector, which loads it when the main window is created.
[assembly: OxAppDomainAuthorizedHandler(true)]
[assembly: OxAppDomainHandlerRegistry(typeof(SetCommandIdHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(CmdInstallPlugInHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(CtrlPlugInVersXHandler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInEBP_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_Ciel_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_OpenScript_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInSageFR_100_c_v3_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInSageFR_100_c_v5_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInSageFR_100_c_v6_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInSageFR_100_c_v7_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugInSageFR_100_c_v8_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageFR_i7_v9_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2017_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2018_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2019_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2020_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2021_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_50_2022_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageUK_200_2021_Handler))]
[assembly: OxAppDomainHandlerRegistry(typeof(LoadPlugIn_SageES_Murano_Handler))]

// The services of the program's application domain: its own (error log, account modules,
// scheduler and view events, the shop's server context that the connector domains take), and
// the system ones of the framework (error-log proxy, remote registration, local database version
// and upgrade), all installed from this entry assembly.
[assembly: OxAutoInstallService]
[assembly: OxInstallService(typeof(Ox.DataPlug.Application.Services._LogErrorAppDomainService))]
[assembly: OxInstallService(typeof(Ox.DataPlug.Application.Services._ModulesService))]
[assembly: OxInstallService(typeof(Ox.DataPlug.Application.Services._SchedulerTaskEventsService))]
[assembly: OxInstallService(typeof(Ox.DataPlug.Application.Services._ViewEventsService))]
[assembly: OxInstallService(typeof(Ox.ProxyApplicationServices.RuntimeServices._InnerProxyService))]
[assembly: OxInstallSysService]
[assembly: Ox.Sys.OxComponentModel.SysServices.OxProxyLogErrorInstaller]
[assembly: Ox.Sys.OxComponentModel.SysServices.OxRemoteRegistrationServiceInstaller]
[assembly: OxVersXServiceInstaller]
[assembly: OxInfoVersXServiceInstaller]

// The program's name, shown as the title of the splash and of the windows (OxForm.TitleApplication).
[assembly: AssemblyTitle("Ox DataPlug")]

// The program's id, sent as AppId with each call to the shop's web services (OxWSInformations.CurrentAppId).
[assembly: Ox.Sys.OxSecurity.OxISVAppId("OXDATAPLUG")]
