using System;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Internal;
using Autodesk.AutoCAD.Runtime;
using Autodesk.AutoCAD.ApplicationServices;

namespace Autodesk.AutoCAD.AcMultiLineUi
{
  /// <summary>
  /// MlineStylePreviewControl displays the preview of a mline style.
  /// </summary>
  public class MlineStylePreviewControl : System.Windows.Forms.Panel
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public MlineStylePreviewControl()
    {
      // This call is required by the Windows Form Designer.
      InitializeComponent();

      // Default the border style to fixed 3D.
      BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      // Starts with no style, so OnPaint draws only the background until PreviewStyle is set.
      this.style_ = null;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
      }
      // Runs whether or not disposing is true, so the held style is released through the
      // PreviewStyle setter even on the finalizer path.
      this.PreviewStyle = null;
      base.Dispose( disposing );
    }

    /// <summary>
    /// Required method for Designer support.
    /// </summary>
    private void InitializeComponent()
    {
    }

    #region Private fields

    /// <summary>
    /// Required designer field.
    /// </summary>
    private System.ComponentModel.Container components = null;

    /// <summary>
    /// The multiline style to be previewed.
    /// </summary>
    private MlineStyle style_;

    #endregion

    #region Public properties

    /// <summary>
    /// Gets or sets the mline style to preview.
    /// </summary>
    public MlineStyle PreviewStyle
    {
      get
      {
        return style_;
      }
      set
      {
        // Reassigning the same style must not dispose it, or the control would keep a disposed
        // object.
        if (style_ != value)
        {
          // If we already hold a mstyle, decrement its ref count
          //
          if (style_ != null)
            style_.Dispose();
      
          // Assign the new style.
          //
          style_ = value;
        }
        // Invalidates even when the style is unchanged, so setting the same style again still
        // forces a repaint.
        Invalidate();
      }
    }

    #endregion

    #region Private methods

    /// <summary>
    /// Calculates a color to be used during preview.
    /// </summary>
    /// <param name="i">The index of the element to be used.</param>
    /// <returns>A system color.</returns>
    private System.Drawing.Color ColorForElem(MlineStyle style, int i)
    {
      System.Drawing.Color c = style.Elements[i].Color.ColorValue;
      // Adjusts the element colour against the panel's BackColor, which OnPaint sets before any
      // element is drawn.
      MlinesMgdServices.AdjustColorToBackground(ref c, BackColor);
      return c;
    }

    private void DrawCapsAndJoints(System.Drawing.Graphics gfx,
      float x0, float y0, float x1, float y1, 
      System.Drawing.Color c0, System.Drawing.Color c1)
    {
      // A zero x coordinate is treated as no point, so nothing is drawn.
      if (x1 == 0 || x0 == 0)
        return;

      // Compares by ARGB value, so two colours with equal components count as the same.
      if (c0.ToArgb() == c1.ToArgb())
      {
        // The colors are the same, so draw a straight line.
        gfx.DrawLine(new System.Drawing.Pen(c0), x0, y0, x1, y1);
      }
      else
      {
        // The colors are different, so draw a line with two segments.
        // The first segment is c0 and the second segment is c1.
        float xM = (x0 + x1) / 2;
        float yM = (y0 + y1) / 2;
        gfx.DrawLine(new System.Drawing.Pen(c0), x0, y0, xM, yM);
        gfx.DrawLine(new System.Drawing.Pen(c1), xM, yM, x1, y1);
      }
    }

    private void DrawImageArcs(System.Drawing.Graphics gfx, 
      float x0, float y0, 
      float x1, float y1, 
      System.Drawing.Color c1, System.Drawing.Color c2,
      float xMax, float yMax, float ang)
    {
      // The arc centre is the midpoint of the two points, and the radius is half their distance.
      float xM = (x0 + x1) / 2;
      float yM = (y0 + y1) / 2;
      float r  = (float)Math.Sqrt(Math.Pow((x0-xM), 2) + Math.Pow((y0-yM), 2));
      
      // Fifty steps of 2*pi/100 each cover half a circle, starting one step past ang; for example,
      // with ang = 0 the last step lands on pi.
      for (int i = 1; i <= 50; i++)
      {
        double stepAng = ang + i * (2 * Math.PI / 100);
        x1 = xM + r*(float)(Math.Cos(stepAng));
        y1 = yM - r*(float)(Math.Sin(stepAng));
        // Clamps each point to 0..xMax and 0..yMax so no segment leaves the panel.
        x1 = Math.Max(x1, 0);
        x1 = Math.Min(x1, xMax);
        y1 = Math.Max(y1, 0);
        y1 = Math.Min(y1, yMax);

        // Make the arcs look a little bit nicer.
        Color arcColor;
        // Points above the centre take c1 and the rest take c2, so each half of the arc shows its
        // own element's colour.
        if (y1 < yM)
          arcColor = c1;
        else
          arcColor = c2;

        gfx.DrawLine(new System.Drawing.Pen(arcColor), x0, y0, x1, y1);
        // Each segment starts where the previous one ended, so the arc is drawn as one connected
        // polyline.
        x0 = x1;
        y0 = y1;
      }
    }
    #endregion

    #region Override methods

    protected override void OnResize(EventArgs e)
    {
      // Repaints the whole panel on resize, because the preview geometry depends on ClientSize.
      Invalidate();
      base.OnResize(e);
    }

    private void maintainAspectRatio(
      ref float xLeft, ref float yTop, ref float xRight, ref float yBottom,
      float desiredAspectRatio)
    {
      // maintain the desired aspect ratio

      float w = xRight - xLeft;
      float h = yBottom - yTop;

      // With zero or negative height the rectangle is left unchanged, which avoids dividing by
      // zero.
      if (h > 0)
      {
        float actualAspectRatio = w / h;
        // Shrinks the dimension that is too long, equally on both sides; for example, w=200, h=20
        // and ratio 16/3 gives a margin of (200-106.67)/2 = 46.67 on each side.
        if (actualAspectRatio > desiredAspectRatio)
        {
          float margin = System.Math.Abs(w - desiredAspectRatio * h) / 2;
          xLeft += margin;
          xRight -= margin;
        }
        else
        {
          float margin = System.Math.Abs(h - w / desiredAspectRatio) / 2;
          yTop += margin;
          yBottom -= margin;
        }
      }
    }

    protected override void OnPaint(PaintEventArgs pe)
    {
      // Fill the entire panel with the background color of the owner document
      Color bgC;
      Autodesk.AutoCAD.Colors.Color bgColor = new Autodesk.AutoCAD.Colors.Color();
      // The background follows the document's display colour, so BackColor is reset on every
      // paint.
      MlinesMgdServices.GetDisplayBGColor(bgColor);
      bgC = bgColor.ColorValue;
      BackColor = bgC;
      Graphics gfx = pe.Graphics;
      Brush bgBrush = new SolidBrush(BackColor);
      // Subtracting 1 leaves the last row and column unfilled.
      gfx.FillRectangle(bgBrush, 0, 0, ClientSize.Width-1, ClientSize.Height-1);

      // Calculate the area we will use to draw the preview
      float top    = ClientSize.Height * 0.10F;
      float bottom = ClientSize.Height * 0.90F;
      float left   = ClientSize.Width * 0.08F;
      float right  = ClientSize.Width * 0.92F;

      maintainAspectRatio(ref left, ref top, ref right, ref bottom,
        16.0f / 3.0f);  // a 16:3 aspect ratio is preferred

      if (style_ != null && style_.Elements.Count > 0)
      {
        // Mline style angles must be converted for the screen drawing 
        // convention.  The MLINESTYLE command always uses 90 degrees
        // for its angle, so we only need to percolate the +- 20degree
        // start and end angle through the drawing process.

        float startAng = (float)(Math.PI / 2.0 - style_.StartAngle);
        // Converts the style angle to an offset from vertical; for example, a start angle of pi/2
        // gives 0, which means a square end with no slant.
        float endAng   = (float)(Math.PI / 2.0 - style_.EndAngle);

        // Get the X,Y values for the start and end points of each line.
        float[] startX = new float[style_.Elements.Count];
        float[] endX   = new float[style_.Elements.Count];
        float[] Y      = new float[style_.Elements.Count];

        MlineStyleElement firstElem = style_.Elements[0];
        MlineStyleElement lastElem = style_.Elements[style_.Elements.Count - 1];
        // The first and last elements are taken as the outer lines, so the total width is the
        // distance between their offsets.
        float totalOffset = (float)Math.Abs(firstElem.Offset - lastElem.Offset);

        // Fit the lines vertically in the maintained aspect ratio area
        // Need verticalScale to be floating point so don't integer divide ClientSize.Height.

        float verticalScale;
        if (totalOffset != 0)
          verticalScale = (bottom - top) / totalOffset;
        else
          verticalScale = 1;

        for (int i = 0; i < style_.Elements.Count; i++)
        {
          MlineStyleElement curElem = style_.Elements[i];

          // Make sure there is no divide by zero, but don't check for 
          // < 0.01 because some mlines are ridiculously small.  We won't
          // see the angle effect, but we won't crash!
          //
          if (totalOffset != 0.0)
          {
            // Maps the offset linearly so the first element sits at top and the last at bottom.
            Y[i] = (float)(top + (firstElem.Offset - curElem.Offset) * verticalScale);
            // The slant is measured from whichever outer line the angle's sign leans away from, so
            // that line keeps its x at left.
            float multiplier = 
              (startAng < 0.0) ? 
                (float)(firstElem.Offset - curElem.Offset) : 
                (float)(curElem.Offset - lastElem.Offset);
            startX[i] = 
              (left + (float)Math.Abs(verticalScale * multiplier * Math.Tan(startAng)));
            multiplier = 
              endAng > 0.0 ? 
                (float)(firstElem.Offset - curElem.Offset) : 
                (float)(curElem.Offset - lastElem.Offset);
            endX[i] = 
              (right - (float)Math.Abs(verticalScale * multiplier * Math.Tan(endAng)));
          }
          else
          {
            startX[i] = left;
            endX[i] = right;
            // All elements share one offset here, so they all lie on the panel's vertical centre.
            Y[i] = ClientSize.Height / 2.0F;
          }

          // Only draw valid lines
          if (endX[i] > startX[i])
          {
            // A steep angle can pull endX past startX, and then the line is skipped.
            Color c = ColorForElem(style_, i);
            gfx.DrawLine(new System.Drawing.Pen(c),
              startX[i],
              Y[i],
              endX[i],
              Y[i]);
          }
        }

        // Draw the mline caps and joints, at least two elements must exist
        if (style_.Elements.Count >= 2)
        {
          // Some commonly refered to points
          float x0 = startX[0];
          // The end cap reuses y0 with x1, so both caps join the first and last elements.
          float x1 = endX[0];
          float y0 = Y[0];
          float xM0 = (startX[0] + endX[0]) / 2;
          System.Drawing.Color c0 = ColorForElem(style_,0);

          int hi = style_.Elements.Count - 1; 
          float xH0 = startX[hi];
          float xH1 = endX[hi];
          float yH = Y[hi];
          float xMH = (startX[hi] + endX[hi]) / 2;
          System.Drawing.Color cH = ColorForElem(style_, hi);

          // Draw the joints, only the two outside elements.  Ignore the
          // miter rules on the top and bottom lines, since they don't 
          // apply in real life either.
          if (style_.ShowMiters)
            DrawCapsAndJoints(gfx, xM0, y0, xMH, yH, c0, cH);

          // Draw the square caps
          if (style_.StartSquareCap)
            DrawCapsAndJoints(gfx, x0, y0, xH0, yH, c0, cH);

          if (style_.EndSquareCap)
            DrawCapsAndJoints(gfx, x1, y0, xH1, yH, c0, cH);

          // Draw the round caps
          if (style_.StartRoundCap)
            DrawImageArcs(gfx,
              x0, y0, xH0, yH, c0, cH, ClientSize.Width, ClientSize.Height,
              (float)(Math.PI / 2.0 - startAng));
          
          if (style_.EndRoundCap)
            DrawImageArcs(gfx,
              xH1, bottom, x1, top, c0, cH, ClientSize.Width, ClientSize.Height,
              (float)(Math.PI * 3 / 2.0) - endAng);
        }

        // Draw the inner arcs, if they make sense to draw
        if (style_.Elements.Count > 3)
        {
          // Needs at least four elements, because the outer pair is drawn by the round caps.
          if (style_.StartInnerArcs || style_.EndInnerArcs)
          {
            // Draw the arcs an element at a time.  The max number of inner 
            // inner arcs is (n-2)/2.  The integer division "/" will
            // automatically round down to the next integer (no floating point desired)
            float angS = (float)(Math.PI / 2.0 - startAng);
            float angE = (float)(Math.PI * 3 / 2.0 - endAng);

            // Pairs element i with its mirror j from the outside in; for example, 6 elements give
            // the pairs (1,4) and (2,3).
            for (int i = 1; i <= ((style_.Elements.Count - 2) / 2); i++)
            {
              int j = style_.Elements.Count - 1 - i;

              System.Drawing.Color ci = ColorForElem(style_, i);
              System.Drawing.Color cj = ColorForElem(style_, j);

              if (style_.StartInnerArcs)
                DrawImageArcs(gfx, startX[i], Y[i], startX[j], Y[j],
                ci, cj, ClientSize.Width, ClientSize.Height, angS);
              
              if (style_.EndInnerArcs)
                DrawImageArcs(gfx, endX[j], Y[j], endX[i], Y[i],
                  ci, cj, ClientSize.Width, ClientSize.Height,
                  angE);
            }
          }
        }
      }

      // Called after the custom drawing, so base Paint handlers draw on top of the preview.
      base.OnPaint(pe);
    }

    #endregion
  }
}
