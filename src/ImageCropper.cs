using System.Drawing;

/// <summary>
/// Cuts an area out of a bitmap.
/// </summary>
internal static class ImageCropper {
   /// <summary>
   /// Returns a new bitmap holding the given area of the source; the source is left as it is.
   /// </summary>
   public static Bitmap Crop(Bitmap source, Rectangle area) {
      return(source.Clone(area, source.PixelFormat));
   } // returns
} // ImageCropper
