/*
 * Holds the Sage Murano table and column names and the SQL text the connector runs against the ERP
 * database, and registers the customer, contact and product queries with
 * DbEntityMappingController. Most SQL constants are composite format strings: callers fill {0}
 * with the company number and later slots with codes, and the quotes around string values are
 * already in the text. The static constructor runs Init(true, true), so the mappings exist as soon
 * as IsInit or Init is first touched. Init can be called again to rebuild the customer and contact
 * mapping with either query switched off.
 */
using System;
using System.Linq;
using Ox.WinApplicationServices.WinEntity;
using IxdeNia.Sys.ITCData.Data.ExpertSQL;
using IxdeNia.Sys.Utils;
using OxConnectorEntity.Helpers;
using IxdeNia.Sys.ITCData.Data.ExpertSQL.Interfaces;

namespace Ox.SageMuranoConnector.Helper
{
    /// <summary>
    /// Reading a const member never runs the static constructor, because C# copies const values
    /// into the calling code. Only IsInit or Init trigger the registration.
    /// </summary>
    internal static class InternalInitializerSage
    {
        #region Constants
        /// <summary>
        /// ERP table names. ProductsTableName, CustomerTableName and ContactTableName also label
        /// the commands registered in Init.
        /// </summary>
        public const string ProductsTableName = "Articulos";
        public const string CompanyTableName = "Empresas";
        public const string ProductCategoryTableName = "Familias";
        public const string TaxTableName = "GrupoIva";
        public const string WarehouseTableName = "Almacenes";
        public const string PriceCategoryTableName = "Tarifas";
        public const string StockTableName = "AcumuladoStock";
        public const string CustomerTableName = "Clientes";
        public const string ContactTableName = "LcClienteContactos";
        public const string CustomerCategoryTableName = "LcTiposCliente";
        public const string ShippingTableName = "Transportistas";
        
        /// <summary>
        /// Table names used as plain strings. GrupoTallas_ is the table read by cst_SQL_GrupoTalla
        /// and cst_SQL_FindGrupoTalla.
        /// </summary>
        public const string CondicionesPlazos = "CondicionesPlazos";
        public const string GrupoTallas_ = "GrupoTallas_";
        public const string Colores_ = "Colores_";
        /// <summary>
        /// Ten asterisks, the same literal used in cst_SQL_ARTICULOS. There, the Familias row whose
        /// CodigoSubfamilia equals it supplies CategoryName, while the row matching the product's
        /// own CodigoSubfamilia supplies SubCategoryName.
        /// </summary>
        public const string Stars = "**********";
        #region sage columns
        /// <summary>
        /// Column names as they appear in the ERP tables.
        /// </summary>
        public const string CodigoArticulo = "CodigoArticulo";
        public const string DescripcionArticulo = "DescripcionArticulo";
        public const string CodigoFamilia = "CodigoFamilia";
        public const string CodigoSubfamilia = "CodigoSubfamilia";
        public const string GrupoIva = "GrupoIva";
        public const string FechaInicio = "FechaInicio";
        public const string CodigoIvasinRecargo = "CodigoIvasinRecargo";
        public const string CodigoAlmacen = "CodigoAlmacen";
        public const string Almacen = "Almacen";
        public const string DescripcionTarifa = "DescripcionTarifa";
        public const string Tarifa = "Tarifa";
        public const string CodigoEmpresa = "CodigoEmpresa";
        public const string GrupoTalla_ = "GrupoTalla_";
        public const string PublicarInternet = "PublicarInternet";
        public const string Periodo = "Periodo";
        /// <summary>
        /// Format strings for numbered columns. string.Format(FormatHastaUnidades, 3) gives
        /// "HastaUnidades3", the same text as the HastaUnidades3 constant below. FormatPrecio
        /// filled with 3 gives "Precio3".
        /// </summary>
        public const string FormatHastaUnidades = "HastaUnidades{0}";
        public const string FormatPrecio = "Precio{0}";
        public const string PrecioOferta = "PrecioOferta";
        public const string CodigoCliente = "CodigoCliente";
        public const string Empresa = "Empresa";
        public const string Email1 = "Email1";
        public const string Email2 = "Email2";
        public const string CodigoTipoClienteLc = "CodigoTipoClienteLc";
        public const string TipoClienteLc = "TipoClienteLc";
        public const string Domicilio = "Domicilio";
        public const string RazonSocial = "RazonSocial";
        public const string RazonSocial2 = "RazonSocial2";
        public const string Domicilio2 = "Domicilio2";
        public const string Municipio = "Municipio";
        public const string CodigoMunicipio = "CodigoMunicipio";
        public const string Nombre = "Nombre";
        public const string Apellido1 = "Apellido1";
        public const string SiglaNacion = "SiglaNacion";
        public const string Nacion = "Nacion";
        public const string CodigoNacion = "CodigoNacion";
        public const string Telefono = "Telefono";
        public const string CodigoPostal = "CodigoPostal";
        public const string Provincia = "Provincia";
        public const string CodigoProvincia = "CodigoProvincia";
        public const string CodigoMatricula = "CodigoMatricula";
        public const string CodigoCortesiaLc = "CodigoCortesiaLc";
        public const string TelefonoContactoLc = "TelefonoContactoLc";
        public const string Telefono2ContactoLc = "Telefono2ContactoLc";
        public const string FaxContactoLc = "FaxContactoLc";
        public const string NombreContactoLc = "NombreContactoLc";
        public const string CortesiaLc = "CortesiaLc";
        public const string DomicilioEnvio = "DomicilioEnvio";
        public const string TarifaPrecio = "TarifaPrecio";
        public const string IvaIncluido = "IvaIncluido";
        public const string ImagenExt = "ImagenExt";
        public const string sysBinario = "sysBinario";
        public const string sysFichero = "sysFichero";
        public const string sysDescripcionBinario = "sysDescripcionBinario";
        public const string FormulaLote = "FormulaLote";
        public const string Unidades = "Unidades";
        public const string Lote_ = "Lote_";
        public const string ArticuloComponente = "ArticuloComponente";
        public const string CodigoTalla = "CodigoTalla";
        public const string DescripcionTalla = "DescripcionTalla";
        public const string CodigoTalla01_ = "CodigoTalla01_";
        public const string CodigoTalla02_ = "CodigoTalla02_";
        public const string CodigoColor_ = "CodigoColor_";
        public const string CodigoColorComponente_ = "CodigoColorComponente_";
        public const string sysContenidoIni = "sysContenidoIni";
        public const string Unidadsaldo = "Unidadsaldo";
        public const string PendienteRecibir = "PendienteRecibir";
        public const string PendienteServir = "PendienteServir";
        public const string PendienteFabricar = "PendienteFabricar";
        public const string StockReservado = "StockReservado";
        public const string StockReservadoPedidos_ = "StockReservadoPedidos_";
        public const string Transportista = "Transportista";
        public const string CodigoTransportista = "CodigoTransportista";
        public const string TipoArticulo = "TipoArticulo";
        public const string CodigoCondiciones = "CodigoCondiciones";
        public const string Condiciones = "Condiciones";
        public const string CodigoTerritorio = "CodigoTerritorio";
        public const string CodigoIva = "CodigoIva";
        /// <summary>
        /// This column name begins with a percent sign, so SQL Server needs it delimited, as
        /// [%Iva], when it is written into query text.
        /// </summary>
        public const string PercentageIVA = "%Iva";
        public const string IdCliente = "IdCliente";
        public const string IndicadorIva = "IndicadorIva";
        public const string NumeroDomicilio = "NumeroDomicilio";
        public const string sysVisible = "sysVisible";
        /// <summary>
        /// The value differs from the member name: PrecioEnvase holds "PrecioEnvase_", matching the
        /// Envases_.PrecioEnvase_ column selected in cst_SQL_ARTICULOS. TipoEfectos and
        /// BloqueoRebaje likewise carry a trailing underscore in their values.
        /// </summary>
        public const string PrecioEnvase = "PrecioEnvase_";
        public const string TipoEfectos = "TipoEfectos_";
        public const string TipoEfecto = "TipoEfecto";
        public const string CodigoTipoEfecto = "CodigoTipoEfecto";
        public const string TiposTransacciones = "TiposTransacciones";
        public const string Transaccion = "Transaccion";
        public const string CodigoTransaccion = "CodigoTransaccion";
        public const string CodigoClienteProveedor = "CodigoClienteProveedor";
        /// <summary>
        /// Lote and Lote_ hold the same text, "Lote_", so either member names the same column.
        /// </summary>
        public const string Lote = "Lote_";
        public const string PrecioComponentea0 = "PrecioComponentea0";
        public const string BloqueoRebaje = "BloqueoRebaje_";
        public const string EliminaLineaCompuesto = "EliminaLineaCompuesto";
        
