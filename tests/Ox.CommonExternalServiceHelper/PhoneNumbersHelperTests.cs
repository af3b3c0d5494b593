/*
 * Tests of PhoneNumbersHelper, which checks numbers with libphonenumber. On success, Data holds
 * the international form followed by the region; when several regions match, the regions are
 * joined with ", ". Also tested is InnerCountryISOCodesHelper's table of two-letter country codes.
 */
using System.Data;
using Ox.CommonApplicationServices;
using Ox.InternalConstants.Enum;
using Ox.WinApplicationServices.Helpers;
using Xunit;

namespace Ox.Tests.CommonExternalServiceHelper
{
    /// <summary>
    /// Phone numbers typed by users are checked and put in international form by libphonenumber;
    /// the country table lists the two-letter codes with their names.
    /// </summary>
    public class PhoneNumbersHelperTests
    {
        [Fact]
        public void IsPhoneNumberValid_FormatsANationalNumberOfTheRegion()
        {
            // A national number is read in the region given and formatted with that country's
            // prefix.
            var result = PhoneNumbersHelper.IsPhoneNumberValid("01 42 68 53 00", "FR");

            Assert.True(result.IsOk);
            Assert.Equal(new[] {"+33 1 42 68 53 00", "FR"}, result.Data);
        }

        [Fact]
        public void IsPhoneNumberValid_InternationalNumberWith00_GivesItsOwnRegion()
        {
            // The "00" prefix marks an international number, so its own country is returned, not
            // the default region given.
            var result = PhoneNumbersHelper.IsPhoneNumberValid("0044 20 7946 0958", "FR");

            Assert.True(result.IsOk);
            Assert.Equal(new[] {"+44 20 7946 0958", "GB"}, result.Data);
        }

        [Fact]
        public void IsPhoneNumberValid_BadNumbers_AreErrors()
        {
            // Too short for the region given; the error names that region.
            var forRegion = PhoneNumbersHelper.IsPhoneNumberValid("01 42", "FR");
            var unparsable = PhoneNumbersHelper.IsPhoneNumberValid("abc", "FR");

            Assert.True(forRegion.IsError);
            Assert.Contains("FR", forRegion.ErrorDetails);
            Assert.True(unparsable.IsError);
        }

        [Fact]
        public void IsPhoneNumberValid_NoRegion_NumberOfSeveralRegions_IsAnErrorUnlessAllowed()
        {
            // 06 12 34 56 78 is a French mobile and a Rome landline; with one digit more, only
            // the Rome landline.
            var refused = PhoneNumbersHelper.IsPhoneNumberValid("0612345678");
            // The third argument accepts a number that fits several regions. The region part then
            // lists them all, starting with the separator.
            var allowed = PhoneNumbersHelper.IsPhoneNumberValid("0612345678", null, true);
            // With one digit more, the number fits only one region, which is returned alone.
            var single = PhoneNumbersHelper.IsPhoneNumberValid("06 12 34 56 78 9");

            Assert.True(refused.IsError);
            Assert.Contains(", FR, IT", refused.ErrorDetails);
            Assert.True(allowed.IsOk);
            Assert.Equal(new[] {"+33 6 12 34 56 78", ", FR, IT"}, allowed.Data);
            Assert.Equal(new[] {"+39 06 1234 56789", "IT"}, single.Data);
        }

        [Fact]
        public void CheckPhoneFormatAndType_RefusesANumberOfAnotherType()
        {
            // The number must parse and also be of the type asked for: a fixed line fails the
            // mobile check, and the reverse also fails.
            Assert.True(PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.MOBILE, "06 12 34 56 78", "FR").IsOk);
            Assert.True(PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.MOBILE, "01 42 68 53 00", "FR").IsError);
            Assert.True(PhoneNumbersHelper.CheckPhoneFormatAndType(EnumPhoneNumberType.FIXED_LINE, "06 12 34 56 78", "FR").IsError);
        }

        [Fact]
        public void IsValidInternationalFormat_NumberWithoutCountryCode_IsAnError()
        {
            Assert.True(PhoneNumbersHelper.IsValidInternationalFormat("+33 1 42 68 53 00").IsOk);
            // With no leading country code the number is refused, even though it is valid
            // nationally.
            Assert.True(PhoneNumbersHelper.IsValidInternationalFormat("01 42 68 53 00").IsError);
        }

        [Fact]
        public void CountriesDataTable_ListsEachCountryOnceAfterABlankRow()
        {
            DataTable table = InnerCountryISOCodesHelper.CountriesDataTable;

            // Row 0 is blank. Find looks rows up by the table's primary key, so each code appears
            // once, and a numeric code such as "419" is absent.
            Assert.Equal("", table.Rows[0][1]);
            Assert.True(table.Rows.Count > 100);
            Assert.NotEmpty((string)table.Rows.Find("FR")[0]);
            Assert.NotNull(table.Rows.Find("ES"));
            Assert.Null(table.Rows.Find("419"));
        }
    }
}
