/*
 * Tests how the image callbacks obtain product pictures. ImportImageProvider is tried against a
 * one-shot HTTP server on the loopback address, against a local file path and against a bare file
 * name. Each test first registers a TestContextLibrary through
 * CachedContextCallBack.InitRegistries, which is static, so the provider's data folder is this
 * test's own temp folder and results can be compared with folder + name. LinkImageProductTests
 * drives LinkSession in a separate AppDomain, created once on first use. That session builds its
 * own database, account and two products before LinkedImageProduct and LinkImageProductCollection
 * run against them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using IxdeNia.Sys.ITCData.Data.Expression;
using Ox.CallBackLibrary;
using Ox.Sys.OxSecurity;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.OxServicesData;
using Ox.WinApplicationServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Ox.WinCRUDServices;
using Xunit;

namespace Ox.Tests.CallBackLibrary
{
    /// <summary>The application's side that the callbacks read (the connector's ContextCallBackLibrary).</summary>
    internal sealed class TestContextLibrary : Ox.Sys.OxObject, IContextAppDomainCallBackLibrary
    {
        /// <summary>
        /// Returned as CurrentIdentity; the account this identity names is the one the callbacks
        /// work for.
        /// </summary>
        private readonly IWSIdentity identity;
        /// <summary>
        /// Returned for both the temp and the data path, so downloaded and linked files land in one
        /// folder; it ends with a separator, so callers form paths as folder + name.
        /// </summary>
        private readonly string folder;
        public TestContextLibrary(IWSIdentity identity, string folder) { this.identity = identity; this.folder = folder; }
        public IWSIdentity CurrentIdentity { get { return identity; } }
        public string DataPathTempFileName { get { return folder; } }
        public string DataPathFileName { get { return folder; } }
    }

    internal static class Pictures
    {
        /// <summary>
        /// Draws a 60×40 bitmap filled with one color and returns its PNG bytes; tests compare
        /// saved files byte for byte against this array.
        /// </summary>
        public static byte[] Png(Color color)
        {
            using (Bitmap bitmap = new Bitmap(60, 40))
            using (MemoryStream stream = new MemoryStream())
            {
                // The Graphics is disposed before Save, so the cleared pixels are in the bitmap
                // when it is encoded.
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }
    }

    /// <summary>
    /// ImportImageProvider, as the image callbacks fetch the picture a connector's row names: a
    /// web address is downloaded into the data folder, a local path is used in place.
    /// </summary>
    public sealed class ImportImageProviderTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets a fresh, uniquely named
        /// folder; the trailing separator lets the tests build expected paths by concatenation.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests018_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public ImportImageProviderTests()
        {
            Directory.CreateDirectory(folder);
            // Registers this folder and account 1801 for the callbacks; the registration is
            // static, so each test overwrites the previous one with its own folder.
            CachedContextCallBack.InitRegistries(new TestContextLibrary(new TestIdentity(1801), folder));
        }

        public void Dispose()
        {
            // Recursive delete also removes any picture the provider downloaded.
            Directory.Delete(folder, true);
        }

        /// <summary>Serves one answer on a free 127.0.0.1 port; gives the address.</summary>
        private static string Serve(byte[] body, string contentType)
        {
            // Binding port 0 makes the OS pick a free port, which is read and then released so
            // HttpListener can bind the same number.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener listener = new HttpListener();
            // HttpListener prefixes must end in "/"; this one matches every path under the root.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // Background thread, so it never keeps the test process alive; it answers every
            // request with the same body and type whatever the path, which is why a ".jpg" suffix
            // can be appended to the URL.
            new Thread(() =>
            {
                try
                {
                    // The loop ends only through the exceptions caught below, which GetContext
                    // throws once the listener is closed.
                    while (listener.IsListening)
                    {
                        HttpListenerContext context = listener.GetContext();
                        context.Response.ContentType = contentType;
                        context.Response.ContentLength64 = body.Length;
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();
            // The path has no extension, so any extension in the saved name must come from the
            // Content-Type.
            return "http://127.0.0.1:" + port + "/pictures/photo";
        }

        [Fact]
        public void PictureAtAWebAddressIsSavedUnderTheProductNameWithTheExtensionOfItsType()
        {
            byte[] png = Pictures.Png(Color.Red);
            string url = Serve(png, "image/png");
            using (ImportImageProvider provider = new ImportImageProvider())
            using (IDataResult<FileInfo> result = provider.ImportImage(this, url, "SKU-1801"))
            {
                Assert.False(result.IsError, result.ErrorDetails);
                // "image/png" plus product name "SKU-1801" gives folder + "SKU-1801.png".
                Assert.Equal(folder + "SKU-1801.png", result.Data.FullName);
                Assert.Equal(png, File.ReadAllBytes(result.Data.FullName));
            }
        }

        /// <summary>
        /// Both a nonstandard JPEG type and one with a parameter must still produce a .jpg file.
        /// </summary>
        [Theory]
        [InlineData("image/jpg")]
        [InlineData("image/jpeg; charset=binary")]
        public void JpegAtAWebAddressEndingInJpgIsSavedWhateverJpegTypeTheServerNames(string contentType)
        {
            byte[] jpeg;
            using (Bitmap bitmap = new Bitmap(60, 40))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Jpeg);
                jpeg = stream.ToArray();
            }
            // The server ignores the path, so this only changes the URL's extension to ".jpg".
            string url = Serve(jpeg, contentType) + ".jpg";
            using (ImportImageProvider provider = new ImportImageProvider())
            using (IDataResult<FileInfo> result = provider.ImportImage(this, url, "SKU-1803"))
            {
                Assert.False(result.IsError, result.ErrorDetails);
                Assert.Equal(jpeg, File.ReadAllBytes(folder + "SKU-1803.jpg"));
            }
        }

        [Fact]
        public void LocalPictureIsUsedInPlaceAndABareFileNameIsNotFetched()
        {
            string local = folder + "boot.png";
            File.WriteAllBytes(local, Pictures.Png(Color.Blue));
            using (ImportImageProvider provider = new ImportImageProvider())
            {
                // A rooted local path comes back unchanged, with no copy made; a null product name
                // is accepted here.
                using (IDataResult<FileInfo> result = provider.ImportImage(this, local, null))
                    Assert.Equal(local, result.Data.FullName);
                // A bare name is neither a URL nor a full path: the result is a success whose Data
                // is null, not an error.
                using (IDataResult<FileInfo> result = provider.ImportImage(this, "boot.png", null))
                {
                    Assert.False(result.IsError);
                    Assert.Null(result.Data);
                }
            }
        }

        [Fact]
        public void WebAnswerThatIsNoPictureIsRefusedAndNothingIsKept()
        {
            // A "text/plain" answer must be refused even though the request itself succeeds.
            string url = Serve(System.Text.Encoding.ASCII.GetBytes("not found"), "text/plain");
            using (ImportImageProvider provider = new ImportImageProvider())
            using (IDataResult<FileInfo> result = provider.ImportImage(this, url, "SKU-1802"))
                Assert.True(result.IsError);
            // Checked after the provider is disposed: the refused download leaves no file, partial
            // or renamed, in the folder.
            Assert.Empty(Directory.GetFiles(folder));
        }
    }

    /// <summary>
    /// Image files linked to products by file name (LinkedImageProduct) and the names the
    /// transformation gives them written back (LinkImageProductCollection), as the image import
    /// wizard runs them, on a local database of its own with every table Ox.WinCRUDServices maps.
    /// </summary>
    public sealed class LinkImageProductTests
    {
        /// <summary>
        /// Lazy makes both tests share one AppDomain and database, created on first access; a
        /// separate domain keeps its static database and registry state away from other test
        /// classes.
        /// </summary>
        private static readonly Lazy<LinkSession> session = new Lazy<LinkSession>(() =>
        {
            AppDomain domain = AppDomain.CreateDomain("LinkImages", null, AppDomain.CurrentDomain.SetupInformation);
            // The result is a remoting proxy, so every call below crosses domains and its
            // arguments and return values must be serializable (strings and string arrays here).
            LinkSession s = (LinkSession)domain.CreateInstanceAndUnwrap(typeof(LinkSession).Assembly.FullName, typeof(LinkSession).FullName);
            s.Init();
            return s;
        });

        [Fact]
        public void ImageIsLinkedToTheProductItsNameGivesWithoutItsSuffixe()
        {
            // "LNK-1_2.png" resolves to product LNK-1, which Init entered; "NOPE_2.png" matches no
            // product and yields an empty array, not an error.
            Assert.Equal(new[] { "LNK-1" }, session.Value.Link("LNK-1_2.png"));
            Assert.Empty(session.Value.Link("NOPE_2.png"));
        }

        [Fact]
        public void ImageNamesGivenToTheLinkedProductAreSaved()
        {
            // The name written to the link's image entry must come back as the product's
            // BigImgFileName after Save.
            Assert.Equal("LNK-2_big.png", session.Value.LinkAndSave("LNK-2.png", "LNK-2_big.png"));
        }
    }

    /// <summary>The program's side, in a domain of its own (its own database).</summary>
    public sealed class LinkSession : MarshalByRefObject
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests018Link_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        private readonly TestIdentity identity = new TestIdentity(1810);

        /// <summary>
        /// Order matters: the database and tables first, then account 1810 (the identity's
        /// account), then the registry pointing at this folder, and only then the products, which
        /// Enter writes through the application service.
        /// </summary>
        public void Init()
        {
            Ox.Tests.Sys.SysTestContext.Init();
            DataPlugTestContext.InitDataBase();
            foreach (string create in Ox.Tests.WinApplicationServices.ShopDomainSession.CreateTables(typeof(DataProduct).Assembly))
                DataPlugTestContext.Execute(create);
            DataPlugTestContext.Execute("INSERT INTO Accounts (ID) VALUES (1810)");
            Directory.CreateDirectory(folder);
            CachedContextCallBack.InitRegistries(new TestContextLibrary(identity, folder));
            Enter("LNK-1");
            Enter("LNK-2");
        }

        private void Enter(string sku)
        {
            using (var service = new ProductApplicationService())
            {
                var product = new DataPlugProductEntity();
                product.ItemSKU = sku;
                product.Name = sku;
                // Updates the product whose ItemSKU equals sku; the result is asserted inside this
                // domain, so a failure surfaces as an exception through the proxy.
                IDataResult<int> result = service.Update(new ITCEqualExpression("ItemSKU", sku), product, identity, false, true, true);
                Assert.False(result.IsError, result.ErrorDetails);
            }
        }

        /// <summary>
        /// A real PNG is written so the file exists when LinkedImageProduct reads it. The single
        /// empty-string key given here is the key Link and LinkAndSave later use to index
        /// ImageListEntities and LinkedProduct.
        /// </summary>
        private LinkedImageProduct NewLink(string fileName)
        {
            string file = folder + fileName;
            File.WriteAllBytes(file, Pictures.Png(Color.Green));
            return new LinkedImageProduct(identity, new[] { string.Empty }, new ImageFileList(new FileInfo(file), folder, folder), new string[0], new ImageProductSettings(), "_");
        }

        public string[] Link(string fileName)
        {
            LinkedImageProduct link = NewLink(fileName);
            // One file given means exactly one entry in DicImageList.
            Assert.Equal(1, link.DicImageList.Count);
            // Returns the SKUs of every product the file name linked; an empty array when none
            // matched.
            return link.LinkedProduct.Values.Select(p => p.ItemSKU).ToArray();
        }

        public string LinkAndSave(string fileName, string imageName)
        {
            LinkedImageProduct link = NewLink(fileName);
            link.ImageListEntities[string.Empty].ImgFileName = imageName;
            LinkImageProductCollection links = new LinkImageProductCollection();
            links.Add(link);
            // Saves through the collection, then rereads the linked SKU; Single throws unless
            // exactly one product matches.
            links.Save(identity, false);
            using (var service = new ProductApplicationService())
                return service.GetProducts(identity, null, new ITCEqualExpression("ItemSKU", link.LinkedProduct[string.Empty].ItemSKU), false).Single().BigImgFileName;
        }
    }
}