        /// <summary>
        /// Ten quantity-threshold columns, each equal to FormatHastaUnidades filled with its
        /// number.
        /// </summary>
        public const string HastaUnidades1 = "HastaUnidades1";
        public const string HastaUnidades2 = "HastaUnidades2";
        public const string HastaUnidades3 = "HastaUnidades3";
        public const string HastaUnidades4 = "HastaUnidades4";
        public const string HastaUnidades5 = "HastaUnidades5";
        public const string HastaUnidades6 = "HastaUnidades6";
        public const string HastaUnidades7 = "HastaUnidades7";
        public const string HastaUnidades8 = "HastaUnidades8";
        public const string HastaUnidades9 = "HastaUnidades9";
        public const string HastaUnidades10 = "HastaUnidades10";
        
        /// <summary>
        /// Ten price columns, each equal to FormatPrecio filled with its number.
        /// </summary>
        public const string Precio1 = "Precio1";
        public const string Precio2 = "Precio2";
        public const string Precio3 = "Precio3";
        public const string Precio4 = "Precio4";
        public const string Precio5 = "Precio5";
        public const string Precio6 = "Precio6";
        public const string Precio7 = "Precio7";
        public const string Precio8 = "Precio8";
        public const string Precio9 = "Precio9";
        public const string Precio10 = "Precio10";

        /// <summary>
        /// Discount percentage columns: the plain %Descuento plus %Descuento1 to %Descuento10. Like
        /// %Iva, each needs brackets inside SQL text.
        /// </summary>
        public const string Descuento = "%Descuento";

        public const string Descuento1 = "%Descuento1";
        public const string Descuento2 = "%Descuento2";
        public const string Descuento3 = "%Descuento3";
        public const string Descuento4 = "%Descuento4";
        public const string Descuento5 = "%Descuento5";
        public const string Descuento6 = "%Descuento6";
        public const string Descuento7 = "%Descuento7";
        public const string Descuento8 = "%Descuento8";
        public const string Descuento9 = "%Descuento9";
        public const string Descuento10 = "%Descuento10";

        public const string IndicadorTarifa = "IndicadorTarifa";

        /// <summary>
        /// Sales price columns of Articulos: three with VAT, three without, and PrecioVenta.
        /// cst_SQL_ARTICULOS selects all seven.
        /// </summary>
        public const string PrecioVenta = "PrecioVenta";
        public const string PrecioVentaconIVA1 = "PrecioVentaconIVA1";
        public const string PrecioVentaconIVA2 = "PrecioVentaconIVA2";
        public const string PrecioVentaconIVA3 = "PrecioVentaconIVA3";
        public const string PrecioVentasinIVA1 = "PrecioVentasinIVA1";
        public const string PrecioVentasinIVA2 = "PrecioVentasinIVA2";
        public const string PrecioVentasinIVA3 = "PrecioVentasinIVA3";

        #endregion

