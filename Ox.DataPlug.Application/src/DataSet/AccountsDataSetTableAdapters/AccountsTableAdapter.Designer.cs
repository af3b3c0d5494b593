namespace Ox.DataPlug.Application.DataSet.AccountsDataSetTableAdapters {
    /// <summary>
    ///Represents the connection and commands used to retrieve and save data.
    ///</summary>
    public partial class AccountsTableAdapter : global::System.ComponentModel.Component {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "15.0.0.0")]
        [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.TableAdapter")]
        [global::System.ComponentModel.DataObjectMethodAttribute(global::System.ComponentModel.DataObjectMethodType.Update, true)]
        public virtual int Update(int ID, string Name, string Token, string FirstSourceImagesPath, string FirstSourceImagesRefPath, global::System.Nullable<bool> VerifyFirstSourceImageSize, global::System.Nullable<int> FirstSourceImageWidth, global::System.Nullable<int> FirstSourceImageHeight, global::System.Nullable<bool> FirstSourceImageJPG, global::System.Nullable<bool> FirstSourceImageGIF, global::System.Nullable<bool> FirstSourceImagePNG, global::System.Nullable<bool> ActivateSecondImagesPath, string SecondSourceImagesPath, string SecondSourceImagesRefPath, global::System.Nullable<bool> VerifySecondSourceImageSize, global::System.Nullable<int> SecondSourceImageWidth, global::System.Nullable<int> SecondSourceImageHeight, global::System.Nullable<bool> SecondSourceImageJPG, global::System.Nullable<bool> SecondSourceImageGIF, global::System.Nullable<bool> SecondSourceImagePNG, global::System.Nullable<bool> ActivateThirdImagesPath, string ThirdSourceImagesPath, string ThirdSourceImagesRefPath, global::System.Nullable<bool> VerifyThirdSourceImageSize, global::System.Nullable<int> ThirdSourceImageWidth, global::System.Nullable<int> ThirdSourceImageHeight, global::System.Nullable<bool> ThirdSourceImageGIF, global::System.Nullable<bool> ThirdSourceImagePNG, global::System.Nullable<bool> ThirdSourceImageJPG, global::System.Nullable<bool> CheckDirectoriesImagesFiles, string SageDataSourceName, global::System.Nullable<bool> SageSaveUserPassword, string SageUserPassword, string SageUserName, global::System.Nullable<int> SageMapPaymentCheck, global::System.Nullable<int> SageMapPaymentCC, global::System.Nullable<int> SageMapPaymentPaypal, global::System.Nullable<int> SageMapPaymentMisc, global::System.Nullable<int> SageMapWarehouse, string SageMapGeneralAccount, global::System.Nullable<bool> ActiveScheduler, string SageMapSpecialInstructions, string SageMapShippingInformation, global::System.Nullable<bool> SageMapAssignAccount, string SageMapCustomerAccount, string SageMapGlobalDiscountRate, global::System.Nullable<short> SageMapCategoryDocNumber, string SageMapItemCategoryPrefix, string SageMapItemPrefix, string SageMapCustomerAccountPrefix, string SageSQLServerName, global::System.Nullable<short> SageSQLAuthType, string SageSQLogin, string SageSQLPassword, string SageSQLDataTable, global::System.Nullable<bool> SageUpperCaseCustomerData, string SageMapPayingCustomerAccount, global::System.Nullable<bool> SageMapAssignPayingCustomerAccount, global::System.Nullable<bool> SageSortOnCategoryCode, string SageMapShippingAddressFloor, string SageMapShippingAddressBuilding, string SageMapShippingAddressStreet, string SageMapShippingAddressCity, string SageMapShippingAddressCountry, string SageMapShippingAddressCountryISOCode, string SageMapShippingAddressCompany, string SageMapShippingAddressFirstName, string SageMapShippingAddressLastName, string SageMapShippingAddressPhone, string SageMapShippingAddressTitle, string SageMapShippingAddressCellPhone, string SageMapShippingAddressEmail, string SageMapShippingAddressOtherInfo, string SageMapShippingAddressZipCode, string SageUKDataFolder, string SageUKUserName, string SageUKUserPassword, global::System.Nullable<bool> SageUKSaveUserPassword, string SageUKCompany, string SageUKAccountRefPrefix, global::System.Nullable<bool> RemoveNonExistentProducts, global::System.Nullable<bool> SchedulerModuleIsActivated, global::System.Nullable<bool> SageFindCategory, global::System.Nullable<byte> DiscountRuleComputeMode, global::System.Nullable<bool> SyncDiscountRuleComputeMode, string Password, int Original_ID, string Original_Name, string Original_Token, string Original_FirstSourceImagesPath, string Original_FirstSourceImagesRefPath, global::System.Nullable<bool> Original_VerifyFirstSourceImageSize, global::System.Nullable<int> Original_FirstSourceImageWidth, global::System.Nullable<int> Original_FirstSourceImageHeight, global::System.Nullable<bool> Original_FirstSourceImageJPG, global::System.Nullable<bool> Original_FirstSourceImageGIF, global::System.Nullable<bool> Original_FirstSourceImagePNG, global::System.Nullable<bool> Original_ActivateSecondImagesPath, string Original_SecondSourceImagesPath, string Original_SecondSourceImagesRefPath, global::System.Nullable<bool> Original_VerifySecondSourceImageSize, global::System.Nullable<int> Original_SecondSourceImageWidth, global::System.Nullable<int> Original_SecondSourceImageHeight, global::System.Nullable<bool> Original_SecondSourceImageJPG, global::System.Nullable<bool> Original_SecondSourceImageGIF, global::System.Nullable<bool> Original_SecondSourceImagePNG, global::System.Nullable<bool> Original_ActivateThirdImagesPath, string Original_ThirdSourceImagesPath, string Original_ThirdSourceImagesRefPath, global::System.Nullable<bool> Original_VerifyThirdSourceImageSize, global::System.Nullable<int> Original_ThirdSourceImageWidth, global::System.Nullable<int> Original_ThirdSourceImageHeight, global::System.Nullable<bool> Original_ThirdSourceImageGIF, global::System.Nullable<bool> Original_ThirdSourceImagePNG, global::System.Nullable<bool> Original_ThirdSourceImageJPG, global::System.Nullable<bool> Original_CheckDirectoriesImagesFiles, string Original_SageDataSourceName, global::System.Nullable<bool> Original_SageSaveUserPassword, string Original_SageUserPassword, string Original_SageUserName, global::System.Nullable<int> Original_SageMapPaymentCheck, global::System.Nullable<int> Original_SageMapPaymentCC, global::System.Nullable<int> Original_SageMapPaymentPaypal, global::System.Nullable<int> Original_SageMapPaymentMisc, global::System.Nullable<int> Original_SageMapWarehouse, string Original_SageMapGeneralAccount, global::System.Nullable<bool> Original_ActiveScheduler, string Original_SageMapSpecialInstructions, string Original_SageMapShippingInformation, global::System.Nullable<bool> Original_SageMapAssignAccount, string Original_SageMapCustomerAccount, string Original_SageMapGlobalDiscountRate, global::System.Nullable<short> Original_SageMapCategoryDocNumber, string Original_SageMapItemCategoryPrefix, string Original_SageMapItemPrefix, string Original_SageMapCustomerAccountPrefix, string Original_SageSQLServerName, global::System.Nullable<short> Original_SageSQLAuthType, string Original_SageSQLogin, string Original_SageSQLPassword, string Original_SageSQLDataTable, global::System.Nullable<bool> Original_SageUpperCaseCustomerData, string Original_SageMapPayingCustomerAccount, global::System.Nullable<bool> Original_SageMapAssignPayingCustomerAccount, global::System.Nullable<bool> Original_SageSortOnCategoryCode, string Original_SageMapShippingAddressFloor, string Original_SageMapShippingAddressBuilding, string Original_SageMapShippingAddressStreet, string Original_SageMapShippingAddressCity, string Original_SageMapShippingAddressCountry, string Original_SageMapShippingAddressCountryISOCode, string Original_SageMapShippingAddressCompany, string Original_SageMapShippingAddressFirstName, string Original_SageMapShippingAddressLastName, string Original_SageMapShippingAddressPhone, string Original_SageMapShippingAddressTitle, string Original_SageMapShippingAddressCellPhone, string Original_SageMapShippingAddressEmail, string Original_SageMapShippingAddressOtherInfo, string Original_SageMapShippingAddressZipCode, string Original_SageUKDataFolder, string Original_SageUKUserName, string Original_SageUKUserPassword, global::System.Nullable<bool> Original_SageUKSaveUserPassword, string Original_SageUKCompany, string Original_SageUKAccountRefPrefix, global::System.Nullable<bool> Original_RemoveNonExistentProducts, global::System.Nullable<bool> Original_SchedulerModuleIsActivated, global::System.Nullable<bool> Original_SageFindCategory, global::System.Nullable<byte> Original_DiscountRuleComputeMode, global::System.Nullable<bool> Original_SyncDiscountRuleComputeMode, string Original_Password) {
            this.Adapter.UpdateCommand.Parameters[0].Value = ((int)(ID));
            if ((Name == null)) {
                throw new global::System.ArgumentNullException("Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[1].Value = ((string)(Name));
            }
            if ((Token == null)) {
                throw new global::System.ArgumentNullException("Token");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[2].Value = ((string)(Token));
            }
            if ((FirstSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[3].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[3].Value = ((string)(FirstSourceImagesPath));
            }
            if ((FirstSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[4].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[4].Value = ((string)(FirstSourceImagesRefPath));
            }
            if ((VerifyFirstSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[5].Value = ((bool)(VerifyFirstSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[5].Value = global::System.DBNull.Value;
            }
            if ((FirstSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[6].Value = ((int)(FirstSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[6].Value = global::System.DBNull.Value;
            }
            if ((FirstSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[7].Value = ((int)(FirstSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[7].Value = global::System.DBNull.Value;
            }
            if ((FirstSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[8].Value = ((bool)(FirstSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[8].Value = global::System.DBNull.Value;
            }
            if ((FirstSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[9].Value = ((bool)(FirstSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[9].Value = global::System.DBNull.Value;
            }
            if ((FirstSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[10].Value = ((bool)(FirstSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[10].Value = global::System.DBNull.Value;
            }
            if ((ActivateSecondImagesPath.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[11].Value = ((bool)(ActivateSecondImagesPath.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[11].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[12].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[12].Value = ((string)(SecondSourceImagesPath));
            }
            if ((SecondSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[13].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[13].Value = ((string)(SecondSourceImagesRefPath));
            }
            if ((VerifySecondSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[14].Value = ((bool)(VerifySecondSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[14].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[15].Value = ((int)(SecondSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[15].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[16].Value = ((int)(SecondSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[16].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[17].Value = ((bool)(SecondSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[17].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[18].Value = ((bool)(SecondSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[18].Value = global::System.DBNull.Value;
            }
            if ((SecondSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[19].Value = ((bool)(SecondSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[19].Value = global::System.DBNull.Value;
            }
            if ((ActivateThirdImagesPath.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[20].Value = ((bool)(ActivateThirdImagesPath.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[20].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[21].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[21].Value = ((string)(ThirdSourceImagesPath));
            }
            if ((ThirdSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[22].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[22].Value = ((string)(ThirdSourceImagesRefPath));
            }
            if ((VerifyThirdSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[23].Value = ((bool)(VerifyThirdSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[23].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[24].Value = ((int)(ThirdSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[24].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[25].Value = ((int)(ThirdSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[25].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[26].Value = ((bool)(ThirdSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[26].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[27].Value = ((bool)(ThirdSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[27].Value = global::System.DBNull.Value;
            }
            if ((ThirdSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[28].Value = ((bool)(ThirdSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[28].Value = global::System.DBNull.Value;
            }
            if ((CheckDirectoriesImagesFiles.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[29].Value = ((bool)(CheckDirectoriesImagesFiles.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[29].Value = global::System.DBNull.Value;
            }
            if ((SageDataSourceName == null)) {
                this.Adapter.UpdateCommand.Parameters[30].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[30].Value = ((string)(SageDataSourceName));
            }
            if ((SageSaveUserPassword.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[31].Value = ((bool)(SageSaveUserPassword.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[31].Value = global::System.DBNull.Value;
            }
            if ((SageUserPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[32].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[32].Value = ((string)(SageUserPassword));
            }
            if ((SageUserName == null)) {
                this.Adapter.UpdateCommand.Parameters[33].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[33].Value = ((string)(SageUserName));
            }
            if ((SageMapPaymentCheck.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[34].Value = ((int)(SageMapPaymentCheck.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[34].Value = global::System.DBNull.Value;
            }
            if ((SageMapPaymentCC.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[35].Value = ((int)(SageMapPaymentCC.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[35].Value = global::System.DBNull.Value;
            }
            if ((SageMapPaymentPaypal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[36].Value = ((int)(SageMapPaymentPaypal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[36].Value = global::System.DBNull.Value;
            }
            if ((SageMapPaymentMisc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[37].Value = ((int)(SageMapPaymentMisc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[37].Value = global::System.DBNull.Value;
            }
            if ((SageMapWarehouse.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[38].Value = ((int)(SageMapWarehouse.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[38].Value = global::System.DBNull.Value;
            }
            if ((SageMapGeneralAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[39].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[39].Value = ((string)(SageMapGeneralAccount));
            }
            if ((ActiveScheduler.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[40].Value = ((bool)(ActiveScheduler.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[40].Value = global::System.DBNull.Value;
            }
            if ((SageMapSpecialInstructions == null)) {
                this.Adapter.UpdateCommand.Parameters[41].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[41].Value = ((string)(SageMapSpecialInstructions));
            }
            if ((SageMapShippingInformation == null)) {
                this.Adapter.UpdateCommand.Parameters[42].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[42].Value = ((string)(SageMapShippingInformation));
            }
            if ((SageMapAssignAccount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[43].Value = ((bool)(SageMapAssignAccount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[43].Value = global::System.DBNull.Value;
            }
            if ((SageMapCustomerAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[44].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[44].Value = ((string)(SageMapCustomerAccount));
            }
            if ((SageMapGlobalDiscountRate == null)) {
                this.Adapter.UpdateCommand.Parameters[45].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[45].Value = ((string)(SageMapGlobalDiscountRate));
            }
            if ((SageMapCategoryDocNumber.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[46].Value = ((short)(SageMapCategoryDocNumber.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[46].Value = global::System.DBNull.Value;
            }
            if ((SageMapItemCategoryPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[47].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[47].Value = ((string)(SageMapItemCategoryPrefix));
            }
            if ((SageMapItemPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[48].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[48].Value = ((string)(SageMapItemPrefix));
            }
            if ((SageMapCustomerAccountPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[49].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[49].Value = ((string)(SageMapCustomerAccountPrefix));
            }
            if ((SageSQLServerName == null)) {
                this.Adapter.UpdateCommand.Parameters[50].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[50].Value = ((string)(SageSQLServerName));
            }
            if ((SageSQLAuthType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[51].Value = ((short)(SageSQLAuthType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[51].Value = global::System.DBNull.Value;
            }
            if ((SageSQLogin == null)) {
                this.Adapter.UpdateCommand.Parameters[52].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[52].Value = ((string)(SageSQLogin));
            }
            if ((SageSQLPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[53].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[53].Value = ((string)(SageSQLPassword));
            }
            if ((SageSQLDataTable == null)) {
                this.Adapter.UpdateCommand.Parameters[54].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[54].Value = ((string)(SageSQLDataTable));
            }
            if ((SageUpperCaseCustomerData.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[55].Value = ((bool)(SageUpperCaseCustomerData.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[55].Value = global::System.DBNull.Value;
            }
            if ((SageMapPayingCustomerAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[56].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[56].Value = ((string)(SageMapPayingCustomerAccount));
            }
            if ((SageMapAssignPayingCustomerAccount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[57].Value = ((bool)(SageMapAssignPayingCustomerAccount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[57].Value = global::System.DBNull.Value;
            }
            if ((SageSortOnCategoryCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[58].Value = ((bool)(SageSortOnCategoryCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[58].Value = global::System.DBNull.Value;
            }
            if ((SageMapShippingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[59].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[59].Value = ((string)(SageMapShippingAddressFloor));
            }
            if ((SageMapShippingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[60].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[60].Value = ((string)(SageMapShippingAddressBuilding));
            }
            if ((SageMapShippingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[61].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[61].Value = ((string)(SageMapShippingAddressStreet));
            }
            if ((SageMapShippingAddressCity == null)) {
                this.Adapter.UpdateCommand.Parameters[62].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[62].Value = ((string)(SageMapShippingAddressCity));
            }
            if ((SageMapShippingAddressCountry == null)) {
                this.Adapter.UpdateCommand.Parameters[63].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[63].Value = ((string)(SageMapShippingAddressCountry));
            }
            if ((SageMapShippingAddressCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[64].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[64].Value = ((string)(SageMapShippingAddressCountryISOCode));
            }
            if ((SageMapShippingAddressCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[65].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[65].Value = ((string)(SageMapShippingAddressCompany));
            }
            if ((SageMapShippingAddressFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[66].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[66].Value = ((string)(SageMapShippingAddressFirstName));
            }
            if ((SageMapShippingAddressLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[67].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[67].Value = ((string)(SageMapShippingAddressLastName));
            }
            if ((SageMapShippingAddressPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[68].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[68].Value = ((string)(SageMapShippingAddressPhone));
            }
            if ((SageMapShippingAddressTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[69].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[69].Value = ((string)(SageMapShippingAddressTitle));
            }
            if ((SageMapShippingAddressCellPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[70].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[70].Value = ((string)(SageMapShippingAddressCellPhone));
            }
            if ((SageMapShippingAddressEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[71].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[71].Value = ((string)(SageMapShippingAddressEmail));
            }
            if ((SageMapShippingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[72].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[72].Value = ((string)(SageMapShippingAddressOtherInfo));
            }
            if ((SageMapShippingAddressZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[73].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[73].Value = ((string)(SageMapShippingAddressZipCode));
            }
            if ((SageUKDataFolder == null)) {
                this.Adapter.UpdateCommand.Parameters[74].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[74].Value = ((string)(SageUKDataFolder));
            }
            if ((SageUKUserName == null)) {
                this.Adapter.UpdateCommand.Parameters[75].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[75].Value = ((string)(SageUKUserName));
            }
            if ((SageUKUserPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[76].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[76].Value = ((string)(SageUKUserPassword));
            }
            if ((SageUKSaveUserPassword.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[77].Value = ((bool)(SageUKSaveUserPassword.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[77].Value = global::System.DBNull.Value;
            }
            if ((SageUKCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[78].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[78].Value = ((string)(SageUKCompany));
            }
            if ((SageUKAccountRefPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[79].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[79].Value = ((string)(SageUKAccountRefPrefix));
            }
            if ((RemoveNonExistentProducts.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[80].Value = ((bool)(RemoveNonExistentProducts.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[80].Value = global::System.DBNull.Value;
            }
            if ((SchedulerModuleIsActivated.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[81].Value = ((bool)(SchedulerModuleIsActivated.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[81].Value = global::System.DBNull.Value;
            }
            if ((SageFindCategory.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[82].Value = ((bool)(SageFindCategory.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[82].Value = global::System.DBNull.Value;
            }
            if ((DiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[83].Value = ((byte)(DiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[83].Value = global::System.DBNull.Value;
            }
            if ((SyncDiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[84].Value = ((bool)(SyncDiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[84].Value = global::System.DBNull.Value;
            }
            if ((Password == null)) {
                this.Adapter.UpdateCommand.Parameters[85].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[85].Value = ((string)(Password));
            }
            this.Adapter.UpdateCommand.Parameters[86].Value = ((int)(Original_ID));
            if ((Original_Name == null)) {
                throw new global::System.ArgumentNullException("Original_Name");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[87].Value = ((string)(Original_Name));
            }
            if ((Original_Token == null)) {
                throw new global::System.ArgumentNullException("Original_Token");
            }
            else {
                this.Adapter.UpdateCommand.Parameters[88].Value = ((string)(Original_Token));
            }
            if ((Original_FirstSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[90].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[89].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[90].Value = ((string)(Original_FirstSourceImagesPath));
            }
            if ((Original_FirstSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[92].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[91].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[92].Value = ((string)(Original_FirstSourceImagesRefPath));
            }
            if ((Original_VerifyFirstSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[94].Value = ((bool)(Original_VerifyFirstSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[93].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[94].Value = global::System.DBNull.Value;
            }
            if ((Original_FirstSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[96].Value = ((int)(Original_FirstSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[95].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[96].Value = global::System.DBNull.Value;
            }
            if ((Original_FirstSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[98].Value = ((int)(Original_FirstSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[97].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[98].Value = global::System.DBNull.Value;
            }
            if ((Original_FirstSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[100].Value = ((bool)(Original_FirstSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[99].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[100].Value = global::System.DBNull.Value;
            }
            if ((Original_FirstSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[102].Value = ((bool)(Original_FirstSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[101].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[102].Value = global::System.DBNull.Value;
            }
            if ((Original_FirstSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[104].Value = ((bool)(Original_FirstSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[103].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[104].Value = global::System.DBNull.Value;
            }
            if ((Original_ActivateSecondImagesPath.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[106].Value = ((bool)(Original_ActivateSecondImagesPath.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[105].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[106].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[108].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[107].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[108].Value = ((string)(Original_SecondSourceImagesPath));
            }
            if ((Original_SecondSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[110].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[109].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[110].Value = ((string)(Original_SecondSourceImagesRefPath));
            }
            if ((Original_VerifySecondSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[112].Value = ((bool)(Original_VerifySecondSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[111].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[112].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[114].Value = ((int)(Original_SecondSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[113].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[114].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[116].Value = ((int)(Original_SecondSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[115].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[116].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[118].Value = ((bool)(Original_SecondSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[117].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[118].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[120].Value = ((bool)(Original_SecondSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[119].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[120].Value = global::System.DBNull.Value;
            }
            if ((Original_SecondSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[122].Value = ((bool)(Original_SecondSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[121].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[122].Value = global::System.DBNull.Value;
            }
            if ((Original_ActivateThirdImagesPath.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[124].Value = ((bool)(Original_ActivateThirdImagesPath.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[123].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[124].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImagesPath == null)) {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[126].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[125].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[126].Value = ((string)(Original_ThirdSourceImagesPath));
            }
            if ((Original_ThirdSourceImagesRefPath == null)) {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[128].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[127].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[128].Value = ((string)(Original_ThirdSourceImagesRefPath));
            }
            if ((Original_VerifyThirdSourceImageSize.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[130].Value = ((bool)(Original_VerifyThirdSourceImageSize.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[129].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[130].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImageWidth.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[132].Value = ((int)(Original_ThirdSourceImageWidth.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[131].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[132].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImageHeight.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[134].Value = ((int)(Original_ThirdSourceImageHeight.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[133].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[134].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImageGIF.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[136].Value = ((bool)(Original_ThirdSourceImageGIF.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[135].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[136].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImagePNG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[138].Value = ((bool)(Original_ThirdSourceImagePNG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[137].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[138].Value = global::System.DBNull.Value;
            }
            if ((Original_ThirdSourceImageJPG.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[140].Value = ((bool)(Original_ThirdSourceImageJPG.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[139].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[140].Value = global::System.DBNull.Value;
            }
            if ((Original_CheckDirectoriesImagesFiles.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[142].Value = ((bool)(Original_CheckDirectoriesImagesFiles.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[141].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[142].Value = global::System.DBNull.Value;
            }
            if ((Original_SageDataSourceName == null)) {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[144].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[143].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[144].Value = ((string)(Original_SageDataSourceName));
            }
            if ((Original_SageSaveUserPassword.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[146].Value = ((bool)(Original_SageSaveUserPassword.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[145].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[146].Value = global::System.DBNull.Value;
            }
            if ((Original_SageUserPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[148].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[147].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[148].Value = ((string)(Original_SageUserPassword));
            }
            if ((Original_SageUserName == null)) {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[150].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[149].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[150].Value = ((string)(Original_SageUserName));
            }
            if ((Original_SageMapPaymentCheck.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[152].Value = ((int)(Original_SageMapPaymentCheck.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[151].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[152].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapPaymentCC.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[154].Value = ((int)(Original_SageMapPaymentCC.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[153].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[154].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapPaymentPaypal.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[156].Value = ((int)(Original_SageMapPaymentPaypal.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[155].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[156].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapPaymentMisc.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[158].Value = ((int)(Original_SageMapPaymentMisc.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[157].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[158].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapWarehouse.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[160].Value = ((int)(Original_SageMapWarehouse.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[159].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[160].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapGeneralAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[162].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[161].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[162].Value = ((string)(Original_SageMapGeneralAccount));
            }
            if ((Original_ActiveScheduler.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[164].Value = ((bool)(Original_ActiveScheduler.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[163].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[164].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapSpecialInstructions == null)) {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[166].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[165].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[166].Value = ((string)(Original_SageMapSpecialInstructions));
            }
            if ((Original_SageMapShippingInformation == null)) {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[168].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[167].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[168].Value = ((string)(Original_SageMapShippingInformation));
            }
            if ((Original_SageMapAssignAccount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[170].Value = ((bool)(Original_SageMapAssignAccount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[169].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[170].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapCustomerAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[172].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[171].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[172].Value = ((string)(Original_SageMapCustomerAccount));
            }
            if ((Original_SageMapGlobalDiscountRate == null)) {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[174].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[173].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[174].Value = ((string)(Original_SageMapGlobalDiscountRate));
            }
            if ((Original_SageMapCategoryDocNumber.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[176].Value = ((short)(Original_SageMapCategoryDocNumber.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[175].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[176].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapItemCategoryPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[178].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[177].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[178].Value = ((string)(Original_SageMapItemCategoryPrefix));
            }
            if ((Original_SageMapItemPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[180].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[179].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[180].Value = ((string)(Original_SageMapItemPrefix));
            }
            if ((Original_SageMapCustomerAccountPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[182].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[181].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[182].Value = ((string)(Original_SageMapCustomerAccountPrefix));
            }
            if ((Original_SageSQLServerName == null)) {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[184].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[183].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[184].Value = ((string)(Original_SageSQLServerName));
            }
            if ((Original_SageSQLAuthType.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[186].Value = ((short)(Original_SageSQLAuthType.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[185].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[186].Value = global::System.DBNull.Value;
            }
            if ((Original_SageSQLogin == null)) {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[188].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[187].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[188].Value = ((string)(Original_SageSQLogin));
            }
            if ((Original_SageSQLPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[190].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[189].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[190].Value = ((string)(Original_SageSQLPassword));
            }
            if ((Original_SageSQLDataTable == null)) {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[192].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[191].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[192].Value = ((string)(Original_SageSQLDataTable));
            }
            if ((Original_SageUpperCaseCustomerData.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[194].Value = ((bool)(Original_SageUpperCaseCustomerData.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[193].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[194].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapPayingCustomerAccount == null)) {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[196].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[195].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[196].Value = ((string)(Original_SageMapPayingCustomerAccount));
            }
            if ((Original_SageMapAssignPayingCustomerAccount.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[198].Value = ((bool)(Original_SageMapAssignPayingCustomerAccount.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[197].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[198].Value = global::System.DBNull.Value;
            }
            if ((Original_SageSortOnCategoryCode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[200].Value = ((bool)(Original_SageSortOnCategoryCode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[199].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[200].Value = global::System.DBNull.Value;
            }
            if ((Original_SageMapShippingAddressFloor == null)) {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[202].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[201].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[202].Value = ((string)(Original_SageMapShippingAddressFloor));
            }
            if ((Original_SageMapShippingAddressBuilding == null)) {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[204].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[203].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[204].Value = ((string)(Original_SageMapShippingAddressBuilding));
            }
            if ((Original_SageMapShippingAddressStreet == null)) {
                this.Adapter.UpdateCommand.Parameters[205].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[206].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[205].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[206].Value = ((string)(Original_SageMapShippingAddressStreet));
            }
            if ((Original_SageMapShippingAddressCity == null)) {
                this.Adapter.UpdateCommand.Parameters[207].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[208].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[207].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[208].Value = ((string)(Original_SageMapShippingAddressCity));
            }
            if ((Original_SageMapShippingAddressCountry == null)) {
                this.Adapter.UpdateCommand.Parameters[209].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[210].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[209].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[210].Value = ((string)(Original_SageMapShippingAddressCountry));
            }
            if ((Original_SageMapShippingAddressCountryISOCode == null)) {
                this.Adapter.UpdateCommand.Parameters[211].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[212].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[211].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[212].Value = ((string)(Original_SageMapShippingAddressCountryISOCode));
            }
            if ((Original_SageMapShippingAddressCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[214].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[213].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[214].Value = ((string)(Original_SageMapShippingAddressCompany));
            }
            if ((Original_SageMapShippingAddressFirstName == null)) {
                this.Adapter.UpdateCommand.Parameters[215].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[216].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[215].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[216].Value = ((string)(Original_SageMapShippingAddressFirstName));
            }
            if ((Original_SageMapShippingAddressLastName == null)) {
                this.Adapter.UpdateCommand.Parameters[217].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[218].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[217].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[218].Value = ((string)(Original_SageMapShippingAddressLastName));
            }
            if ((Original_SageMapShippingAddressPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[219].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[220].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[219].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[220].Value = ((string)(Original_SageMapShippingAddressPhone));
            }
            if ((Original_SageMapShippingAddressTitle == null)) {
                this.Adapter.UpdateCommand.Parameters[221].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[222].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[221].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[222].Value = ((string)(Original_SageMapShippingAddressTitle));
            }
            if ((Original_SageMapShippingAddressCellPhone == null)) {
                this.Adapter.UpdateCommand.Parameters[223].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[224].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[223].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[224].Value = ((string)(Original_SageMapShippingAddressCellPhone));
            }
            if ((Original_SageMapShippingAddressEmail == null)) {
                this.Adapter.UpdateCommand.Parameters[225].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[226].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[225].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[226].Value = ((string)(Original_SageMapShippingAddressEmail));
            }
            if ((Original_SageMapShippingAddressOtherInfo == null)) {
                this.Adapter.UpdateCommand.Parameters[227].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[228].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[227].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[228].Value = ((string)(Original_SageMapShippingAddressOtherInfo));
            }
            if ((Original_SageMapShippingAddressZipCode == null)) {
                this.Adapter.UpdateCommand.Parameters[229].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[230].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[229].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[230].Value = ((string)(Original_SageMapShippingAddressZipCode));
            }
            if ((Original_SageUKDataFolder == null)) {
                this.Adapter.UpdateCommand.Parameters[231].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[232].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[231].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[232].Value = ((string)(Original_SageUKDataFolder));
            }
            if ((Original_SageUKUserName == null)) {
                this.Adapter.UpdateCommand.Parameters[233].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[234].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[233].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[234].Value = ((string)(Original_SageUKUserName));
            }
            if ((Original_SageUKUserPassword == null)) {
                this.Adapter.UpdateCommand.Parameters[235].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[236].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[235].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[236].Value = ((string)(Original_SageUKUserPassword));
            }
            if ((Original_SageUKSaveUserPassword.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[237].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[238].Value = ((bool)(Original_SageUKSaveUserPassword.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[237].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[238].Value = global::System.DBNull.Value;
            }
            if ((Original_SageUKCompany == null)) {
                this.Adapter.UpdateCommand.Parameters[239].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[240].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[239].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[240].Value = ((string)(Original_SageUKCompany));
            }
            if ((Original_SageUKAccountRefPrefix == null)) {
                this.Adapter.UpdateCommand.Parameters[241].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[242].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[241].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[242].Value = ((string)(Original_SageUKAccountRefPrefix));
            }
            if ((Original_RemoveNonExistentProducts.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[243].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[244].Value = ((bool)(Original_RemoveNonExistentProducts.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[243].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[244].Value = global::System.DBNull.Value;
            }
            if ((Original_SchedulerModuleIsActivated.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[245].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[246].Value = ((bool)(Original_SchedulerModuleIsActivated.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[245].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[246].Value = global::System.DBNull.Value;
            }
            if ((Original_SageFindCategory.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[247].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[248].Value = ((bool)(Original_SageFindCategory.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[247].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[248].Value = global::System.DBNull.Value;
            }
            if ((Original_DiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[249].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[250].Value = ((byte)(Original_DiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[249].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[250].Value = global::System.DBNull.Value;
            }
            if ((Original_SyncDiscountRuleComputeMode.HasValue == true)) {
                this.Adapter.UpdateCommand.Parameters[251].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[252].Value = ((bool)(Original_SyncDiscountRuleComputeMode.Value));
            }
            else {
                this.Adapter.UpdateCommand.Parameters[251].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[252].Value = global::System.DBNull.Value;
            }
            if ((Original_Password == null)) {
                this.Adapter.UpdateCommand.Parameters[253].Value = ((object)(1));
                this.Adapter.UpdateCommand.Parameters[254].Value = global::System.DBNull.Value;
            }
            else {
                this.Adapter.UpdateCommand.Parameters[253].Value = ((object)(0));
                this.Adapter.UpdateCommand.Parameters[254].Value = ((string)(Original_Password));
            }
            global::System.Data.ConnectionState previousConnectionState = this.Adapter.UpdateCommand.Connection.State;
            if (((this.Adapter.UpdateCommand.Connection.State & global::System.Data.ConnectionState.Open) 
                        != global::System.Data.ConnectionState.Open)) {
                this.Adapter.UpdateCommand.Connection.Open();
            }
            int returnValue;
            try {
                returnValue = this.Adapter.UpdateCommand.ExecuteNonQuery();
            }
            finally {
                if ((previousConnectionState == global::System.Data.ConnectionState.Closed)) {
                    this.Adapter.UpdateCommand.Connection.Close();
                }
            }
            return returnValue;
        }
    }
}
