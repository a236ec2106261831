// Stand-in for the device's imaging library (OpenNETCF.Drawing.Imaging): only what
// SlicedImageView calls, doing the work with System.Drawing.

using System;
using System.Drawing;

namespace OpenNETCF.Drawing.Imaging {
   /// <summary>
   /// Makes images from files.
   /// </summary>
   public interface IImagingFactory {
      void CreateImageFromFile(string filename, out IImage image);
   } // IImagingFactory

   /// <summary>
   /// A decoded image that paints itself into a device context.
   /// </summary>
   public interface IImage {
      void GetImageInfo(out ImageInfo info);
      void Draw(IntPtr hdc, RECT dstRect, RECT? srcRect);
   } // IImage

   /// <summary>
   /// The size of an image in pixels.
   /// </summary>
   public struct ImageInfo {
      public uint Width;
      public uint Height;
   } // ImageInfo

   /// <summary>
   /// Rectangle edges in pixels.
   /// </summary>
   public struct RECT {
      public int Left;
      public int Top;
      public int Right;
      public int Bottom;

      public static RECT FromXYWH(int x, int y, int width, int height) {
         RECT r;
         r.Left = x;
         r.Top = y;
         r.Right = x + width;
         r.Bottom = y + height;
         return(r);
      } // returns

      internal Rectangle ToRectangle() {
         return(Rectangle.FromLTRB(Left, Top, Right, Bottom));
      } // returns
   } // RECT

   /// <summary>
   /// Decodes image files with System.Drawing.
   /// </summary>
   public class ImagingFactoryClass : IImagingFactory {
      public void CreateImageFromFile(string filename, out IImage image) {
         image = new BitmapImage(new Bitmap(filename));
      } // returns

      private sealed class BitmapImage : IImage {
         private readonly Bitmap bitmap;

         public BitmapImage(Bitmap bitmap) {
            this.bitmap = bitmap;
         }

         public void GetImageInfo(out ImageInfo info) {
            info.Width = (uint)bitmap.Width;
            info.Height = (uint)bitmap.Height;
         } // returns

         /// <summary>
         /// Paints srcRect of the image, or all of it when srcRect is null, into dstRect.
         /// </summary>
         public void Draw(IntPtr hdc, RECT dstRect, RECT? srcRect) {
            Rectangle source = srcRect.HasValue ? srcRect.Value.ToRectangle() : new Rectangle(Point.Empty, bitmap.Size);
            using(Graphics g = Graphics.FromHdc(hdc)) {
               g.DrawImage(bitmap, dstRect.ToRectangle(), source, GraphicsUnit.Pixel);
            } // using
         } // returns
      } // BitmapImage
   } // ImagingFactoryClass
} // OpenNETCF.Drawing.Imaging
