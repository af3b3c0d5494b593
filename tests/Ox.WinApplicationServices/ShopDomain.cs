using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using IxdeNia.Sys.ITCData.Data.GMap.Attributs;
using Ox.ProxyApplicationServices.Configuration;
using Ox.ProxyApplicationServices.Services;
using Ox.Sys.Network;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxSecurity.OxPrincipal;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.OxServicesData;
using Ox.Tests.ProxyApplicationServices;
using Ox.WinCRUDServices;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// The shop stand-in (started by Ox.ProxyApplicationServices's ShopStandIn) and, in a domain of its own (the proxies keep
    /// the first server a domain chooses), the program's side: a TSession connected to it.
    /// </summary>
    public abstract class ShopDomain<TSession> : IDisposable where TSession : ShopDomainSession
    {
        public readonly int Port;
        public readonly TSession Session;
        private readonly Process process;

        protected ShopDomain(string dataDir)
        {
            process = ShopStandIn.Start(dataDir, out Port);
            try
            {
                AppDomain domain = AppDomain.CreateDomain(typeof(TSession).Name, null, AppDomain.CurrentDomain.SetupInformation);
                Session = (TSession)domain.CreateInstanceAndUnwrap(typeof(TSession).Assembly.FullName, typeof(TSession).FullName);
                Session.Connect(Port);
            }
            catch
            {
                ShopStandIn.Stop(process);
                throw;
            }
        }

        /// <summary>
        /// The domain is left to the process's end: under Mono, IxdeNia.Sys.ITCData.Data.CIL's emitted row readers crash a
        /// domain made after one that ran them was unloaded.
        /// </summary>
        public virtual void Dispose()
        {
            ShopStandIn.Stop(process);
        }
    }

    /// <summary>
    /// The program's side in a shop domain: URL= start argument, local database of tests/Ox.Sys.OxServices.Data
    /// with every table Ox.WinCRUDServices maps, an identity of the account signed in on the shop.
    /// </summary>
    public abstract class ShopDomainSession : MarshalByRefObject
    {
        internal sealed class ShopIdentity : AbstractWSIdentity
        {
            private readonly string token;
            private readonly int account;
            public ShopIdentity(string token, int account) { this.token = token; this.account = account; }
            public override string SiteName { get { return "test"; } }
            public override string Token { get { return token; } }
            public override int InstanceID { get; set; }
            public override AuthenticationStatusCode Status { get { return default(AuthenticationStatusCode); } }
            public override int AccountId { get { return account; } protected set { } }
            public override int LangId { get { return 1; } }
            public override string IsoLang { get { return "fr"; } }
            public override string CountryISOCode { get { return "FR"; } }
            public override string Email { get { return "user@example.com"; } }
            public override bool IsAdmin { get { return false; } }
            public override int CurrencyCode { get { return 978; } }
            public override bool IsOpenEntreprise { get { return false; } }
            public override string SecurityKey { get { return "key"; } }
        }

        protected abstract int Account { get; }

        private string token;

        public virtual void Connect(int port)
        {
            // The start TestAssemblyInit makes in the tests' own domain; it has not run in this one.
            Ox.Tests.Sys.SysTestContext.Init();
            OxWSInformations.SetAppId(new KeyValuePair<string, string>("Ox.Tests", "OXTESTS"));
            ContextUrl.SetArgsContext = new[] { "NOSCHEDULER", "URL=http://127.0.0.1:" + port + "/shop" };
            Assert.False(ContextUrl.IsError);
            DataPlugTestContext.InitDataBase();
            foreach (string create in CreateTables(typeof(DataProduct).Assembly))
                DataPlugTestContext.Execute(create);
            using (var service = new ProxyAuthenticationService())
            using (IDataResult<string> result = service.GetToken("account@example.com"))
            {
                Assert.True(result.IsOk, result.ErrorDetails);
                token = result.Data;
            }
            SignIn();
        }

        /// <summary>Signs the account in, with the shop's token or with one the shop refuses.</summary>
        protected void SignIn(bool forgedToken = false)
        {
            OxSecurityPrincipal.SetIdentity(new ShopIdentity(forgedToken ? "forged" : token, Account));
        }

        /// <summary>
        /// One CREATE TABLE a table that the assembly's row classes map, with each mapped column
        /// (fields and properties, those of the base classes too), typed from its member: the one
        /// table builder of the tests' local databases.
        /// </summary>
        internal static IEnumerable<string> CreateTables(Assembly assembly)
        {
            var tables = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            foreach (Type type in assembly.GetTypes())
            {
                var map = (MapInfosORAttribute)System.Attribute.GetCustomAttribute(type, typeof(MapInfosORAttribute), false);
                if (map == null || map.TableName == "DataVersion")
                    continue;
                Dictionary<string, string> columns;
                if (!tables.TryGetValue(map.TableName, out columns))
                    tables[map.TableName] = columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (Type t = type; t != null; t = t.BaseType)
                    foreach (MemberInfo member in t.GetMembers(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        foreach (FieldMappingAttribute mapping in member.GetCustomAttributes(typeof(FieldMappingAttribute), false))
                        {
                            string name = mapping.NomChamp ?? member.Name;
                            Type memberType = member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType;
                            if (!columns.ContainsKey(name))
                                columns[name] = SqlType(memberType) + (mapping.PrimaryKey ? (mapping.AutoPK ? " IDENTITY(1,1)" : "") + " NOT NULL PRIMARY KEY" : " NULL");
                        }
            }
            return tables.Select(table => "CREATE TABLE " + table.Key + " (" + string.Join(", ", table.Value.Select(c => c.Key + " " + c.Value)) + ")");
        }

        private static string SqlType(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsEnum)
                type = Enum.GetUnderlyingType(type);
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Boolean: return "bit";
                case TypeCode.Byte: return "tinyint";
                case TypeCode.Int16: return "smallint";
                case TypeCode.Int32: return "int";
                case TypeCode.Int64: return "bigint";
                case TypeCode.Single: return "real";
                case TypeCode.Double: return "float";
                case TypeCode.Decimal: return "money";
                case TypeCode.DateTime: return "datetime";
                default: return type == typeof(byte[]) ? "image" : "ntext";
            }
        }
    }
}
