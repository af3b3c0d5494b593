/*
 * Registers SQL reading users and products from the accounting database under the ISageConnector
 * mapping, once per application domain. The static constructor calls Init before the class is
 * first used, and IsInit exposes the result. For each entity type, Init builds a select command
 * and a count command per source table. It registers the two arrays only when no mapping exists
 * yet, so an earlier registration is kept. The queries rename source columns with aliases such as
 * ITEMSKU or BILLINGCITY.
 */
using System;
using System.Linq;

using OxConnectorEntity;
using OxConnectorEntity.CallBack;
using OxConnectorEntity.Helpers;

using IxdeNia.Sys.Utils;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

using Ox.SageConnector;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.WinEntity;

namespace Ox.ExtendSageConnector.Helper
{
    internal static class InternalInitializerSage
    {
        #region - Cumstomization -

        #region Names SQL Commande

        /// <summary>
        /// Yields one row per article and range combination; the left join on F_ARTENUMREF gives an
        /// article without combinations a single row with null option columns. The P_GAMME joins
        /// give the option type names, the F_ARTGAMME joins give the names of the chosen values,
        /// and F_GAMSTOCK gives the stock and minimum of that exact combination. AR_REF comes out
        /// three times, once as ITEMSKU, and each range number twice under two aliases.
        /// </summary>
        private const string cst_SQL_F_ARTICLE = @"
            SELECT 
                F_ARTICLE.AR_REF
                ,F_ARTICLE.AR_REF AS ITEMSKU
                ,F_ARTICLE.AR_DELAI AS DAYSTOSHIP               
                ,F_ARTSTOCK.AR_REF

                ,F_ARTICLE.AR_UNITEPOIDS AS AR_UNITEPOIDS
                ,F_ARTICLE.AR_POIDSNET AS AR_POIDSNET
                ,F_ARTICLE.AR_POIDSBRUT AS AR_POIDSBRUT
                ,F_ARTICLE.AR_FACTPOIDS AS AR_FACTPOIDS

                ,F_ARTICLE.AR_DESIGN AS AR_DESIGN

                ,F_ARTICLE.FA_CODEFAMILLE AS FA_CODEFAMILLE

                ,ARTENUMREF.AG_NO1 AS OPTIONVALUE1CODE
                ,ARTENUMREF.AG_NO2 AS OPTIONVALUE2CODE
                ,ARTENUMREF.AG_NO1 AS SAGENOGAMME1
                ,ARTENUMREF.AG_NO2 AS SAGENOGAMME2
                ,GAMME1.EG_ENUMERE AS OPTIONVALUE1NAME 
                ,GAMME2.EG_ENUMERE AS OPTIONVALUE2NAME
                ,NOMGAMME1.G_INTITULE AS OPTIONTYPE1NAME
                ,NOMGAMME2.G_INTITULE AS OPTIONTYPE2NAME
                ,ARTENUMREF.AE_REF AS ARTOPTIONREF
                ,ARTENUMREF.AE_CODEBARRE AS ARTOPTIONCODEBARRE
                ,GAMMESTOCK.GS_QTESTO AS ARTOPTIONQTESTOCK
                ,GAMMESTOCK.GS_QTEMINI AS ARTOPTIONQTEMINI

                FROM F_ARTICLE 
               
                LEFT OUTER  JOIN F_ARTENUMREF ARTENUMREF ON (ARTENUMREF.AR_REF = F_ARTICLE.AR_REF) 

                LEFT OUTER  JOIN P_GAMME NOMGAMME1 ON (NOMGAMME1.CBINDICE = F_ARTICLE.AR_GAMME1) 
                LEFT OUTER  JOIN P_GAMME NOMGAMME2 ON (NOMGAMME2.CBINDICE = F_ARTICLE.AR_GAMME2)
 
                LEFT OUTER  JOIN F_ARTGAMME GAMME1 ON (GAMME1.AR_REF = F_ARTICLE.AR_REF and GAMME1.AG_NO = ARTENUMREF.AG_NO1)
                LEFT OUTER  JOIN F_ARTGAMME GAMME2 ON (GAMME2.AR_REF = F_ARTICLE.AR_REF and GAMME2.AG_NO = ARTENUMREF.AG_NO2)   

                LEFT OUTER  JOIN F_GAMSTOCK GAMMESTOCK ON ( ( GAMMESTOCK.AR_REF = F_ARTICLE.AR_REF AND GAMMESTOCK.AG_NO1 = ARTENUMREF.AG_NO1 AND GAMMESTOCK.AG_NO2 = ARTENUMREF.AG_NO2)  )

