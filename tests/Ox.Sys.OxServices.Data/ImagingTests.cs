/*
 * Tests the image transformations on a 200×100 white bitmap. xUnit makes a new instance for each
 * test, so each test gets its own bitmap and temp folder, and Dispose frees them afterwards.
 * Transformations come from the modes' NewDrawingClass factories or are built directly. Results
 * are checked by size, by pixel colour, and by the format of the saved files. HasRed scans every
 * pixel for a strong red, which shows where the red "OX" watermark was drawn.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Ox.Sys.OxServices.Contracts;
using Ox.Sys.OxServices.Helpers;
using Ox.Sys.OxServices.OxDrawing;
using Xunit;

namespace Ox.Tests.OxServicesData
{
    /// <summary>
    /// Image transformations as the program runs them on product images: resize, crop,
    /// watermark, and saving in the format the file name asks for (libgdiplus).
    /// </summary>
    public sealed class ImagingTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "OxTests020img_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A new Bitmap starts transparent. The constructor clears it to white, so red or blue
        /// pixels can only come from the test.
        /// </summary>
        private readonly Bitmap source = new Bitmap(200, 100);

        public ImagingTests()
        {
            Directory.CreateDirectory(folder);
            source.SetResolution(96, 96);
            using (Graphics g = Graphics.FromImage(source))
                g.Clear(Color.White);
        }

        public void Dispose()
        {
            source.Dispose();
            // Recursive, so any images a test saved are deleted with the folder.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ResizeKeepsTheProportions()
        {
            // NewDrawingClass returns the base type. The cast gives access to Constrain and Size.
            using (var mode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass())
            {
                mode.Constrain = ConstrainDimension.Width;
                mode.Size = 100;
                using (IResult result = mode.Processing(source))
                    Assert.True(result.IsOk, result.ErrorDetails);
                // Scaled to 100x50, less the one-pixel fringe cut from every edge.
                Assert.Equal(new Size(98, 48), mode.DestinationImage.Size);
            }
        }

        [Fact]
        public void CropCutsTheAskedSizeAroundItsAnchor()
        {
            // Paints the left half (x 0 to 99) blue and leaves the right half white.
            using (Graphics g = Graphics.FromImage(source))
                g.FillRectangle(Brushes.Blue, 0, 0, 100, 100);
            using (IDataResult<Image> left = ImageResizeHelper.Crop(source, 50, 40, CropAnchorPosition.Left, null))
            using (IDataResult<Image> right = ImageResizeHelper.Crop(source, 50, 40, CropAnchorPosition.Right, null))
            {
                Assert.True(left.IsOk, left.ErrorDetails);
                Assert.Equal(new Size(50, 40), left.Data.Size);
                // A 50×40 crop anchored left lies inside the blue half, so its centre (25,20) is
                // blue. One anchored right lies inside the white half.
                Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)left.Data).GetPixel(25, 20).ToArgb());
                Assert.Equal(Color.White.ToArgb(), ((Bitmap)right.Data).GetPixel(25, 20).ToArgb());
            }
        }

        [Fact]
        public void TextWatermarkIsDrawnOnTheImage()
        {
            using (var marker = new OxWaterMarkerText())
            {
                marker.Text = "OX";
                marker.FontColor = Color.Red;
                marker.Font = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold);
                // A 40-point bold "OX" in red on the 200×100 image leaves enough strongly red
                // pixels for HasRed.
                marker.Processing(source);
                Assert.True(HasRed((Bitmap)marker.DestinationImage));
            }
        }

        [Fact]
        public void AListThatClonesTheSourceStampsTheCloneAndLeavesTheSource()
        {
            // With CloneSource the watermark goes on a copy, so DestinationImage is red and the
            // source stays white.
            using (var list = new OxWaterMarkerList { CloneSource = true })
            {
                list.Add(new OxWaterMarkerText { Text = "OX", FontColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold) });
                list.Processing(source);
                Assert.True(HasRed((Bitmap)list.DestinationImage));
                Assert.False(HasRed(source));
            }
        }

        [Fact]
        public void AListThatStampsTheSourceLeavesItUsableOnceDone()
        {
            using (var list = new OxWaterMarkerList())
            {
                list.Add(new OxWaterMarkerText { Text = "OX", FontColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold) });
                list.Processing(source);
            }
            // Reading the source after the list is disposed fails if disposing the list also
            // disposed the source.
            Assert.True(HasRed(source));
        }

        [Fact]
        public void AListSetToCloneAfterStampingTheSourceLeavesTheSourceUsable()
        {
            using (var list = new OxWaterMarkerList())
            {
                list.Add(new OxWaterMarkerText { Text = "OX", FontColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold) });
                list.Processing(source);
                // The source was stamped in place. Switching to clone mode and calling Reset must
                // not treat the source as a copy to throw away.
                list.CloneSource = true;
                list.Reset();
                Assert.True(HasRed(source));
            }
        }

        [Fact]
        public void DisposingAClonedTransformationLeavesTheOriginalsWatermarks()
        {
            using (var transformation = new OxTransformationImage())
            {
                transformation.AddWaterMarker(new OxWaterMarkerText { Text = "OX", FontColor = Color.Red, Font = new Font(FontFamily.GenericSansSerif, 40, FontStyle.Bold) });
                // Disposing the clone must not dispose the watermarks the original still holds.
                // The original keeps one watermark, and it can still draw.
                transformation.Clone().Dispose();
                Assert.Equal(1, transformation.CountWaterMarkers);
                transformation.WaterMarkers.Processing(source);
                Assert.True(HasRed(source));
            }
        }

        /// <summary>
        /// Scans the image for strong red. Anti-aliased edges pass the threshold, while white
        /// (255,255,255) and blue (0,0,255) fail it. A 200×100 image that has no match costs 20,000
        /// GetPixel calls.
        /// </summary>
        private static bool HasRed(Bitmap image)
        {
            for (int x = 0; x < image.Width; x++)
                for (int y = 0; y < image.Height; y++)
                {
                    Color c = image.GetPixel(x, y);
                    if (c.R > 200 && c.G < 100 && c.B < 100)
                        return true;
                }
            return false;
        }

        [Fact]
        public void APalettePhotoIsResized()
        {
            string gif = Path.Combine(folder, "palette.gif");
            // Saving as GIF gives an 8bpp indexed image, the format checked below.
            // Graphics.FromImage refuses indexed formats, so this checks that resizing still works
            // on such a photo.
            source.Save(gif, ImageFormat.Gif);
            using (Image photo = Image.FromFile(gif))
            using (IDataResult<Image> fixedSize = ImageResizeHelper.FixedSize(photo, 100, 50, null))
            using (IDataResult<Image> constrained = ImageResizeHelper.ConstrainProportions(photo, 100, ConstrainDimension.Width, null))
            {
                Assert.Equal(PixelFormat.Format8bppIndexed, photo.PixelFormat);
                Assert.Equal(new Size(100, 50), fixedSize.Data.Size);
                // Same result as the resize test: 100×50 less the one-pixel fringe on each edge
                // gives 98×48.
                Assert.Equal(new Size(98, 48), constrained.Data.Size);
            }
        }

        [Fact]
        public void ASaveRefusedForItsSizeLeavesTheFileAlreadyThere()
        {
            string path = Path.Combine(folder, "product.png");
            source.Save(path, ImageFormat.Png);
            long length = new FileInfo(path).Length;
            // The setting is nullable, so the exact original value, null included, is put back in
            // finally.
            bool? dynamicImages = General.IsDynamicImages;
            // With dynamic images the 200x100 image is under the smallest size a save takes.
            General.IsDynamicImages = true;
            try
            {
                using (var rotate = (OxRotateContrastBrightness)OxTransformationMode.RotateContrastBrightnessInfo.NewDrawingClass())
                {
                    // Rotating 90 degrees would turn the 200×100 image into 100×200, but the save
                    // is refused first.
                    rotate.RotateFlip = OxRotateFlipType.Rotate90;
                    rotate.SaveMode = OxTransformationImage.GetSaveModeImageInfo(OxSaveImageNone.SaveModeGuid).NewDrawingClass();
                    using (IResult result = OxTransformationMode.ApplyAndSaveTransformation(path, rotate))
                        Assert.True(result.IsError);
                }
                // The length is unchanged, so the refused save neither overwrote nor truncated the
                // existing file.
                Assert.Equal(length, new FileInfo(path).Length);
            }
            finally
            {
                General.IsDynamicImages = dynamicImages;
            }
        }

        [Theory]
        [InlineData("product.jpg", "Jpeg")]
        [InlineData("product.png", "Png")]
        [InlineData("product.gif", "Gif")]
        public void SavedInTheFormatOfTheFileName(string fileName, string format)
        {
            using (var mode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass())
            {
                mode.Constrain = ConstrainDimension.Width;
                mode.Size = 100;
                mode.SaveMode = new OxSaveImageAdvance();
                mode.PathFileNameDestination = Path.Combine(folder, fileName);
                // The file extension decides the format. Each file must come out at 98×48.
                using (IResult result = mode.Save(source))
                    Assert.True(result.IsOk, result.ErrorDetails);

                using (Image saved = Image.FromFile(mode.PathFileNameDestination))
                {
                    Assert.Equal(new Size(98, 48), saved.Size);
                    // ImageFormatConverter turns the saved file's RawFormat into the names "Jpeg",
                    // "Png" or "Gif".
                    Assert.Equal(format, new ImageFormatConverter().ConvertToString(saved.RawFormat));
                }
            }
        }

        [Fact]
        public void SaveNeedsASaveModeAndAKnownFormat()
        {
            using (var mode = (OxConstrainProportionsTransformation)OxTransformationMode.ConstrainProportionsTransformationInfo.NewDrawingClass())
            {
                mode.PathFileNameDestination = Path.Combine(folder, "product.jpg");
                // With no save mode, Save returns an error result rather than throwing.
                using (IResult result = mode.Save(source))
                    Assert.True(result.IsError);

                mode.SaveMode = new OxSaveImageAdvance();
                mode.PathFileNameDestination = Path.Combine(folder, "product.txt");
                // An extension with no known image format throws, and no file is created.
                Assert.ThrowsAny<Exception>(() => mode.Save(source));
                Assert.False(File.Exists(Path.Combine(folder, "product.txt")));
            }
        }
    }
}
