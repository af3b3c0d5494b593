namespace Ox.InternalConstants.WebServiceCRUD
{
    /// <summary>
    /// Les articles de référence d'une escompte de type 'Regle' ont l option escompte a une valeur non nulle !
    /// </summary>
    public static class DiscountRulesFieldsName
    {
        // ca c'est la nature de cette discount rule
        public const string Type = "Type";

        public const string Name = "Name";
        public const string DiscountCoupon = "DiscountCoupon";
        public const string DateBegin = "DateBegin";
        public const string DateEnd = "DateEnd";
        public const string DiscountValue = "DiscountValue";

        // TaskState is an internal field and is not visible by the service.
        public const string TaskState = "TaskState";

        public const string SubType = "SubType";

        // cat code de l'article (parfois une famille) auquel s'applique l'escompte
        // (compose avec DiscountDestCategory pour que l'escompte soit valide)
        public const string UserID = "UserID";

        /// <summary>
        /// Used together with UserID to aim the discount at a product or a user.
        /// </summary>
        public const string ProductID = "ProductID";

        // Grille de discount : Type d'escompte
        public const string DGridType = "DGridType";

        // Grille de discount : Step right with 10
        public const string DGridLowerStep0 = "DGridLowerStep0";
        public const string DGridLowerStep1 = "DGridLowerStep1";
        public const string DGridLowerStep2 = "DGridLowerStep2";
        public const string DGridLowerStep3 = "DGridLowerStep3";
        public const string DGridLowerStep4 = "DGridLowerStep4";
        public const string DGridLowerStep5 = "DGridLowerStep5";
        public const string DGridLowerStep6 = "DGridLowerStep6";
        public const string DGridLowerStep7 = "DGridLowerStep7";
        public const string DGridLowerStep8 = "DGridLowerStep8";
        public const string DGridLowerStep9 = "DGridLowerStep9";

        //Grille de discount : prix ou montant related to the step
        public const string DGridDiscountLS0 = "DGridDiscountLS0";
        public const string DGridDiscountLS1 = "DGridDiscountLS1";
        public const string DGridDiscountLS2 = "DGridDiscountLS2";
        public const string DGridDiscountLS3 = "DGridDiscountLS3";
        public const string DGridDiscountLS4 = "DGridDiscountLS4";
        public const string DGridDiscountLS5 = "DGridDiscountLS5";
        public const string DGridDiscountLS6 = "DGridDiscountLS6";
        public const string DGridDiscountLS7 = "DGridDiscountLS7";
        public const string DGridDiscountLS8 = "DGridDiscountLS8";
        public const string DGridDiscountLS9 = "DGridDiscountLS9";

        public const string Position = "Position";

        /// <summary>
        /// Takes a PriceIndex value between 0 and 9.
        /// </summary>
        public const string PriceIndex = "PriceIndex";
        public const string Visible = "Visible";
        public const string DiscountType = "DiscountType";

        public const string GridDiscountType = "GridDiscountType";

        public const string ShowStrikePrice = "ShowStrikePrice";
        public const string Active = "Active";
        public const string ProductFamily = "ProductFamily";
        public const string OriginalDiscount = "OriginalDiscount";
        public const string FamilyCatID = "FamilyCatID";
        public const string StopProcessingDiscount = "StopProcessingDiscount";
        public const string Error = "Error";
        public const string ProcessID = "ProcessID";

        /// <summary>
        /// This is the same as CategoryFieldsName.CategoryDefaultValue but without ProductFamily.
        /// </summary>
        public static class CategoryDefaultValue
        {
            public const int MaxDepth = 10;

            public const int CategoryTypeProduct = 6;
            public const int CategoryTypeUser = 1002;
            public const int CategoryTypeImage = 1000;
        }
    }
}
