/*
 * Tests of the payment-model and order-source application services on the local database. The
 * constructor initializes the database on every run and creates the two tables these services
 * write to once per process. Order builds a minimal order with only a payment method id and name.
 * Each test feeds orders to UpdateFromOrderEntity and reads the rows back through the CRUD
 * services to check how many exist and what they hold. The last test checks that a constraint
 * violation inside a session comes back as an error result carrying the database message, not as
 * an exception.
 */
using System;
using System.Collections.Generic;
using Ox.CommonApplicationServices;
using Ox.CommonApplicationServices.Contracts;
using Ox.CommonCRUDServices.Contracts;
using Ox.CRUDServices.Helpers;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Ox.WinCRUDServices.Services;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// Ox.WinApplicationServices's application services on the program's local database (the stand-in file of
    /// tests/Ox.Sys.OxServices.Data): what a downloaded order leaves in the mapping tables, and the stored rows
    /// copied back into the entities the views show. The tables are created with the program's
    /// own upgrade SQL (Ox.DataPlug.Application's VersX steps); each test uses its own account.
    /// </summary>
    public sealed class AppServicesTests
    {
        /// <summary>
        /// Guards tablesCreated, because xUnit builds a new instance for every test and tests of
        /// different classes may run in parallel.
        /// </summary>
        private static readonly object sync = new object();
        private static bool tablesCreated;

        /// <summary>
        /// Table definitions from the upgrade steps named in each comment, run in this order by the
        /// constructor.
        /// </summary>
        private static readonly string[] CreateTables =
        {
            // _9_60_DataPaymentModelCreate
            @"CREATE TABLE PaymentModel(
                [ID] [int] IDENTITY(1,1) NOT NULL PRIMARY KEY,
                [AccountsID] [int] NOT NULL,
                [ValnetiaID] [int] NOT NULL,
                [Name] [nvarchar](100) NOT NULL,
                [Created] [datetime] NOT NULL,
                [Modified] [datetime] NOT NULL,
                [SentToValnetia] [datetime] NULL,
                [ExternalID] [nvarchar](35) NULL,
                [IsDefault] [bit] NULL)",
            // _4_73_DataOrderSourceTypeCreate
            @"CREATE TABLE OrderSourceType (
                ID int IDENTITY(1,1)  NOT NULL PRIMARY KEY,
                AccountsID int NOT NULL,
                ValnetiaID int NOT NULL,
                Name nvarchar(100) NOT NULL,
                Created datetime NOT NULL,
                Modified datetime NOT NULL,
                SentToValnetia datetime NULL,
                ExternalID nvarchar(50) NULL,
                ExternalName nvarchar(100) NULL)",
        };

        public AppServicesTests()
        {
            lock (sync)
            {
                // Initialization runs for every instance before the flag check; only the CREATE
                // statements are limited to the first instance.
                DataPlugTestContext.InitDataBase();
                if (tablesCreated)
                    return;
                // The flag is set before the statements run, so if one fails the next test does
                // not try again.
                tablesCreated = true;
                foreach (string create in CreateTables)
                {
                    // Another class may have made them in this domain's database already
                    // (ShopDomainSession.CreateTables makes every table Ox.WinCRUDServices maps).
                    try { DataPlugTestContext.Execute(create); }
                    catch (Exception e) when (e.Message.Contains("already exists")) { }
                }
            }
        }

        private static IOrderV2Entity Order(int? paymentMethodID, string paymentMethodName)
        {
            // Only the two payment fields are set; every other field keeps the factory's defaults.
            IOrderV2Entity order = EntityFactories.OrderFactory.NewOrderV2Entity();
            order.PaymentMethodID = paymentMethodID;
            order.PaymentMethodName = paymentMethodName;
            return order;
        }

        private static IList<IDataPaymentModel> PaymentModels(TestIdentity identity)
        {
            // A null filter is passed; the tests count the returned rows per account, which is why
            // each test signs in with its own account number.
            using (PaymentModelCRUDService crud = new PaymentModelCRUDService())
                return crud.Select(identity, null);
        }

        [Fact]
        public void OrdersPaymentMethodIsStoredOnceAndFollowsItsName()
        {
            using (TestIdentity identity = new TestIdentity(4311))
            using (PaymentModelApplicationService service = new PaymentModelApplicationService())
            {
                // Both calls report 1. The second call has the same id and a new name, and it
                // updates the existing row instead of adding one, as the single renamed row shows.
                Assert.Equal(1, service.UpdateFromOrderEntity(identity, Order(12, "Card")).Data);
                Assert.Equal(1, service.UpdateFromOrderEntity(identity, Order(12, "Credit card")).Data);

                IDataPaymentModel row = Assert.Single(PaymentModels(identity));
                Assert.Equal(12, row.ValnetiaId);
                Assert.Equal("Credit card", row.Name);
            }
        }

        [Fact]
        public void PaymentMethodsWithoutAShopIdAreToldApartByName()
        {
            using (TestIdentity identity = new TestIdentity(4312))
            using (PaymentModelApplicationService service = new PaymentModelApplicationService())
            {
                // With the id -3 the rows are told apart by name: Cheque, Transfer and Cheque
                // again leave two rows, not one or three.
                service.UpdateFromOrderEntity(identity, Order(-3, "Cheque"));
                service.UpdateFromOrderEntity(identity, Order(-3, "Transfer"));
                service.UpdateFromOrderEntity(identity, Order(-3, "Cheque"));

                Assert.Equal(2, PaymentModels(identity).Count);
            }
        }

        [Fact]
        public void OrderSourceIsStoredOncePerLanguageAndCopiedBackIntoTheEntity()
        {
            using (TestIdentity identity = new TestIdentity(4314))
            using (OrderSourceTypeApplicationService service = new OrderSourceTypeApplicationService())
            using (OrderSourceTypeCRUDService crud = new OrderSourceTypeCRUDService())
            {
                IOrderV2Entity order = Order(null, null);
                order.SourceTypeID = 5;
                order.Language = "fr";
                // The first call stores the row and reports 1; repeating the same type and
                // language reports 0 because nothing new is stored.
                Assert.Equal(1, service.UpdateFromOrderEntity(identity, order).Data);
                Assert.Equal(0, service.UpdateFromOrderEntity(identity, order).Data);

                IDataOrderSourceType row = Assert.Single(crud.Select(identity, null));
                // View fills the entity from the stored row given only its Id; the expected name
                // joins the type's label with the language.
                var entity = new DataPlugOrderSourceTypeEntity { Id = row.Id };
                Assert.False(service.View(entity, identity).IsError);
                Assert.Equal("MOTO (fr)", entity.Name);
                // Type 5 with "fr": 5 + 'f' * 1000 + 'r'.
                Assert.Equal(102119, entity.OxId);
            }
        }

        [Fact]
        public void WebOrderSourceIsStoredUnderWebsName()
        {
            using (TestIdentity identity = new TestIdentity(4315))
            using (OrderSourceTypeApplicationService service = new OrderSourceTypeApplicationService())
            using (OrderSourceTypeCRUDService crud = new OrderSourceTypeCRUDService())
            {
                // Web is 0, which the entity reads as no source.
                Assert.Equal(1, service.UpdateFromOrderEntity(identity, Order(null, null)).Data);
                IDataOrderSourceType row = Assert.Single(crud.Select(identity, null));
                // The stored id is 0 even though the order's source was left null.
                Assert.Equal(0, row.ValnetiaId);
                Assert.Equal("Web", ((DataOrderSourceType)row).Name);
            }
        }

        /// <summary>Ox.WinCRUDServices's write in a session that the database refuses (a second source of the same id).</summary>
        [Fact]
        public void AddThatTheDatabaseRefusesIsAnErrorWithItsMessage()
        {
            // The table may be another class's, made without constraints: this account's ids are made unique.
            DataPlugTestContext.Execute("CREATE UNIQUE INDEX IX_OrderSourceType4316 ON OrderSourceType (ValnetiaID) WHERE AccountsID = 4316");
            // The index covers only this test's account, so rows that other accounts put in a
            // shared table cannot break it.
            using (TestIdentity identity = new TestIdentity(4316))
            using (OrderSourceTypeCRUDService crud = new OrderSourceTypeCRUDService())
            {
                // Both new rows belong to one account and keep the same default id, so the index
                // refuses the second add.
                IDataOrderSourceType first = crud.NewDataOrderSourceType(identity), second = crud.NewDataOrderSourceType(identity);
                ((DataOrderSourceType)first).Name = ((DataOrderSourceType)second).Name = "Web";
                // The session is aborted before the assertions, so it never stays open when one of
                // them fails; the refused add must come back as a result, not as a thrown
                // exception.
                SessionHelper.StartSession(identity);
                crud.Add(first);
                IDataResult<int> added = crud.Add(second);
                SessionHelper.AbortSession(identity);
                Assert.True(added.IsError);
                // The error details carry the database's own message text.
                Assert.Contains("UNIQUE constraint failed", added.ErrorDetails);
            }
        }
    }
}
