/*
 * Fetches product images into a private temp folder, makes thumbnails and shrinks images to size
 * limits. GetImageStringType tells URLs, data strings and local files apart; UrlToTempImageFile
 * and ToTempImageFile put a copy under TempFolder, GenerateThumb and NormalizeImage write new
 * files there, and DeleteTempFiles removes the whole folder. Every new file gets a unique name
 * from NewTempPath, and both resizing paths share Resize, which only ever shrinks.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using GALBEVIA.Integrations.BaseLinker.Common.Enums;

namespace GALBEVIA.Integrations.BaseLinker.Common.Helpers
{
    /// <summary>
    /// What the galleries know of one image: where it came from and its local copies.
    /// </summary>
    public class PictureGalleryImageInformation
    {
        public string Name { get; set; }
        public string OriginalPath { get; set; }
        public string TempPath { get; set; }
        public string ThumbinailPath { get; set; }
        /// <summary>Position of the image in its product's image list.</summary>
        public int? Index { get; set; }

        public bool IsEmpty()
        {
            // The thumbnail path is not checked: an image with only a thumbnail counts as empty.
            return string.IsNullOrEmpty(OriginalPath) && string.IsNullOrEmpty(TempPath);
        }
    }

    public static class ImageHelpers
    {
        /// <summary>Largest file size a normalized image may have.</summary>
        public const long MaxNormalizedFileSize = 1024 * 1024;

        public static string TempFolder => Path.Combine(Path.GetTempPath(), "BaseLinkerImages");

        public static ImageStringType GetImageStringType(string image)
        {
            // The prefix checks run before File.Exists, so a "data:" string is reported as Base64
            // without checking its content, and only an existing path counts as a local file.
            if (string.IsNullOrWhiteSpace(image))
                return ImageStringType.Unknow;
            if (image.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                return ImageStringType.HttpUrl;
            if (image.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                return ImageStringType.HttpsUrl;
            if (image.StartsWith("data:", StringComparison.OrdinalIgnoreCase))
                return ImageStringType.Base64;
            if (File.Exists(image))
                return ImageStringType.LocalFile;
            return ImageStringType.Unknow;
        }

        /// <summary>
        /// Downloads an image (or copies a local one) into the temp folder; empty on failure.
        /// </summary>
        public static string UrlToTempImageFile(string url, string subFolder, string prefix)
        {
            try
            {
                var type = GetImageStringType(url);
                if (type == ImageStringType.LocalFile)
                    return ToTempImageFile(url, subFolder, prefix);
                // A string that is not an absolute URI makes new Uri throw, and the catch returns
                // an empty string. The extension comes from the URL's path, so a query string is
                // left out, and a path without one gets ".img".
                var target = NewTempPath(subFolder, prefix, Path.GetExtension(new Uri(url).AbsolutePath));
                using (var client = new WebClient())
                    client.DownloadFile(url, target);
                return target;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string ToTempImageFile(string path, string subFolder, string prefix)
        {
            var target = NewTempPath(subFolder, prefix, Path.GetExtension(path));
            // Overwrite is allowed, though the GUID name makes a clash unlikely.
            File.Copy(path, target, true);
            return target;
        }

        /// <summary>
        /// Writes a thumbnail within the given size and keeps its path in the image information.
        /// </summary>
        public static string GenerateThumb(PictureGalleryImageInformation info, int width, int height)
        {
            // The temp copy is preferred over the original path; when neither exists the thumbnail
            // path is cleared and null is returned.
            var source = string.IsNullOrEmpty(info.TempPath) ? info.OriginalPath : info.TempPath;
            if (string.IsNullOrEmpty(source) || !File.Exists(source))
                return info.ThumbinailPath = null;
            var target = NewTempPath("thumbs", "thumb", ".png");
            // Image.FromFile holds the source file open until disposed, which the using blocks
            // ensure.
            using (var image = Image.FromFile(source))
            using (var thumb = Resize(image, width, height))
                thumb.Save(target, ImageFormat.Png);
            return info.ThumbinailPath = target;
        }

        public static string ImageToBase64(string path)
        {
            return Convert.ToBase64String(File.ReadAllBytes(path));
        }

        /// <summary>
        /// Returns a copy of the image that fits in maxWidth x maxHeight pixels and in
        /// MaxNormalizedFileSize bytes, as JPEG from the given quality down; an image already
        /// within both limits is returned as it is.
        /// </summary>
        public static string NormalizeImage(string path, string subFolder, int quality, int maxWidth, int maxHeight)
        {
            using (var image = Image.FromFile(path))
            {
                // An image within both limits is returned by its own path and not copied, so a
                // caller must not delete the result as a temp file.
                if (image.Width <= maxWidth && image.Height <= maxHeight && new FileInfo(path).Length <= MaxNormalizedFileSize)
                    return path;
                using (var resized = Resize(image, maxWidth, maxHeight))
                {
                    var target = NewTempPath(subFolder, "normalized", ".jpg");
                    var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    // Quality is clamped to 10–100 and drops by 10 after each try, overwriting the
                    // same file, until it fits or quality reaches 10 or below. Example: 85 tries
                    // 85, 75, … 15, then 5 and stops; 100 stops at 10. The last try is returned
                    // even if still too large.
                    for (var q = Math.Min(Math.Max(quality, 10), 100); ; q -= 10)
                    {
                        using (var parameters = new EncoderParameters(1))
                        {
                            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)q);
                            resized.Save(target, codec, parameters);
                        }
                        if (new FileInfo(target).Length <= MaxNormalizedFileSize || q <= 10)
                            return target;
                    }
                }
            }
        }

        public static void DeleteTempFiles()
        {
            try
            {
                if (Directory.Exists(TempFolder))
                    Directory.Delete(TempFolder, true);
            }
            catch (IOException)
            {
                // Files still shown by an open gallery stay until the next cleanup.
            }
        }

        private static Bitmap Resize(Image image, int maxWidth, int maxHeight)
        {
            // Capped at 1, so a smaller image keeps its size. Example: 4000 × 3000 into 1000 ×
            // 1000 gives scale 0.25 and 1000 × 750.
            var scale = Math.Min(1.0, Math.Min((double)maxWidth / image.Width, (double)maxHeight / image.Height));
            // At least 1 pixel, so a very thin image never asks for a zero-size Bitmap.
            var width = Math.Max(1, (int)Math.Round(image.Width * scale));
            var height = Math.Max(1, (int)Math.Round(image.Height * scale));
            var bitmap = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(image, 0, 0, width, height);
            }
            // The caller owns the bitmap and must dispose it.
            return bitmap;
        }

        private static string NewTempPath(string subFolder, string prefix, string extension)
        {
            // A null subfolder puts the file straight in TempFolder; CreateDirectory does nothing
            // if the folder exists.
            var folder = Path.Combine(TempFolder, subFolder ?? string.Empty);
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, prefix + "_" + Guid.NewGuid().ToString("N") + (string.IsNullOrEmpty(extension) ? ".img" : extension));
        }
    }
}
