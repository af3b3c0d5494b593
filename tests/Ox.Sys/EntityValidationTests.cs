/*
 * Checks that an entity names its validator by attribute and that the framework finds and runs it,
 * and that property metadata comes from the property attributes. TestCustomerValidator registers
 * its two rules in its constructor into the collection that ValidateHandlers returns. Validate
 * runs every rule against one result, so an entity that breaks both rules collects both messages.
 */
using System;
using Ox.Sys.OxServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Entity;
using Ox.Sys.OxServices.Helpers;
using Xunit;

namespace Ox.Tests.OxSys
{
    [Serializable]
    [ServiceValidator(typeof(TestCustomerValidator))]
    public class TestCustomerEntity : ValnetiaEntity
    {
        [ServicePropertyInfos("CustomerName", ServicePropertyOptions.IsRequired, Order = 2)]
        public string Name { get; set; }

        [ServicePropertyInfos(Order = 1)]
        public int Age { get; set; }

        [IgnoreServicePropertyInfos]
        public string Internal { get; set; }
    }

    public sealed class TestCustomerValidator : AbstractServiceValidatorBase<TestCustomerEntity>
    {
        /// <summary>
        /// Field initializers run before any constructor body, so a collection already sits behind
        /// ValidateHandlers when the constructor calls AddValidateHandler.
        /// </summary>
        private readonly EntityValidateHandlers<TestCustomerEntity> handlers = new EntityValidateHandlers<TestCustomerEntity>();

        public TestCustomerValidator()
        {
            AddValidateHandler(ValidateName);
            AddValidateHandler(ValidateAge);
        }

        protected override EntityValidateHandlers<TestCustomerEntity> ValidateHandlers
        {
            get { return handlers; }
        }

        private static void ValidateName(TestCustomerEntity entity, ResultService result)
        {
            // Sets status 500 and appends a line without stopping, so the age rule still runs and
            // adds its own line.
            if (string.IsNullOrEmpty(entity.Name))
            {
                result.StatusCode = 500;
                result.AppendLine("name required");
            }
        }

        private static void ValidateAge(TestCustomerEntity entity, ResultService result)
        {
            if (entity.Age < 0)
            {
                result.StatusCode = 500;
                result.AppendLine("age negative");
            }
        }
    }

    public class EntityValidationTests
    {
        [Fact]
        public void ValidatorNamedByTheEntityRunsEveryRule()
        {
            IServiceValidator validator = ServiceValidatorHelper.GetServiceValidator(typeof(TestCustomerEntity));
            Assert.IsType<TestCustomerValidator>(validator);

            // Validate is called with null as its first argument; the rules here use only the
            // entity.
            IResult ok = validator.Validate(null, new TestCustomerEntity { Name = "Ann", Age = 3 });
            Assert.True(ok.IsOk);

            IResult bad = validator.Validate(null, new TestCustomerEntity { Name = "", Age = -1 });
            Assert.True(bad.IsError);
            // The rules set only StatusCode, yet the test expects the sub-code 1002 on the failed
            // result.
            Assert.Equal(1002, bad.StatusSubCode);
            Assert.Contains("name required", bad.ErrorDetails);
            Assert.Contains("age negative", bad.ErrorDetails);
        }

        [Fact]
        public void PropertyInfosComeFromTheAttributesInOrder()
        {
            IServicePropertyInfos[] infos = ServicePropertyInfosHelper.GetServicePropertiesInfosMembers<TestCustomerEntity>();
            // IgnoreServicePropertyInfos excludes Internal, and OxId, which is not declared here,
            // must be left out too.
            Assert.DoesNotContain(infos, i => i.Name == "Internal" || i.Name == "OxId");

            IServicePropertyInfos age = Array.Find(infos, i => i.Name == "Age");
            // Name is listed under the name its attribute gives it, CustomerName.
            IServicePropertyInfos name = Array.Find(infos, i => i.Name == "CustomerName");
            Assert.NotNull(name);
            Assert.Equal(ServicePropertyOptions.IsRequired, name.Options);
            Assert.Equal(0, age.DefaultValue);
            // Order 1 puts Age before Name's Order 2, even though Name is declared first.
            Assert.True(Array.IndexOf(infos, age) < Array.IndexOf(infos, name));
        }

        [Fact]
        public void ValidatorAttributeRefusesAType()
        {
            // string is not a validator type, so the attribute's constructor throws.
            Assert.Throws<Ox.Sys.ModelException.OxInvalidCastException>(() => new ServiceValidatorAttribute(typeof(string)));
        }
    }
}
