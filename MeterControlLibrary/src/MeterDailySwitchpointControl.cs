/*
 * Draws a 24-hour clock face that shows a daily switching schedule: tariff switch points fill one
 * ring with a colour per tariff, and two relays' on/off switch points fill further rings. Callers
 * add points through the public SPs collection, which keeps three time-sorted lists chosen by
 * function code (1–4 tariff, 5–6 relay 1, 7–8 relay 2). The Paint handler reads those lists by
 * list type 0, 1 or 2 and turns each time into a pie angle. It fills one slice from each point to
 * the next, and the last slice wraps round to the first. Geometry setters call InitRectsAndBrushs
 * and invalidate, but changing SPs, the defaults or the ShowRelay flags does not repaint by
 * itself.
 */
namespace MeterControlLibrary
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Collections;
    using System.Windows.Forms;

    public partial class MeterDailySwitchpointControl : System.Windows.Forms.UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The ClockDiameter setter hands its value to InitRectsAndBrushs instead of assigning this
        /// field; TariffBorder reads it as the upper bound for the border.
        /// </summary>
        private byte mClockDiameter;
        private byte mTariffBorder;
        private byte mR1Width;
        private byte mR2Width;
        private Rectangle mClockRect;
        private Rectangle mSPRect;
        private Rectangle mR1Rect;
        private Rectangle mR2Rect;

        private TimeSpan[] mTimeT1;
        private TimeSpan[] mTimeT2;
        private TimeSpan[] mTimeT3;
        private TimeSpan[] mTimeT4;
        private TimeSpan[] mTimeR1on;
        private TimeSpan[] mTimeR1off;
        private TimeSpan[] mTimeR2on;
        private TimeSpan[] mTimeR2off;

        private string[] hour_string;
        private SizeF[] hour_size;
        private Point[] hour_point;
        LinearGradientBrush bgBrush;
        LinearGradientBrush brushDefault;
        LinearGradientBrush brushRelay1On;
        LinearGradientBrush brushRelay1Off;
        LinearGradientBrush brushRelay2On;
        LinearGradientBrush brushRelay2Off;
        /// <summary>
        /// Indexed by tariff function code minus one (function 1 uses element 0) and by
        /// DefaultTariff directly, so it needs at least four brushes.
        /// </summary>
        LinearGradientBrush[] brushTariff;
        LinearGradientBrush brushHour;
        Pen penBorder;

        private bool mShowRelay1;
        private bool mShowRelay2;

        /// <summary>
        /// The Paint handler reads these lists on every repaint; edits become visible at the next
        /// repaint.
        /// </summary>
        public Switchpoints SPs;
        /// <summary>
        /// Zero-based tariff that fills the whole tariff ring when no tariff points exist; values
        /// outside 0–3 leave that ring unpainted.
        /// </summary>
        public int DefaultTariff = 0;
        /// <summary>
        /// 0 paints the relay ring with the off brush and 1 with the on brush when the relay has no
        /// points; any other value paints nothing.
        /// </summary>
        public int DefaultR1State = 0;
        public int DefaultR2State = 0;

        /// <summary>
        /// Stores points in three lists kept sorted by time. Add and the two-argument GetIndex take
        /// function codes, while RemoveAt, getCount, GetTime and GetFunction take a list type: 0
        /// tariff, 1 relay 1, 2 relay 2.
        /// </summary>
        public class Switchpoints
        {
            private class Switchpoint : IComparable
            {
                public TimeSpan time;
                public byte function;

                public Switchpoint()
                {

                }

                /// <summary>
                /// Orders by time only, so two points with equal times but different functions
                /// compare equal and this comparer does not fix their order after Sort.
                /// </summary>
                int IComparable.CompareTo(object o)
                {
                    Switchpoint sp2 = (Switchpoint)o;
                    if (this.time > sp2.time) return 1;
                    if (this.time < sp2.time) return -1;
                    return 0;
                }
            }

            private System.Collections.ArrayList Tariff;
            private System.Collections.ArrayList Relay1;
            private System.Collections.ArrayList Relay2;

            public Switchpoints()
            {
                Tariff = new System.Collections.ArrayList();
                Relay1 = new System.Collections.ArrayList();
                Relay2 = new System.Collections.ArrayList();
            }

            public int Add(TimeSpan time, byte function)
            {
                Switchpoint sp0 = new Switchpoint();
                sp0.time = time;
                sp0.function = function;

                int index;

                // Routes by function code, for example Add(06:00, 3) goes to Tariff; codes 0 or 9
                // and above store nothing and return -1.
                if (function >= 1 && function <= 4)
                {
                    // The returned value is the append position from ArrayList.Add, taken before
                    // Sort reorders the list.
                    index = Tariff.Add(sp0);
                    Tariff.Sort();
                    return index;
                }
                else
                if (function >= 5 && function <= 6)
                {
                    index = Relay1.Add(sp0);
                    Relay1.Sort();
                    return index;
                }
                else
                if (function >= 7 && function <= 8)
                {
                    index = Relay2.Add(sp0);
                    Relay2.Sort();
                    return index;
                }
                return -1;
            }

            /// <summary>
            /// Index counts positions in the sorted list. An index past the end or an unknown type
            /// removes nothing and raises no error.
            /// </summary>
            public void RemoveAt(byte type, byte index)
            {

                switch (type)
                {
                    case 0:
                        if (index >= this.Tariff.Count) return;
                        Tariff.RemoveAt(index);
                        break;
                    case 1:
                        if (index >= this.Relay1.Count) return;
                        Relay1.RemoveAt(index);
                        break;
                    case 2:
                        if (index >= this.Relay2.Count) return;
                        Relay2.RemoveAt(index);
                        break;
                }
            }

            /// <summary>
            /// An unknown type reports 0, so Paint draws the default ring for it.
            /// </summary>
            public int getCount(byte type)
            {
                switch (type)
                {
                    case 0: return Tariff.Count;
                    case 1: return Relay1.Count;
                    case 2: return Relay2.Count;
                    default: return 0;
                }
            }

            /// <summary>
            /// Walks the list with a counter until it reaches the requested position, returning
            /// TimeSpan.MinValue as the not-found value.
            /// </summary>
            public TimeSpan GetTime(byte type, byte index)
            {
                byte i = 0;
                switch (type)
                {
                    case 0:
                        // On an empty list Count - 1 is -1, so every byte index exceeds it and
                        // MinValue is returned; with two points, index 2 also returns MinValue.
                        if (index > Tariff.Count - 1) return TimeSpan.MinValue;
                        foreach (Switchpoint sp in Tariff)
                        {
                            if (i == index) return sp.time;
                            i++;
                        }
                        return TimeSpan.MinValue;
                    case 1:
                        if (index > Relay1.Count - 1) return TimeSpan.MinValue;
                        foreach (Switchpoint sp in Relay1)
                        {
                            if (i == index) return sp.time;
                            i++;
                        }
                        return TimeSpan.MinValue;
                    case 2:
                        if (index > Relay2.Count - 1) return TimeSpan.MinValue;
                        foreach (Switchpoint sp in Relay2)
                        {
                            if (i == index) return sp.time;
                            i++;
                        }
                        return TimeSpan.MinValue;
                    default:
                         return TimeSpan.MinValue;
                }
            }

            /// <summary>
            /// Same walk as GetTime, but it returns 0 when nothing is found, a value no stored
            /// point has because Add rejects code 0.
            /// </summary>
            public byte GetFunction(byte type, byte index)
            {
                byte i = 0;
                switch (type)
                {
                    case 0:
                        if (index > Tariff.Count - 1) return 0;
                        foreach (Switchpoint sp in Tariff)
                        {
                            if (i == index) return sp.function;
                            i++;
                        }
                        return 0;
                    case 1:
                        if (index > Relay1.Count - 1) return 0;
                        foreach (Switchpoint sp in Relay1)
                        {
                            if (i == index) return sp.function;
                            i++;
                        }
                        return 0;
                    case 2:
                        if (index > Relay2.Count - 1) return 0;
                        foreach (Switchpoint sp in Relay2)
                        {
                            if (i == index) return sp.function;
                            i++;
                        }
                        return 0;
                    default:
                        return 0;
                }
            }

            /// <summary>
            /// A point matches only when both time and function are equal. The result is its
            /// position within its own sorted list, so it can be passed straight to RemoveAt with
            /// the matching list type.
            /// </summary>
            public int GetIndex(TimeSpan time, byte function)
            {
                int i = 0;

                if (function >= 1 && function <= 4)
                {
                    foreach (Switchpoint sp in Tariff)
                    {
                        if (time == sp.time && function == sp.function) return i;
                        i++;
                    }
                    return -1;
                }
                else
                if (function >= 5 && function <= 6)
                {
                    foreach (Switchpoint sp in Relay1)
                    {
                        if (time == sp.time && function == sp.function) return i;
                        i++;
                    }
                    return -1;
                }
                else
                if (function >= 7 && function <= 8)
                {
                    foreach (Switchpoint sp in Relay2)
                    {
                        if (time == sp.time && function == sp.function) return i;
                        i++;
                    }
                    return -1;
                }

                return -1;
            }

            /// <summary>
            /// The counter carries on across Tariff, then Relay1, then Relay2, and the first
            /// matching time wins. With three tariff points, a match at Relay1 position 1 returns
            /// 4, which is not a position inside any single list.
            /// </summary>
            public int GetIndex(TimeSpan time)
            {
                int i = 0;

                foreach (Switchpoint sp in Tariff)
                {
                    if (time == sp.time) return i;
                    i++;
                }
                foreach (Switchpoint sp in Relay1)
                {
                    if (time == sp.time) return i;
                    i++;
                }
                foreach (Switchpoint sp in Relay2)
                {
                    if (time == sp.time) return i;
                    i++;
                }
                return -1;
            }
        }

        public MeterDailySwitchpointControl()
        {
            this.InitializeComponent();
            SPs = new Switchpoints();

            // Labels for the four quarter-day positions; Paint draws label i at hour_point[i].
            hour_string = new string[4];
            hour_string[0] = "0";
            hour_string[1] = "6";
            hour_string[2] = "12";
            hour_string[3] = "18";

            // Assigned before the first InitRectsAndBrushs call; the TariffBorder and width
            // setters call it again after changing these fields.
            mTariffBorder = 5;
            mR1Width = 10;
            mR2Width = 10;

            mShowRelay1 = true;
            mShowRelay2 = true;

            // 120 lies inside the 80–180 range that ClockDiameter accepts.
            this.InitRectsAndBrushs(120);
            // Alpha 95 makes the grey outline partly transparent over the fills.
            penBorder = new Pen(Color.FromArgb(95, 127, 127, 127));

            mTimeT1 = new TimeSpan[100];
            mTimeT2 = new TimeSpan[100];
            mTimeT3 = new TimeSpan[100];
            mTimeT4 = new TimeSpan[100];

            mTimeR1on = new TimeSpan[100];
            mTimeR1off = new TimeSpan[100];
            mTimeR2on = new TimeSpan[100];
            mTimeR2off = new TimeSpan[100];
        }

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The pen and every brush field are owned by the control and released here; Paint
                // must not run after disposal.
                penBorder.Dispose();
                foreach (Brush b in new Brush[] { bgBrush, brushDefault, brushRelay1On, brushRelay1Off, brushRelay2On, brushRelay2Off, brushHour })
                    b.Dispose();
                foreach (Brush b in brushTariff)
                    b.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.ForeColor = System.Drawing.SystemColors.Control;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "MeterDailySwitchpointControl";
            this.Size = new System.Drawing.Size(128, 128);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MeterDailySwitchpointControl_Paint);
        }

        #endregion

        /// <summary>
        /// The setter does not invalidate, so a change shows only at the next repaint.
        /// </summary>
        public bool ShowRelay1
        {
            get { return mShowRelay1; }
            set { mShowRelay1 = value; }
        }

        public bool ShowRelay2
        {
            get { return mShowRelay2; }
            set { mShowRelay2 = value; }
        }
        /// <summary>
        /// Accepted only when below half the current diameter. With a 120 diameter the border may
        /// be 0–59; larger values are ignored without an error.
        /// </summary>
        public byte TariffBorder
        {
            get { return mTariffBorder; }
            set
            {
                if (value >= 0)
                {
                    if (value < mClockDiameter / 2)
                    {
                        mTariffBorder = value;
                        this.InitRectsAndBrushs(mClockDiameter);
                        this.Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// Any byte is accepted, including 0.
        /// </summary>
        public byte Relay2Width
        {
            get { return mR2Width; }
            set
            {
                if (value >= 0)
                {
                    mR2Width = value;
                    this.InitRectsAndBrushs(mClockDiameter);
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Reads and writes mR1Width; zero is rejected, unlike Relay2Width.
        /// </summary>
        public byte TariffWidth
        {
            get { return mR1Width; }
            set
            {
                if (value > 0)
                {
                    mR1Width = value;
                    this.InitRectsAndBrushs(mClockDiameter);
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Accepts 80 through 180 inclusive and ignores other values.
        /// </summary>
        public byte ClockDiameter
        {
            get { return mClockDiameter; }
            set
            {
                if (value > 79 && value < 181)
                {
                    this.InitRectsAndBrushs(value);
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Drawing order matters: background, hour labels, tariff ring, relay 1 ring, relay 2 ring,
        /// then outlines. Each later fill paints over earlier ones wherever their rectangles
        /// overlap.
        /// </summary>
        private void MeterDailySwitchpointControl_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;

            e.Graphics.FillEllipse(bgBrush, mClockRect);

            for (int i = 0; i < 4; i++)
            {
                g.DrawString(hour_string[i], this.Font, brushHour, (PointF)hour_point[i], StringFormat.GenericDefault);
            }

            // 360 / 24 is integer division, giving exactly 15 degrees per hour.
            float scale = 360 / 24;

            float[] angle = new float[SPs.getCount(0)];

            for (int i = 0; i < SPs.getCount(0); i++)
            {
                // GDI+ measures angles clockwise from the positive x-axis, so subtracting 90 puts
                // midnight at the top. For 06:30: 6 × 15 + 30 × 15 / 60 − 90 = 7.5 degrees.
                // Seconds are ignored.
                angle[i] = ((float)SPs.GetTime(0, (byte)i).Hours * scale) + ((float)SPs.GetTime(0, (byte)i).Minutes * scale / 60f) - 90f;
            }

            // With no tariff points the ring shows a single colour, the one chosen by
            // DefaultTariff.
            if (SPs.getCount(0) == 0)
            {
                if (DefaultTariff == 0) g.FillPie(brushTariff[0], mSPRect, 0, 360);
                if (DefaultTariff == 1) g.FillPie(brushTariff[1], mSPRect, 0, 360);
                if (DefaultTariff == 2) g.FillPie(brushTariff[2], mSPRect, 0, 360);
                if (DefaultTariff == 3) g.FillPie(brushTariff[3], mSPRect, 0, 360);
            }
            else
            {
                int i;
                // Each slice runs from point i to point i + 1 and is coloured by point i's
                // function; the sorted lists keep each sweep non-negative.
                for (i = 0; i < SPs.getCount(0) - 1; i++)
                {
                    g.FillPie(brushTariff[SPs.GetFunction(0, (byte)i) - 1], mSPRect, angle[i], angle[i + 1] - angle[i]);
                }
                // After the loop i is the last index, and this slice wraps through midnight to the
                // first point. With points at 06:00 (0°) and 18:00 (180°), it starts at 180 and
                // sweeps 360 − 180 + 0 = 180; with a single point, i is 0 and the sweep of 360
                // fills the whole ring.
                g.FillPie(brushTariff[SPs.GetFunction(0, (byte)i) - 1], mSPRect, angle[i], 360 - angle[i] + angle[0]);
            }

            // Same slicing as the tariff ring. Function 5 uses the off brush and any other stored
            // code (6) uses the on brush.
            if (mShowRelay1)
            {
                angle = new float[SPs.getCount(1)];

                for (int i = 0; i < SPs.getCount(1); i++)
                {
                    angle[i] = ((float)SPs.GetTime(1, (byte)i).Hours * scale) + ((float)SPs.GetTime(1, (byte)i).Minutes * scale / 60f) - 90f;
                }

                if (SPs.getCount(1) == 0)
                {
                    if (DefaultR1State == 0) g.FillPie(brushRelay1Off, mR1Rect, 0, 360);
                    if (DefaultR1State == 1) g.FillPie(brushRelay1On, mR1Rect, 0, 360);
                }
                else
                {
                    int i;
                    for (i = 0; i < SPs.getCount(1) - 1; i++)
                    {
                        if (SPs.GetFunction(1, (byte)i) == 5)
                        {
                            g.FillPie(brushRelay1Off, mR1Rect, angle[i], angle[i + 1] - angle[i]);
                        }
                        else
                        {
                            g.FillPie(brushRelay1On, mR1Rect, angle[i], angle[i + 1] - angle[i]);
                        }
                    }
                    if (SPs.GetFunction(1, (byte)i) == 5)
                    {
                        g.FillPie(brushRelay1Off, mR1Rect, angle[i], 360 - angle[i] + angle[0]);
                    }
                    else
                    {
                        g.FillPie(brushRelay1On, mR1Rect, angle[i], 360 - angle[i] + angle[0]);
                    }
                }
            }

            // Same slicing again. Function 7 uses the off brush and any other stored code (8) uses
            // the on brush.
            if (mShowRelay2)
            {
                angle = new float[SPs.getCount(2)];

                for (int i = 0; i < SPs.getCount(2); i++)
                {
                    angle[i] = ((float)SPs.GetTime(2, (byte)i).Hours * scale) + ((float)SPs.GetTime(2, (byte)i).Minutes * scale / 60f) - 90f;
                }

                if (SPs.getCount(2) == 0)
                {
                    if (DefaultR2State == 0) g.FillPie(brushRelay2Off, mR2Rect, 0, 360);
                    if (DefaultR2State == 1) g.FillPie(brushRelay2On, mR2Rect, 0, 360);
                }
                else
                {
                    int i;
                    for (i = 0; i < SPs.getCount(2) - 1; i++)
                    {
                        if (SPs.GetFunction(2, (byte)i) == 7)
                        {
                            g.FillPie(brushRelay2Off, mR2Rect, angle[i], angle[i + 1] - angle[i]);
                        }
                        else
                        {
                            g.FillPie(brushRelay2On, mR2Rect, angle[i], angle[i + 1] - angle[i]);
                        }
                    }
                    if (SPs.GetFunction(2, (byte)i) == 7)
                    {
                        g.FillPie(brushRelay2Off, mR2Rect, angle[i], 360 - angle[i] + angle[0]);
                    }
                    else
                    {
                        g.FillPie(brushRelay2On, mR2Rect, angle[i], 360 - angle[i] + angle[0]);
                    }
                }
            }

            // Outlines are drawn last so they stay visible on top of every fill; hidden relay
            // rings get no outline.
            g.DrawEllipse(penBorder, mClockRect);
            g.DrawEllipse(penBorder, mSPRect);
            if (mShowRelay1) g.DrawEllipse(penBorder, mR1Rect);
            if (mShowRelay2) g.DrawEllipse(penBorder, mR2Rect);

        }
    }
}
