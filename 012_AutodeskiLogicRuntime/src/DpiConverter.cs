/*
 * Converts between device-independent units at 96 dpi and pixels. It uses one factor per axis,
 * read from a control's screen, supplied by the caller, or fixed at 1.0.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Autodesk.iLogic.Runtime
{
  public class DpiConverter
  {
    private readonly double dpiX;
    private readonly double dpiY;
    private const double StandardDpi = 96.0;
    private readonly double dipToPixelsX;
    private readonly double dipToPixelsY;

    public DpiConverter(Control c)
    {
      using (Graphics graphics = c.CreateGraphics())
      {
        this.dpiX = graphics.DpiX;
        this.dpiY = graphics.DpiY;
      }
      // Each factor is dpi divided by 96; for example, 144 dpi gives 1.5.
      this.dipToPixelsX = this.dpiX / StandardDpi;
      this.dipToPixelsY = this.dpiY / StandardDpi;
    }

    /// <summary>
    /// The array must hold at least two entries, X then Y, in the same layout
    /// DipToPixelsConversionFactors returns, so a converter can be rebuilt from saved factors.
    /// </summary>
    public DpiConverter(double[] conversionFactors)
    {
      this.dipToPixelsX = conversionFactors[0];
      this.dipToPixelsY = conversionFactors[1];
      this.dpiX = this.dipToPixelsX * StandardDpi;
      this.dpiY = this.dipToPixelsY * StandardDpi;
    }

    public DpiConverter()
    {
      this.dipToPixelsX = 1.0;
      this.dipToPixelsY = 1.0;
      this.dpiX = StandardDpi;
      this.dpiY = StandardDpi;
    }

    public static int DipToPixels(int dip, double dotsPerInch)
    {
      // The result is truncated toward zero: 10 dip at 120 dpi is 12.5, returned as 12.
      return (int) (dip * (dotsPerInch / StandardDpi));
    }

    public static int DipToPixels(int dip, float dotsPerInch)
    {
      return DpiConverter.DipToPixels(dip, (double) dotsPerInch);
    }

    public int DipToPixelsInX(int dip)
    {
      return DpiConverter.DipToPixels(dip, this.dpiX);
    }

    public int DipToPixelsInY(int dip)
    {
      return DpiConverter.DipToPixels(dip, this.dpiY);
    }

    public Size SizeToDip(Size size)
    {
      // Divides by the factors and truncates, so 100 x 50 pixels at factor 1.5 gives 66 x 33.
      return new Size((int) (size.Width / this.dipToPixelsX), (int) (size.Height / this.dipToPixelsY));
    }

    public Point PointToDip(Point point)
    {
      return new Point((int) (point.X / this.dipToPixelsX), (int) (point.Y / this.dipToPixelsY));
    }

    public Size SizeFromDip(Size size)
    {
      return new Size((int) (size.Width * this.dipToPixelsX), (int) (size.Height * this.dipToPixelsY));
    }

    public Point PointFromDip(Point point)
    {
      return new Point((int) (point.X * this.dipToPixelsX), (int) (point.Y * this.dipToPixelsY));
    }

    public double[] DipToPixelsConversionFactors
    {
      get
      {
        // A new array is returned on each call, so changing it does not affect this converter.
        return new double[2]{ this.dipToPixelsX, this.dipToPixelsY };
      }
    }
  }
}
