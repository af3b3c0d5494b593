namespace Ox.DataPlug.Application.UserControls
{
    /// <summary>
    /// Partie designer du user control affichant les informations sur une commande
    /// </summary>
    public partial class OrderUserControl
    {
        #region Component

        /// <summary>
        /// Partie 3 de l'initialisation des composants de l'interface.
        /// </summary>
        private void InitializeComponentPart3()
        {
            #region Create

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderUserControl));


            // Liens entre les levels 
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            #endregion

            #region Layout

            // mainInformationAddressPage
            mainInformationAddressPage.Controls.Add(titleTextBox);
            mainInformationAddressPage.Controls.Add(TitleLabel);
            mainInformationAddressPage.Controls.Add(paymentNameTextBox);
            mainInformationAddressPage.Controls.Add(oxLabel11);
            mainInformationAddressPage.Controls.Add(cartCouponTextBox);
            mainInformationAddressPage.Controls.Add(oxLabel13);
            mainInformationAddressPage.Controls.Add(exportDocumentIDLabel);
            mainInformationAddressPage.Controls.Add(numberIntraCommunityVATTextBox);
            mainInformationAddressPage.Controls.Add(companyTextBox);
            mainInformationAddressPage.Controls.Add(emailTextBox);
            mainInformationAddressPage.Controls.Add(lastNameTextBox);
            mainInformationAddressPage.Controls.Add(firstNameTextBox);
            mainInformationAddressPage.Controls.Add(numberIntraCommunityVATLabel);
            mainInformationAddressPage.Controls.Add(companyLabel);
            mainInformationAddressPage.Controls.Add(emailLabel);
            mainInformationAddressPage.Controls.Add(lastNameLabel);
            mainInformationAddressPage.Controls.Add(firstNameLabel);
            mainInformationAddressPage.Name = "mainInformationAddressPage";
            resources.ApplyResources(mainInformationAddressPage, "mainInformationAddressPage");

            // shippingParam2TextBox
            shippingParam2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingParam2TextBox, "shippingParam2TextBox");
            shippingParam2TextBox.Name = "shippingParam2TextBox";
            shippingParam2TextBox.ReadOnly = true;

            // oxLabel34
            resources.ApplyResources(oxLabel34, "oxLabel34");
            oxLabel34.Name = "oxLabel34";

            // shippingParam1TextBox
            shippingParam1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingParam1TextBox, "shippingParam1TextBox");
            shippingParam1TextBox.Name = "shippingParam1TextBox";
            shippingParam1TextBox.ReadOnly = true;

            // oxLabel33
            resources.ApplyResources(oxLabel33, "oxLabel33");
            oxLabel33.Name = "oxLabel33";

            // commentTextBox
            commentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(commentTextBox, "commentTextBox");
            commentTextBox.Name = "commentTextBox";
            commentTextBox.ReadOnly = true;

            // oxLabel32
            resources.ApplyResources(oxLabel32, "oxLabel32");
            oxLabel32.Name = "oxLabel32";

            // customerCodeTextBox
            customerCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customerCodeTextBox, "customerCodeTextBox");
            customerCodeTextBox.Name = "customerCodeTextBox";
            customerCodeTextBox.ReadOnly = true;

            // oxLabel31
            resources.ApplyResources(oxLabel31, "oxLabel31");
            oxLabel31.Name = "oxLabel31";

            // shippingMethodTextBox
            shippingMethodTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingMethodTextBox, "shippingMethodTextBox");
            shippingMethodTextBox.Name = "shippingMethodTextBox";
            shippingMethodTextBox.ReadOnly = true;

            // oxLabel14
            resources.ApplyResources(oxLabel14, "oxLabel14");
            oxLabel14.Name = "oxLabel14";

            // NAFCodeTextBox
            NAFCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(NAFCodeTextBox, "NAFCodeTextBox");
            NAFCodeTextBox.Name = "NAFCodeTextBox";
            NAFCodeTextBox.ReadOnly = true;

            // legalFormTextBox
            legalFormTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(legalFormTextBox, "legalFormTextBox");
            legalFormTextBox.Name = "legalFormTextBox";
            legalFormTextBox.ReadOnly = true;

            // oxLabel27
            resources.ApplyResources(oxLabel27, "oxLabel27");
            oxLabel27.Name = "oxLabel27";

            // oxLabel28
            resources.ApplyResources(oxLabel28, "oxLabel28");
            oxLabel28.Name = "oxLabel28";

            // userTypologyLabel
            resources.ApplyResources(userTypologyLabel, "userTypologyLabel");
            userTypologyLabel.ForeColor = System.Drawing.Color.Blue;
            userTypologyLabel.Name = "userTypologyLabel";

            // checkNumberTextBox
            checkNumberTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(checkNumberTextBox, "checkNumberTextBox");
            checkNumberTextBox.Name = "checkNumberTextBox";
            checkNumberTextBox.ReadOnly = true;

            // checkNumberLabel
            resources.ApplyResources(checkNumberLabel, "checkNumberLabel");
            checkNumberLabel.Name = "checkNumberLabel";

            // exportDocumentTransformationDateTextBox
            exportDocumentTransformationDateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(exportDocumentTransformationDateTextBox, "exportDocumentTransformationDateTextBox");
            exportDocumentTransformationDateTextBox.Name = "exportDocumentTransformationDateTextBox";
            exportDocumentTransformationDateTextBox.ReadOnly = true;

            // exportDocumentTransformationDateLabel
            resources.ApplyResources(exportDocumentTransformationDateLabel, "exportDocumentTransformationDateLabel");
            exportDocumentTransformationDateLabel.Name = "exportDocumentTransformationDateLabel";

            // currentDocumentTextBox
            currentDocumentTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(currentDocumentTextBox, "currentDocumentTextBox");
            currentDocumentTextBox.Name = "currentDocumentTextBox";
            currentDocumentTextBox.ReadOnly = true;

            // currentDocumentLabel
            resources.ApplyResources(currentDocumentLabel, "currentDocumentLabel");
            currentDocumentLabel.Name = "currentDocumentLabel";

            // salesRepresentativeTextBox
            salesRepresentativeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(salesRepresentativeTextBox, "salesRepresentativeTextBox");
            salesRepresentativeTextBox.Name = "salesRepresentativeTextBox";
            salesRepresentativeTextBox.ReadOnly = true;

            // oxLabel21
            resources.ApplyResources(oxLabel21, "oxLabel21");
            oxLabel21.Name = "oxLabel21";

            // currentDocumentStatusTextBox
            currentDocumentStatusTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(currentDocumentStatusTextBox, "currentDocumentStatusTextBox");
            currentDocumentStatusTextBox.Name = "currentDocumentStatusTextBox";
            currentDocumentStatusTextBox.ReadOnly = true;

            // currentDocumentStatusLabel
            resources.ApplyResources(currentDocumentStatusLabel, "currentDocumentStatusLabel");
            currentDocumentStatusLabel.Name = "currentDocumentStatusLabel";

            // currentDocumentTypeTextBox
            currentDocumentTypeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(currentDocumentTypeTextBox, "currentDocumentTypeTextBox");
            currentDocumentTypeTextBox.Name = "currentDocumentTypeTextBox";
            currentDocumentTypeTextBox.ReadOnly = true;

            // exportDocumentTypeLabel
            resources.ApplyResources(exportDocumentTypeLabel, "exportDocumentTypeLabel");
            exportDocumentTypeLabel.Name = "exportDocumentTypeLabel";

            // pointOfSaleTextBox
            pointOfSaleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(pointOfSaleTextBox, "pointOfSaleTextBox");
            pointOfSaleTextBox.Name = "pointOfSaleTextBox";
            pointOfSaleTextBox.ReadOnly = true;

            // oxLabel19
            resources.ApplyResources(oxLabel19, "oxLabel19");
            oxLabel19.Name = "oxLabel19";

            // deliveryDateTextBox
            deliveryDateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(deliveryDateTextBox, "deliveryDateTextBox");
            deliveryDateTextBox.Name = "deliveryDateTextBox";
            deliveryDateTextBox.ReadOnly = true;

            // oxLabel17
            resources.ApplyResources(oxLabel17, "oxLabel17");
            oxLabel17.Name = "oxLabel17";

            // invoiceNoTextBox
            invoiceNoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(invoiceNoTextBox, "invoiceNoTextBox");
            invoiceNoTextBox.Name = "invoiceNoTextBox";
            invoiceNoTextBox.ReadOnly = true;

            // oxLabel16
            resources.ApplyResources(oxLabel16, "oxLabel16");
            oxLabel16.Name = "oxLabel16";

            // invoiceDateTextBox
            invoiceDateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(invoiceDateTextBox, "invoiceDateTextBox");
            invoiceDateTextBox.Name = "invoiceDateTextBox";
            invoiceDateTextBox.ReadOnly = true;

            // oxLabel15
            resources.ApplyResources(oxLabel15, "oxLabel15");
            oxLabel15.Name = "oxLabel15";

            // fiscalCodeTextBox
            fiscalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(fiscalCodeTextBox, "fiscalCodeTextBox");
            fiscalCodeTextBox.Name = "fiscalCodeTextBox";
            fiscalCodeTextBox.ReadOnly = true;

            // fiscalCodeLabel
            resources.ApplyResources(fiscalCodeLabel, "fiscalCodeLabel");
            fiscalCodeLabel.Name = "fiscalCodeLabel";

            // exportDocumentIDTextBox
            exportDocumentIDTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(exportDocumentIDTextBox, "exportDocumentIDTextBox");
            exportDocumentIDTextBox.Name = "exportDocumentIDTextBox";
            exportDocumentIDTextBox.ReadOnly = true;

            // titleTextBox
            titleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(titleTextBox, "titleTextBox");
            titleTextBox.Name = "titleTextBox";
            titleTextBox.ReadOnly = true;

            // TitleLabel
            resources.ApplyResources(TitleLabel, "TitleLabel");
            TitleLabel.Name = "TitleLabel";

            // paymentNameTextBox
            paymentNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(paymentNameTextBox, "paymentNameTextBox");
            paymentNameTextBox.Name = "paymentNameTextBox";
            paymentNameTextBox.ReadOnly = true;

            // oxLabel11
            resources.ApplyResources(oxLabel11, "oxLabel11");
            oxLabel11.Name = "oxLabel11";

            // cartCouponTextBox
            cartCouponTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(cartCouponTextBox, "cartCouponTextBox");
            cartCouponTextBox.Name = "cartCouponTextBox";
            cartCouponTextBox.ReadOnly = true;

            // oxLabel13
            resources.ApplyResources(oxLabel13, "oxLabel13");
            oxLabel13.Name = "oxLabel13";

            // exportDocumentIDLabel
            resources.ApplyResources(exportDocumentIDLabel, "exportDocumentIDLabel");
            exportDocumentIDLabel.Name = "exportDocumentIDLabel";

            // numberIntraCommunityVATTextBox
            numberIntraCommunityVATTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(numberIntraCommunityVATTextBox, "numberIntraCommunityVATTextBox");
            numberIntraCommunityVATTextBox.Name = "numberIntraCommunityVATTextBox";
            numberIntraCommunityVATTextBox.ReadOnly = true;

            // companyTextBox
            companyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(companyTextBox, "companyTextBox");
            companyTextBox.Name = "companyTextBox";
            companyTextBox.ReadOnly = true;

            // emailTextBox
            emailTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(emailTextBox, "emailTextBox");
            emailTextBox.Name = "emailTextBox";
            emailTextBox.ReadOnly = true;

            // lastNameTextBox
            lastNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(lastNameTextBox, "lastNameTextBox");
            lastNameTextBox.Name = "lastNameTextBox";
            lastNameTextBox.ReadOnly = true;

            // firstNameTextBox
            firstNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(firstNameTextBox, "firstNameTextBox");
            firstNameTextBox.Name = "firstNameTextBox";
            firstNameTextBox.ReadOnly = true;

            // numberIntraCommunityVATLabel
            resources.ApplyResources(numberIntraCommunityVATLabel, "numberIntraCommunityVATLabel");
            numberIntraCommunityVATLabel.Name = "numberIntraCommunityVATLabel";

            // companyLabel
            resources.ApplyResources(companyLabel, "companyLabel");
            companyLabel.Name = "companyLabel";

            // emailLabel
            resources.ApplyResources(emailLabel, "emailLabel");
            emailLabel.Name = "emailLabel";

            // lastNameLabel
            resources.ApplyResources(lastNameLabel, "lastNameLabel");
            lastNameLabel.Name = "lastNameLabel";

            // firstNameLabel
            resources.ApplyResources(firstNameLabel, "firstNameLabel");
            firstNameLabel.Name = "firstNameLabel";

            // billingAddressTabPage
            billingAddressTabPage.Controls.Add(billingAddressL2TextBox);
            billingAddressTabPage.Controls.Add(billingAddressL2Label);
            billingAddressTabPage.Controls.Add(billingAddressL1TextBox);
            billingAddressTabPage.Controls.Add(billingAddressFlootLabel);
            billingAddressTabPage.Controls.Add(billingCountryNameTextBox);
            billingAddressTabPage.Controls.Add(oxLabel5);
            billingAddressTabPage.Controls.Add(stateTextBox);
            billingAddressTabPage.Controls.Add(faxTextBox);
            billingAddressTabPage.Controls.Add(countryISOCodeTextBox);
            billingAddressTabPage.Controls.Add(secondaryPhoneLabelTextBox);
            billingAddressTabPage.Controls.Add(postalCodeTextBox);
            billingAddressTabPage.Controls.Add(phoneTextBox);
            billingAddressTabPage.Controls.Add(cityTextBox);
            billingAddressTabPage.Controls.Add(stateLabel);
            billingAddressTabPage.Controls.Add(countryLabel);
            billingAddressTabPage.Controls.Add(faxLabel);
            billingAddressTabPage.Controls.Add(postalCodeLabel);
            billingAddressTabPage.Controls.Add(secondaryPhoneLabel);
            billingAddressTabPage.Controls.Add(cityLabel);
            billingAddressTabPage.Controls.Add(phoneLabel);
            billingAddressTabPage.Name = "billingAddressTabPage";
            resources.ApplyResources(billingAddressTabPage, "billingAddressTabPage");

            // billingAddressL2TextBox
            billingAddressL2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingAddressL2TextBox, "billingAddressL2TextBox");
            billingAddressL2TextBox.Name = "billingAddressL2TextBox";
            billingAddressL2TextBox.ReadOnly = true;

            // billingAddressL2Label
            resources.ApplyResources(billingAddressL2Label, "billingAddressL2Label");
            billingAddressL2Label.Name = "billingAddressL2Label";

            // billingAddressL1TextBox
            billingAddressL1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingAddressL1TextBox, "billingAddressL1TextBox");
            billingAddressL1TextBox.Name = "billingAddressL1TextBox";
            billingAddressL1TextBox.ReadOnly = true;

            // billingAddressFlootLabel
            resources.ApplyResources(billingAddressFlootLabel, "billingAddressFlootLabel");
            billingAddressFlootLabel.Name = "billingAddressFlootLabel";

            // billingCountryNameTextBox
            billingCountryNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(billingCountryNameTextBox, "billingCountryNameTextBox");
            billingCountryNameTextBox.Name = "billingCountryNameTextBox";
            billingCountryNameTextBox.ReadOnly = true;

            // oxLabel5
            resources.ApplyResources(oxLabel5, "oxLabel5");
            oxLabel5.Name = "oxLabel5";

            // stateTextBox
            stateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(stateTextBox, "stateTextBox");
            stateTextBox.Name = "stateTextBox";
            stateTextBox.ReadOnly = true;

            // faxTextBox
            faxTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(faxTextBox, "faxTextBox");
            faxTextBox.Name = "faxTextBox";
            faxTextBox.ReadOnly = true;

            // countryISOCodeTextBox
            countryISOCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(countryISOCodeTextBox, "countryISOCodeTextBox");
            countryISOCodeTextBox.Name = "countryISOCodeTextBox";
            countryISOCodeTextBox.ReadOnly = true;

            // secondaryPhoneLabelTextBox
            secondaryPhoneLabelTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(secondaryPhoneLabelTextBox, "secondaryPhoneLabelTextBox");
            secondaryPhoneLabelTextBox.Name = "secondaryPhoneLabelTextBox";
            secondaryPhoneLabelTextBox.ReadOnly = true;

            // postalCodeTextBox
            postalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(postalCodeTextBox, "postalCodeTextBox");
            postalCodeTextBox.Name = "postalCodeTextBox";
            postalCodeTextBox.ReadOnly = true;

            // phoneTextBox
            phoneTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(phoneTextBox, "phoneTextBox");
            phoneTextBox.Name = "phoneTextBox";
            phoneTextBox.ReadOnly = true;

            // cityTextBox
            cityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(cityTextBox, "cityTextBox");
            cityTextBox.Name = "cityTextBox";
            cityTextBox.ReadOnly = true;

            // stateLabel
            resources.ApplyResources(stateLabel, "stateLabel");
            stateLabel.Name = "stateLabel";

            // countryLabel
            resources.ApplyResources(countryLabel, "countryLabel");
            countryLabel.Name = "countryLabel";

            // faxLabel
            resources.ApplyResources(faxLabel, "faxLabel");
            faxLabel.Name = "faxLabel";

            // postalCodeLabel
            resources.ApplyResources(postalCodeLabel, "postalCodeLabel");
            postalCodeLabel.Name = "postalCodeLabel";

            // secondaryPhoneLabel
            resources.ApplyResources(secondaryPhoneLabel, "secondaryPhoneLabel");
            secondaryPhoneLabel.Name = "secondaryPhoneLabel";

            // cityLabel
            resources.ApplyResources(cityLabel, "cityLabel");
            cityLabel.Name = "cityLabel";

            // phoneLabel
            resources.ApplyResources(phoneLabel, "phoneLabel");
            phoneLabel.Name = "phoneLabel";

            // shippingAddressPage
            shippingAddressPage.Controls.Add(shippingTitleTextBox);
            shippingAddressPage.Controls.Add(shippingTitleLabel);
            shippingAddressPage.Controls.Add(shippingAddressL2TextBox);
            shippingAddressPage.Controls.Add(shippingAddressL2Label);
            shippingAddressPage.Controls.Add(shippingAddressL1TextBox);
            shippingAddressPage.Controls.Add(oxLabel18);
            shippingAddressPage.Controls.Add(shippingCountryNameTextBox);
            shippingAddressPage.Controls.Add(oxLabel4);
            shippingAddressPage.Controls.Add(shippingCompanyTextBox);
            shippingAddressPage.Controls.Add(oxLabel3);
            shippingAddressPage.Controls.Add(shippingLastNameTextBox);
            shippingAddressPage.Controls.Add(shippingFirstNameTextBox);
            shippingAddressPage.Controls.Add(oxLabel1);
            shippingAddressPage.Controls.Add(oxLabel2);
            shippingAddressPage.Controls.Add(shippingStateTextBox);
            shippingAddressPage.Controls.Add(shippingStateLabel);
            shippingAddressPage.Controls.Add(shippingPhoneTextBox);
            shippingAddressPage.Controls.Add(shippingCountryTextBox);
            shippingAddressPage.Controls.Add(shippingPostalCodeTextBox);
            shippingAddressPage.Controls.Add(shippingCityTextBox);
            shippingAddressPage.Controls.Add(shippingPhoneLabel);
            shippingAddressPage.Controls.Add(shippingCountryLabel);
            shippingAddressPage.Controls.Add(shippingPostalCodeLabel);
            shippingAddressPage.Controls.Add(shippingCityLabel);
            shippingAddressPage.Name = "shippingAddressPage";
            resources.ApplyResources(shippingAddressPage, "shippingAddressPage");

            // shippingTitleTextBox
            shippingTitleTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingTitleTextBox, "shippingTitleTextBox");
            shippingTitleTextBox.Name = "shippingTitleTextBox";
            shippingTitleTextBox.ReadOnly = true;

            // shippingTitleLabel
            resources.ApplyResources(shippingTitleLabel, "shippingTitleLabel");
            shippingTitleLabel.Name = "shippingTitleLabel";

            // shippingAddressL2TextBox
            shippingAddressL2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingAddressL2TextBox, "shippingAddressL2TextBox");
            shippingAddressL2TextBox.Name = "shippingAddressL2TextBox";
            shippingAddressL2TextBox.ReadOnly = true;

            // shippingAddressL2Label
            resources.ApplyResources(shippingAddressL2Label, "shippingAddressL2Label");
            shippingAddressL2Label.Name = "shippingAddressL2Label";

            // shippingAddressL1TextBox
            shippingAddressL1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingAddressL1TextBox, "shippingAddressL1TextBox");
            shippingAddressL1TextBox.Name = "shippingAddressL1TextBox";
            shippingAddressL1TextBox.ReadOnly = true;

            // oxLabel18
            resources.ApplyResources(oxLabel18, "oxLabel18");
            oxLabel18.Name = "oxLabel18";

            // shippingCountryNameTextBox
            shippingCountryNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCountryNameTextBox, "shippingCountryNameTextBox");
            shippingCountryNameTextBox.Name = "shippingCountryNameTextBox";
            shippingCountryNameTextBox.ReadOnly = true;

            // oxLabel4
            resources.ApplyResources(oxLabel4, "oxLabel4");
            oxLabel4.Name = "oxLabel4";

            // shippingCompanyTextBox
            shippingCompanyTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCompanyTextBox, "shippingCompanyTextBox");
            shippingCompanyTextBox.Name = "shippingCompanyTextBox";
            shippingCompanyTextBox.ReadOnly = true;

            // oxLabel3
            resources.ApplyResources(oxLabel3, "oxLabel3");
            oxLabel3.Name = "oxLabel3";

            // shippingLastNameTextBox
            shippingLastNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingLastNameTextBox, "shippingLastNameTextBox");
            shippingLastNameTextBox.Name = "shippingLastNameTextBox";
            shippingLastNameTextBox.ReadOnly = true;

            // shippingFirstNameTextBox
            shippingFirstNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingFirstNameTextBox, "shippingFirstNameTextBox");
            shippingFirstNameTextBox.Name = "shippingFirstNameTextBox";
            shippingFirstNameTextBox.ReadOnly = true;

            // oxLabel1
            resources.ApplyResources(oxLabel1, "oxLabel1");
            oxLabel1.Name = "oxLabel1";

            // oxLabel2
            resources.ApplyResources(oxLabel2, "oxLabel2");
            oxLabel2.Name = "oxLabel2";

            // shippingStateTextBox
            shippingStateTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingStateTextBox, "shippingStateTextBox");
            shippingStateTextBox.Name = "shippingStateTextBox";
            shippingStateTextBox.ReadOnly = true;

            // shippingStateLabel
            resources.ApplyResources(shippingStateLabel, "shippingStateLabel");
            shippingStateLabel.Name = "shippingStateLabel";

            // shippingPhoneTextBox
            shippingPhoneTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingPhoneTextBox, "shippingPhoneTextBox");
            shippingPhoneTextBox.Name = "shippingPhoneTextBox";
            shippingPhoneTextBox.ReadOnly = true;

            // shippingCountryTextBox
            shippingCountryTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCountryTextBox, "shippingCountryTextBox");
            shippingCountryTextBox.Name = "shippingCountryTextBox";
            shippingCountryTextBox.ReadOnly = true;

            // shippingPostalCodeTextBox
            shippingPostalCodeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingPostalCodeTextBox, "shippingPostalCodeTextBox");
            shippingPostalCodeTextBox.Name = "shippingPostalCodeTextBox";
            shippingPostalCodeTextBox.ReadOnly = true;

            // shippingCityTextBox
            shippingCityTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingCityTextBox, "shippingCityTextBox");
            shippingCityTextBox.Name = "shippingCityTextBox";
            shippingCityTextBox.ReadOnly = true;

            // shippingPhoneLabel
            resources.ApplyResources(shippingPhoneLabel, "shippingPhoneLabel");
            shippingPhoneLabel.Name = "shippingPhoneLabel";

            // shippingCountryLabel
            resources.ApplyResources(shippingCountryLabel, "shippingCountryLabel");
            shippingCountryLabel.Name = "shippingCountryLabel";

            // shippingPostalCodeLabel
            resources.ApplyResources(shippingPostalCodeLabel, "shippingPostalCodeLabel");
            shippingPostalCodeLabel.Name = "shippingPostalCodeLabel";

            // shippingCityLabel
            resources.ApplyResources(shippingCityLabel, "shippingCityLabel");
            shippingCityLabel.Name = "shippingCityLabel";

            // instructionsTabPage
            instructionsTabPage.Controls.Add(giftCheckBox);
            instructionsTabPage.Controls.Add(oxGroupBox2);
            instructionsTabPage.Controls.Add(oxGroupBox1);
            instructionsTabPage.Controls.Add(instructionsGroupBox);
            instructionsTabPage.Name = "instructionsTabPage";
            resources.ApplyResources(instructionsTabPage, "instructionsTabPage");

            // giftCheckBox
            resources.ApplyResources(giftCheckBox, "giftCheckBox");
            giftCheckBox.Name = "giftCheckBox";
            giftCheckBox.UseVisualStyleBackColor = true;

            // oxGroupBox2
            oxGroupBox2.Controls.Add(giftTextBox);
            oxGroupBox2.CurrentIndex = 0;
            resources.ApplyResources(oxGroupBox2, "oxGroupBox2");
            oxGroupBox2.Name = "oxGroupBox2";
            oxGroupBox2.TabStop = false;

            // giftTextBox
            giftTextBox.BackColor = System.Drawing.SystemColors.Control;
            giftTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(giftTextBox, "giftTextBox");
            giftTextBox.Name = "giftTextBox";

            // oxGroupBox1
            oxGroupBox1.Controls.Add(shippingInfoTextBox);
            oxGroupBox1.CurrentIndex = 0;
            resources.ApplyResources(oxGroupBox1, "oxGroupBox1");
            oxGroupBox1.Name = "oxGroupBox1";
            oxGroupBox1.TabStop = false;

            // shippingInfoTextBox
            shippingInfoTextBox.BackColor = System.Drawing.SystemColors.Control;
            shippingInfoTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(shippingInfoTextBox, "shippingInfoTextBox");
            shippingInfoTextBox.Name = "shippingInfoTextBox";

            // instructionsGroupBox
            instructionsGroupBox.Controls.Add(instructionsTextBox);
            instructionsGroupBox.CurrentIndex = 0;
            resources.ApplyResources(instructionsGroupBox, "instructionsGroupBox");
            instructionsGroupBox.Name = "instructionsGroupBox";
            instructionsGroupBox.TabStop = false;

            // instructionsTextBox
            instructionsTextBox.BackColor = System.Drawing.SystemColors.Control;
            instructionsTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(instructionsTextBox, "instructionsTextBox");
            instructionsTextBox.Name = "instructionsTextBox";

            // ProgressStatesHistoryTabPage
            ProgressStatesHistoryTabPage.Controls.Add(orderProgressStateLogDataGridView);
            ProgressStatesHistoryTabPage.Name = "ProgressStatesHistoryTabPage";
            resources.ApplyResources(ProgressStatesHistoryTabPage, "ProgressStatesHistoryTabPage");


            // orderProgressStateLogDataGridView
            orderProgressStateLogDataGridView.DataSource = this.orderProgressStateLogBindingSource;
            resources.ApplyResources(orderProgressStateLogDataGridView, "orderProgressStateLogDataGridView");
            gridLevelNode1.RelationName = "Level1";
            orderProgressStateLogDataGridView.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.orderProgressStateLogDataGridView.MainView = this.gridView3;
            orderProgressStateLogDataGridView.Name = "orderProgressStateLogDataGridView";
            orderProgressStateLogDataGridView.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemHyperLinkEdit});
            this.orderProgressStateLogDataGridView.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView3});
            this.orderProgressStateLogDataGridView.DoubleClick += new System.EventHandler(orderProgressStateLogDataGridView_DoubleClick);
            // 
            // orderProgressStateLogBindingSource
            // 
            this.orderProgressStateLogBindingSource.DataMember = "OrderProgressStateLog";
            this.orderProgressStateLogBindingSource.DataSource = this.orderProgressStateLogDataSet;
            // 
            // orderProgressStateLogDataSet
            // 
            this.orderProgressStateLogDataSet.DataSetName = "OrderProgressStateLogDataSet";
            this.orderProgressStateLogDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridView3
            // 
            this.gridView3.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colID2,
            this.colAccountsID2,
            this.colProgressStateID1,
            this.colDate,
            this.colProgressStateCode,
            this.colPublish,
            this.colSendEmail,
            this.colSendSMS,
            this.colUpdateOrder,
            this.colReplaceFieldName1,
            this.colReplaceFieldValue1,
            this.colReplaceFieldName2,
            this.colReplaceFieldValue2,
            this.colReplaceFieldName3,
            this.colReplaceFieldValue3,
            this.colReplaceFieldName4,
            this.colReplaceFieldValue4,
            this.colReplaceFieldName5,
            this.colReplaceFieldValue5,
            this.colDocumentNumber,
            this.colRulesOrder,
            this.colAttachedFileName,
            this.colCreated2,
            this.colModified2,
            this.colSentToValnetia2,
            this.colValnetiaID2,
            this.colAppID,
            this.colLockOrder,
            this.colOrderProgressStatesLogID,
            this.colRulesOrder1});
            this.gridView3.GridControl = this.orderProgressStateLogDataGridView;
            this.gridView3.Name = "gridView3";
            this.gridView3.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView3.OptionsCustomization.AllowFilter = false;
            this.gridView3.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView3.OptionsCustomization.AllowRowSizing = true;
            this.gridView3.OptionsLayout.StoreAllOptions = true;
            this.gridView3.OptionsLayout.StoreAppearance = true;
            this.gridView3.OptionsMenu.EnableColumnMenu = false;
            this.gridView3.OptionsMenu.EnableFooterMenu = false;
            this.gridView3.OptionsMenu.EnableGroupPanelMenu = false;
            this.gridView3.OptionsMenu.ShowDateTimeGroupIntervalItems = false;
            this.gridView3.OptionsMenu.ShowGroupSortSummaryItems = false;
            this.gridView3.OptionsView.EnableAppearanceOddRow = true;
            // 
            // colID2
            // 
            this.colID2.FieldName = "ID";
            this.colID2.Name = "colID2";
            this.colID2.OptionsColumn.ReadOnly = true;
            // 
            // colAccountsID2
            // 
            this.colAccountsID2.FieldName = "AccountsID";
            this.colAccountsID2.Name = "colAccountsID2";
            // 
            // colProgressStateID1
            // 
            this.colProgressStateID1.FieldName = "ProgressStateID";
            this.colProgressStateID1.Name = "colProgressStateID1";
            // 
            // colDate
            // 
            resources.ApplyResources(colDate, "colDate");
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.ReadOnly = true;
            // 
            // colProgressStateCode
            // 
            resources.ApplyResources(colProgressStateCode, "colProgressStateCode");
            this.colProgressStateCode.FieldName = "ProgressStateCode";
            this.colProgressStateCode.Name = "colProgressStateCode";
            this.colProgressStateCode.OptionsColumn.ReadOnly = true;
            // 
            // colPublish
            // 
            resources.ApplyResources(colPublish, "colPublish");
            this.colPublish.FieldName = "Publish";
            this.colPublish.Name = "colPublish";
            this.colPublish.OptionsColumn.ReadOnly = true;
            // 
            // colSendEmail
            // 
            resources.ApplyResources(colSendEmail, "colSendEmail");
            this.colSendEmail.FieldName = "SendEmail";
            this.colSendEmail.Name = "colSendEmail";
            this.colSendEmail.OptionsColumn.ReadOnly = true;
            // 
            // colSendSMS
            // 
            resources.ApplyResources(colSendSMS, "colSendSMS");
            this.colSendSMS.FieldName = "SendSMS";
            this.colSendSMS.Name = "colSendSMS";
            this.colSendSMS.OptionsColumn.ReadOnly = true;
            // 
            // colUpdateOrder
            // 
            resources.ApplyResources(colUpdateOrder, "colUpdateOrder");
            this.colUpdateOrder.FieldName = "UpdateOrder";
            this.colUpdateOrder.Name = "colUpdateOrder";
            this.colUpdateOrder.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldName1
            // 
            resources.ApplyResources(colReplaceFieldName1, "colReplaceFieldName1");
            this.colReplaceFieldName1.FieldName = "ReplaceFieldName1";
            this.colReplaceFieldName1.Name = "colReplaceFieldName1";
            this.colReplaceFieldName1.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldValue1
            // 
            resources.ApplyResources(colReplaceFieldValue1, "colReplaceFieldValue1");
            this.colReplaceFieldValue1.FieldName = "ReplaceFieldValue1";
            this.colReplaceFieldValue1.Name = "colReplaceFieldValue1";
            this.colReplaceFieldValue1.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldName2
            // 
            resources.ApplyResources(colReplaceFieldName2, "colReplaceFieldName2");
            this.colReplaceFieldName2.FieldName = "ReplaceFieldName2";
            this.colReplaceFieldName2.Name = "colReplaceFieldName2";
            this.colReplaceFieldName2.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldValue2
            // 
            resources.ApplyResources(colReplaceFieldValue2, "colReplaceFieldValue2");
            this.colReplaceFieldValue2.FieldName = "ReplaceFieldValue2";
            this.colReplaceFieldValue2.Name = "colReplaceFieldValue2";
            this.colReplaceFieldValue2.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldName3
            // 
            resources.ApplyResources(colReplaceFieldName3, "colReplaceFieldName3");
            this.colReplaceFieldName3.FieldName = "ReplaceFieldName3";
            this.colReplaceFieldName3.Name = "colReplaceFieldName3";
            this.colReplaceFieldName3.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldValue3
            // 
            resources.ApplyResources(colReplaceFieldValue3, "colReplaceFieldValue3");
            this.colReplaceFieldValue3.FieldName = "ReplaceFieldValue3";
            this.colReplaceFieldValue3.Name = "colReplaceFieldValue3";
            this.colReplaceFieldValue3.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldName4
            // 
            resources.ApplyResources(colReplaceFieldName4, "colReplaceFieldName4");
            this.colReplaceFieldName4.FieldName = "ReplaceFieldName4";
            this.colReplaceFieldName4.Name = "colReplaceFieldName4";
            this.colReplaceFieldName4.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldValue4
            // 
            resources.ApplyResources(colReplaceFieldValue4, "colReplaceFieldValue4");
            this.colReplaceFieldValue4.FieldName = "ReplaceFieldValue4";
            this.colReplaceFieldValue4.Name = "colReplaceFieldValue4";
            this.colReplaceFieldValue4.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldName5
            // 
            resources.ApplyResources(colReplaceFieldName5, "colReplaceFieldName5");
            this.colReplaceFieldName5.FieldName = "ReplaceFieldName5";
            this.colReplaceFieldName5.Name = "colReplaceFieldName5";
            this.colReplaceFieldName5.OptionsColumn.ReadOnly = true;
            // 
            // colReplaceFieldValue5
            // 
            resources.ApplyResources(colReplaceFieldValue5, "colReplaceFieldValue5");
            this.colReplaceFieldValue5.FieldName = "ReplaceFieldValue5";
            this.colReplaceFieldValue5.Name = "colReplaceFieldValue5";
            this.colReplaceFieldValue5.OptionsColumn.ReadOnly = true;
            // 
            // colDocumentNumber
            // 
            this.colDocumentNumber.FieldName = "DocumentNumber";
            this.colDocumentNumber.Name = "colDocumentNumber";
            // 
            // colRulesOrder
            // 
            this.colRulesOrder.FieldName = "RulesOrder";
            this.colRulesOrder.Name = "colRulesOrder";
            // 
            // colAttachedFileName
            // 
            resources.ApplyResources(colAttachedFileName, "colAttachedFileName");
            this.colAttachedFileName.ColumnEdit = this.repositoryItemHyperLinkEdit;
            this.colAttachedFileName.FieldName = "AttachedFileName";
            this.colAttachedFileName.Name = "colAttachedFileName";
            // 
            // repositoryItemHyperLinkEdit
            // 
            resources.ApplyResources(repositoryItemHyperLinkEdit, "repositoryItemHyperLinkEdit");
            this.repositoryItemHyperLinkEdit.Name = "repositoryItemHyperLinkEdit";
            // 
            // colCreated2
            // 
            this.colCreated2.FieldName = "Created";
            this.colCreated2.Name = "colCreated2";
            // 
            // colModified2
            // 
            this.colModified2.FieldName = "Modified";
            this.colModified2.Name = "colModified2";
            // 
            // colSentToValnetia2
            // 
            resources.ApplyResources(colSentToValnetia2, "colSentToValnetia2");
            this.colSentToValnetia2.FieldName = "SentToValnetia";
            this.colSentToValnetia2.Name = "colSentToValnetia2";
            this.colSentToValnetia2.OptionsColumn.ReadOnly = true;
            // 
            // colValnetiaID2
            // 
            this.colValnetiaID2.FieldName = "ValnetiaID";
            this.colValnetiaID2.Name = "colValnetiaID2";
            // 
            // colAppID
            // 
            this.colAppID.FieldName = "AppID";
            this.colAppID.Name = "colAppID";
            // 
            // colLockOrder
            // 
            resources.ApplyResources(colLockOrder, "colLockOrder");
            this.colLockOrder.FieldName = "LockOrder";
            this.colLockOrder.Name = "colLockOrder";
            this.colLockOrder.OptionsColumn.ReadOnly = true;
            // 
            // colOrderProgressStatesLogID
            // 
            this.colOrderProgressStatesLogID.FieldName = "OrderProgressStatesLogID";
            this.colOrderProgressStatesLogID.Name = "colOrderProgressStatesLogID";
            // 
            // colRulesOrder1
            // 
            this.colRulesOrder1.FieldName = "RulesOrder1";
            this.colRulesOrder1.Name = "colRulesOrder1";

            // CustomFieldsTabPage
            CustomFieldsTabPage.Controls.Add(this.groupControl3);
            CustomFieldsTabPage.Controls.Add(this.groupControl1);
            CustomFieldsTabPage.Controls.Add(this.groupControl2);
            CustomFieldsTabPage.Name = "CustomFieldsTabPage";
            resources.ApplyResources(CustomFieldsTabPage, "CustomFieldsTabPage");

            // groupControl3
            // 
            groupControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl3.Appearance.BackColor")));
            groupControl3.Appearance.Options.UseBackColor = true;
            groupControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl3.Controls.Add(this.customDateField1TxtBox);
            resources.ApplyResources(groupControl3, "groupControl3");
            groupControl3.Name = "groupControl3";
            // 
            // customDateField1TxtBox
            // 
            customDateField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customDateField1TxtBox, "customDateField1TxtBox");
            customDateField1TxtBox.Name = "customDateField1TxtBox";
            customDateField1TxtBox.ReadOnly = true;
            // 
            // groupControl1
            // 
            groupControl1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl1.Appearance.BackColor")));
            groupControl1.Appearance.Options.UseBackColor = true;
            groupControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl1.Controls.Add(customNumericField1TxtBox);
            groupControl1.Controls.Add(customNumericField2TxtBox);
            resources.ApplyResources(groupControl1, "groupControl1");
            groupControl1.Name = "groupControl1";
            // 
            // customNumericField1TxtBox
            // 
            customNumericField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customNumericField1TxtBox, "customNumericField1TxtBox");
            customNumericField1TxtBox.Name = "customNumericField1TxtBox";
            customNumericField1TxtBox.ReadOnly = true;
            // 
            // customNumericField2TxtBox
            // 
            customNumericField2TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customNumericField2TxtBox, "customNumericField2TxtBox");
            customNumericField2TxtBox.Name = "customNumericField2TxtBox";
            customNumericField2TxtBox.ReadOnly = true;
            // 
            // groupControl2
            // 
            groupControl2.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("groupControl2.Appearance.BackColor")));
            groupControl2.Appearance.Options.UseBackColor = true;
            groupControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl2.Controls.Add(customTextField1TxtBox);
            groupControl2.Controls.Add(customTextField2TxtBox);
            groupControl2.Controls.Add(customTextField3TxtBox);
            groupControl2.Controls.Add(customTextField4TxtBox);
            resources.ApplyResources(groupControl2, "groupControl2");
            groupControl2.Name = "groupControl2";
            // 
            // customTextField1TxtBox
            // 
            customTextField1TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField1TxtBox, "customTextField1TxtBox");
            customTextField1TxtBox.Name = "customTextField1TxtBox";
            customTextField1TxtBox.ReadOnly = true;
            // 
            // customTextField2TxtBox
            // 
            customTextField2TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField2TxtBox, "customTextField2TxtBox");
            customTextField2TxtBox.Name = "customTextField2TxtBox";
            customTextField2TxtBox.ReadOnly = true;
            // 
            // customTextField3TxtBox
            // 
            customTextField3TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField3TxtBox, "customTextField3TxtBox");
            customTextField3TxtBox.Name = "customTextField3TxtBox";
            customTextField3TxtBox.ReadOnly = true;
            // 
            // customTextField4TxtBox
            // 
            customTextField4TxtBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(customTextField4TxtBox, "customTextField4TxtBox");
            customTextField4TxtBox.Name = "customTextField4TxtBox";
            customTextField4TxtBox.ReadOnly = true;

            // miscTabPage
            miscTabPage.Controls.Add(orderViaChannelPilotSolutionsLabel);
            miscTabPage.Controls.Add(orderSourceIDLabel);
            miscTabPage.Controls.Add(customerAccountLabel);
            miscTabPage.Controls.Add(orderSourceLabel);
            miscTabPage.Controls.Add(orderAvancedTaxLabel);
            miscTabPage.Controls.Add(orderShippedLabel);
            miscTabPage.Controls.Add(orderViaWSLabel);
            miscTabPage.Name = "miscTabPage";
            resources.ApplyResources(miscTabPage, "miscTabPage");

            // orderViaChannelPilotSolutionsLabel
            resources.ApplyResources(orderViaChannelPilotSolutionsLabel, "orderViaChannelPilotSolutionsLabel");
            orderViaChannelPilotSolutionsLabel.ForeColor = System.Drawing.Color.Blue;
            orderViaChannelPilotSolutionsLabel.Name = "orderViaChannelPilotSolutionsLabel";

            // orderSourceIDLabel
            orderSourceIDLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(orderSourceIDLabel, "orderSourceIDLabel");
            orderSourceIDLabel.Name = "orderSourceIDLabel";

            // customerAccountLabel
            customerAccountLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(customerAccountLabel, "customerAccountLabel");
            customerAccountLabel.Name = "customerAccountLabel";

            // orderSourceLabel
            orderSourceLabel.ForeColor = System.Drawing.Color.Blue;
            resources.ApplyResources(orderSourceLabel, "orderSourceLabel");
            orderSourceLabel.Name = "orderSourceLabel";

            // orderAvancedTaxLabel
            resources.ApplyResources(orderAvancedTaxLabel, "orderAvancedTaxLabel");
            orderAvancedTaxLabel.ForeColor = System.Drawing.Color.Blue;
            orderAvancedTaxLabel.Name = "orderAvancedTaxLabel";

            // orderShippedLabel
            resources.ApplyResources(orderShippedLabel, "orderShippedLabel");
            orderShippedLabel.ForeColor = System.Drawing.Color.Blue;
            orderShippedLabel.Name = "orderShippedLabel";

            // orderViaWSLabel
            resources.ApplyResources(orderViaWSLabel, "orderViaWSLabel");
            orderViaWSLabel.ForeColor = System.Drawing.Color.Blue;
            orderViaWSLabel.Name = "orderViaWSLabel";


            // xtraTabPage1
            // 
            xtraTabPage1.Controls.Add(trackingURLHyperLinkEdit);
            xtraTabPage1.Controls.Add(trackingNumberReturnTextBox);
            xtraTabPage1.Controls.Add(oxLabel30);
            xtraTabPage1.Controls.Add(transporterNameTextBox);
            xtraTabPage1.Controls.Add(oxLabel29);
            xtraTabPage1.Controls.Add(oxLabel26);
            xtraTabPage1.Controls.Add(trackingNumberTextBox);
            xtraTabPage1.Controls.Add(oxLabel23);
            xtraTabPage1.Name = "xtraTabPage1";
            resources.ApplyResources(xtraTabPage1, "xtraTabPage1");

            // trackingURLHyperLinkEdit
            // 
            resources.ApplyResources(trackingURLHyperLinkEdit, "trackingURLHyperLinkEdit");
            trackingURLHyperLinkEdit.Name = "trackingURLHyperLinkEdit";
            // 
            // trackingURLHyperLinkEdit.Properties
            // 
            trackingURLHyperLinkEdit.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("trackingURLHyperLinkEdit.Properties.Appearance.BackColor")));
            trackingURLHyperLinkEdit.Properties.Appearance.Options.UseBackColor = true;
            trackingURLHyperLinkEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            trackingURLHyperLinkEdit.Properties.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            trackingURLHyperLinkEdit.OpenLink += new DevExpress.XtraEditors.Controls.OpenLinkEventHandler(trackingURLHyperLinkEdit_OpenLink);


            // trackingNumberReturnTextBox
            trackingNumberReturnTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(trackingNumberReturnTextBox, "trackingNumberReturnTextBox");
            trackingNumberReturnTextBox.Name = "trackingNumberReturnTextBox";
            trackingNumberReturnTextBox.ReadOnly = true;
            // 
            // oxLabel30
            // 
            resources.ApplyResources(oxLabel30, "oxLabel30");
            oxLabel30.Name = "oxLabel30";
            // 
            // transporterNameTextBox
            // 
            transporterNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(transporterNameTextBox, "transporterNameTextBox");
            transporterNameTextBox.Name = "transporterNameTextBox";
            transporterNameTextBox.ReadOnly = true;
            // 
            // oxLabel29
            // 
            resources.ApplyResources(oxLabel29, "oxLabel29");
            oxLabel29.Name = "oxLabel29";
            // 
            // oxLabel26
            // 
            resources.ApplyResources(oxLabel26, "oxLabel26");
            oxLabel26.Name = "oxLabel26";

            #endregion
        }

        #endregion
    }

}