                LEFT OUTER JOIN F_FAMILLE ON (F_ARTICLE.FA_CODEFAMILLE = F_FAMILLE.FA_CODEFAMILLE)
                LEFT OUTER JOIN F_ARTSTOCK ON (F_ARTICLE.AR_REF = F_ARTSTOCK.AR_REF)
    
";
        /// <summary>
        /// Repeats the joins of the article select without a column list, so it counts the same
        /// rows. For example, an article with three combinations and two F_ARTSTOCK rows counts
        /// six. A join added to one query must be added to the other to keep the counts equal.
        /// </summary>
        private const string cst_SQL_COUNT_F_ARTICLE = @"
            SELECT COUNT (*)
                FROM F_ARTICLE 
                LEFT OUTER  JOIN F_ARTENUMREF ARTENUMREF ON (ARTENUMREF.AR_REF = F_ARTICLE.AR_REF) 

                LEFT OUTER  JOIN P_GAMME NOMGAMME1 ON (NOMGAMME1.CBINDICE = F_ARTICLE.AR_GAMME1) 
                LEFT OUTER  JOIN P_GAMME NOMGAMME2 ON (NOMGAMME2.CBINDICE = F_ARTICLE.AR_GAMME2)
 
                LEFT OUTER  JOIN F_ARTGAMME GAMME1 ON (GAMME1.AR_REF = F_ARTICLE.AR_REF and GAMME1.AG_NO = ARTENUMREF.AG_NO1)
                LEFT OUTER  JOIN F_ARTGAMME GAMME2 ON (GAMME2.AR_REF = F_ARTICLE.AR_REF and GAMME2.AG_NO = ARTENUMREF.AG_NO2)   

                LEFT OUTER  JOIN F_GAMSTOCK GAMMESTOCK ON ( ( GAMMESTOCK.AR_REF = F_ARTICLE.AR_REF AND GAMMESTOCK.AG_NO1 = ARTENUMREF.AG_NO1 AND GAMMESTOCK.AG_NO2 = ARTENUMREF.AG_NO2)  )

                LEFT OUTER JOIN F_FAMILLE ON (F_ARTICLE.FA_CODEFAMILLE = F_FAMILLE.FA_CODEFAMILLE)
                LEFT OUTER JOIN F_ARTSTOCK ON (F_ARTICLE.AR_REF = F_ARTSTOCK.AR_REF)";

        /// <summary>
        /// One row per customer account and delivery address. An account with two F_LIVRAISON rows
        /// yields two rows with the same billing data, and one with none yields a single row with
        /// null shipping columns. Country codes come from F_PAYS matched on the country name, and
        /// CATTARIF is the label of the price category found through N_CATTARIF.
        /// </summary>
        private const string cst_SQL_F_COMPTET = @"
            SELECT 
                 F_COMPTET.CT_NUM
                ,F_COMPTET.CT_CONTACT AS LASTNAME
                ,F_COMPTET.CT_EMAIL   AS EMAIL 
                ,F_COMPTET.CT_INTITULE AS COMPANY
                ,F_COMPTET.CT_TELECOPIE AS BILLINGFAX
                ,F_COMPTET.CT_TELEPHONE AS BILLINGPHONE
                
                ,F_COMPTET.CT_VILLE      AS BILLINGCITY 
                ,F_COMPTET.CT_ADRESSE    AS BILLINGADDRESSL1
                ,F_COMPTET.CT_COMPLEMENT AS BILLINGADDRESSL2
                ,F_COMPTET.CT_CODEPOSTAL AS BILLINGZIPCODE
                ,F_COMPTET.CT_IDENTIFIANT AS VATNUMBER
                ,F_COMPTET.CT_CODEREGION AS BILLINGSTATE
                ,F_COMPTET.CT_SIRET AS FISCALCODE

                ,F_LIVRAISON.LI_TELEPHONE  AS SHIPPINGPHONE
                ,F_LIVRAISON.LI_CONTACT    AS SHIPPINGLASTNAME
                ,F_LIVRAISON.LI_ADRESSE    AS SHIPPINGADDRESSL1
                ,F_LIVRAISON.LI_COMPLEMENT AS SHIPPINGADDRESSL2
                ,F_LIVRAISON.LI_VILLE      AS SHIPPINGCITY
                ,F_LIVRAISON.LI_INTITULE   AS SHIPPINGCOMPANY
                ,F_LIVRAISON.LI_CODEPOSTAL AS SHIPPINGZIPCODE

