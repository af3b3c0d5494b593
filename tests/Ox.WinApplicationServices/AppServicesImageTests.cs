/*
 * Runs the gallery's import of single image files against a temporary source folder. Each test
 * instance creates a unique folder with a "Shoes" subfolder, writes solid-colour PNGs into it, and
 * deletes the whole folder in Dispose. Import wraps one file in a gallery entity with the "Shoes"
 * category and passes it to UpdateFile. The service's NewImage and UpdateImage flags then show
 * whether that call added, replaced or skipped the image. ImageFromProduct then gives the path of
 * the stored copy.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Ox.CommonApplicationServices;
using Ox.Sys.OxServices.Contracts;
using Ox.Tests.CRUDServices;
using Ox.Tests.WinCRUDServices;
using Ox.WinApplicationServices.Services;
using Ox.WinApplicationServices.WinEntity;
using Xunit;

namespace Ox.Tests.WinApplicationServices
{
    /// <summary>
    /// Images of a source folder imported into the local gallery by Ox.WinApplicationServices's
    /// ImageGalleryApplicationService, as the image import runs it, on the local tables that
    /// tests/Ox.WinCRUDServices sets up.
    /// </summary>
    public sealed class AppServicesImageTests : IDisposable
    {
        /// <summary>
        /// A new GUID for each instance keeps parallel runs apart. The trailing separator is needed
        /// because the paths below are built by plain concatenation.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests043_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public AppServicesImageTests()
        {
            // Constructing the CRUD test class sets up the local tables that the gallery writes
            // to.
            new WinCRUDServicesTests();
            Directory.CreateDirectory(folder + "Shoes");
        }

        public void Dispose()
        {
            // Recursive, so the pictures and anything the service wrote under the folder are
            // removed too.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// A 60x40 PNG filled with one colour; rewriting the same name in another colour changes
        /// the file's bytes.
        /// </summary>
        private FileInfo Picture(string name, Color color)
        {
            string file = folder + "Shoes" + Path.DirectorySeparatorChar + name;
            using (Bitmap bitmap = new Bitmap(60, 40))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(color);
                bitmap.Save(file, ImageFormat.Png);
            }
            return new FileInfo(file);
        }

        /// <summary>The import's call for one file (ImportImageHelper.ImportImageFile).</summary>
        private static IDataResult<int> Import(ImageGalleryApplicationService service, TestIdentity identity, string folder, FileInfo file)
        {
            using (DataPlugImageGalleryEntity entity = new DataPlugImageGalleryEntity(folder, file))
            {
                // The category name matches the subfolder the pictures are written into.
                entity.Category = new CategoryEntity { Name = "Shoes" };
                return service.UpdateFile(identity, file, folder, entity, true);
            }
        }

        [Fact]
        public void NewImageIsStoredThenLeftAloneUntilItsFileChanges()
        {
            // Each test uses its own identity number.
            using (TestIdentity identity = new TestIdentity(4315))
            using (ImageGalleryApplicationService service = new ImageGalleryApplicationService(folder))
            {
                FileInfo file = Picture("boot.png", Color.Red);
                IDataResult<int> added = Import(service, identity, folder, file);
                Assert.False(added.IsError, added.ErrorDetails);
                Assert.True(service.NewImage);
                // The stored copy is what a product naming that image shows.
                string stored = service.ImageFromProduct(identity, "boot.png");
                Assert.True(File.Exists(stored), stored);

                // The file is unchanged, so the second import neither adds nor updates.
                Import(service, identity, folder, file);
                Assert.False(service.NewImage);
                Assert.False(service.UpdateImage);

                // The same name with new bytes; the stored copy must be replaced with exactly
                // these bytes.
                file = Picture("boot.png", Color.Blue);
                Import(service, identity, folder, file);
                Assert.True(service.UpdateImage);
                Assert.Equal(File.ReadAllBytes(file.FullName), File.ReadAllBytes(stored));
            }
        }

        /// <summary>An image given without a category (the call of OxItemExtendedCategoryImageCallBack) is stored.</summary>
        [Fact]
        public void ImageWithoutACategoryIsStored()
        {
            using (TestIdentity identity = new TestIdentity(4317))
            using (ImageGalleryApplicationService service = new ImageGalleryApplicationService(folder))
            {
                FileInfo file = Picture("clog.png", Color.Green);
                IDataResult<int> added;
                // The entity gets no Category here, unlike in Import.
                using (DataPlugImageGalleryEntity entity = new DataPlugImageGalleryEntity(folder, file))
                    added = service.UpdateFile(identity, file, folder, entity, true);
                Assert.False(added.IsError, added.ErrorDetails);
                Assert.True(service.NewImage);
                Assert.True(File.Exists(service.ImageFromProduct(identity, "clog.png")));
            }
        }

        [Fact]
        public void ImageNotInTheGalleryIsLookedForInTheDataFolderOnly()
        {
            using (TestIdentity identity = new TestIdentity(4316))
            using (ImageGalleryApplicationService service = new ImageGalleryApplicationService())
            {
                Assert.False(File.Exists(service.ImageFromProduct(identity, "missing.png")));
                // A missing name gives a path that does not exist, and a null name gives an empty
                // string.
                Assert.Equal(string.Empty, service.ImageFromProduct(identity, null));
            }
        }
    }
}