        #region Translation columns in Murano table columns (For generic DAL)
        /// <summary>
        /// Aliases produced by the SQL in this class rather than stored ERP columns.
        /// cst_SQL_ARTICULOS returns ITEMSKU, OPTIONTYPE1CODE, OPTIONTYPE1NAME, OPTIONVALUE1CODE,
        /// OPTIONVALUE2CODE, OPTIONVALUE2NAME, CategoryName and SubCategoryName under these names.
        /// </summary>
        public const string OPTIONVALUE1CODE = "OPTIONVALUE1CODE";
        public const string OPTIONVALUE2CODE = "OPTIONVALUE2CODE";
        public const string OPTIONVALUE1NAME = "OPTIONVALUE1NAME";
        public const string OPTIONVALUE2NAME = "OPTIONVALUE2NAME";
        public const string OPTIONTYPE1NAME = "OPTIONTYPE1NAME";
        public const string OPTIONTYPE1CODE = "OPTIONTYPE1CODE";
        public const string ITEMSKU = "ITEMSKU";
        public const string CategoryName = "CategoryName";
        public const string SubCategoryName = "SubCategoryName";
        public const string FieldName = "FieldName";
        /// <summary>
        /// ComponentColor and ComponentSize match the aliases in cst_SQL_FindBundledItems.
        /// CodigoColorComponente holds the same text as CodigoColorComponente_.
        /// </summary>
        public const string ComponentColor = "ComponentColor";
        public const string CodigoColorComponente = "CodigoColorComponente_";
        public const string ComponentSize = "ComponentSize";
        #endregion
        #region Translation columns in Sage Murano table columns (For admin DAL)
        public const string DiscountName = "DiscountName";
        public const string DiscountID = "DiscountID";
        #endregion

        /// <summary>
        /// Init registers this text in place of the customer or contact SQL, for both the select
        /// and the count command, when that flag is false. The mapping therefore always keeps two
        /// select and two count commands in the same order.
        /// </summary>
        public const string cst_UNDEFINED = "UNDEFINED";
        /// <summary>
        /// SQL query to get grupotalla (Pairs of tailles, value)
        /// </summary>
        public const string cst_SQL_GrupoTalla = @"SELECT 
                                       GrupoTalla_
                                      ,DescripcionGrupoTalla_
                                      ,NumeroTallas_
                                      ,CodigoTalla01_
                                      ,DescripcionTalla01_
                                      ,GrupoPrecio01_
                                      ,CodigoTalla02_
                                      ,DescripcionTalla02_
                                      ,GrupoPrecio02_
                                      ,CodigoTalla03_
                                      ,DescripcionTalla03_
                                      ,GrupoPrecio03_
                                      ,CodigoTalla04_
                                      ,DescripcionTalla04_
                                      ,GrupoPrecio04_
                                      ,CodigoTalla05_
                                      ,DescripcionTalla05_
                                      ,GrupoPrecio05_
                                      ,CodigoTalla06_
                                      ,DescripcionTalla06_
                                      ,GrupoPrecio06_
                                      ,CodigoTalla07_
                                      ,DescripcionTalla07_
                                      ,GrupoPrecio07_
                                      ,CodigoTalla08_
                                      ,DescripcionTalla08_
                                      ,GrupoPrecio08_
                                      ,CodigoTalla09_
                                      ,DescripcionTalla09_
                                      ,GrupoPrecio09_
                                      ,CodigoTalla10_
                                      ,DescripcionTalla10_
                                      ,GrupoPrecio10_
                                      ,CodigoTalla11_
                                      ,DescripcionTalla11_
                                      ,GrupoPrecio11_
                                      ,CodigoTalla12_
                                      ,DescripcionTalla12_
                                      ,GrupoPrecio12_
                                      ,CodigoTalla13_
                                      ,DescripcionTalla13_
                                      ,GrupoPrecio13_
                                      ,CodigoTalla14_
                                      ,DescripcionTalla14_
                                      ,GrupoPrecio14_
                                      ,CodigoTalla15_
                                      ,DescripcionTalla15_
                                      ,GrupoPrecio15_
                                      ,CodigoTalla16_
                                      ,DescripcionTalla16_
                                      ,GrupoPrecio16_
                                      ,CodigoTalla17_
                                      ,DescripcionTalla17_
                                      ,GrupoPrecio17_
                                      ,CodigoTalla18_
                                      ,DescripcionTalla18_
                                      ,GrupoPrecio18_
                                      ,CodigoTalla19_
                                      ,DescripcionTalla19_
                                      ,GrupoPrecio19_
                                      ,CodigoTalla20_
                                      ,DescripcionTalla20_
                                      ,GrupoPrecio20_
                                      ,CodigoTalla21_
                                      ,DescripcionTalla21_
                                      ,GrupoPrecio21_
                                      ,CodigoTalla22_
                                      ,DescripcionTalla22_
                                      ,GrupoPrecio22_
                                      ,CodigoTalla23_
                                      ,DescripcionTalla23_
                                      ,GrupoPrecio23_
                                      ,CodigoTalla24_
                                      ,DescripcionTalla24_
                                      ,GrupoPrecio24_
                                      ,CodigoTalla25_
                                      ,DescripcionTalla25_
                                      ,GrupoPrecio25_
                                      ,CodigoTalla26_
                                      ,DescripcionTalla26_
                                      ,GrupoPrecio26_
                                      ,CodigoTalla27_
                                      ,DescripcionTalla27_
                                      ,GrupoPrecio27_
                                      ,CodigoTalla28_
                                      ,DescripcionTalla28_
                                      ,GrupoPrecio28_
                                      ,CodigoTalla29_
                                      ,DescripcionTalla29_
                                      ,GrupoPrecio29_
                                      ,CodigoTalla30_
                                      ,DescripcionTalla30_
                                      ,GrupoPrecio30_
                                      ,CodigoTalla31_
                                      ,DescripcionTalla31_
                                      ,GrupoPrecio31_
                                      ,CodigoTalla32_
                                      ,DescripcionTalla32_
                                      ,GrupoPrecio32_
                                      ,CodigoTalla33_
                                      ,DescripcionTalla33_
                                      ,GrupoPrecio33_
                                      ,CodigoTalla34_
                                      ,DescripcionTalla34_
                                      ,GrupoPrecio34_
                                      ,CodigoTalla35_
                                      ,DescripcionTalla35_
                                      ,GrupoPrecio35_
                                      ,CodigoTalla36_
                                      ,DescripcionTalla36_
                                      ,GrupoPrecio36_
                                      ,CodigoTalla37_
                                      ,DescripcionTalla37_
                                      ,GrupoPrecio37_
                                      ,CodigoTalla38_
                                      ,DescripcionTalla38_
                                      ,GrupoPrecio38_
                                      ,CodigoTalla39_
                                      ,DescripcionTalla39_
                                      ,GrupoPrecio39_
                                      ,CodigoTalla40_
                                      ,DescripcionTalla40_
                                      ,GrupoPrecio40_
                                      ,IdGrupoTalla
                                      FROM GrupoTallas_ 
                                      WHERE CodigoEmpresa = {0}";

