using System.Drawing;
using System.IO;
using Ox.Tests.ExcelConnector;
using Xunit;

namespace Ox.Tests.CallBackLibrary
{
    /// <summary>
    /// OxItemImageCallBack on the picture column of a product file imported through Ox.ExcelConnector's Excel
    /// connector, as the program imports a file with its saved format.
    /// </summary>
    public sealed class ImageImportTests : IClassFixture<ExcelShop>
    {
        private readonly ExcelSession session;

        public ImageImportTests(ExcelShop shop)
        {
            session = shop.Session;
        }

        [Fact]
        public void PictureNamedByARowIsImportedIntoTheImageGallery()
        {
            string picture = session.FilePath("lamp1801.png");
            File.WriteAllBytes(picture, Pictures.Png(Color.Yellow));
            string file = session.WriteFile("images1801.csv", "ItemSKU;Name;BigImgFileName\r\nSKU-1801;Lamp;" + picture + "\r\n");
            session.SaveFormatWithImages(file);

            string[] results = session.ImportProducts(file);

            Assert.Contains("created 1", results);
            Assert.Contains("lamp1801.png:lamp1801.png", session.Images());
        }
    }
}