                ,BILLINGCOUNTRY.PA_CodeISO2 AS BILLINGCOUNTRYISOCODE
                ,SHIPPINGCONTRY.PA_CodeISO2 AS SHIPPINGCOUNTRYISOCODE
                ,P_CATTARIF.CT_INTITULE AS CATTARIF

            FROM F_COMPTET
            LEFT OUTER JOIN F_LIVRAISON ON (F_LIVRAISON.CT_NUM = F_COMPTET.CT_NUM)
            LEFT OUTER JOIN F_PAYS BILLINGCOUNTRY ON (F_COMPTET.CT_PAYS = BILLINGCOUNTRY.PA_INTITULE)
            LEFT OUTER JOIN F_PAYS SHIPPINGCONTRY ON (F_LIVRAISON.LI_PAYS = SHIPPINGCONTRY.PA_INTITULE)
            LEFT OUTER JOIN P_CATTARIF ON (P_CATTARIF.CBINDICE = F_COMPTET.N_CATTARIF)
        ";
        /// <summary>
        /// Counts accounts joined to their delivery addresses, the join in the customer select that
        /// repeats an account once per address.
        /// </summary>
        private const string cst_SQL_COUNT_F_COMPTET = "SELECT COUNT (*) FROM F_COMPTET LEFT OUTER JOIN F_LIVRAISON ON (F_LIVRAISON.CT_NUM = F_COMPTET.CT_NUM)";

        /// <summary>
        /// Counts contacts as the contact select yields them: one row per contact and delivery
        /// address of its account.
        /// </summary>
        private const string cst_SQL_COUNT_F_CONTACTT = @"
                SELECT COUNT (*) FROM  F_CONTACTT
                LEFT OUTER JOIN F_COMPTET ON (F_COMPTET.CT_NUM = F_CONTACTT.CT_NUM)
                LEFT OUTER JOIN F_LIVRAISON ON (F_LIVRAISON.CT_NUM = F_COMPTET.CT_NUM)";
        /// <summary>
        /// One row per contact and delivery address of its account. Name, phones and email come
        /// from the contact; company, billing address and tax numbers come from the account through
        /// CT_NUM. Unlike the customer select, it also returns BILLINGCELLPHONE and SHIPPINGSTATE.
        /// </summary>
        private const string cst_SQL_F_CONTACT = @"
           SELECT
                 F_CONTACTT.CT_NUM         
                ,F_CONTACTT.CT_NOM         AS LASTNAME
                ,F_CONTACTT.CT_PRENOM      AS FIRSTNAME
                ,F_CONTACTT.CT_TELEPHONE   AS BILLINGPHONE
                ,F_CONTACTT.CT_TELPORTABLE AS BILLINGCELLPHONE
                ,F_CONTACTT.CT_TELECOPIE   AS BILLINGFAX
                ,F_CONTACTT.CT_EMAIL       AS EMAIL
           
                ,F_COMPTET.CT_INTITULE AS COMPANY
                ,F_COMPTET.CT_VILLE      AS BILLINGCITY 
                ,F_COMPTET.CT_ADRESSE    AS BILLINGADDRESSL1
                ,F_COMPTET.CT_COMPLEMENT AS BILLINGADDRESSL2
                ,F_COMPTET.CT_CODEPOSTAL AS BILLINGZIPCODE
                ,F_COMPTET.CT_CODEREGION AS BILLINGSTATE
                ,F_COMPTET.CT_IDENTIFIANT AS VATNUMBER
                ,F_COMPTET.CT_SIRET AS FISCALCODE
                
                ,F_LIVRAISON.LI_TELEPHONE  AS SHIPPINGPHONE
                ,F_LIVRAISON.LI_CONTACT    AS SHIPPINGLASTNAME
                ,F_LIVRAISON.LI_ADRESSE    AS SHIPPINGADDRESSL1
                ,F_LIVRAISON.LI_COMPLEMENT AS SHIPPINGADDRESSL2
                ,F_LIVRAISON.LI_VILLE      AS SHIPPINGCITY
                ,F_LIVRAISON.LI_INTITULE   AS SHIPPINGCOMPANY
                ,F_LIVRAISON.LI_CODEPOSTAL AS SHIPPINGZIPCODE
                ,F_LIVRAISON.LI_CODEREGION AS SHIPPINGSTATE

