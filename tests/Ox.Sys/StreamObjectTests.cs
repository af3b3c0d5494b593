/*
 * Round-trip checks of the stream-object types. The GZip and Deflate compressors must shrink a
 * highly repetitive buffer and restore it byte for byte. BinStreamObject and FileObject must keep
 * their content through XML serialization, and Content reads that content by saving an object into
 * a fresh MemoryStream. The FileObject tests build a real 4×3 PNG with Png, then check its
 * validation, its media type after deserialization, its size when read back and its copy in a temp
 * file. Plain text, and text labelled image/png, must both fail validation.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using Ox.Sys.OxServices.OxIO;
using Xunit;

namespace Ox.Tests.OxSys
{
    public class StreamObjectTests
    {
        /// <summary>
        /// The 500 repeated characters make the buffer compress well, which the size assertion in
        /// the compressor theory relies on.
        /// </summary>
        private static readonly byte[] Text = Encoding.UTF8.GetBytes(new string('x', 500) + "payload");

        /// <summary>
        /// Encodes a 4×3 bitmap as PNG bytes with one red pixel; the 4×3 size is what the read-back
        /// assertions compare against.
        /// </summary>
        private static byte[] Png()
        {
            using (var bitmap = new Bitmap(4, 3))
            using (var stream = new MemoryStream())
            {
                bitmap.SetPixel(1, 1, Color.Red);
                bitmap.Save(stream, ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static byte[] Content(IStreamObject streamObject)
        {
            var output = new MemoryStream();
            streamObject.SaveToStream(output, true);
            return output.ToArray();
        }

        [Theory]
        [InlineData(typeof(GZipStreamObject))]
        [InlineData(typeof(DeflateStreamObject))]
        public void CompressorsGiveBackWhatTheyCompressed(Type compressorType)
        {
            // Each compressor type needs a public parameterless constructor for Activator to build
            // it.
            var compressor = (ICompressDecompressStreamObject)Activator.CreateInstance(compressorType);
            byte[] packed = compressor.CompressToBytes(new MemoryStream(Text), null, false);
            // Compression must really shrink the repetitive buffer, not only round-trip it.
            Assert.True(packed.Length < Text.Length);
            Assert.Equal(Text, compressor.DecompressToBytes(new MemoryStream(packed), null, false));
        }

        [Fact]
        public void BinStreamObjectGoesThroughXml()
        {
            using (var bin = new BinStreamObject(Text))
            {
                Assert.True(bin.IsValid);

                // XmlSerializer needs the type to be public with a parameterless constructor; the
                // content comparison after deserializing proves the bytes travel inside the XML.
                var serializer = new XmlSerializer(typeof(BinStreamObject));
                var xml = new StringWriter();
                serializer.Serialize(xml, bin);
                using (var fromXml = (BinStreamObject)serializer.Deserialize(new StringReader(xml.ToString())))
                    Assert.Equal(Text, Content(fromXml));
            }
        }

        [Fact]
        public void ImageFileObjectIsReadAndWrittenBack()
        {
            byte[] png = Png();
            using (var file = new FileObject(png, "image/png"))
            {
                // Any validation details become the failure message, so a rejected PNG shows why
                // it was refused.
                Assert.True(file.IsValid, file.ResultValidation == null ? null : file.ResultValidation.ErrorDetails);
                Assert.NotNull(file.RWStreamObject);

                var serializer = new XmlSerializer(typeof(FileObject));
                var xml = new StringWriter();
                serializer.Serialize(xml, file);
                using (var back = (FileObject)serializer.Deserialize(new StringReader(xml.ToString())))
                {
                    Assert.Equal("image/png", back.MediaType);
                    using (var image = Image.FromStream(new MemoryStream(Content(back))))
                        Assert.Equal(new Size(4, 3), image.Size);
                }

                // A GUID-named file in the temp folder avoids clashes between runs, and the
                // finally block deletes it even when an assertion fails.
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
                try
                {
                    file.SaveToFile(path);
                    using (var image = Image.FromFile(path))
                        Assert.Equal(new Size(4, 3), image.Size);
                }
                finally
                {
                    File.Delete(path);
                }
            }
        }

        [Fact]
        public void FileObjectRefusesAnUnsupportedOrFalseImage()
        {
            using (var text = new FileObject(Text, "text/plain"))
            {
                Assert.False(text.IsValid);
                Assert.Equal(1002, text.ResultValidation.StatusSubCode);
            }
            // The media type alone is not enough: bytes labelled image/png that are not a PNG are
            // refused too.
            using (var notPng = new FileObject(Text, "image/png"))
                Assert.False(notPng.IsValid);
        }
    }
}