        /// <summary>
        /// Reads the sysVisible flag of one field entry. {0} is a quoted sysId and {1} is the
        /// numeric sysGrupo, written without quotes.
        /// </summary>
        public const string cst_SQL_CamposlLibres = "SELECT [sysVisible] FROM lsysCamposLibrePerso where sysId = '{0}' AND sysGrupo = {1}";
        /// <summary>
        /// Takes no format arguments. It reads the sysContenidoIni value of the TextoColor item
        /// under fixed user, group, file and section keys.
        /// </summary>
        public const string cst_SQL_FindOption2Name = @"SELECT sysContenidoIni FROM lsysIni WHERE  sysUsuario = 0 AND sysGrupo = 9999 AND  sysFicheroIni = 'CUESTIONARIO' AND sysSeccion = 'GES' AND sysItem = 'TextoColor'";
        /// <summary>
        /// {0} is the quoted binary id. TOP (1) returns at most one lsysBinary row with all its
        /// columns.
        /// </summary>
        public const string cst_SQL_FindImage = @"SELECT TOP (1) * FROM lsysBinary WHERE sysIdBinario ='{0}'";
        /// <summary>
        /// Single-row lookups by company ({0}, unquoted) and a quoted code ({1}). TOP (1) caps the
        /// result at one row, so an empty result means no match.
        /// </summary>
        public const string cst_SQL_FindProduct = @"SELECT TOP (1) * FROM Articulos WHERE CodigoEmpresa = {0} AND CodigoArticulo = '{1}'";
        public const string cst_SQL_FindGrupoTalla = "SELECT TOP (1) * FROM GrupoTallas_ WHERE CodigoEmpresa = {0} AND GrupoTalla_ = '{1}'";
        /// <summary>
        /// Colores_ can be looked up either by its Color_ value or by its CodigoColor_ code.
        /// </summary>
        public const string cst_SQL_FindColorFromValue = "SELECT TOP (1) * FROM Colores_ WHERE CodigoEmpresa = {0} AND Color_ = '{1}'";
        public const string cst_SQL_FindColorFromCode = "SELECT TOP (1) * FROM Colores_ WHERE CodigoEmpresa = {0} AND CodigoColor_ = '{1}'";
        /// <summary>
        /// Lists the components of a bundle: DesgloseLote_ rows for article {1} and formula {2} (an
        /// unquoted number) in company {0}. Each row is joined to the component's Articulos row
        /// through ArticuloComponente. The component's Colores_ and GrupoTalla_ come first under
        /// the aliases ComponentColor and ComponentSize. Because the join is a left join, a
        /// component with no Articulos row yields nulls in those columns.
        /// </summary>
        public const string cst_SQL_FindBundledItems = @"SELECT Articulos.Colores_ AS ComponentColor, Articulos.GrupoTalla_ AS ComponentSize, * FROM [DesgloseLote_] 
                                                        left outer join articulos on Articulos.CodigoArticulo = DesgloseLote_.ArticuloComponente
                                                        WHERE [DesgloseLote_].CodigoEmpresa = {0} AND [DesgloseLote_].CodigoArticulo = '{1}' And [DesgloseLote_].FormulaLote = {2}";
      
        /// <summary>
        /// {1} is unquoted, so CodigoCondiciones is compared as a number.
        /// </summary>
        public const string cst_SQL_FindShippingType = "SELECT TOP (1) * FROM CondicionesPlazos WHERE CodigoEmpresa = {0} AND CodigoCondiciones = {1}";

        /// <summary>
        /// Price rows of article {1} in tariff {2}, ordered newest end date first, so the first row
        /// carries the latest FechaFinal.
        /// </summary>
        public const string cst_SQL_TarifaPrecio = @"SELECT * FROM TarifaPrecio WHERE CodigoEmpresa = {0} AND CodigoArticulo = '{1}' AND Tarifa = {2} order by FechaFinal desc";
        /// <summary>
        /// Returns the whole Tarifas table of company {0}. The next constant does the same for
        /// TarifaDescuento.
        /// </summary>
        public const string cst_SQL_Tarifas = @"SELECT * FROM Tarifas WHERE CodigoEmpresa = {0}";
        public const string cst_SQL_TarifaDescuento = @"SELECT * FROM TarifaDescuento WHERE CodigoEmpresa = {0}";
        /// <summary>
        /// Size and colour price rows of article {1} in tariff {2}. Each row is joined to its
        /// Tarifas row by tariff number only.
        /// </summary>
        public const string cst_SQL_CategoryPriceBySizeColor = @"SELECT * FROM TarifaPrecioTalla_ 
                                                                 left outer join Tarifas ON Tarifas.Tarifa = TarifaPrecioTalla_.Tarifa 
                                                                 WHERE TarifaPrecioTalla_.CodigoEmpresa = {0} AND TarifaPrecioTalla_.CodigoArticulo = '{1}' AND TarifaPrecioTalla_.Tarifa = {2}";
        
