/*
 * Resizes, crops, scales and color-adjusts GDI+ images, and maps a set of fixed square sizes to
 * named presets and back. FixedSize, ConstrainProportions, RelativePostionCrop, Crop and
 * ScaleByPercent each work out a target rectangle from the source dimensions and pass a size
 * through the optional validator in Validate. Only after that do they allocate a new bitmap in a
 * format from DrawingPixelFormat and draw into it with high-quality bicubic interpolation,
 * returning it as Data of the validation result for the caller to own. Adjustments multiplies a
 * brightness matrix by a contrast matrix, wraps the product in ImageAttributes with a gamma value,
 * and redraws a copy of the source through it. ImageSizeIsValid separately checks an image against
 * the dynamic-image bounds when a global flag is set.
 */
using Ox.Sys.ModelException;
using Ox.Sys.OxServices.Contracts;
using System.Drawing;
using System.Drawing.Imaging;
using System;
using System.Drawing.Drawing2D;
using Ox.Sys.OxServices.Ressources;
using IxdeNia.Sys.Utils;
using Ox.Sys.OxServices.Helpers;
namespace Ox.Sys.OxServices.OxDrawing
{
    /// <summary>
    /// Nothing here draws into a source image: every transform reads the source through DrawImage
    /// or a Bitmap copy and returns a new image.
    /// </summary>
    public static class ImageResizeHelper
    {

        #region Constants

        /// <summary>
        /// Limite du coefficent de constrast
        /// </summary>
        private  const float CoefLimiteContrast_Pos = 0.2F;

        /// <summary>
        /// Limite du coefficent de constrast
        /// </summary>
        private  const float CoefLimiteContrast_Neg = 0.3F;

        #endregion


        #region Members

        /// <summary>
        /// Taille d'origine maximale pour redimensionner les images
        /// </summary>
        private static Size maxSize = new Size(2000, 2000);

        /// <summary>
        /// Current thumbnail preset. GetDefaultSize and GetSize map it to and from
        /// OxDefaultSizeTransformation.Vignette, and VignetteSize exposes it.
        /// </summary>
        private static Size vignetteSize = new Size(175, 175);

        /// <summary>
        /// Older thumbnail preset, mapped to Vignette_Old. Each preset pair below follows the same
        /// current/_Old pattern, and each size has its own enum value.
        /// </summary>
        private static Size vignetteSizeOld = new Size(100, 100);

        /// <summary>
        /// Detail preset. It is also the value copied into defaultCustomSize, so it must stay
        /// declared above that field.
        /// </summary>
        private static Size mainSize = new Size(400, 400);

        private static Size mainSizeOld = new Size(300, 300);

        /// <summary>
        /// Zoom preset, mapped to OxDefaultSizeTransformation.Zoom; the _Old pair below maps to
        /// Zoom_Old.
        /// </summary>
        private static Size zoomSize = new Size(1200, 1200);

        private static Size zoomSizeOld = new Size(800, 800);

        private static Size minSize = new Size(50, 50);

        /// <summary>
        /// Static field initializers run in textual order, so this copies mainSize's value of
        /// 400×400 at type initialization. Moving this line above mainSize would leave it at 0×0.
        /// Size is a struct, so the copy does not follow any later change to mainSize.
        /// </summary>
        private static Size defaultCustomSize = ImageResizeHelper.mainSize;

        /// <summary>
        /// Preset reported by DefaultSizeTransformation. Detail is the enum value paired with
        /// mainSize, the same 400×400 that Custom resolves to.
        /// </summary>
        private static OxDefaultSizeTransformation defaultSizeTransformation = OxDefaultSizeTransformation.Detail;

        /// <summary>
        /// Inclusive lower bound used by ImageSizeIsValid: a side of exactly 1200 passes and 1199
        /// fails.
        /// </summary>
        private static Size dynamicImageMinSize = new Size(1200, 1200);

        /// <summary>
        /// Inclusive upper bound used by ImageSizeIsValid. It is landscape, so a portrait 3096×4128
        /// image fails on height even though it has the same area.
        /// </summary>
        private static Size dynamicImageMaxSize = new Size(4128, 3096);

        #endregion

        #region Adjustments

        #region Constants

        /// <summary>
        /// Correction valeur max
        /// </summary>
        public const int MaxBrightness = 100;

        /// <summary>
        /// Correction valeur Min
        /// </summary>
        public  const int MinBrightness = -100;

        /// <summary>
        /// Correction valeur defaut
        /// </summary>
        public const int DefaultBrightness = 0;

        /// <summary>
        /// Contraste valeur max
        /// </summary>
        public  const float MaxContrasts = 100.0F;

        /// <summary>
        /// Contraste valeur min
        /// </summary>
        public  const float MinContrasts = -100.0F;

        /// <summary>
        /// Contraste valeur defaut
        /// </summary>
        public const float DefaultContrasts = 0F;


        #endregion

        #region Helpers

