/*
 * Payment kinds and payment processors, plus a task state enum under another namespace. In
 * PaymentType the default 0 is the first member, and in ProcessorType 0 is None. ProcessorType
 * numbers are spread in blocks, with each _3x variant three above its base.
 */
namespace Ox.InternalConstants.WebServiceCRUD
{
    [System.Serializable]
    public enum PaymentType
    {
        PayPal = 0,
        CC3x = 1,
        WireTransfer = 2,
        Check = 3,
        CreditCards = 4,
        Misc = 5,
        COD = 6
    }

    [System.Serializable]
    public enum ProcessorType
    {
        None = 0,
        Quotation = 10,
        HyperLink = 20,
        CreditCards = 30,
        CCOffLine = 40,
        /// <summary>
        /// The _3x rule holds from CCOffLine 40 to 43 and on through later pairs, such as 500 to
        /// 503 and 1000 to 1003.
        /// </summary>
        CCOffLine_3x = 43,
        Check = 50,
        WireTransfer = 52,
        COD = 60,
        CustomerAccount = 70,
        /// <summary>Other name of CustomerAccount.</summary>
        CPARTNER = CustomerAccount,
        PayBox = 200,
        PayBoxSystem = 210,
        PayPal = 250,
        PayPalAccount = 251,
        PayPalH3S = 252,
        PayPalExpressCheckout = 255,
        BluePaid = 300,
        weXpay = 350,
        HiPay = 400,
        Buyster = 420,
        Buyster_3x = 423,
        Payline = 450,
        PayLine_3x = 453,
        CIC = 500,
        CIC_3x = 503,
        BanquesPopulaires_CyberPlus = 600,
        BanquesPopulaires_CyberPlus_3x = 603,
        CyberPlusSysPay = 610,
        CyberPlusSysPay_3x = 613,
        CreditAgricole_eTransactions = 700,
        CreditAgricole_eTransactions_3x = 703,
        CreditDuNord_WebAffaires = 800,
        CreditDuNord_WebAffaires_3x = 803,
        LaPoste = 900,
        LaPoste_3x = 903,
        BNP_Mercanet = 1000,
        BNP_Mercanet_3x = 1003,
        SocieteGenerale_Sogenactif = 1100,
        SocieteGenerale_Sogenactif_3x = 1103,
        CreditDuNord_Elysnet = 1200,
        CreditDuNord_Elysnet_3x = 1203,
        LCL_Sherlocks = 1300,
        LCL_Sherlocks_3x = 1303,
        OneEuroCom = 1400,
        Citelis = 1500,
        Citelis_3x = 1503,
        SwissBank_Saferpay = 2000,
        CaisseEpargne_SPPLUS = 3000,
        CaisseEpargne_SPPLUSRPO_SysPay_Single = 3010,
        /// <summary>
        /// Here _Multi is 3013 and _Single is 3010, the same three-step gap as the _3x pairs.
        /// </summary>
        CaisseEpargne_SPPLUSRPO_SysPay_Multi = 3013,
        Ogone = 4000,
        CB_RecieveAndPay = 5000,
        Sofinco_RecieveAndPay = 5010,
        KWIXO_CCards = 5020,
        MoneyBookers_Wallet = 6000,
        MoneyBookers_CC = 6001,

        // SubType
        CreditCall = 10100,

        MOTO = 10101,

        // Integrator
        SagePay = 10500,

        BarclayCard = 10600,
        BarclayCard_Ogone = 10610,

        Servired = 20400,
        CECA = 20500,
        Sistema_4B = 20600,
        Sistema_4B_3x = 20603,
        BancaSella = 40100
    }
}

namespace Ox.InternalConstants.Enum
{
    /// <summary>
    /// Servi aux états internes des tâches dans le contexte de la diffusion.
    /// </summary>
    public enum TaskState
    {
        // Aucun lock, aucune erreur -> La tâche est finie.
        TASK_OK_COMPLETED = 0,

        // Lock sur un object de travail
        TASK_OK_WORK_COMMENT = 1,
        /// <summary>
        /// The working states are 1 to 7, with TASK_OK_COMPLETED = 0 meaning no lock.
        /// </summary>
        TASK_OK_WORK_NAME = 2,
        TASK_OK_WORK_DESC = 3,
        TASK_OK_WORK_CAT = 4,
        TASK_OK_WORK_IMG = 5,
        TASK_OK_WORK_DATE = 6,
        TASK_OK_WORK_URL = 7,

        // Stockage en base, rendu dans le metafile
        TASK_PREVIEW = -100,

        // La tâche attend l'obtention/la libération d'un lock
        TASK_WAIT_WORK = -1000,
        /// <summary>
        /// Each waiting state is −1000 minus its working state, for example NAME: −1000 − 2 =
        /// −1002. TASK_WAIT_WORK −1000 has no working partner.
        /// </summary>
        TASK_WAIT_WORK_COMMENT = -1001,
        TASK_WAIT_WORK_NAME = -1002,
        TASK_WAIT_WORK_DESC = -1003,
        TASK_WAIT_WORK_CAT = -1004,
        TASK_WAIT_WORK_IMG = -1005,
        TASK_WAIT_WORK_DATE = -1006,
        TASK_WAIT_WORK_URL = -1007
    }
}