        /// <summary>
        /// Delivery addresses (TipoDomicilio 'E') of customer {1}, with the Naciones row joined.
        /// NumeroDomicilio &gt; 0 leaves out address 0, and the ascending order puts the
        /// lowest-numbered delivery address first.
        /// </summary>
        public const string cst_SQL_CustomerShippingAddress = @"SELECT * FROM Domicilios                                                         
																left outer join Naciones ON Naciones.CodigoNacion = Domicilios.CodigoNacion 
                                                        WHERE CodigoEmpresa = {0} and TipoDomicilio = 'E' and CodigoCliente = '{1}' and NumeroDomicilio > 0 order by NumeroDomicilio";
        /// <summary>
        /// set dateformat ymd makes SQL Server read the quoted '{3}' date as year, month, day, so
        /// the caller must format {3} in that order. {3} appears twice, so one argument must fall
        /// between FechaInicio and FechaFinal, both bounds included. Only rows with StatusActivo =
        /// -1 are returned.
        /// </summary>
        public const string cst_SQL_ProductDiscountRules = @"set dateformat ymd    
                                                            SELECT *  FROM TarifaPrecio
                                                            left join Tarifas on Tarifas.Tarifa = TarifaPrecio.Tarifa
                                                            left join Articulos on Articulos.CodigoArticulo = TarifaPrecio.CodigoArticulo
                                                            where TarifaPrecio.CodigoEmpresa = {0} and TarifaPrecio.CodigoArticulo = '{1}' and StatusActivo = -1 and Tarifas.Tarifa = {2} and '{3}' >= FechaInicio and '{3}' <= FechaFinal";
        /// <summary>
        /// Uses the same date handling, active filter and tariff match as
        /// cst_SQL_ProductDiscountRules, but reads TarifaDescuento instead of TarifaPrecio.
        /// </summary>
        public const string cst_SQL_FamilyProductDiscountRules = @" set dateformat ymd    
                                                                     SELECT *  FROM TarifaDescuento
                                                                    left join Tarifas on Tarifas.Tarifa = TarifaDescuento.Tarifa
                                                                    where TarifaDescuento.CodigoEmpresa = {0} and CodigoArticulo = '{1}' and StatusActivo = -1 and Tarifas.Tarifa = {2} and '{3}' >= FechaInicio and '{3}' <= FechaFinal";
        /// <summary>
        /// Returns one delivery address of customer {1}, chosen by its number {2}, which is
        /// unquoted.
        /// </summary>
        public const string cst_SQL_ShippingAddress = @"SELECT * FROM Domicilios 
                                                        left outer join Naciones ON Naciones.CodigoNacion = Domicilios.CodigoNacion 
                                                        WHERE CodigoEmpresa = {0} AND TipoDomicilio = 'E' AND CodigoCliente = '{1}' AND NumeroDomicilio = {2}";
        /// <summary>
        /// Customer lookups for company {0} and quoted code {1}: the customer record itself, then
        /// all of its delivery addresses.
        /// </summary>
        public const string cst_SQL_FindCustomer = "SELECT TOP (1) * FROM Clientes WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}'";
        public const string cst_SQL_FindCustomerDeliveryAddress = "SELECT * FROM Domicilios WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}' AND TipoDomicilio = 'E'";
        /// <summary>
        /// TOP (1) over a descending order returns the delivery address with the highest
        /// NumeroDomicilio, or nothing if the customer has none.
        /// </summary>
        public const string cst_SQL_GetLatestCustomerDeliveryAddress = "SELECT TOP (1) * FROM Domicilios WHERE CodigoEmpresa = {0} AND CodigoCliente = '{1}' AND TipoDomicilio = 'E' order by NumeroDomicilio desc";
       
        /// <summary>
        /// Stock balance per fiscal year and warehouse for article {1}, size {3} and colour {4},
        /// taken from the Periodo 99 rows of Acumuladostock. Format index {2} does not appear in
        /// the text, but index {4} does, so string.Format still needs five arguments and ignores
        /// slot 2. SUM next to plain columns requires a GROUP BY, which matches the shape of
        /// cst_GroupByCodigoAlmacenCodigoArticuloCodigoColor_CodigoTalla01_. T is the highest
        /// Ejercicio of the article across the grouped rows, so a row with Ejercicio equal to T
        /// belongs to the latest year.
        /// </summary>
        public const string cst_SQL_RealQtyInStock = @"select Ejercicio, Codigoarticulo, Codigoalmacen, sum(Unidadsaldo) as Unidadsaldo 
                                                    , max(ejercicio) over (partition by CodigoArticulo) as T
                                                    from Acumuladostock 
                                                    where periodo = 99 and CodigoEmpresa = {0} AND CodigoArticulo = '{1}' and 
                                                    CodigoTalla01_ = '{3}' and  CodigoColor_= '{4}' ";
       
        /// <summary>
        /// Returns all FormulaLote_ rows of article {1} in company {0}.
        /// </summary>
        public const string cst_SQL_FormulaLote = @"select * from FormulaLote_ where    CodigoEmpresa = {0} AND CodigoArticulo = '{1}'";
        /// <summary>
        /// Pending quantities for article {1}, size {2} and colour {3}. Unlike
        /// cst_SQL_RealQtyInStock, these format indices have no gap.
        /// </summary>
        public const string cst_SQL_VirtualStock = @"select * from AcumuladoPendientes where CodigoEmpresa = {0} AND CodigoArticulo = '{1}' and 
                                                                                             CodigoTalla01_ = '{2}' and  CodigoColor_= '{3}'";
        /// <summary>
        /// Articles of customer {1} that have Automatico = 0, each joined to its Articulos row. The
        /// joined article's IvaIncluido is listed first, before all the columns of both tables.
        /// </summary>
        public const string cst_SQL_ArticuloCliente = @"select Articulos.IvaIncluido,* from ArticuloCliente 
                                                        left outer join Articulos ON Articulos.CodigoArticulo = ArticuloCliente.CodigoArticulo
                                                        where ArticuloCliente.CodigoEmpresa = {0} AND ArticuloCliente.CodigoCliente = '{1}' and ArticuloCliente.Automatico = 0";
        /// <summary>
        /// Family-level discounts of customer {1}: active rows (StatusActivo = -1) that have a
        /// family code and an empty subfamily code.
        /// </summary>
        public const string cst_SQL_DtosVentasFamilias_ = @"select * from DtosVentasFamilias_ where CodigoEmpresa = {0} AND CodigoCliente = '{1}' and StatusActivo = -1 and CodigoFamilia <> '' and CodigoSubfamilia = ''";
        /// <summary>
        /// Account settings read from lsysIni for group {0}. The account type and length come from
        /// the GES section, and the next constants read the root prefix and code type from GEN.
        /// </summary>
        public const string cst_SQL_CustomerAccountType = @"Select * from lsysIni where sysgrupo = {0} and sysFicheroIni  ='Cuestionario' and sysSeccion = 'GES' and sysItem ='TipoCliPro'";
        public const string cst_SQL_CustomerAccountLength = @"Select * from lsysIni where sysgrupo = {0} and sysFicheroIni  ='Cuestionario' and sysSeccion = 'GES' and sysItem ='longCliPro'";
        public const string cst_SQL_CustomerAccountingRootNumber = @"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'prefijo_ctacliente' and sysGrupo = {0}";
        /// <summary>
        /// Takes no format arguments and filters only on sysItem, so it returns the LongCliPro rows
        /// of every group and file.
        /// </summary>
        public const string cst_SQL_CustomerAccountingNumberLength = @"select * from lsysIni where sysItem = 'LongCliPro'";
        public const string cst_SQL_CustomerAccountingNumberType = @"select * from lsysIni where sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GEN' and sysItem = 'TipoCodigoCuenta' and sysGrupo = {0}";
        
