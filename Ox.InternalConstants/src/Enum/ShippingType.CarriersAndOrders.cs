/*
 * Numeric codes for shipping modes, order sources and order statuses. Every member has an explicit
 * value, so the number identifies a member, not its place in the list. A new member needs an
 * unused number, and changing a value changes the meaning of every number already held for that
 * member.
 */
namespace Ox.InternalConstants.Enum
{
    /// <summary>
    /// No member is 0, so default(ShippingType) is an unnamed value. Variants of one mode take
    /// consecutive numbers after its base value, such as 10 to 12 and 40 to 42.
    /// </summary>
    [System.Serializable]
    public enum ShippingType
    {
        StorePickup = 5,
        Colissimo = 10,
        Colissimo_Flexibility = 11,
        Colissimo_FlexibilityHome = 12,
        MondialRelay = 20,
        ColisPrive = 30,
        TNT_Enterprise = 40,
        TNT_Particular = 41,
        TNT_DropOffPoint = 42,
        DPD_DropOffPoint = 50,
        DPD_Particular = 51,
        DPD_Office = 52,
        DPD_World = 53,
        ShippyPro = 54,
        Boxtal = 100
    }

    /* STATS */
    public enum OrderSourceType
    {
        /// <summary>
        /// Web is 0, so an unset OrderSourceType reads as Web; no member has 70.
        /// </summary>
        Web = 0,
        MOTO = 5,
        Ebay = 10,
        Amazon = 20,
        Priceminister = 30,
        RueDuCommerce = 31,
        Cdiscount = 32,
        Fnac = 33,
        Pixmania = 34,
        LaRedoute = 35,
        Babyssima = 36,
        BrandAlley = 37,
        GaleriesLafayette = 38,
        Glamour = 39,
        Zalando = 40,
        Atlasformen = 41,
        NatureetDecouvertes = 42,
        ManoMano = 43,
        Darty = 44,
        MacWay = 45,
        Outiz = 46,
        Intermarche = 47,
        CreaVea = 48,
        Spartoo = 49,
        BHV = 50,
        Veepee = 51,
        VidaXL = 52,
        Alltricks = 53,
        Retif = 54,
        LeroyMerlin = 55,
        MaisonduMonde = 56,
        Truffaut = 57,
        Conforama = 58,
        Greenweez = 59,
        Xopie = 60,
        Backmarket = 61,
        But = 62,
        BricoPrivé = 63,
        GoSport = 64,
        Boulanger = 65,
        Auchan = 66,
        Miinto = 67,
        Blissports = 68,
        Bricomarchefr = 69,
        Carrefoures = 71,
        Carrefourfr = 72,
        Clicktofournisseur = 73,
        Entrechasseurs = 74,
        Geranimo = 75,
        Gosport = 76,
        Holideco = 77,
        Imake = 78,
        Lalic = 79,
        Laposte = 80,
        Ldlc = 81,
        Lesallies = 82,
        Lesnouveauxcavistes = 83,
        Mamiellerie = 84,
        Marieclaire = 85,
        Metro = 86,
        Monshowroom = 87,
        Nocibe = 88,
        Ovega = 89,
        Petch = 90,
        Sedagyl = 91,
        Sevellia = 92,
        Showroomprive = 93,
        Veganplace = 94,
        Warmango = 95,
        Wavy = 96,

        /// <summary>
        /// The sources from 100 upward are not marketplaces.
        /// </summary>
        Facebook = 100,

        /// <summary>
        /// Mobile and Other sit at 200 and 250, leaving 101 to 199 and 201 to 249 free.
        /// </summary>
        Mobile = 200,
        Other = 250
    }

    /// <summary>
    /// Stored status codes with gaps between them, so insert new ones by value, not by position.
    /// </summary>
    public enum OrderStatusType
    {
        /// <summary>
        /// Canceled is 0, so an unset OrderStatusType reads as Canceled.
        /// </summary>
        Canceled = 0,
        TechnicalError = 10,
        ContactingPaymentProcessor = 14,
        PaymentInProgress = 20,
        PaymentRefused = 30,
        PaymentConfirmed = 40,

        /// <summary>
        /// Statuses of an order sent from the back office (checked by the order validators).
        /// </summary>
        Entered = 50,
        Saved = 60,
        Validated = 70,
        Waiting = 80,
        Pending = 90,
    }
}
