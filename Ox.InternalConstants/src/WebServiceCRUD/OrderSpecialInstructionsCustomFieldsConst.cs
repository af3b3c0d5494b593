namespace Ox.InternalConstants.WebServiceCRUD
{
    public static class OrderSpecialInstructionsCustomFieldsConst
    {
        // Debut et fin des tag de nos custom field de la spécial instruction
        // Attention syntaxe des tags impactée par utilisation des expressions régulières sur les balises
        public const string CustomFields = "<!--CUSTOMFIELDS-->";

        /// <summary>
        /// The V2 and V3 markers are told apart from the first one by their suffix; match them
        /// whole so the shorter tag does not hit inside the longer ones.
        /// </summary>
        public const string CustomFieldsV2 = "<!--CUSTOMFIELDSV2-->";

        public const string CustomFieldsV3 = "<!--CUSTOMFIELDSV3-->";

        // Debut des tag des cf
        public const string CF1 = "<!--CF1-->";   // should be named start tag
        /// <summary>
        /// Each custom field is wrapped by its own numbered tag, running from 1 to 7.
        /// </summary>
        public const string CF2 = "<!--CF2-->";
        public const string CF3 = "<!--CF3-->";
        public const string CF4 = "<!--CF4-->";
        public const string CF5 = "<!--CF5-->";
        public const string CF6 = "<!--CF6-->";
        public const string CF7 = "<!--CF7-->";

        // Séparateur
        public const string Separator = "<!--[-->:<!--]-->";

        // Date balise de debut et de fin
        public const string DateStart = "<!--DT";
        /// <summary>
        /// This equals EndHide, so a parser searching for either will stop at the first "--&gt;" it
        /// finds.
        /// </summary>
        public const string DateEnd = "-->";

        // Debut et fin balise caché
        public const string StartHide = "<!--";
        public const string EndHide = "-->";
    }
}