        /// <summary>
        /// Trailing GROUP BY over year, warehouse, article, colour and size. It has no leading
        /// space, so the text it follows must end in whitespace, as cst_SQL_RealQtyInStock does.
        /// </summary>
        public const string cst_GroupByCodigoAlmacenCodigoArticuloCodigoColor_CodigoTalla01_ = @"group by Ejercicio,CodigoAlmacen, CodigoArticulo, CodigoColor_, CodigoTalla01_";
        /// <summary>
        /// Starts with a space so it can be appended directly after a condition.
        /// </summary>
        public const string cst_OrderByDescripcionArticulo = @" order by DescripcionArticulo";
        
        /// <summary>
        /// Returns the highest customer code of length {3} in the range from {1} (included) to {2}
        /// (excluded), with codes compared as text. For example, with {1} = '43000', {2} = '44000'
        /// and {3} = 5, codes 43007 and 43012 return 43012. The length filter keeps a longer code
        /// such as '430999' out, although it lies in the range and would otherwise sort highest.
        /// </summary>
        public const string cst_SQL_GetLastCustomerID = @"select TOP (1) codigoempresa, codigocliente          from clientes                   where codigoempresa = {0} and codigocliente >= '{1}' and codigocliente < '{2}' and len(codigocliente) = {3} order by codigocliente desc";
        /// <summary>
        /// Runs the same highest-code search over TmpIME_ClientesProveedores, limited to rows with
        /// ClienteOProveedor = 'C'.
        /// </summary>
        public const string cst_SQL_GetLastTmpCustomerID = @"select TOP (1) codigoempresa, CodigoClienteProveedor from TmpIME_ClientesProveedores where codigoempresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor >= '{1}' and CodigoClienteProveedor < '{2}' and len(CodigoClienteProveedor) = {3} order by CodigoClienteProveedor desc";
        /// <summary>
        /// Reads settings of group {0} for user 0 from the CUESTIONARIO file, GES section,
        /// returning sysContenidoIni. The next constant reads CuentaCobroEntregaACuenta the same
        /// way.
        /// </summary>
        public const string cst_SQL_GetArticuloEntregaCuenta = @"select sysContenidoIni from lsysIni where sysUsuario = 0 and sysGrupo = {0} and sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GES' and sysItem = 'ArticuloEntregaACuenta'";
        public const string cst_SQL_GetCuentadeCobro = @"select sysContenidoIni from lsysIni where sysUsuario = 0 and sysGrupo = {0} and sysFicheroIni = 'CUESTIONARIO' and sysSeccion = 'GES' and sysItem = 'CuentaCobroEntregaACuenta'";
        /// <summary>
        /// Counterparts of the customer and delivery-address lookups against
        /// TmpIME_ClientesProveedores and TmpIME_Domicilios, always limited to ClienteOProveedor =
        /// 'C'.
        /// </summary>
        public const string cst_SQL_FindTmpCustomer = "select TOP (1) * FROM TmpIME_ClientesProveedores where CodigoEmpresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor = '{1}'";
        public const string cst_SQL_FindTmpCustomerDeliveryAddress = "select * FROM TmpIME_Domicilios where CodigoEmpresa = {0} and ClienteOProveedor = 'C' and CodigoClienteProveedor = '{1}' and TipoDomicilio = 'E'";
        public const string cst_SQL_GetLatestTmpCustomerDeliveryAddress = "SELECT TOP (1) * FROM TmpIME_Domicilios WHERE CodigoEmpresa = {0} AND ClienteOProveedor = 'C' and CodigoClienteProveedor = '{1}' AND TipoDomicilio = 'E' order by NumeroDomicilio desc";
        /// <summary>
        /// Whole reference tables, with no company filter and no format arguments.
        /// </summary>
        public const string cst_SQL_GetNationes = "SELECT * FROM Naciones";
        public const string cst_SQL_GetMunicipios = "SELECT * FROM Municipios";
        public const string cst_SQL_GetProvincias = "SELECT * FROM Provincias";
        public const string cst_SQL_Cortesias = "SELECT * FROM LcCortesias";        
        /// <summary>
        /// Product feed with one row per article and AcumuladoStock row. An article with stock in
        /// several warehouses, sizes, colours or years appears once per combination. An article
        /// with no stock row appears once, with null stock columns. The size group, colour, family,
        /// subfamily and packaging joins also match on company. ITEMSKU repeats CodigoArticulo, and
        /// T is the latest Ejercicio per article. The text has no WHERE clause.
        /// </summary>
        private const string cst_SQL_ARTICULOS = @"
            SELECT 
                       Articulos.CodigoEmpresa
                      ,Articulos.CodigoArticulo
                      ,Articulos.CodigoArticulo AS ITEMSKU
                      ,Articulos.GrupoIVA AS SAGEMURANOPRODUCTTAXCODE
                      ,Articulos.Colores_ AS SAGEMURANOPRODUCTCOLOR
                      ,Articulos.GrupoTalla_ AS SAGEMURANOPRODUCTSIZEGROUP
                      ,AcumuladoStock.Ejercicio
                      ,AcumuladoStock.Periodo
                      ,Articulos.GrupoTalla_ AS OPTIONTYPE1CODE
                      ,GrupoTallas_.DescripcionGrupoTalla_ AS OPTIONTYPE1NAME
                      ,AcumuladoStock.CodigoTalla01_ AS OPTIONVALUE1CODE
                      ,AcumuladoStock.CodigoColor_ AS OPTIONVALUE2CODE
	                  ,Colores_.Color_ AS OPTIONVALUE2NAME
	                  ,AcumuladoStock.UnidadSaldo AS QTY
	                  ,AcumuladoStock.CodigoAlmacen
                      ,Articulos.IvaIncluido
                      ,Articulos.ImagenExt
                      ,Articulos.FormulaLote
                      ,Articulos.Lote_
                      ,Articulos.PrecioVentaconIVA1
                      ,Articulos.PrecioVentaconIVA2
                      ,Articulos.PrecioVentaconIVA3
                      ,Articulos.PrecioVentasinIVA1
                      ,Articulos.PrecioVentasinIVA2
                      ,Articulos.PrecioVentasinIVA3
                      ,Articulos.PrecioVenta
                      ,Articulos.TipoEnvase_
					  ,Envases_.PrecioEnvase_
                      ,Articulos.CodigoFamilia
                      ,Articulos.CodigoSubfamilia
                      ,Familias.Descripcion As CategoryName
					 ,SubFamilias.Descripcion As SubCategoryName
                     , max(ejercicio) over (partition by Articulos.CodigoArticulo) as T
                       FROM Articulos left outer join AcumuladoStock ON AcumuladoStock.CodigoArticulo = Articulos.CodigoArticulo AND AcumuladoStock.CodigoEmpresa = Articulos.CodigoEmpresa
	               left outer join GrupoTallas_ ON Articulos.GrupoTalla_ = GrupoTallas_.GrupoTalla_ AND GrupoTallas_.CodigoEmpresa = Articulos.CodigoEmpresa						
		           left outer join Colores_ ON AcumuladoStock.CodigoColor_ = Colores_.CodigoColor_ AND Colores_.CodigoEmpresa = Articulos.CodigoEmpresa
				   left outer join Familias ON Familias.CodigoFamilia = Articulos.CodigoFamilia and Familias.CodigoSubfamilia = '**********' AND Familias.CodigoEmpresa = Articulos.CodigoEmpresa
				   left outer join Familias AS SubFamilias ON SubFamilias.CodigoFamilia = Articulos.CodigoFamilia and SubFamilias.CodigoSubfamilia = Articulos.CodigoSubfamilia AND SubFamilias.CodigoEmpresa = Articulos.CodigoEmpresa
                   left outer join Envases_ ON Envases_.TipoEnvase_ = Articulos.TipoEnvase_ AND Envases_.CodigoEmpresa = Articulos.CodigoEmpresa";

