/*
 * Tests the common entities and their validators. They check that service methods carry distinct
 * identifiers and that order, product and user entities round-trip through XML serialization. They
 * cover product, user, order and discount-rule validation on one field at a time, plus the string
 * formats the bundle, category-image and characteristic factories parse. Validate looks up each
 * validator by the entity's runtime type, and RoundTrip serializes with the runtime type too, so
 * both test the concrete classes the factories return.
 */
using System;
using System.Linq;
using IxdeNia.Sys.Utils;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonApplicationServices.ValidatorClasses;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.CommonApplicationServices
{
    public class EntitiesTests
    {
        private static IResult Validate(object entity)
        {
            // The validator is chosen by the concrete runtime type, not the interface the test
            // declares; the first argument is passed as null.
            return ServiceValidatorHelper.GetServiceValidator(entity.GetType()).Validate(null, entity);
        }

        private static T RoundTrip<T>(T entity, string root)
        {
            // Serializing with the runtime type includes the concrete class's members, not only
            // those of the declared interface.
            string xml = SerializationUtils.SaveXMLToStr(entity.GetType(), entity);
            // The space after the root name requires the root element to carry attributes, so a
            // bare "<Order>" would fail.
            Assert.Contains("<" + root + " ", xml);
            return (T)SerializationUtils.LoadStrObjectXML(xml, entity.GetType());
        }

        [Theory]
        [InlineData(typeof(IOrderApplicationService))]
        [InlineData(typeof(IUserApplicationService))]
        public void EachMethodOfAServiceHasAnIdentifierOfItsOwn(Type service)
        {
            // Groups the methods by Identifier and lists every identifier shared by more than one
            // method; the list must be empty.
            Assert.Empty(Ox.Sys.OxServices.Contracts.Rules.OxControlerWebServiceInfo.GetWebServiceMethods(service)
                .GroupBy(m => m.Identifier).Where(g => g.Count() > 1).Select(g => g.Key));
        }

        [Fact]
        public void OrderProductAndUserGoToTheWireXmlAndBack()
        {
            IOrderV2Entity order = EntityFactories.OrderFactory.NewOrderV2Entity();
            order.OxId = 42;
            order.UserEmail = "ann@example.com";
            order.BillingCity = "Lyon";
            IOrderV2Entity orderBack = RoundTrip(order, "Order");
            Assert.Equal(42, orderBack.OxId);
            Assert.Equal("ann@example.com", orderBack.UserEmail);
            Assert.Equal("Lyon", orderBack.BillingCity);

            IProductV2Entity product = EntityFactories.ProductFactory.NewProductV2Entity();
            product.ItemSKU = "SKU-1";
            product.Name = "Chair";
            IProductV2Entity productBack = RoundTrip(product, "Product");
            Assert.Equal("SKU-1", productBack.ItemSKU);
            Assert.Equal("Chair", productBack.Name);

            IUserEntity user = EntityFactories.UserFactory.NewUserEntity();
            user.BillingCity = "Paris";
            user.BillingPhone = "0102030405";
            IUserEntity userBack = RoundTrip(user, "User");
            Assert.Equal("Paris", userBack.BillingCity);
            Assert.Equal("0102030405", userBack.BillingPhone);
        }

        [Fact]
        public void ProductValidatorPassesAGoodProductAndRejectsALongName()
        {
            IProductV2Entity product = EntityFactories.ProductFactory.NewProductV2Entity();
            product.ItemSKU = "SKU-1";
            product.Name = "Chair";
            IResult good = Validate(product);
            Assert.True(good.IsOk, good.ErrorDetails);

            // A 500-character name must fail, and the message must name the product by its SKU.
            product.Name = new string('n', 500);
            IResult bad = Validate(product);
            Assert.True(bad.IsError);
            Assert.Contains("SKU-1", bad.ErrorDetails);
            Assert.Contains("is too long", bad.ErrorDetails);
        }

        [Fact]
        public void ProductValidatorRejectsAZoomHeightOverItsMaximum()
        {
            IProductV2Entity product = EntityFactories.ProductFactory.NewProductV2Entity();
            product.ItemSKU = "SKU-1";
            product.AdditionalImagesZoomHeight = 1000;
            IResult bad = Validate(product);
            Assert.True(bad.IsError);
            Assert.Contains("SKU-1", bad.ErrorDetails);
        }

        [Fact]
        public void ProductCategoryPathsAreLimitedToTenLevels()
        {
            IProductV2Entity product = EntityFactories.ProductFactory.NewProductV2Entity();
            product.ItemSKU = "SKU-1";
            product.Category1 = EntityFactories.CategoryFactory.NewCategoryEntity();
            // Ten backslash-separated levels pass; adding an eleventh fails, and the message
            // quotes the whole path.
            product.Category1.Name = "A\\B\\C\\D\\E\\F\\G\\H\\I\\J";
            Assert.True(Validate(product).IsOk);

            product.Category1.Name += "\\K";
            IResult bad = Validate(product);
            Assert.True(bad.IsError);
            Assert.Contains(product.Category1.Name, bad.ErrorDetails);
        }

        [Fact]
        public void ImageCategoryNamesAreJoinedByABackslashAtEachLevel()
        {
            // Levels are separated by "[/]", fields by "[|]" and name from value by "[=]"; only
            // the Name values are joined, giving A\B\C.
            IDataResult<string> path = InnerProductValidator.ExtractCategoryName(
                "Name[=]A[|]Desc[=]a[/]Name[=]B[|]Desc[=]b[/]Name[=]C[|]Desc[=]c", "photo.jpg");
            Assert.True(path.IsOk, path.ErrorDetails);
            Assert.Equal("A\\B\\C", path.Data);
        }

        [Fact]
        public void UserCustomFieldsAreCheckedByTheirType()
        {
            IUserEntity user = EntityFactories.UserFactory.NewUserEntity();
            user.CustomField1 = "[4][Site][http://example.com]";
            // A well-formed three-part value with an http address passes. The loop rejects, one by
            // one, a different scheme under the same type, an unparsable value, an unrecognized
            // type, and a value missing its third part; each message must quote the bad value.
            Assert.True(Validate(user).IsOk, Validate(user).ErrorDetails);

            foreach (string bad in new[] { "[4][Site][ftp://example.com]", "[3][Born][not a date]", "[9][Any][x]", "[1][Size]" })
            {
                user.CustomField1 = bad;
                IResult result = Validate(user);
                Assert.True(result.IsError, bad);
                Assert.Contains(bad, result.ErrorDetails);
            }
        }

        /// <summary>
        /// A complete valid order with one item; each test below changes a single field so that
        /// only that field can cause the failure.
        /// </summary>
        private static IOrderV2BO GoodOrder()
        {
            IOrderV2BO order = BusinessObjectsFactory.OrderBOFactory.NewOrderV2BO();
            order.Email = "ann@example.com";
            order.Date = DateTime.Today;
            order.CurrencyISOCode = "EUR";
            order.BillingContact = BusinessObjectsFactory.ContactBOFactory.NewContactBO(true);
            order.BillingContact.Title = "Mrs";
            order.BillingContact.FirstName = "Ann";
            order.BillingContact.LastName = "Lee";
            order.BillingContact.Phone = "0102030405";
            order.BillingContact.Address.Street = "1 rue de la Paix";
            order.BillingContact.Address.City = "Paris";
            order.BillingContact.Address.ZipCode = "75002";
            order.BillingContact.Address.CountryISOCode = "FR";
            IOrderV2ItemBO item = BusinessObjectsFactory.OrderBOFactory.NewOrderV2ItemBO();
            item.Code = "SKU-1";
            item.Name = "Chair";
            item.Quantity = 2;
            item.UnitPriceVATIncluded = 12;
            order.AddOrderItem(item);
            return order;
        }

        [Fact]
        public void OrderValidatorPassesAGoodOrderAndRejectsAnUnknownStatus()
        {
            IOrderV2BO order = GoodOrder();
            IResult good = Validate(order);
            Assert.True(good.IsOk, good.ErrorDetails);

            // An unrecognized status code must fail with a message that mentions "Entered".
            order.OrderStatusCode = 12345;
            IResult bad = Validate(order);
            Assert.True(bad.IsError);
            Assert.Contains("Entered", bad.ErrorDetails);
        }

        [Fact]
        public void OrderValidatorRejectsABadBillingAddress()
        {
            IOrderV2BO order = GoodOrder();
            // A 21-digit zip code must fail, and the message must quote it.
            order.BillingContact.Address.ZipCode = new string('9', 21);
            IResult bad = Validate(order);
            Assert.True(bad.IsError);
            Assert.Contains(new string('9', 21), bad.ErrorDetails);
        }

        [Fact]
        public void DiscountRuleFileWithNoDataGetsAResultNotAnException()
        {
            IDiscountRuleBytesEntity rules = EntityFactories.DiscountRuleFactory.NewDiscountRuleBytesEntity();
            rules.GZipFileName = "rules.csv.gz";
            // Null Data with a file name set must still validate, not throw.
            rules.Data = null;
            IResult result = Validate(rules);
            Assert.True(result.IsOk, result.ErrorDetails);
        }

        [Fact]
        public void BundleFactoryReadsIdsSkusQuantitiesAndOptions()
        {
            // "[12]" in brackets is read as the OxId 12, while "ABC" is read as a SKU whose
            // "{Size=L}" sets option type Size and value code L; the trailing ";" adds no third
            // item.
            IDataResult<IBundledItemEntity[]> items = EntityFactories.BundleItemsFactory.BundledItemEntityFormat("[12]=3;ABC=2{Size=L};", "=", ";", ",");
            Assert.True(items.IsOk, items.ErrorDetails);
            Assert.Equal(2, items.Data.Length);
            Assert.Equal(12, items.Data[0].ProductId.OxId);
            Assert.Equal(3, items.Data[0].Quantity);
            Assert.Equal("ABC", items.Data[1].ProductId.ItemSKU);
            Assert.Equal(2, items.Data[1].Quantity);
            Assert.Equal("Size", items.Data[1].ProductId.OptionTypes1.SystemName);
            Assert.Equal("L", items.Data[1].ProductId.OptionValues1.Code);

            // An entry with no product before "=" fails the whole parse, and Data is null rather
            // than partial.
            IDataResult<IBundledItemEntity[]> bad = EntityFactories.BundleItemsFactory.BundledItemEntityFormat("=3;", "=", ";", ",");
            Assert.True(bad.IsError);
            Assert.Null(bad.Data);
        }

        [Fact]
        public void CharacteristicValuesKeepTheirPlaceWhenOnlySomeHaveACode()
        {
            // Both values are kept in order, but ValueCodes holds only the one code given, "B".
            ICharacteristicEntity[] characteristics = EntityFactories.CharacteristicFactory.CharacteristicEntityFormat("Colour=Red;Blue[B]", "=", ";", "|");
            Assert.Equal(new[] { "Red", "Blue" }, characteristics[0].Values);
            Assert.Equal(new[] { "B" }, characteristics[0].ValueCodes);
        }
    }
}
