/*
 * Paints MeterDailySwitchpointControl into a 200 by 200 bitmap and checks the colour at chosen
 * times of day on its three rings. The clock and ring rectangles and the brushes are read from the
 * control's private fields by reflection. The points test expects each point's value to hold from
 * its time until the next point on the same ring, wrapping past midnight. The theories check that
 * ClockDiameter and TariffBorder refuse out-of-range values.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using MeterControlLibrary;
using Xunit;

public class MeterControlTests
{
	static T Field<T>(object o, string name)
	{
		return (T)typeof(MeterDailySwitchpointControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	static Bitmap Draw(MeterDailySwitchpointControl c)
	{
		c.Size = new Size(200, 200);
		var bmp = new Bitmap(200, 200);
		c.DrawToBitmap(bmp, new Rectangle(0, 0, 200, 200));
		return bmp;
	}

	// The pixel at the given time of day (00:00 at the top, clockwise, 15 degrees an hour) and
	// radius must lie within the colour range of the brush's gradient.
	static void AssertBrushAt(MeterDailySwitchpointControl c, Bitmap bmp, double hours, float radius, LinearGradientBrush brush)
	{
		Rectangle face = Field<Rectangle>(c, "mClockRect");
		// For 6.5 hours the angle is 6.5 × 15 − 90 = 7.5 degrees, just below horizontal on the
		// right, since screen y grows downward.
		double a = (hours * 15 - 90) * Math.PI / 180;
		Color p = bmp.GetPixel((int)Math.Round(face.X + face.Width / 2f + radius * Math.Cos(a)),
			(int)Math.Round(face.Y + face.Height / 2f + radius * Math.Sin(a)));
		Color c0 = brush.LinearColors[0], c1 = brush.LinearColors[1];
		// Each colour channel may stray up to 8 beyond the range between the gradient's two end
		// colours.
		Func<int, int, int, bool> within = (v, x, y) => v >= Math.Min(x, y) - 8 && v <= Math.Max(x, y) + 8;
		Assert.True(within(p.R, c0.R, c1.R) && within(p.G, c0.G, c1.G) && within(p.B, c0.B, c1.B),
			string.Format("{0}h r={1}: {2} not between {3} and {4}", hours, radius, p, c0, c1));
	}

	// Mid-radius of the tariff ring, relay 1 ring and relay 2 disc.
	static float[] Radii(MeterDailySwitchpointControl c)
	{
		float sp = Field<Rectangle>(c, "mSPRect").Width / 2f, r1 = Field<Rectangle>(c, "mR1Rect").Width / 2f,
			r2 = Field<Rectangle>(c, "mR2Rect").Width / 2f;
		// The middle of each band: halfway between the outer edges of the tariff and relay 1
		// rings, halfway between relay 1 and relay 2, and half the relay 2 disc's radius.
		return new[] { (sp + r1) / 2, (r1 + r2) / 2, r2 / 2 };
	}

	[Fact]
	public void PointsPaintTheirBrushesFromTheirAngles()
	{
		var c = new MeterDailySwitchpointControl();
		// Points are added out of time order; the drawing is expected to follow their times alone.
		c.SPs.Add(new TimeSpan(18, 0, 0), 3);
		c.SPs.Add(new TimeSpan(6, 0, 0), 1);
		c.SPs.Add(new TimeSpan(3, 0, 0), 6);
		c.SPs.Add(new TimeSpan(12, 30, 0), 5);
		c.SPs.Add(new TimeSpan(9, 0, 0), 8);
		c.SPs.Add(new TimeSpan(21, 0, 0), 7);
		var tariff = Field<LinearGradientBrush[]>(c, "brushTariff");
		float[] r = Radii(c);
		using (Bitmap bmp = Draw(c))
		{
			AssertBrushAt(c, bmp, 6.5, r[0], tariff[0]);
			// Tariff value 1 at 06:00 holds until 18:00 and is painted with brushTariff[0]; value
			// 3 at 18:00 uses brushTariff[2] and holds through midnight to 05:30.
			AssertBrushAt(c, bmp, 17.5, r[0], tariff[0]);
			AssertBrushAt(c, bmp, 18.5, r[0], tariff[2]);
			AssertBrushAt(c, bmp, 5.5, r[0], tariff[2]);
			// On the relay 1 ring, value 6 at 03:00 is expected to be on and value 5 at 12:30 off;
			// 02:30 is still off, carried from the 12:30 point across midnight.
			AssertBrushAt(c, bmp, 3.5, r[1], Field<LinearGradientBrush>(c, "brushRelay1On"));
			AssertBrushAt(c, bmp, 13, r[1], Field<LinearGradientBrush>(c, "brushRelay1Off"));
			AssertBrushAt(c, bmp, 2.5, r[1], Field<LinearGradientBrush>(c, "brushRelay1Off"));
			// Value 8 at 09:00 switches relay 2 on and value 7 at 21:00 switches it off, on the
			// inner disc.
			AssertBrushAt(c, bmp, 9.5, r[2], Field<LinearGradientBrush>(c, "brushRelay2On"));
			AssertBrushAt(c, bmp, 21.5, r[2], Field<LinearGradientBrush>(c, "brushRelay2Off"));
		}
	}

	[Fact]
	public void WithoutPointsTheDefaultsArePainted()
	{
		// With no points, every ring shows its default at any hour; DefaultTariff 3 is expected in
		// brushTariff[3].
		var c = new MeterDailySwitchpointControl { DefaultTariff = 3, DefaultR1State = 1, DefaultR2State = 0 };
		float[] r = Radii(c);
		using (Bitmap bmp = Draw(c))
		{
			AssertBrushAt(c, bmp, 8, r[0], Field<LinearGradientBrush[]>(c, "brushTariff")[3]);
			AssertBrushAt(c, bmp, 8, r[1], Field<LinearGradientBrush>(c, "brushRelay1On"));
			AssertBrushAt(c, bmp, 8, r[2], Field<LinearGradientBrush>(c, "brushRelay2Off"));
		}
	}

	/// <summary>
	/// 79 and 181 are refused, and the diameter stays at the 120 the new control starts with; the
	/// clock rectangle's width follows whichever value is kept.
	/// </summary>
	[Theory]
	[InlineData(79, 120)]
	[InlineData(80, 80)]
	[InlineData(180, 180)]
	[InlineData(181, 120)]
	public void ClockDiameterTakesOnly80To180(byte value, byte expected)
	{
		var c = new MeterDailySwitchpointControl { ClockDiameter = value };
		Assert.Equal(expected, c.ClockDiameter);
		Assert.Equal(expected, Field<Rectangle>(c, "mClockRect").Width);
	}

	/// <summary>
	/// The tariff ring's inner rectangle is 120 − 2 × border wide, so a border of 59 leaves 2
	/// pixels. A border of 60 would leave none, so it is refused and the border stays at 5.
	/// </summary>
	[Theory]
	[InlineData(59, 59)]
	[InlineData(60, 5)]
	public void TariffBorderStaysBelowHalfTheDiameter(byte value, byte expected)
	{
		var c = new MeterDailySwitchpointControl { TariffBorder = value };
		Assert.Equal(expected, c.TariffBorder);
		Assert.Equal(120 - 2 * expected, Field<Rectangle>(c, "mSPRect").Width);
	}
}
