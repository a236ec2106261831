/*
 * A control that splits one image file into horizontal strips, each as tall as the control, and
 * draws one strip at a time at its top-left corner. When the control gets a parent, LoadSlices
 * decodes the file through the OpenNETCF imaging factory and renders a bitmap for each strip.
 * Painting and DrawSlice then draw through a Graphics object created in the constructor.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;

using Microsoft.WindowsCE.Forms;
using OpenNETCF.Drawing;
using OpenNETCF.Drawing.Imaging;







public sealed class SlicedImageView : System.Windows.Forms.Control {
   /// <summary>
   /// Starts as an empty array rather than null, so Dispose and DrawSlice work before anything is
   /// loaded.
   /// </summary>
   private Bitmap[] slices = new Bitmap[0];
   private string imagePath;
      /// <summary>
      /// Created once in the constructor and reused for every draw instead of the paint event's
      /// Graphics; Dispose releases it after the base class.
      /// </summary>
      private System.Drawing.Graphics graphics;
   public SlicedImageView(string path, int width, int height) {
      this.imagePath = path;
      this.Width = width;
      this.Height = height;
            this.graphics = this.CreateGraphics();
   }
   protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
      // Slices only exist after the control gets a parent and when the image holds at least one
      // whole slice; until then nothing is drawn.
      this.DrawSlice(0);
   }
   protected override void OnPaint(System.Windows.Forms.PaintEventArgs e) {
      this.DrawSlice(0);
   }
   protected override void OnParentChanged(System.EventArgs e) {
      // Runs on every parent change; a new load disposes any earlier slices first.
      this.LoadSlices(imagePath, this.Width, this.Height);
      base.OnParentChanged(e);
      this.DrawSlice(0);
   }
   private void LoadSlices(string path, int width, int sliceHeight) {
      if(File.Exists(path)) {
         IImagingFactory factory = new ImagingFactoryClass();
         IImage image;
         factory.CreateImageFromFile(path, out image);
                  ImageInfo info;
         image.GetImageInfo(out info);
                  // Integer division drops a partial strip: a 250-pixel-tall image with height 100
                  // gives two slices covering rows 0–99 and 100–199.
                  int sliceCount = Convert.ToInt32(info.Height) / sliceHeight;
         foreach(Bitmap slice in this.slices) {
            slice.Dispose();
         }
         this.slices = new Bitmap[sliceCount];
                  for(int i=0; i<sliceCount; i++) {
            GC.Collect();
            // Each pass renders the whole image at full size, then Crop narrows it to rows
            // i*sliceHeight up to the start of the next band.
            slices[i] = new Bitmap(Convert.ToInt32(info.Width), Convert.ToInt32(info.Height));
            Graphics g = Graphics.FromImage(slices[i]);
            System.IntPtr hdc = g.GetHdc();
            RECT bounds = RECT.FromXYWH(0, 0, Convert.ToInt32(info.Width), Convert.ToInt32(info.Height));
            image.Draw(hdc, bounds, null);
            g.ReleaseHdc(hdc);
            g.Dispose();
            this.slices[i] = ImageCropper.Crop(slices[i], new Rectangle(0, i * sliceHeight, Convert.ToInt32(info.Width), sliceHeight));
         }
      }  
   }
   protected override void Dispose(bool disposing) {
                  if(this.slices.Length > 0) {
         for(int i=0; i<this.slices.Length; i++) {
            this.slices[i].Dispose();
         }
      }
      base.Dispose(disposing);
      this.graphics.Dispose();
   }
   /// <summary>
   /// A negative index draws slice 0. An index past the last slice, or any index while no slices
   /// are loaded, draws nothing.
   /// </summary>
   public void DrawSlice(int index) {
      if(index < 0) {
         index = 0;
      } // if
      if(index <= this.slices.Length - 1) {
         if(slices[index] != null) {
            this.graphics.DrawImage(slices[index], 0, 0);
         } // if
      } // if
   } // returns
} // SlicedImageView