        /// <summary>
        /// Matrice luminosité
        /// </summary>
        /// <param name="brightness"></param>
        /// <returns></returns>
        private static float[][] NewMatrixBrightness(float brightness)
        {
            float[][] matrix;

            // Maps the -100..100 input to an offset on the GDI+ 0..1 channel scale. For example,
            // 100 gives 100/255 + 0.001 ≈ 0.3932, added to red, green and blue. The 0.001 is added
            // even at brightness 0, so the neutral setting still shifts colors by that small
            // amount.
            float ftBrightness = (float)brightness / 255.0f + 0.001f;

            //Matrice 5X5
            matrix = new float[5][];

            // Jagged 5×5 array in the shape the ColorMatrix float[][] constructor takes. Rows 0–3
            // scale R, G, B and A, and row 4 holds the constant offsets added to each channel.
            for (int i = 0; i < 5; i++)
            {
                matrix[i] = new float[5];
            }
            // Rows 0–3 form the identity, so the channels pass through unscaled and alpha is
            // untouched; only row 4 changes anything.
            matrix[0][0] = 1.0F;
            matrix[0][1] = 0.0F;
            matrix[0][2] = 0.0F;
            matrix[0][3] = 0.0F;
            matrix[0][4] = 0.0F;

            matrix[1][0] = 0.0F;
            matrix[1][1] = 1.0F;
            matrix[1][2] = 0.0F;
            matrix[1][3] = 0.0F;
            matrix[1][4] = 0.0F;

            matrix[2][0] = 0.0F;
            matrix[2][1] = 0.0F;
            matrix[2][2] = 1.0F;
            matrix[2][3] = 0.0F;
            matrix[2][4] = 0.0F;

            matrix[3][0] = 0.0F;
            matrix[3][1] = 0.0F;
            matrix[3][2] = 0.0F;
            matrix[3][3] = 1.0F;
            matrix[3][4] = 0.0F;

            // Offset row. GDI+ multiplies a row vector by the matrix, so this row adds
            // ftBrightness to R, G and B. The 0 in column 3 keeps alpha unchanged and the 1 in
            // column 4 keeps the homogeneous coordinate.
            matrix[4][0] = ftBrightness;
            matrix[4][1] = ftBrightness;
            matrix[4][2] = ftBrightness;
            matrix[4][3] = 0.0F;
            matrix[4][4] = 1.0F;

            return matrix;
        }

        /// <summary>
        /// Matrice constrast
        /// </summary>
        /// <param name="constrast"></param>
        /// <returns></returns>
        private static float[][] NewMatrixContrast(float constrast)
        {
            float[][] array;
            float num;
            float num2;
            array = new float[5][];
            for (int i = 0; i < 5; i++)
            {
                array[i] = new float[5];
            }
            // Positive and negative inputs use different slopes. At +100 the factor is
            // 3·100·0.2/100 + 1 = 1.6, at -100 it is (100 - 30)/100 = 0.7, and 0 gives exactly 1
            // through the else branch.
            if (constrast > 0f)
            {
                num = 3f * constrast * CoefLimiteContrast_Pos / 100f + 1F;
            }
            else
            {
                num = (100f + constrast * CoefLimiteContrast_Neg) / 100f;
            }
            // This offset keeps mid-gray fixed, since 0.5·num + 0.5·(1 - num) = 0.5. For num 1.6
            // it is -0.3 + 0.001 = -0.299, so values below mid-gray get darker and values above
            // get brighter. It carries the same 0.001 bias as the brightness matrix.
            num2 = 0.5f * (1f - num) + 0.001f;
            // Diagonal scale for R, G and B only; alpha at [3][3] stays 1.
            array[0][0] = num;
            array[0][1] = 0f;
            array[0][2] = 0f;
            array[0][3] = 0f;
            array[0][4] = 0f;
            array[1][0] = 0f;
            array[1][1] = num;
            array[1][2] = 0f;
            array[1][3] = 0f;
            array[1][4] = 0f;
            array[2][0] = 0f;
            array[2][1] = 0f;
            array[2][2] = num;
            array[2][3] = 0f;
            array[2][4] = 0f;
            array[3][0] = 0f;
            array[3][1] = 0f;
            array[3][2] = 0f;
            array[3][3] = 1f;
            array[3][4] = 0f;
            // Row 4 carries the mid-gray offset for the three color channels, with alpha offset 0.
            array[4][0] = num2;
            array[4][1] = num2;
            array[4][2] = num2;
            array[4][3] = 0f;
            array[4][4] = 1f;
            return array;
        }

