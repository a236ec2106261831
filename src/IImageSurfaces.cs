/*
 * Get/set pairs for a front and a back Bitmap surface.
 */
using System.Drawing;

internal interface IImageSurfaces
{
    Bitmap GetFrontImage();
    void SetFrontImage(Bitmap value);
    Bitmap GetBackImage();
    void SetBackImage(Bitmap value);
}
