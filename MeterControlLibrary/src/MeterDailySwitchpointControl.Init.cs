/*
 * Sets up the clock's geometry and brushes: it measures four hour labels, leaves a margin that
 * fits them, nests four concentric rectangles in that margin and creates gradient brushes across
 * the outer face. Label sizes follow this.Font at the time of the call.
 */
namespace MeterControlLibrary
{
    using System.Drawing;
    using System.Drawing.Drawing2D;

    public partial class MeterDailySwitchpointControl
    {
        /// <summary>
        /// Builds the clock face of the given diameter with room around it for the hour labels,
        /// the tariff disc mTariffBorder inside the face, the relay 1 disc mR1Width inside the
        /// tariff disc and the relay 2 disc mR2Width inside that, and the brushes that paint them.
        /// </summary>
        private void InitRectsAndBrushs(byte diameter)
        {
            mClockDiameter = diameter;

            hour_size = new SizeF[4];
            // A 1x1 bitmap supplies a Graphics for MeasureString, so labels can be measured
            // without drawing anything.
            using (Bitmap bmp = new Bitmap(1, 1))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                for (int i = 0; i < 4; i++)
                    hour_size[i] = g.MeasureString(hour_string[i], this.Font);
            }
            // The margin is the larger of label 2's width and label 0's height, rounded up; e.g.
            // 14.3 and 13.8 give 15. It is used on every side, so the face starts at (margin,
            // margin).
            int margin = (int)System.Math.Ceiling(System.Math.Max(hour_size[2].Width, hour_size[0].Height));

            mClockRect = new Rectangle(margin, margin, diameter, diameter);
            // Inflate with a negative amount shrinks every side, so each ring loses twice its
            // width: diameter 100 with mTariffBorder 10 leaves an 80-pixel mSPRect.
            mSPRect = Rectangle.Inflate(mClockRect, -mTariffBorder, -mTariffBorder);
            mR1Rect = Rectangle.Inflate(mSPRect, -mR1Width, -mR1Width);
            mR2Rect = Rectangle.Inflate(mR1Rect, -mR2Width, -mR2Width);

            // Integer division: diameter 101 puts center at margin + 50.
            int center = margin + diameter / 2;
            hour_point = new Point[4];
            // Label 0 sits centred above the face, 1 to its right, 2 below it and 3 to its left,
            // each centred on the face's axis.
            hour_point[0] = new Point(center - (int)(hour_size[0].Width / 2), margin - (int)hour_size[0].Height);
            hour_point[1] = new Point(mClockRect.Right, center - (int)(hour_size[1].Height / 2));
            hour_point[2] = new Point(center - (int)(hour_size[2].Width / 2), mClockRect.Bottom);
            hour_point[3] = new Point(margin - (int)hour_size[3].Width, center - (int)(hour_size[3].Height / 2));

            Rectangle r = mClockRect;
            // Every brush spans mClockRect, so filling any inner rectangle keeps the same gradient
            // direction and extent.
            bgBrush = new LinearGradientBrush(r, Color.WhiteSmoke, Color.Silver, LinearGradientMode.ForwardDiagonal);
            brushDefault = new LinearGradientBrush(r, Color.Gainsboro, Color.DarkGray, LinearGradientMode.ForwardDiagonal);
            brushRelay1On = new LinearGradientBrush(r, Color.FromArgb(255, 230, 0), Color.FromArgb(230, 200, 0), LinearGradientMode.ForwardDiagonal);
            brushRelay1Off = new LinearGradientBrush(r, Color.FromArgb(90, 90, 90), Color.FromArgb(60, 60, 60), LinearGradientMode.ForwardDiagonal);
            brushRelay2On = new LinearGradientBrush(r, Color.FromArgb(0, 230, 230), Color.FromArgb(0, 190, 200), LinearGradientMode.ForwardDiagonal);
            brushRelay2Off = new LinearGradientBrush(r, Color.FromArgb(150, 110, 70), Color.FromArgb(120, 85, 50), LinearGradientMode.ForwardDiagonal);
            brushTariff = new LinearGradientBrush[4];
            brushTariff[0] = new LinearGradientBrush(r, Color.FromArgb(0, 200, 0), Color.FromArgb(0, 150, 0), LinearGradientMode.ForwardDiagonal);
            brushTariff[1] = new LinearGradientBrush(r, Color.FromArgb(30, 60, 230), Color.FromArgb(20, 40, 180), LinearGradientMode.ForwardDiagonal);
            brushTariff[2] = new LinearGradientBrush(r, Color.FromArgb(230, 30, 30), Color.FromArgb(180, 20, 20), LinearGradientMode.ForwardDiagonal);
            brushTariff[3] = new LinearGradientBrush(r, Color.FromArgb(200, 0, 200), Color.FromArgb(150, 0, 150), LinearGradientMode.ForwardDiagonal);
            brushHour = new LinearGradientBrush(r, Color.Black, Color.DimGray, LinearGradientMode.Vertical);
        }
    }
}
