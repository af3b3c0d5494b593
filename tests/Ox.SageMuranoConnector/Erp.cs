namespace Ox.Tests.SageMurano
{
    /// <summary>The ERP's tables the connector reads and writes, with the columns it names.</summary>
    internal static class Erp
    {
        /// <summary>The articles of company 1 (one sold, the shipping and the fees items) and one of company 2; the country of the orders; company 1.</summary>
        public static readonly string[] Articles =
        {
            "INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) VALUES (1, 'MUR-1', 'Silla', 1, 0, 0, 12.5, 12.5, 'M')",
            "INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) VALUES (1, 'PORTES', 'Portes', 1, 0, 0, 0, 0, 'S')",
            "INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) VALUES (1, 'GASTOS', 'Gastos', 1, 0, 0, 0, 0, 'S')",
            "INSERT INTO Articulos (CodigoEmpresa, CodigoArticulo, DescripcionArticulo, GrupoIVA, GrupoTalla_, FormulaLote, PrecioVenta, PrecioVentasinIVA1, TipoArticulo) VALUES (2, 'OTHER-1', 'Mesa', 1, 0, 0, 40, 40, 'M')",
            "INSERT INTO Naciones (CodigoNacion, Nacion, SiglaNacion) VALUES (108, 'ESPAÑA', 'ES')",
            "INSERT INTO Empresas (CodigoEmpresa, Empresa) VALUES (1, 'Muebles SA')",
        };

        /// <summary>
        /// The article-side tables: articles with their VAT group, size group, batch formula, type
        /// and three prices with and without VAT, stock balances per year, period, warehouse, size
        /// and colour, size groups, colours, families and subfamilies, container types, companies
        /// and period start dates. No table has a key, an identity or a default, so every insert
        /// must give each NOT NULL column itself (CodigoEmpresa always, plus the table's code), and
        /// nothing stops duplicate rows. The Articles inserts into Articulos fill CodigoEmpresa and
        /// CodigoArticulo and leave the other nullable columns NULL.
        /// </summary>
        public static readonly string[] Products =
        {
            "CREATE TABLE Articulos (CodigoEmpresa smallint NOT NULL, CodigoArticulo nvarchar(20) NOT NULL, DescripcionArticulo nvarchar(50) NULL, GrupoIVA tinyint NULL, " +
                "Colores_ smallint NULL, GrupoTalla_ smallint NULL, IvaIncluido smallint NULL, ImagenExt nvarchar(10) NULL, FormulaLote smallint NULL, Lote_ smallint NULL, " +
                "PrecioVentaconIVA1 float NULL, PrecioVentaconIVA2 float NULL, PrecioVentaconIVA3 float NULL, PrecioVentasinIVA1 float NULL, PrecioVentasinIVA2 float NULL, " +
                "PrecioVentasinIVA3 float NULL, PrecioVenta float NULL, TipoEnvase_ nvarchar(10) NULL, CodigoFamilia nvarchar(10) NULL, CodigoSubfamilia nvarchar(10) NULL, " +
                "TipoArticulo nvarchar(1) NULL, PublicarInternet smallint NULL)",
            "CREATE TABLE AcumuladoStock (CodigoEmpresa smallint NOT NULL, CodigoArticulo nvarchar(20) NOT NULL, Ejercicio smallint NULL, Periodo smallint NULL, " +
                "CodigoAlmacen nvarchar(4) NULL, CodigoTalla01_ nvarchar(10) NULL, CodigoColor_ nvarchar(10) NULL, UnidadSaldo float NULL)",
            "CREATE TABLE GrupoTallas_ (CodigoEmpresa smallint NOT NULL, GrupoTalla_ smallint NOT NULL, DescripcionGrupoTalla_ nvarchar(50) NULL)",
            "CREATE TABLE Colores_ (CodigoEmpresa smallint NOT NULL, CodigoColor_ nvarchar(10) NOT NULL, Color_ nvarchar(50) NULL)",
            "CREATE TABLE Familias (CodigoEmpresa smallint NOT NULL, CodigoFamilia nvarchar(10) NOT NULL, CodigoSubfamilia nvarchar(10) NOT NULL, Descripcion nvarchar(50) NULL)",
            "CREATE TABLE Envases_ (CodigoEmpresa smallint NOT NULL, TipoEnvase_ nvarchar(10) NOT NULL, PrecioEnvase_ float NULL)",
            "CREATE TABLE Empresas (CodigoEmpresa smallint NOT NULL, Empresa nvarchar(40) NULL)",
            "CREATE TABLE periodos (CodigoEmpresa smallint NOT NULL, Ejercicio smallint NOT NULL, Periodo smallint NOT NULL, FechaInicio datetime NULL)",
        };

        /// <summary>What a customer import and an order export read (customers, contacts, settings) and the import tables it writes.</summary>
        public static readonly string[] Orders =
        {
            "CREATE TABLE Clientes (CodigoEmpresa smallint NOT NULL, CodigoCliente nvarchar(15) NOT NULL, IdCliente uniqueidentifier NULL, IndicadorIva nvarchar(1) NULL, " +
                "RazonSocial nvarchar(40) NULL, Email1 nvarchar(50) NULL, Email2 nvarchar(50) NULL, SiglaNacion nvarchar(2) NULL, TarifaPrecio smallint NULL, DomicilioEnvio smallint NULL)",
            "CREATE TABLE Tarifas (CodigoEmpresa smallint NOT NULL, Tarifa smallint NOT NULL, DescripcionTarifa nvarchar(25) NULL)",
            "CREATE TABLE LcClienteContactos (CodigoEmpresa smallint NOT NULL, CodigoCliente nvarchar(15) NOT NULL, Email1 nvarchar(50) NULL, Email2 nvarchar(50) NULL, " +
                "CodigoCortesiaLc nvarchar(2) NULL, TelefonoContactoLc nvarchar(15) NULL, Telefono2ContactoLc nvarchar(15) NULL, FaxContactoLc nvarchar(15) NULL, " +
                "NombreContactoLc nvarchar(40) NULL, Nombre nvarchar(35) NULL, Apellido1 nvarchar(25) NULL)",
            "CREATE TABLE Domicilios (CodigoEmpresa smallint NOT NULL, CodigoCliente nvarchar(15) NOT NULL, TipoDomicilio nvarchar(1) NULL, NumeroDomicilio smallint NULL, " +
                "Nombre nvarchar(35) NULL, Domicilio nvarchar(40) NULL, CodigoPostal nvarchar(8) NULL, Municipio nvarchar(25) NULL, Provincia nvarchar(20) NULL, CodigoNacion smallint NULL, Telefono nvarchar(15) NULL)",
            "CREATE TABLE Naciones (CodigoNacion smallint NOT NULL, Nacion nvarchar(25) NULL, SiglaNacion nvarchar(2) NULL)",
            "CREATE TABLE Provincias (CodigoProvincia nvarchar(5) NOT NULL, Provincia nvarchar(25) NULL)",
            "CREATE TABLE Municipios (CodigoMunicipio nvarchar(7) NOT NULL, Municipio nvarchar(25) NULL, CodigoProvincia nvarchar(5) NULL)",
            "CREATE TABLE lsysIni (sysUsuario smallint NULL, sysGrupo smallint NULL, sysFicheroIni nvarchar(20) NULL, sysSeccion nvarchar(20) NULL, sysItem nvarchar(40) NULL, sysContenidoIni nvarchar(100) NULL)",
            "CREATE TABLE Iniciador_TmpIME (IdProcesoIME uniqueidentifier NOT NULL, Descripcion nvarchar(50) NULL, TipoImportacion smallint NULL)",
            "CREATE TABLE TmpIME_ClientesProveedores (IdProcesoIME uniqueidentifier NOT NULL, IdCliente uniqueidentifier NULL, CodigoEmpresa smallint NULL, ClienteOProveedor nvarchar(1) NULL, " +
                "CodigoClienteProveedor nvarchar(15) NULL, RazonSocial nvarchar(40) NULL, Nombre nvarchar(35) NULL, Domicilio nvarchar(40) NULL, CifDni nvarchar(13) NULL, CifEuropeo nvarchar(15) NULL, " +
                "Domicilio2 nvarchar(40) NULL, CodigoPostal nvarchar(8) NULL, Municipio nvarchar(25) NULL, CodigoMunicipio nvarchar(7) NULL, Provincia nvarchar(20) NULL, CodigoProvincia nvarchar(5) NULL, " +
                "CodigoNacion smallint NULL, SiglaNacion nvarchar(2) NULL, Nacion nvarchar(25) NULL, Telefono nvarchar(15) NULL, Telefono2 nvarchar(15) NULL, Fax nvarchar(15) NULL, Email1 nvarchar(50) NULL)",
            "CREATE TABLE TmpIME_Domicilios (IdProcesoIME uniqueidentifier NOT NULL, CodigoEmpresa smallint NULL, ClienteOProveedor nvarchar(1) NULL, CodigoClienteProveedor nvarchar(15) NULL, " +
                "TipoDomicilio nvarchar(1) NULL, NumeroDomicilio smallint NULL, Nombre nvarchar(35) NULL, RazonSocial nvarchar(40) NULL, Domicilio nvarchar(40) NULL, Domicilio2 nvarchar(40) NULL, " +
                "CodigoPostal nvarchar(8) NULL, Municipio nvarchar(25) NULL, CodigoMunicipio nvarchar(7) NULL, Provincia nvarchar(20) NULL, CodigoProvincia nvarchar(5) NULL, Nacion nvarchar(25) NULL, " +
                "CodigoNacion smallint NULL, Telefono nvarchar(15) NULL)",
            "CREATE TABLE TmpIME_CabeceraDocumento (IdProcesoIME uniqueidentifier NOT NULL, IdDocumento uniqueidentifier NULL, CodigoEmpresa smallint NULL, CodigoDocumentoLc nvarchar(3) NULL, " +
                "EjercicioDocumento smallint NULL, SerieDocumento nvarchar(10) NULL, NumeroDocumento int NULL, CodigoCliente nvarchar(15) NULL, FechaDocumento datetime NULL, CodigoNacion smallint NULL, " +
                "Nacion nvarchar(25) NULL, CifDni nvarchar(13) NULL, CifEuropeo nvarchar(15) NULL, RazonSocial nvarchar(40) NULL, Nombre nvarchar(35) NULL, Domicilio nvarchar(40) NULL, " +
                "Domicilio2 nvarchar(40) NULL, CodigoPostal nvarchar(8) NULL, Municipio nvarchar(25) NULL, CodigoMunicipio nvarchar(7) NULL, Provincia nvarchar(20) NULL, CodigoProvincia nvarchar(5) NULL, " +
                "SuPedidoWeb nvarchar(20) NULL, DomicilioEnvio smallint NULL, DomicilioFactura smallint NULL, ImportePortes float NULL, IvaIncluido smallint NULL, [%Descuento] float NULL, " +
                "IndicadorIva nvarchar(1) NULL, FechaEntrega datetime NULL, TipoImportacionIME smallint NULL, TipoPortesEnvios nvarchar(1) NULL, ObservacionesDocumento ntext NULL, " +
                "ImporteACuentaA_ float NULL, CodigoArticuloEntrega nvarchar(20) NULL, CuentaIngresoEntrega nvarchar(15) NULL, CodigoTipoEfectoEntrega smallint NULL, GenerarFacturaEntrega smallint NULL, " +
                "CodigoTransaccion tinyint NULL, CodigoTipoEfecto smallint NULL)",
            "CREATE TABLE TmpIME_LineasDocumento (IdProcesoIME uniqueidentifier NOT NULL, IdDocumento uniqueidentifier NULL, CodigoEmpresa smallint NULL, CodigoDocumentoLc nvarchar(3) NULL, " +
                "EjercicioDocumento smallint NULL, SerieDocumento nvarchar(10) NULL, NumeroDocumento int NULL, FechaDocumento datetime NULL, CodigoArticulo nvarchar(20) NULL, CodigoAlmacen nvarchar(4) NULL, " +
                "DescripcionArticulo nvarchar(50) NULL, DescripcionLinea ntext NULL, TipoArticulo nvarchar(1) NULL, CodigoColor_ nvarchar(10) NULL, GrupoTalla_ smallint NULL, CodigoTalla01_ nvarchar(10) NULL, " +
                "Unidades float NULL, Precio float NULL, [%Iva] float NULL, IvaIncluido smallint NULL, [%Descuento] float NULL, GrupoIva tinyint NULL, TipoImportacionIME smallint NULL, Orden int NULL, Lote_ smallint NULL)",
        };
    }
}
