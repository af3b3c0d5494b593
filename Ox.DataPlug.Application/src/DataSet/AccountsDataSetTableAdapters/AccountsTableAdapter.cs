namespace Ox.DataPlug.Application.DataSet.AccountsDataSetTableAdapters {
    using System.Data;
    using System.Diagnostics;
    using System;
    
    
    public partial class AccountsTableAdapter: System.ComponentModel.Component {
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [System.ComponentModel.DataObjectMethodAttribute(System.ComponentModel.DataObjectMethodType.Insert, true)]
        public virtual int Insert(int ID, string Name, string Token, string FirstSourceImagesPath, string FirstSourceImagesRefPath, System.Nullable<bool> VerifyFirstSourceImageSize, System.Nullable<int> FirstSourceImageWidth, System.Nullable<int> FirstSourceImageHeight, System.Nullable<bool> FirstSourceImageJPG, System.Nullable<bool> FirstSourceImageGIF, System.Nullable<bool> FirstSourceImagePNG, System.Nullable<bool> ActivateSecondImagesPath, string SecondSourceImagesPath, string SecondSourceImagesRefPath, System.Nullable<bool> VerifySecondSourceImageSize, System.Nullable<int> SecondSourceImageWidth, System.Nullable<int> SecondSourceImageHeight, System.Nullable<bool> SecondSourceImageJPG, System.Nullable<bool> SecondSourceImageGIF, System.Nullable<bool> SecondSourceImagePNG, System.Nullable<bool> ActivateThirdImagesPath, string ThirdSourceImagesPath, string ThirdSourceImagesRefPath, System.Nullable<bool> VerifyThirdSourceImageSize, System.Nullable<int> ThirdSourceImageWidth, System.Nullable<int> ThirdSourceImageHeight, System.Nullable<bool> ThirdSourceImageGIF, System.Nullable<bool> ThirdSourceImagePNG, System.Nullable<bool> ThirdSourceImageJPG, System.Nullable<bool> CheckDirectoriesImagesFiles, string SageDataSourceName, System.Nullable<bool> SageSaveUserPassword, string SageUserPassword, string SageUserName, System.Nullable<int> SageMapPaymentCheck, System.Nullable<int> SageMapPaymentCC, System.Nullable<int> SageMapPaymentPaypal, System.Nullable<int> SageMapPaymentMisc, System.Nullable<int> SageMapWarehouse, string SageMapGeneralAccount, System.Nullable<bool> ActiveScheduler, string SageMapSpecialInstructions, string SageMapShippingInformation, System.Nullable<bool> SageMapAssignAccount, string SageMapCustomerAccount, string SageMapGlobalDiscountRate, System.Nullable<short> SageMapCategoryDocNumber, string SageMapItemCategoryPrefix, string SageMapItemPrefix, string SageMapCustomerAccountPrefix, string SageSQLServerName, System.Nullable<short> SageSQLAuthType, string SageSQLogin, string SageSQLPassword, string SageSQLDataTable, System.Nullable<bool> SageUpperCaseCustomerData, string SageMapPayingCustomerAccount, System.Nullable<bool> SageMapAssignPayingCustomerAccount, System.Nullable<bool> SageSortOnCategoryCode, string SageMapShippingAddressFloor, string SageMapShippingAddressBuilding, string SageMapShippingAddressStreet, string SageMapShippingAddressCity, string SageMapShippingAddressCountry, string SageMapShippingAddressCountryISOCode, string SageMapShippingAddressCompany, string SageMapShippingAddressFirstName, string SageMapShippingAddressLastName, string SageMapShippingAddressPhone, string SageMapShippingAddressTitle, string SageMapShippingAddressCellPhone, string SageMapShippingAddressEmail, string SageMapShippingAddressOtherInfo, string SageMapShippingAddressZipCode, string SageUKDataFolder, string SageUKUserName, string SageUKUserPassword, System.Nullable<bool> SageUKSaveUserPassword, string SageUKCompany, string SageUKAccountRefPrefix, System.Nullable<bool> RemoveNonExistentProducts, System.Nullable<bool> SchedulerModuleIsActivated, System.Nullable<bool> SageFindCategory, System.Nullable<byte> DiscountRuleComputeMode, System.Nullable<bool> SyncDiscountRuleComputeMode, string Password) {
            this.Adapter.InsertCommand.Parameters[0].Value = ((int)(ID));
            if ((Name == null)) {
                throw new System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.InsertCommand.Parameters[1].Value = ((string)(Name));
            }
            if ((Token == null)) {
                throw new System.ArgumentNullException("Token");
            }
            else {
                this.Adapter.InsertCommand.Parameters[2].Value = ((string)(Token));
            }
            if ((FirstSourceImagesPath == null)) {
                this.Adapter.InsertCommand.Parameters[3].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[3].Value = ((string)(FirstSourceImagesPath));
            }
            if ((FirstSourceImagesRefPath == null)) {
                this.Adapter.InsertCommand.Parameters[4].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[4].Value = ((string)(FirstSourceImagesRefPath));
            }
            if ((VerifyFirstSourceImageSize.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[5].Value = ((bool)(VerifyFirstSourceImageSize.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[5].Value = ((object)(System.DBNull.Value));
            }
            if ((FirstSourceImageWidth.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[6].Value = ((int)(FirstSourceImageWidth.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[6].Value = ((object)(System.DBNull.Value));
            }
            if ((FirstSourceImageHeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[7].Value = ((int)(FirstSourceImageHeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[7].Value = ((object)(System.DBNull.Value));
            }
            if ((FirstSourceImageJPG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[8].Value = ((bool)(FirstSourceImageJPG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[8].Value = ((object)(System.DBNull.Value));
            }
            if ((FirstSourceImageGIF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[9].Value = ((bool)(FirstSourceImageGIF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[9].Value = ((object)(System.DBNull.Value));
            }
            if ((FirstSourceImagePNG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[10].Value = ((bool)(FirstSourceImagePNG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[10].Value = ((object)(System.DBNull.Value));
            }
            if ((ActivateSecondImagesPath.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[11].Value = ((bool)(ActivateSecondImagesPath.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[11].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImagesPath == null)) {
                this.Adapter.InsertCommand.Parameters[12].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[12].Value = ((string)(SecondSourceImagesPath));
            }
            if ((SecondSourceImagesRefPath == null)) {
                this.Adapter.InsertCommand.Parameters[13].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[13].Value = ((string)(SecondSourceImagesRefPath));
            }
            if ((VerifySecondSourceImageSize.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[14].Value = ((bool)(VerifySecondSourceImageSize.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[14].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImageWidth.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[15].Value = ((int)(SecondSourceImageWidth.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[15].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImageHeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[16].Value = ((int)(SecondSourceImageHeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[16].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImageJPG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[17].Value = ((bool)(SecondSourceImageJPG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[17].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImageGIF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[18].Value = ((bool)(SecondSourceImageGIF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[18].Value = ((object)(System.DBNull.Value));
            }
            if ((SecondSourceImagePNG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[19].Value = ((bool)(SecondSourceImagePNG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[19].Value = ((object)(System.DBNull.Value));
            }
            if ((ActivateThirdImagesPath.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[20].Value = ((bool)(ActivateThirdImagesPath.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[20].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImagesPath == null)) {
                this.Adapter.InsertCommand.Parameters[21].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[21].Value = ((string)(ThirdSourceImagesPath));
            }
            if ((ThirdSourceImagesRefPath == null)) {
                this.Adapter.InsertCommand.Parameters[22].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[22].Value = ((string)(ThirdSourceImagesRefPath));
            }
            if ((VerifyThirdSourceImageSize.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[23].Value = ((bool)(VerifyThirdSourceImageSize.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[23].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImageWidth.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[24].Value = ((int)(ThirdSourceImageWidth.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[24].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImageHeight.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[25].Value = ((int)(ThirdSourceImageHeight.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[25].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImageGIF.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[26].Value = ((bool)(ThirdSourceImageGIF.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[26].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImagePNG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[27].Value = ((bool)(ThirdSourceImagePNG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[27].Value = ((object)(System.DBNull.Value));
            }
            if ((ThirdSourceImageJPG.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[28].Value = ((bool)(ThirdSourceImageJPG.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[28].Value = ((object)(System.DBNull.Value));
            }
            if ((CheckDirectoriesImagesFiles.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[29].Value = ((bool)(CheckDirectoriesImagesFiles.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[29].Value = ((object)(System.DBNull.Value));
            }
            if ((SageDataSourceName == null)) {
                this.Adapter.InsertCommand.Parameters[30].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[30].Value = ((string)(SageDataSourceName));
            }
            if ((SageSaveUserPassword.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[31].Value = ((bool)(SageSaveUserPassword.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[31].Value = ((object)(System.DBNull.Value));
            }
            if ((SageUserPassword == null)) {
                this.Adapter.InsertCommand.Parameters[32].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[32].Value = ((string)(SageUserPassword));
            }
            if ((SageUserName == null)) {
                this.Adapter.InsertCommand.Parameters[33].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[33].Value = ((string)(SageUserName));
            }
            if ((SageMapPaymentCheck.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[34].Value = ((int)(SageMapPaymentCheck.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[34].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapPaymentCC.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[35].Value = ((int)(SageMapPaymentCC.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[35].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapPaymentPaypal.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[36].Value = ((int)(SageMapPaymentPaypal.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[36].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapPaymentMisc.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[37].Value = ((int)(SageMapPaymentMisc.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[37].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapWarehouse.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[38].Value = ((int)(SageMapWarehouse.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[38].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapGeneralAccount == null)) {
                this.Adapter.InsertCommand.Parameters[39].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[39].Value = ((string)(SageMapGeneralAccount));
            }
            if ((ActiveScheduler.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[40].Value = ((bool)(ActiveScheduler.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[40].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapSpecialInstructions == null)) {
                this.Adapter.InsertCommand.Parameters[41].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[41].Value = ((string)(SageMapSpecialInstructions));
            }
            if ((SageMapShippingInformation == null)) {
                this.Adapter.InsertCommand.Parameters[42].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[42].Value = ((string)(SageMapShippingInformation));
            }
            if ((SageMapAssignAccount.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[43].Value = ((bool)(SageMapAssignAccount.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[43].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapCustomerAccount == null)) {
                this.Adapter.InsertCommand.Parameters[44].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[44].Value = ((string)(SageMapCustomerAccount));
            }
            if ((SageMapGlobalDiscountRate == null)) {
                this.Adapter.InsertCommand.Parameters[45].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[45].Value = ((string)(SageMapGlobalDiscountRate));
            }
            if ((SageMapCategoryDocNumber.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[46].Value = ((short)(SageMapCategoryDocNumber.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[46].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapItemCategoryPrefix == null)) {
                this.Adapter.InsertCommand.Parameters[47].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[47].Value = ((string)(SageMapItemCategoryPrefix));
            }
            if ((SageMapItemPrefix == null)) {
                this.Adapter.InsertCommand.Parameters[48].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[48].Value = ((string)(SageMapItemPrefix));
            }
            if ((SageMapCustomerAccountPrefix == null)) {
                this.Adapter.InsertCommand.Parameters[49].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[49].Value = ((string)(SageMapCustomerAccountPrefix));
            }
            if ((SageSQLServerName == null)) {
                this.Adapter.InsertCommand.Parameters[50].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[50].Value = ((string)(SageSQLServerName));
            }
            if ((SageSQLAuthType.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[51].Value = ((short)(SageSQLAuthType.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[51].Value = ((object)(System.DBNull.Value));
            }
            if ((SageSQLogin == null)) {
                this.Adapter.InsertCommand.Parameters[52].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[52].Value = ((string)(SageSQLogin));
            }
            if ((SageSQLPassword == null)) {
                this.Adapter.InsertCommand.Parameters[53].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[53].Value = ((string)(SageSQLPassword));
            }
            if ((SageSQLDataTable == null)) {
                this.Adapter.InsertCommand.Parameters[54].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[54].Value = ((string)(SageSQLDataTable));
            }
            if ((SageUpperCaseCustomerData.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[55].Value = ((bool)(SageUpperCaseCustomerData.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[55].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapPayingCustomerAccount == null)) {
                this.Adapter.InsertCommand.Parameters[56].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[56].Value = ((string)(SageMapPayingCustomerAccount));
            }
            if ((SageMapAssignPayingCustomerAccount.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[57].Value = ((bool)(SageMapAssignPayingCustomerAccount.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[57].Value = ((object)(System.DBNull.Value));
            }
            if ((SageSortOnCategoryCode.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[58].Value = ((bool)(SageSortOnCategoryCode.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[58].Value = ((object)(System.DBNull.Value));
            }
            if ((SageMapShippingAddressFloor == null)) {
                this.Adapter.InsertCommand.Parameters[59].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[59].Value = ((string)(SageMapShippingAddressFloor));
            }
            if ((SageMapShippingAddressBuilding == null)) {
                this.Adapter.InsertCommand.Parameters[60].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[60].Value = ((string)(SageMapShippingAddressBuilding));
            }
            if ((SageMapShippingAddressStreet == null)) {
                this.Adapter.InsertCommand.Parameters[61].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[61].Value = ((string)(SageMapShippingAddressStreet));
            }
            if ((SageMapShippingAddressCity == null)) {
                this.Adapter.InsertCommand.Parameters[62].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[62].Value = ((string)(SageMapShippingAddressCity));
            }
            if ((SageMapShippingAddressCountry == null)) {
                this.Adapter.InsertCommand.Parameters[63].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[63].Value = ((string)(SageMapShippingAddressCountry));
            }
            if ((SageMapShippingAddressCountryISOCode == null)) {
                this.Adapter.InsertCommand.Parameters[64].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[64].Value = ((string)(SageMapShippingAddressCountryISOCode));
            }
            if ((SageMapShippingAddressCompany == null)) {
                this.Adapter.InsertCommand.Parameters[65].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[65].Value = ((string)(SageMapShippingAddressCompany));
            }
            if ((SageMapShippingAddressFirstName == null)) {
                this.Adapter.InsertCommand.Parameters[66].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[66].Value = ((string)(SageMapShippingAddressFirstName));
            }
            if ((SageMapShippingAddressLastName == null)) {
                this.Adapter.InsertCommand.Parameters[67].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[67].Value = ((string)(SageMapShippingAddressLastName));
            }
            if ((SageMapShippingAddressPhone == null)) {
                this.Adapter.InsertCommand.Parameters[68].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[68].Value = ((string)(SageMapShippingAddressPhone));
            }
            if ((SageMapShippingAddressTitle == null)) {
                this.Adapter.InsertCommand.Parameters[69].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[69].Value = ((string)(SageMapShippingAddressTitle));
            }
            if ((SageMapShippingAddressCellPhone == null)) {
                this.Adapter.InsertCommand.Parameters[70].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[70].Value = ((string)(SageMapShippingAddressCellPhone));
            }
            if ((SageMapShippingAddressEmail == null)) {
                this.Adapter.InsertCommand.Parameters[71].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[71].Value = ((string)(SageMapShippingAddressEmail));
            }
            if ((SageMapShippingAddressOtherInfo == null)) {
                this.Adapter.InsertCommand.Parameters[72].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[72].Value = ((string)(SageMapShippingAddressOtherInfo));
            }
            if ((SageMapShippingAddressZipCode == null)) {
                this.Adapter.InsertCommand.Parameters[73].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[73].Value = ((string)(SageMapShippingAddressZipCode));
            }
            if ((SageUKDataFolder == null)) {
                this.Adapter.InsertCommand.Parameters[74].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[74].Value = ((string)(SageUKDataFolder));
            }
            if ((SageUKUserName == null)) {
                this.Adapter.InsertCommand.Parameters[75].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[75].Value = ((string)(SageUKUserName));
            }
            if ((SageUKUserPassword == null)) {
                this.Adapter.InsertCommand.Parameters[76].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[76].Value = ((string)(SageUKUserPassword));
            }
            if ((SageUKSaveUserPassword.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[77].Value = ((bool)(SageUKSaveUserPassword.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[77].Value = ((object)(System.DBNull.Value));
            }
            if ((SageUKCompany == null)) {
                this.Adapter.InsertCommand.Parameters[78].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[78].Value = ((string)(SageUKCompany));
            }
            if ((SageUKAccountRefPrefix == null)) {
                this.Adapter.InsertCommand.Parameters[79].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[79].Value = ((string)(SageUKAccountRefPrefix));
            }
            if ((RemoveNonExistentProducts.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[80].Value = ((bool)(RemoveNonExistentProducts.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[80].Value = ((object)(System.DBNull.Value));
            }
            if ((SchedulerModuleIsActivated.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[81].Value = ((bool)(SchedulerModuleIsActivated.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[81].Value = ((object)(System.DBNull.Value));
            }
            if ((SageFindCategory.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[82].Value = ((bool)(SageFindCategory.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[82].Value = ((object)(System.DBNull.Value));
            }
            if ((DiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[83].Value = ((byte)(DiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[83].Value = ((object)(System.DBNull.Value));
            }
            if ((SyncDiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.InsertCommand.Parameters[84].Value = ((bool)(SyncDiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[84].Value = ((object)(System.DBNull.Value));
            }
            if ((Password == null)) {
                this.Adapter.InsertCommand.Parameters[85].Value = ((object)(System.DBNull.Value));
            }
            else {
                this.Adapter.InsertCommand.Parameters[85].Value = ((string)(Password));
            }
            System.Data.ConnectionState previousConnectionState = this.Adapter.InsertCommand.Connection.State;
            if (((this.Adapter.InsertCommand.Connection.State & ConnectionState.Open) 
                        != ConnectionState.Open)) {
                this.Adapter.InsertCommand.Connection.Open();
            }
            try {
                return this.Adapter.InsertCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == ConnectionState.Closed)) {
                    this.Adapter.InsertCommand.Connection.Close();
                }
            }
        }
    }
}