        /// <summary>
        /// Multiplicateru sur l)l'ensble deux matrices
        /// </summary>
        /// <param name="matrixContrast"></param>
        /// <param name="matrixBrightness"></param>
        /// <returns></returns>
        private static float[][] Multiply(float[][] matrixContrast, float[][] matrixBrightness)
        {
            float[][] array;
            array = new float[5][];
            for(int k=0; k < 5; k++)
            {
                array[k]=new float[5];
            }
            // Inner-product length; every matrix passed here is 5×5.
            int num = 5;
            float[] array2 = new float[5];
            // Computes result[j][i] as row j of matrixBrightness times column i of matrixContrast,
            // which is Brightness × Contrast with the brightness matrix on the left. Under the
            // row-vector convention a pixel is therefore brightened first and then stretched
            // around mid-gray. Swapping the arguments would reverse that order.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    // Gathers column i of matrixContrast into array2. The buffer is reused for
                    // every column and fully overwritten each time.
                    array2[j] = matrixContrast[j][i];
                }
                for (int j = 0; j < 5; j++)
                {
                    float[] array3 = matrixBrightness[j];
                    float num2 = 0f;
                    for (int x = 0; x < num; x++)
                    {
                        num2 += array3[x] * array2[x];
                    }
                    // Worked case with brightness 0 and contrast 0: row 4, column 0 is 0.001·1 +
                    // 1·0.001 = 0.002, the combined residue of both 0.001 biases.
                    array[j][i] = num2;
                }
            }
            return array;
        }

        /// <summary>
        /// Dans Image Attriubute
        /// </summary>
        /// <param name="brightness"></param>
        /// <param name="contrast"></param>
        /// <param name="saturation"></param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        private static System.Drawing.Imaging.ColorMatrix GetColorMatrix(float brightness, float contrast, float saturation, float gamma)
        {

            // The two matrices are built independently. Gamma does not enter the matrix;
            // GetImageAttributes applies it separately through SetGamma.
            float[][] matrixBrightness = ImageResizeHelper.NewMatrixBrightness(brightness);

            float[][] matrixContrast = ImageResizeHelper.NewMatrixContrast(contrast);

            // Argument order matters, because Multiply puts its second argument on the left; this
            // order gives brightness first, then contrast.
            float[][] matrix5 = ImageResizeHelper.Multiply(matrixContrast, matrixBrightness);

            // ColorMatrix takes the jagged 5×5 product as its element values.
            return new ColorMatrix(matrix5);
        }

        #endregion

        /// <summary>
        /// GetImageAttributes Brightness
        /// </summary>
        /// <param name="brightness"></param>
        /// <param name="contrast"></param>
        /// <param name="saturation"></param>
        /// <param name="gamma"></param>
        /// <returns></returns>
        public static ImageAttributes GetImageAttributes(int brightness, float contrast, float saturation, float gamma)
        {
            // The int brightness widens to float without loss over the -100..100 range.
            System.Drawing.Imaging.ColorMatrix newColorMatrix = ImageResizeHelper.GetColorMatrix(brightness, contrast, saturation, gamma);

            System.Drawing.Imaging.ImageAttributes imageAttributes = new ImageAttributes();
            // Clears any bitmap color matrix before setting one, so only the combined
            // brightness/contrast matrix applies.
            imageAttributes.ClearColorMatrix();
            // ColorAdjustType.Bitmap limits this matrix and the gamma below to bitmap drawing,
            // which is what the DrawImage call in Adjustments does. ColorMatrixFlag.Default
            // adjusts every color, grays included.
            imageAttributes.SetColorMatrix(newColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
            // A gamma of 1 leaves tones unchanged, and that is the value Adjustments passes.
            imageAttributes.SetGamma(gamma, ColorAdjustType.Bitmap);

            // ImageAttributes is IDisposable and the caller owns it, as the using block in
            // Adjustments shows.
            return imageAttributes;
        }

        /// <summary>
        /// Applique la luminosité et le contraste à une image
        /// </summary>
        /// <param name="source">Image d'origine</param>
        /// <param name="brightness">Luminosité</param>
        /// <param name="contrast">Contraste</param>
        /// <returns>Image ajustée</returns>
        public static Image Adjustments(Image source, int brightness, float contrast)
        {
            // Bounds are inclusive: ±100 is accepted for both brightness and contrast, while 101
            // or -100.5 throws before any bitmap is created.
            if (source == null)
                throw new OxArgumentNullException("source");

            if (brightness > MaxBrightness)
                throw new OxIndexOutOfRangeException("brightness > " + MaxBrightness);

            if (brightness < MinBrightness)
                throw new OxIndexOutOfRangeException("brightness < " + MinBrightness);

            if (contrast > MaxContrasts)
                throw new OxIndexOutOfRangeException("contrast > " + MaxContrasts);

            if (contrast < MinContrasts)
                throw new OxIndexOutOfRangeException("contrast < " + MinContrasts);

            // Draws from a Bitmap copy of the source rather than from the source itself. The copy
            // is disposed when this block ends, while bmAdjusted leaves the using blocks and
            // belongs to the caller.
            using (Image sourceCopy = new Bitmap(source))
            {
                // The output takes the copy's dimensions and pixel format, unlike the resize
                // methods, which choose their format through DrawingPixelFormat.
                Bitmap bmAdjusted = new Bitmap(sourceCopy.Width, sourceCopy.Height, sourceCopy.PixelFormat);

                // Gamma is fixed at 1, which makes SetGamma neutral, so only brightness and
                // contrast change the pixels.
                using (ImageAttributes imageAttributes = ImageResizeHelper.GetImageAttributes(brightness, contrast, 1F, 1F))
                {
                    using (Graphics grAdjusted = Graphics.FromImage(bmAdjusted))
                    {
                        // Same-size draw: the source and destination rectangles match, so there is
                        // no scaling and each pixel passes once through the color matrix.
                        grAdjusted.DrawImage(sourceCopy,
                            new Rectangle(0, 0, bmAdjusted.Width, bmAdjusted.Height),
                            0, 0, bmAdjusted.Width, bmAdjusted.Height,
                            GraphicsUnit.Pixel,
                            imageAttributes);
                    }
                }

                return bmAdjusted;
            }
        }


        #endregion

        #region FixedSize

        /// <summary>
        /// Transorme une image à une taille donnée
        /// </summary>
        /// <param name="imgPhoto">Image d'origine</param>
        /// <param name="Width">Largeur souhaitée de l'image en output</param>
        /// <param name="Height">Hauteur souhaitée de l'image en output</param>
        /// <param name="validator">Validateur des tailles</param>
        /// <returns>Image transformée</returns>
        public static IDataResult<Image> FixedSize(Image imgPhoto, int Width, int Height, IOxImageValidatorTransformationMode validator)
        {
            // Delegates with Color.Transparent as the fill for the bands that the aspect-ratio fit
            // leaves empty.
            return ImageResizeHelper.FixedSize(imgPhoto, Width, Height, Color.Transparent,validator);
        }

        /// <summary>
        /// Taille par défaut
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static OxDefaultSizeTransformation GetDefaultSize(Size size)
        {
            // Matches both dimensions exactly and returns the first preset hit, in this order. Any
            // other size, including a near match such as 175×176, becomes Custom.
            if (size.Width == ImageResizeHelper.vignetteSize.Width && size.Height == ImageResizeHelper.vignetteSize.Height)
            {
                return OxDefaultSizeTransformation.Vignette;
            }
            if (size.Width == ImageResizeHelper.vignetteSizeOld.Width && size.Height == ImageResizeHelper.vignetteSizeOld.Height)
            {
                return OxDefaultSizeTransformation.Vignette_Old;
            }
            if (size.Width == ImageResizeHelper.mainSize.Width && size.Height == ImageResizeHelper.mainSize.Height)
            {
                return OxDefaultSizeTransformation.Detail;
            }
            if (size.Width == ImageResizeHelper.mainSizeOld.Width && size.Height == ImageResizeHelper.mainSizeOld.Height)
            {
                return OxDefaultSizeTransformation.Detail_Old;
            }
            if (size.Width == ImageResizeHelper.zoomSize.Width && size.Height == ImageResizeHelper.zoomSize.Height)
            {
                return OxDefaultSizeTransformation.Zoom;
            }
            if (size.Width == ImageResizeHelper.zoomSizeOld.Width && size.Height == ImageResizeHelper.zoomSizeOld.Height)
            {
                return OxDefaultSizeTransformation.Zoom_Old;
            }
            // Custom does not round-trip: GetSize(Custom) returns defaultCustomSize, 400×400,
            // which this method maps back to Detail.
            return OxDefaultSizeTransformation.Custom;
        }

        /// <summary>
        /// GetSize
        /// </summary>
        /// <param name="defaultSize"></param>
        /// <returns></returns>
        public static Size GetSize(OxDefaultSizeTransformation defaultSize)
        {
            // Inverse of GetDefaultSize for the named presets. Custom resolves to
            // defaultCustomSize.
            switch (defaultSize)
            {
                case OxDefaultSizeTransformation.Vignette:
                    return ImageResizeHelper.vignetteSize;
                case OxDefaultSizeTransformation.Vignette_Old:
                    return ImageResizeHelper.vignetteSizeOld;
                case OxDefaultSizeTransformation.Detail:
                    return ImageResizeHelper.mainSize;
                case OxDefaultSizeTransformation.Detail_Old:
                    return ImageResizeHelper.mainSizeOld;
                case OxDefaultSizeTransformation.Zoom:
                    return ImageResizeHelper.zoomSize;
                case OxDefaultSizeTransformation.Zoom_Old:
                    return ImageResizeHelper.zoomSizeOld;
                case OxDefaultSizeTransformation.Custom:
                    return ImageResizeHelper.defaultCustomSize;
            }
            // Reached only for an enum value outside the listed cases, such as an integer cast to
            // OxDefaultSizeTransformation. The value's text is passed to the exception.
            throw new OxTechnicalException(defaultSize.ToString());
        }

        #endregion

        #region Members /Properties

        /// <summary>
        /// Taille d'origine maximale pour redimensionner les images
        /// </summary>
        public static Size MaxSize
        {
            // Size is a struct, so these getters return copies and callers cannot alter the stored
            // presets through them.
            get { return ImageResizeHelper.maxSize; }
        }

        /// <summary>
        /// Transformation de taille par défaut
        /// </summary>
        public static OxDefaultSizeTransformation DefaultSizeTransformation
        {
            get { return ImageResizeHelper.defaultSizeTransformation; }
        }

        /// <summary>
        /// Taille personnalisée par défaut
        /// </summary>
        public static Size DefaultCustomSize
        {
            get { return ImageResizeHelper.defaultCustomSize; }
        }

        /// <summary>
        /// Taille d'origine minimale pour redimensionner les images
        /// </summary>
        public static Size MinSize
        {
            get { return ImageResizeHelper.minSize; }
        }

        /// <summary>
        /// Taille d'origine minimale pour redimensionner les images dynamiques
        /// </summary>
        public static Size DynamicImageMinSize
        {
            get { return ImageResizeHelper.dynamicImageMinSize; }
        }

        /// <summary>
        /// Taille maximale des images dynamiques
        /// </summary>
        public static Size DynamicImageMaxSize
        {
            get { return ImageResizeHelper.dynamicImageMaxSize; }
        }

        /// <summary>
        /// Taille par défaut de la vignette
        /// </summary>
        public static Size VignetteSize
        {
            get { return ImageResizeHelper.vignetteSize; }
        }

        /// <summary>
        /// Taille par défaut du détail
        /// </summary>
        public static Size MainSize
        {
            get { return ImageResizeHelper.mainSize; }
        }

        /// <summary>
        /// Taille par défaut du zoom
        /// </summary>
        public static Size ZoomSize
        {
            get { return ImageResizeHelper.zoomSize; }
        }

        #endregion

        

        #region Methods images

        /// <summary>
        /// Transorme une image à une taille donnée
        /// </summary>
        /// <param name="imgPhoto">Image d'origine</param>
        /// <param name="Width">Largeur souhaitée de l'image en output</param>
        /// <param name="Height">Hauteur souhaitée de l'image en output</param>
        /// <param name="clearColor">Couleur de l'emplacement vide si redimensionnement non ratio</param>
        /// <returns>Image transformée</returns>
        public static IDataResult<Image> FixedSize(Image imgPhoto, int width, int height, Color clearColor, IOxImageValidatorTransformationMode validator)
        {
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            // Validates the requested output size with strict comparison before any work; a null
            // validator accepts every size. On error the result is returned with no image.
            DataResultService<Image> result = ImageResizeHelper.Validate(width, height, validator, true);
            if (result.IsError)
                return result;

            int srcX = 0;
            int srcY = 0;
            int destX = 0;
            int destY = 0;

            int orgWidth = imgPhoto.Width;
            int orgHeight = imgPhoto.Height;

            float percentWidth = 0F;
            float percentHeight = 0F;
            float percent = 0F;

            // Scale factor for each axis. The smaller of the two fits the whole image inside
            // width×height with nothing cut off.
            percentWidth = (float)width / (float)orgWidth;
            percentHeight = (float)height / (float)orgHeight;

            // Example: 800×600 into 400×400 gives percentWidth 0.5 and percentHeight ≈0.667, so
            // the else branch takes 0.5 and centers vertically with destY = (400 - 300) / 2 = 50.
            // A tall 600×800 source takes the height factor instead and gets destX = 50.
            if (percentHeight < percentWidth)
            {
                percent = percentHeight;
                destX = (int)((width - (orgWidth * percent)) / 2);
            }
            else
            {
                percent = percentWidth;
                destY = (int)((height - (orgHeight * percent)) / 2);
            }


            // Truncated to whole pixels, so the drawn area can fall one pixel short of the band it
            // was centered in.
            int destWidth = (int)(orgWidth * percent);
            int destHeight = (int)(orgHeight * percent);

            // The canvas is exactly width×height whatever the source's shape, and it copies the
            // source's resolution metadata.
            Bitmap bmPhoto = new Bitmap(width, height, ImageResizeHelper.DrawingPixelFormat(imgPhoto));
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                // Fills the whole canvas first, so the bands outside the drawn rectangle end up in
                // clearColor.
                grPhoto.Clear(clearColor);

                grPhoto.InterpolationMode =  InterpolationMode.HighQualityBicubic;

                // Scales the full source rectangle into the centered destination rectangle.
                grPhoto.DrawImage(imgPhoto,
                    new Rectangle(destX, destY, destWidth, destHeight),
                    new Rectangle(srcX, srcY, orgWidth, orgHeight),
                    GraphicsUnit.Pixel);

            }
            // The new bitmap reaches the caller through result.Data; this method keeps no
            // reference to it.
            result.Data = bmPhoto;

            return result;
        }

        /// <summary>
        /// Methode d'ajustement de la contrainte des proportions
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="size"></param>
        /// <param name="constrainDimension"></param>
        /// <param name="validator"></param>
        /// <returns></returns>
        public static IDataResult<Image> ConstrainProportions(Image imgPhoto, int size, ConstrainDimension constrainDimension, IOxImageValidatorTransformationMode validator)
        {
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            int orgWidth = imgPhoto.Width;
            int orgHeight = imgPhoto.Height;

            float percent = 0F;

            // Chooses the scale that makes the selected side equal to size. Any other enum value
            // scales the longer side, so 800×600 with size 200 gives 0.25 and 200×150. A square
            // image takes the width branch, which gives the same result.
            switch (constrainDimension)
            {
                case ConstrainDimension.Width:
                    percent = (float)size / (float)orgWidth;
                    break;

                case ConstrainDimension.Height:
                    percent = (float)size / (float)orgHeight;
                    break;

                default:
                    if (orgHeight > orgWidth)
                    {
                        percent = (float)size / (float)orgHeight;
                    }
                    else
                    {
                        percent = (float)size / (float)orgWidth;
                    }
                    break;
            }

            int destWidth = (int)(orgWidth * percent);
            int destHeight = (int)(orgHeight * percent);

            // Validated non-strictly on the scaled size before the border trim, so the returned
            // image is 2 pixels smaller on each axis than the size the validator saw.
            DataResultService<Image> result = ImageResizeHelper.Validate(destWidth, destHeight, validator, false);
            if (result.IsError)
                return result;

            // Draw-then-trim: the image is scaled to destWidth×destHeight, then a 1-pixel frame is
            // cut from each edge, removing pixels that GDI+ bicubic resampling blends with the
            // empty area beyond the source. A 200×150 image comes back as 198×148. A computed side
            // of 2 or less gives a zero or negative size, which the Bitmap constructor rejects
            // with an exception.
            int iBorder = 2;
            int half = iBorder / 2;

            int newImageWidth = destWidth - iBorder;
            int newImageHeight = destHeight - iBorder;

            // bmPhoto is created outside the using block so it survives as the result. bmTemporary
            // is disposed once its inner part has been copied.
            Bitmap bmPhoto = new Bitmap(newImageWidth, newImageHeight, ImageResizeHelper.DrawingPixelFormat(imgPhoto));

            using (Bitmap bmTemporary = new Bitmap(destWidth, destHeight, ImageResizeHelper.DrawingPixelFormat(imgPhoto)))
            {
                // The temporary bitmap takes the source's resolution, and bmPhoto then copies it
                // from there, so the result keeps the source's resolution metadata.
                bmTemporary.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
                using (Graphics grTmp = Graphics.FromImage(bmTemporary))
                {
                      grTmp.InterpolationMode =InterpolationMode.HighQualityBicubic;
                    grTmp.DrawImage(imgPhoto,
                        new Rectangle(0, 0, destWidth, destHeight),
                        new Rectangle(0, 0, orgWidth, orgHeight),
                        GraphicsUnit.Pixel);
                }
                bmPhoto.SetResolution(bmTemporary.HorizontalResolution, bmTemporary.VerticalResolution);
                using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
                {
                    // The source rectangle starts at (half, half) = (1, 1) and is 2 pixels
                    // smaller, so one pixel is dropped from each of the four edges.
                    grPhoto.DrawImage(bmTemporary,
                        new Rectangle(0, 0, newImageWidth, newImageHeight),
                        new Rectangle(half, half, newImageWidth, newImageHeight),
                        GraphicsUnit.Pixel);
                }
            }
            result.Data = bmPhoto;

            return result;
        }

        /// <summary>
        /// Method croping relative position
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="posX"></param>
        /// <param name="posY"></param>
        /// <param name="witdth"></param>
        /// <param name="height"></param>
        /// <param name="validator"></param>
        /// <returns></returns>
        public static IDataResult<Image> RelativePostionCrop(Image imgPhoto, int posX, int posY, int witdth, int height, IOxImageValidatorTransformationMode validator)
        {
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            // Strict validation on the requested crop size, before anything is drawn.
            DataResultService<Image> result = ImageResizeHelper.Validate(witdth, height, validator, true);
            if (result.IsError)
                return result;

            Bitmap bmPhoto = new Bitmap(witdth, height, ImageResizeHelper.DrawingPixelFormat(imgPhoto));
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                grPhoto.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // One-to-one copy: both rectangles have the same size, so the region starting at
                // (posX, posY) in the source lands at (0, 0) without scaling. Parts of the region
                // outside the source are not drawn.
                grPhoto.DrawImage(imgPhoto,
                new Rectangle(0, 0, witdth, height),
                new Rectangle(posX, posY, witdth, height),
                GraphicsUnit.Pixel);
            }

            result.Data = bmPhoto;

            return result;
        }

       

        /// <summary>
        /// Methode croping image
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="anchor"></param>
        /// <param name="validator"></param>
        /// <returns></returns>
        public static IDataResult<Image> Crop(Image imgPhoto, int Width, int Height, CropAnchorPosition anchor, IOxImageValidatorTransformationMode validator)
        {
           
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            int srcX = 0;
            int srcY = 0;
            int destX = 0;
            int destY = 0;

            int orgWidth = imgPhoto.Width;
            int orgHeight = imgPhoto.Height;

            float percentWidth = 0F;
            float percentHeight = 0F;
            float percent = 0F;

            // Cover fit, the opposite of FixedSize: the larger factor is used so the scaled image
            // fills Width×Height, and the canvas edge cuts off the overflow on one axis.
            percentWidth = (float)Width / (float)orgWidth;
            percentHeight = (float)Height / (float)orgHeight;

            // When the height factor is smaller, the scaled image is too tall, so only the
            // vertical anchor applies. Top keeps the top edge, Bottom aligns the bottom edge
            // through a negative destY, and any other value, Left and Right included, centers the
            // image.
            if (percentHeight < percentWidth)
            {
                percent = percentWidth;
                switch (anchor)
                {
                    case CropAnchorPosition.Top:
                        destY = 0;
                        break;

                    case CropAnchorPosition.Bottom:
                        destY = (int)(Height - (orgHeight * percent));
                        break;
                    default:
                        destY = (int)((Height - (orgHeight * percent)) / 2);
                        break;
                }
            }
            else
            {
                // Otherwise the image is too wide. Example: 800×600 into 400×400 gives percent
                // ≈0.667 and a 533×400 image. Left gives destX 0, Right gives (int)(400 - 533.33)
                // = -133, and the default centers it at (int)(-133.33 / 2) = -66.
                percent = percentHeight;
                switch (anchor)
                {
                    case CropAnchorPosition.Left:
                        destX = 0;
                        break;

                    case CropAnchorPosition.Right:
                        destX = (int)(Width - (orgWidth * percent));
                        break;

                    default:
                        destX = (int)((Width - (orgWidth * percent)) / 2);
                        break;
                }
            }

            int destWidth = (int)(orgWidth * percent);
            int destHeight = (int)(orgHeight * percent);

            // Validation uses the scaled, uncropped size, here 533×400 rather than the 400×400
            // output, and runs only after the layout is computed.
            DataResultService<Image> result = ImageResizeHelper.Validate(destWidth, destHeight, validator, true);
            if (result.IsError)
                return result;

            // The canvas is exactly the requested size. The negative offset, together with the
            // canvas bounds, clips the overflow.
            Bitmap bmPhoto = new Bitmap(Width, Height, ImageResizeHelper.DrawingPixelFormat(imgPhoto));
            bmPhoto.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);

            using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
            {
                  grPhoto.InterpolationMode =InterpolationMode.HighQualityBicubic;

                grPhoto.DrawImage(imgPhoto,
                    new Rectangle(destX, destY, destWidth, destHeight),
                    new Rectangle(srcX, srcY, orgWidth, orgHeight),
                    GraphicsUnit.Pixel);
            }

            result.Data = bmPhoto;

            return result;

        }

        /// <summary>
        /// Mise à l'échelle de l'image en pourcentage
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="reducPercent">Pourcentage de réduction des images</param>
        /// <returns></returns>
        public static IDataResult<Image> ScaleByReducPercent(Image imgPhoto, int reducPercent, IOxImageValidatorTransformationMode validator)
        {
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            // A reduction of 100 or more would leave no image, so it throws. A negative reduction
            // is accepted and enlarges the image: -50 gives 150 percent.
            if (reducPercent >= 100F)
                throw new OxArgumentException("reducPercent >= 100");

            // Example: reducPercent 25 gives percent 75. Any value up to 99 gives at least 1,
            // which is the minimum ScaleByPercent requires.
            int percent = 100 - Convert.ToInt32(reducPercent);

            return ScaleByPercent(imgPhoto, percent, validator);
        }

        /// <summary>
        /// Mise à l'échelle de l'image en pourcentage
        /// </summary>
        /// <param name="imgPhoto"></param>
        /// <param name="percent">Pourcentage de réduction des images</param>
        /// <returns></returns>
        public static IDataResult<Image> ScaleByPercent(Image imgPhoto, int percent, IOxImageValidatorTransformationMode validator)
        {
            if (imgPhoto == null)
                throw new OxArgumentNullException("imgPhoto");

            // There is no upper bound, so 200 doubles the size; values below 1 throw.
            if (percent < 1)
                throw new OxArgumentException("reducPercent < 1");

            // Float division is needed here, because integer division would turn every percent
            // below 100 into 0.
            float nPercent = (percent / 100F);

            int srcX = 0;
            int srcY = 0;
            int destX = 0;
            int destY = 0;

            int orgWidth = imgPhoto.Width;
            int orgHeight = imgPhoto.Height;

            // Truncated to whole pixels: 801×601 at 50 percent gives 400×300, because 400.5 and
            // 300.5 are rounded down.
            int destWidth = (int)(orgWidth * nPercent);
            int destHeight = (int)(orgHeight * nPercent);

            // Non-strict validation on the scaled size before the 2-pixel trim, as in
            // ConstrainProportions.
            DataResultService<Image> result = ImageResizeHelper.Validate(destWidth, destHeight, validator, false);

            if (result.IsError)
                return result;

            // Same draw-then-trim as ConstrainProportions: 400×300 comes back as 398×298, and a
            // scaled side of 2 or less makes the Bitmap constructor throw.
            int iBorder = 2;
            int half = iBorder / 2;

            int width = destWidth - iBorder;
            int height = destHeight - iBorder;

            Bitmap bmPhoto = new Bitmap(width, height, ImageResizeHelper.DrawingPixelFormat(imgPhoto));

            using (Bitmap bmTemporary = new Bitmap(destWidth, destHeight, ImageResizeHelper.DrawingPixelFormat(imgPhoto)))
            {
                bmTemporary.SetResolution(imgPhoto.HorizontalResolution, imgPhoto.VerticalResolution);
                using (Graphics grTmp = Graphics.FromImage(bmTemporary))
                {
                      grTmp.InterpolationMode =InterpolationMode.HighQualityBicubic;
                    // destX and destY stay 0, so the whole source fills the temporary bitmap.
                    grTmp.DrawImage(imgPhoto,
                        new Rectangle(destX, destY, destWidth, destHeight),
                        new Rectangle(srcX, srcY, orgWidth, orgHeight),
                        GraphicsUnit.Pixel);
                }

                bmPhoto.SetResolution(bmTemporary.HorizontalResolution, bmTemporary.VerticalResolution);
                using (Graphics grPhoto = Graphics.FromImage(bmPhoto))
                {
                    // Copies the inner region starting at (1, 1), dropping one pixel from each
                    // edge.
                    grPhoto.DrawImage(bmTemporary,
                        new Rectangle(0, 0, width, height),
                        new Rectangle(half, half, width, height),
                        GraphicsUnit.Pixel);
                }
            }

            result.Data = bmPhoto;

            return result;
        }

        /// <summary>
        /// Pixel format of a new bitmap drawn from source: the source's own, or 32 bits with alpha
        /// for an indexed one (a palette GIF, an 8-bit PNG), on which no Graphics can be made.
        /// </summary>
        private static PixelFormat DrawingPixelFormat(Image source)
        {
            // Tests the Indexed flag bit, which the 1, 4 and 8 bpp palette formats all carry.
            // Every other format, with or without alpha, is kept as it is.
            return (source.PixelFormat & PixelFormat.Indexed) != 0 ? PixelFormat.Format32bppArgb : source.PixelFormat;
        }

        /// <summary>
        /// Methode de validation des tailles des images
        /// </summary>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        /// <param name="validator"></param>
        /// <param name="strictComparison"></param>
        /// <returns></returns>
        private static DataResultService<Image> Validate(int Width, int Height, IOxImageValidatorTransformationMode validator, bool strictComparison)
        {
            // This is the object returned on success. It changes only when the validator reports
            // an error, and with a null validator every size passes.
            DataResultService<Image> rResult = new DataResultService<Image>(false);
            if (validator != null)
            {

                // strictComparison is passed through unchanged: FixedSize, RelativePostionCrop and
                // Crop pass true, while ConstrainProportions and ScaleByPercent pass false. The
                // validator's IResult is disposed when this block ends, so only rResult leaves the
                // method.
                using (IResult result = validator.Validate(new Size(Width, Height), strictComparison))
                {
                    // Callers test rResult.IsError right after this call and return it as it is
                    // when an error was set.
                    if (result.IsError)
                        rResult.SetResult(result);
                }
            }
            return rResult;
        }

        

        /// <summary>
        /// validate size image
        /// </summary>
        /// <param name="destinationImage"></param>
        /// <param name="pathFileName"></param>
        /// <returns></returns>
        public static IResult ImageSizeIsValid(Image destinationImage, string pathFileName)
        {
            // Enforced only when General.IsDynamicImages is true; otherwise the image size and the
            // file name are ignored and a success result is returned.
            if (General.IsDynamicImages == true)
            {
                // The maximum is checked first, each side on its own. For example, 4200×3000 fails
                // because its width exceeds 4128, and only the first bound that fails is reported.
                if (destinationImage.Size.Width > ImageResizeHelper.DynamicImageMaxSize.Width ||
                    destinationImage.Size.Height > ImageResizeHelper.DynamicImageMaxSize.Height)
                {
                    // The message is built from the SR resource, the file name taken from
                    // pathFileName, and the limit's width and height.
                    return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.DynamicImageMaxSize, FilesUtils.ExtractFileName(pathFileName), ImageResizeHelper.DynamicImageMaxSize.Width, ImageResizeHelper.DynamicImageMaxSize.Height));
                }

                // Reached only when both sides are within the maximum. A 1000×2000 image passes
                // the maximum check and fails here because 1000 < 1200.
                if (destinationImage.Size.Width < ImageResizeHelper.DynamicImageMinSize.Width ||
                    destinationImage.Size.Height < ImageResizeHelper.DynamicImageMinSize.Height)
                {
                    return ResultServiceHelper.FormatNewError(STRUtils.Format(SR.DynamicImageMinSize, FilesUtils.ExtractFileName(pathFileName), ImageResizeHelper.DynamicImageMinSize.Width, ImageResizeHelper.DynamicImageMinSize.Height));
                }
            }
            return ResultServiceHelper.FormatNewResultOK();
        }

        #endregion

    }
}