                ,BILLINGCOUNTRY.PA_CodeISO2 AS BILLINGCOUNTRYISOCODE
                ,SHIPPINGCONTRY.PA_CodeISO2 AS SHIPPINGCOUNTRYISOCODE
                ,P_CATTARIF.CT_INTITULE AS CATTARIF

            FROM  F_CONTACTT
            LEFT OUTER JOIN F_COMPTET ON (F_COMPTET.CT_NUM = F_CONTACTT.CT_NUM)
            LEFT OUTER JOIN F_LIVRAISON ON (F_LIVRAISON.CT_NUM = F_COMPTET.CT_NUM)
            LEFT OUTER JOIN F_PAYS BILLINGCOUNTRY ON (F_COMPTET.CT_PAYS = BILLINGCOUNTRY.PA_INTITULE)
            LEFT OUTER JOIN F_PAYS SHIPPINGCONTRY ON (F_LIVRAISON.LI_PAYS = SHIPPINGCONTRY.PA_INTITULE)
            LEFT OUTER JOIN P_CATTARIF ON (P_CATTARIF.CBINDICE = F_COMPTET.N_CATTARIF)";
  
        #endregion-

        #endregion-

        /// <summary>
        /// Result of Init, set once by the static constructor.
        /// </summary>
        static private bool isInit;
        /// <summary>
        /// Runs once, before the first access to the class. An exception from Init would make every
        /// later access throw TypeInitializationException.
        /// </summary>
        static InternalInitializerSage()
        {
            isInit = Init();
        }
        /// <summary>
        /// Reading this property is enough to trigger the registration.
        /// </summary>
        static public bool IsInit
        {
            get { return isInit; }
        }
        /// <summary>
        /// Returns true after both checks, whether or not it added anything.
        /// </summary>
        static private bool Init()
        {
            // This check makes a repeated call add nothing and keeps any mapping registered first.
            if (DbEntityMappingController.Contains<ISageConnector>(typeof(DataPlugUserEntity)) == false)
            {
                // SetTableName labels each command with its source table: customers from
                // F_COMPTET, contacts from F_CONTACTT.
                ITCSQLCommande sqlContactCustomer = new ITCSQLCommande(cst_SQL_F_COMPTET, ITCTypeRequete.tr_Select);
                sqlContactCustomer.SetTableName(@"F_COMPTET");
                ITCSQLCommande sqlContact = new ITCSQLCommande(cst_SQL_F_CONTACT, ITCTypeRequete.tr_Select);
                sqlContact.SetTableName(@"F_CONTACTT");

                // Count commands are built in the same order as the selects: customers first, then
                // contacts.
                ITCSQLCommande sqlContactCustomer_Count = new ITCSQLCommande(cst_SQL_COUNT_F_COMPTET, ITCTypeRequete.tr_Select);
                sqlContactCustomer_Count.SetTableName(@"F_COMPTET");
                ITCSQLCommande sqlContact_Count = new ITCSQLCommande(cst_SQL_COUNT_F_CONTACTT, ITCTypeRequete.tr_Select);
                sqlContact_Count.SetTableName(@"F_CONTACTT");

                // Both arrays list customers first and contacts second, so each count sits at the
                // position of its select.
                DbEntityMappingController.AddMapping<ISageConnector>(typeof(DataPlugUserEntity)
                  , CollectionUtils.NewArray<IITCSQLCommande>(sqlContactCustomer, sqlContact)
                  , CollectionUtils.NewArray<IITCSQLCommande>(sqlContactCustomer_Count, sqlContact_Count));
            }
            // Products are checked on their own, so a user mapping already present does not block
            // the product mapping.
            if (DbEntityMappingController.Contains<ISageConnector>(typeof(DataPlugProductEntity)) == false)
            {
                // Products come from a single table, so each array holds one command.
                ITCSQLCommande sqlProduct = new ITCSQLCommande(cst_SQL_F_ARTICLE, ITCTypeRequete.tr_Select);
                sqlProduct.SetTableName(@"F_ARTICLE");
                ITCSQLCommande sqlProduct_Count = new ITCSQLCommande(cst_SQL_COUNT_F_ARTICLE, ITCTypeRequete.tr_Select);
                sqlProduct_Count.SetTableName(@"F_ARTICLE");

                DbEntityMappingController.AddMapping<ISageConnector>(typeof(DataPlugProductEntity)
                    , CollectionUtils.NewArray<IITCSQLCommande>(sqlProduct)
                    , CollectionUtils.NewArray<IITCSQLCommande>(sqlProduct_Count)

                    );
            }
            return true;
        }

    }
}