         /// <summary>
         /// Counts rows over the same joins as cst_SQL_ARTICULOS, except the SubFamilias join.
         /// </summary>
         private const string cst_SQL_COUNT_ARTICULOS = @"
            SELECT COUNT (*) FROM Articulos left outer join AcumuladoStock ON AcumuladoStock.CodigoArticulo = Articulos.CodigoArticulo AND AcumuladoStock.CodigoEmpresa = Articulos.CodigoEmpresa
	               left outer join GrupoTallas_ ON Articulos.GrupoTalla_ = GrupoTallas_.GrupoTalla_ AND GrupoTallas_.CodigoEmpresa = Articulos.CodigoEmpresa						
		           left outer join Colores_ ON AcumuladoStock.CodigoColor_ = Colores_.CodigoColor_ AND Colores_.CodigoEmpresa = Articulos.CodigoEmpresa
				   left outer join Familias ON Familias.CodigoFamilia = Articulos.CodigoFamilia and Familias.CodigoSubfamilia = '**********' AND Familias.CodigoEmpresa = Articulos.CodigoEmpresa
				   left outer join Envases_ ON Envases_.TipoEnvase_ = Articulos.TipoEnvase_ AND Envases_.CodigoEmpresa = Articulos.CodigoEmpresa";
         /// <summary>
         /// Extra condition that begins with AND, so it must follow an existing WHERE condition. It
         /// keeps products with no stock row (Ejercicio IS NULL). Otherwise it keeps only stock
         /// rows of the latest fiscal year in periodos whose start date is not after GETDATE().
         /// </summary>
         public const string AmendClauseWhereProducts = @"  AND (AcumuladoStock.Ejercicio IS NULL OR (AcumuladoStock.Ejercicio in (SELECT max(periodos.ejercicio) FROM periodos WHERE periodos.codigoempresa=Articulos.CodigoEmpresa and periodos.fechainicio <= GETDATE())))";
        
        /// <summary>
        /// Counts articles of company {0} split by TipoArticulo: equal to 'C' here, different from
        /// 'C' in the next constant. Rows whose TipoArticulo is NULL match neither count.
        /// </summary>
        public const string cst_SQL_COUNT_ARTICULOS_1 = @"
            SELECT COUNT (*) FROM ARTICULOS WHERE CodigoEmpresa = {0} AND TipoArticulo = 'C'";

        public const string cst_SQL_COUNT_ARTICULOS_2 = @"
            SELECT COUNT (*) FROM ARTICULOS WHERE CodigoEmpresa = {0} AND TipoArticulo <> 'C'";

        /// <summary>
        /// Customer feed with the aliases EMAIL, EMAIL2 and BILLINGCOUNTRYISOCODE.
        /// DescripcionTarifa comes from Tarifas matched on both tariff number and company, and
        /// stays null when no row matches. There is no company filter, so customers of every
        /// company are returned.
        /// </summary>
        private const string cst_SQL_CLIENTES = @"
        SELECT 
                 CodigoCliente
                ,Email1   AS EMAIL 
                ,Email2   AS EMAIL2 
                
                ,SiglaNacion AS BILLINGCOUNTRYISOCODE

                ,TarifaPrecio

                ,DomicilioEnvio
                ,Tarifas.DescripcionTarifa
                FROM Clientes
            left outer join Tarifas ON Tarifas.Tarifa = Clientes.TarifaPrecio and tarifas.CodigoEmpresa = clientes.CodigoEmpresa
        ";

		/// <summary>
		/// Contact feed with one row per LcClienteContactos row, joined to its customer by code and
		/// company and then to that customer's tariff. EMAIL and EMAIL2 are the contact's own
		/// addresses, not the customer's.
		/// </summary>
		private const string cst_SQL_CONTACTOS = @"
            SELECT   
                    Clientes.CodigoCliente
                    ,LcClienteContactos.Email1   AS EMAIL 
                    ,LcClienteContactos.Email2   AS EMAIL2 
                
