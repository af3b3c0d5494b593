/*
 * Kinds of phone number, numbered 0 to 11 with UNKNOWN last, so a default value of 0 reads as
 * FIXED_LINE.
 */
namespace Ox.InternalConstants.Enum
{
    public enum EnumPhoneNumberType
    {
        FIXED_LINE = 0,
        MOBILE = 1,
        FIXED_LINE_OR_MOBILE = 2,
        TOLL_FREE = 3,
        PREMIUM_RATE = 4,
        SHARED_COST = 5,
        VOIP = 6,
        PERSONAL_NUMBER = 7,
        PAGER = 8,
        UAN = 9,
        VOICEMAIL = 10,
        UNKNOWN = 11
    }
}
