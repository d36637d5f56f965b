/*
 * Fills a 40 by 40 bitmap from red to blue in each direction. The corner at the far end of the
 * gradient must be blue, while the start corner and the corner across the gradient stay red.
 * Thresholds of 200 and 55 allow for blending at the pixel ends.
 */
using System;
using System.Drawing;
using Xunit;

public class GraphicsPowerTests
{
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void GradientFillRunsFromTheFirstColourToTheSecond(bool Vertical)
	{
		using (Bitmap Picture = new Bitmap(40, 40))
		{
			using (Graphics Canvas = Graphics.FromImage(Picture))
			{
				IntPtr Hdc = Canvas.GetHdc();
				new GraphicsPower().GradientFill(Hdc, new Rectangle(0, 0, 40, 40), Color.Red, Color.Blue, Vertical);
				Canvas.ReleaseHdc(Hdc);
			}
			// The far corner along the gradient is blue; the one across it stays red.
			Color Along = Vertical ? Picture.GetPixel(0, 39) : Picture.GetPixel(39, 0);
			Color Across = Vertical ? Picture.GetPixel(39, 0) : Picture.GetPixel(0, 39);
			foreach (Color Red in new[] { Picture.GetPixel(0, 0), Across })
			{
				// Alpha 255 shows the pixel was painted, since a new 32-bit bitmap starts fully
				// transparent.
				Assert.True(Red.R > 200 && Red.B < 55 && Red.A == 255, Red.ToString());
			}
			Assert.True(Along.B > 200 && Along.R < 55, Along.ToString());
		}
	}
}