                    ,SiglaNacion AS BILLINGCOUNTRYISOCODE

                    ,TarifaPrecio

                    ,DomicilioEnvio
                    ,Tarifas.DescripcionTarifa     
                    ,LcClienteContactos.CodigoCortesiaLc
                    ,LcClienteContactos.TelefonoContactoLc
                    ,LcClienteContactos.Telefono2ContactoLc
                    ,LcClienteContactos.FaxContactoLc
                    ,LcClienteContactos.NombreContactoLc
                    ,LcClienteContactos.Nombre
                    ,LcClienteContactos.Apellido1
            FROM LcClienteContactos
            left outer join Clientes ON Clientes.CodigoCliente = LcClienteContactos.CodigoCliente and LcClienteContactos.CodigoEmpresa = clientes.CodigoEmpresa
            left outer join Tarifas ON Tarifas.Tarifa = Clientes.TarifaPrecio and tarifas.CodigoEmpresa = clientes.CodigoEmpresa
        ";


        /// <summary>
        /// Counts every Clientes row. This equals the row count of cst_SQL_CLIENTES as long as each
        /// customer joins at most one Tarifas row.
        /// </summary>
        private const string cst_SQL_COUNT_CLIENTES = @"SELECT COUNT (*) FROM Clientes";

		/// <summary>
		/// Counts contacts over the same customer join as cst_SQL_CONTACTOS, without the Tarifas
		/// join.
		/// </summary>
		private const string cst_SQL_COUNT_CONTACTOS = @"SELECT COUNT (*) FROM LcClienteContactos 
                                                         left outer join Clientes ON Clientes.CodigoCliente = LcClienteContactos.CodigoCliente and LcClienteContactos.CodigoEmpresa = clientes.CodigoEmpresa";

        #endregion

        #region Declaration des variables de classe
        /// <summary>
        /// Set only by the static constructor, from the result of Init.
        /// </summary>
        private static bool isInit;
        #endregion

        #region Constructeur
        /// <summary>
        /// Runs once per application domain, before the first use of IsInit or Init. If Init throws
        /// here, every later access to the type throws TypeInitializationException.
        /// </summary>
        static InternalInitializerSage()
        {
            isInit = Init(true, true);
        }
        #endregion

        #region Proprietãs
        /// <summary>
        /// Init only ever returns true, so this reads true whenever the type initialized.
        /// </summary>
        public static bool IsInit
        {
            get { return isInit; }
        }
        #endregion

        #region Mãthodes
        /// <summary>
        /// Registers select and count commands for DataPlugUserEntity (customers and contacts)
        /// under ISageMuranoConnector, and for SageMuranoProductEntity when that mapping is absent.
        /// The customers and contacts flags decide whether the real SQL or cst_UNDEFINED goes into
        /// each slot. An exception from the controller propagates to the caller.
        /// </summary>
        public static bool Init(bool customers, bool contacts)
        {
            // On a repeat call the earlier user mapping is found, so Clear is called for
            // ISageMuranoConnector before AddMapping registers it again. The product check further
            // down runs after this Clear.
            if (DbEntityMappingController.Contains<ISageMuranoConnector>(typeof(DataPlugUserEntity)))
                DbEntityMappingController.Clear<ISageMuranoConnector>();

            // The SQL text is chosen per flag. A false flag puts cst_UNDEFINED into both the
            // select and the count command of that entity, so slot positions stay fixed.
            ITCSQLCommande custSql = new ITCSQLCommande(customers ? cst_SQL_CLIENTES : cst_UNDEFINED, ITCTypeRequete.tr_Select);
			// Both customer commands carry CustomerTableName, and both contact commands carry
			// ContactTableName.
			custSql.SetTableName(CustomerTableName);

            ITCSQLCommande custSql2 = new ITCSQLCommande(contacts ? cst_SQL_CONTACTOS : cst_UNDEFINED, ITCTypeRequete.tr_Select);
			custSql2.SetTableName(ContactTableName);

			ITCSQLCommande custCountSql = new ITCSQLCommande(customers ? cst_SQL_COUNT_CLIENTES : cst_UNDEFINED, ITCTypeRequete.tr_Select);
			custCountSql.SetTableName(CustomerTableName);

			ITCSQLCommande custCountSql2 = new ITCSQLCommande(contacts ? cst_SQL_COUNT_CONTACTOS : cst_UNDEFINED, ITCTypeRequete.tr_Select);
			custCountSql2.SetTableName(ContactTableName);

			// Selects and counts are passed as two arrays in the same order, customers first and
			// contacts second. Index 0 and index 1 each pair a select with its count.
			DbEntityMappingController.AddMapping<ISageMuranoConnector>(typeof(DataPlugUserEntity), CollectionUtils.NewArray<IITCSQLCommande>(custSql, custSql2), CollectionUtils.NewArray<IITCSQLCommande>(custCountSql, custCountSql2));

            // The product mapping takes no flag and is added only when it is missing, with one
            // select and one count command.
            if (!DbEntityMappingController.Contains<ISageMuranoConnector>(typeof(SageMuranoProductEntity)))
            {
                // cst_SQL_ARTICULOS is registered as is, without AmendClauseWhereProducts or a
                // company filter.
                ITCSQLCommande productSql = new ITCSQLCommande(cst_SQL_ARTICULOS, ITCTypeRequete.tr_Select);
                productSql.SetTableName(ProductsTableName);

                ITCSQLCommande productCountSql = new ITCSQLCommande(cst_SQL_COUNT_ARTICULOS, ITCTypeRequete.tr_Select);
                productCountSql.SetTableName(ProductsTableName);

                DbEntityMappingController.AddMapping<ISageMuranoConnector>(typeof(SageMuranoProductEntity), CollectionUtils.NewArray<IITCSQLCommande>(productSql), CollectionUtils.NewArray<IITCSQLCommande>(productCountSql));
            }
            // Every completed call returns true; the only other way out is an exception.
            return true;
        }
        #endregion
    }
}
