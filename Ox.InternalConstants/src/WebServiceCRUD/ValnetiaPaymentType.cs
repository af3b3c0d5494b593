/*
 * Maps a payment processor to the broader payment category it belongs to, using one stateless
 * switch over ProcessorType with no side effects, so it is safe to call repeatedly with the same
 * result; several processors share each category.
 */
using System.Resources;

namespace Ox.InternalConstants.WebServiceCRUD
{
    internal static class ValnetiaPaymentType
    {
        public static PaymentType GetPaymentType(ProcessorType processorType)
        {
            switch (processorType)
            {
                // Every processor variant listed here maps to the single CC3x category, so the
                // returned value no longer tells which one was used.
                case ProcessorType.CCOffLine_3x:
                case ProcessorType.Buyster_3x:
                case ProcessorType.PayLine_3x:
                case ProcessorType.CIC_3x:
                case ProcessorType.BanquesPopulaires_CyberPlus_3x:
                case ProcessorType.CyberPlusSysPay_3x:
                case ProcessorType.CreditAgricole_eTransactions_3x:
                case ProcessorType.CreditDuNord_WebAffaires_3x:
                case ProcessorType.LaPoste_3x:
                case ProcessorType.BNP_Mercanet_3x:
                case ProcessorType.SocieteGenerale_Sogenactif_3x:
                case ProcessorType.CreditDuNord_Elysnet_3x:
                case ProcessorType.LCL_Sherlocks_3x:
                case ProcessorType.Citelis_3x:
                case ProcessorType.Sistema_4B_3x:
                    return PaymentType.CC3x;
                case ProcessorType.Check:
                    return PaymentType.Check;
                case ProcessorType.WireTransfer:
                    return PaymentType.WireTransfer;
                case ProcessorType.PayPal:
                case ProcessorType.PayPalAccount:
                case ProcessorType.PayPalH3S:
                case ProcessorType.PayPalExpressCheckout:
                    return PaymentType.PayPal;
                case ProcessorType.COD:
                    return PaymentType.COD;
                // None is grouped with these named processors, so having no processor and using
                // one of them both yield Misc.
                case ProcessorType.None:
                case ProcessorType.weXpay:
                case ProcessorType.OneEuroCom:
                case ProcessorType.Sofinco_RecieveAndPay:
                    return PaymentType.Misc;
                // Any value not listed above, including an integer cast to ProcessorType that
                // names no member, falls through to CreditCards.
                case ProcessorType.CreditCards:
                default:
                    return PaymentType.CreditCards;
            }
        }
    }
}
