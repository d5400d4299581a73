using System;
using System.Drawing;
using System.Windows.Forms;
using AnalogClock;

namespace TALTETRA.Component.MainFrame
{
    partial class clock
    {
        private Panel pnlClock;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(clock));
            this.pnlClock = new System.Windows.Forms.Panel();
            this.clockTokyo = new AnalogClock.AnalogClock();
            this.clockSeoul = new AnalogClock.AnalogClock();
            this.clockNewYork = new AnalogClock.AnalogClock();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.clockUTC = new AnalogClock.AnalogClock();
            this.clockParis = new AnalogClock.AnalogClock();
            this.clockHanoi = new AnalogClock.AnalogClock();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pnlClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlClock
            // 
            this.pnlClock.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlClock.BackColor = System.Drawing.Color.Transparent;
            this.pnlClock.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pnlClock.BackgroundImage")));
            this.pnlClock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pnlClock.Controls.Add(this.clockTokyo);
            this.pnlClock.Controls.Add(this.clockSeoul);
            this.pnlClock.Controls.Add(this.clockNewYork);
            this.pnlClock.Controls.Add(this.label4);
            this.pnlClock.Controls.Add(this.label7);
            this.pnlClock.Controls.Add(this.label5);
            this.pnlClock.Controls.Add(this.label2);
            this.pnlClock.Controls.Add(this.label3);
            this.pnlClock.Controls.Add(this.label1);
            this.pnlClock.Controls.Add(this.clockUTC);
            this.pnlClock.Controls.Add(this.clockParis);
            this.pnlClock.Controls.Add(this.clockHanoi);
            this.pnlClock.Location = new System.Drawing.Point(0, -1);
            this.pnlClock.Name = "pnlClock";
            this.pnlClock.Size = new System.Drawing.Size(869, 732);
            this.pnlClock.TabIndex = 2;
            // 
            // clockTokyo
            // 
            this.clockTokyo.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockTokyo.DrawHourHand = true;
            this.clockTokyo.DrawHourHandShadow = true;
            this.clockTokyo.DrawMinuteHand = true;
            this.clockTokyo.DrawMinuteHandShadow = true;
            this.clockTokyo.DrawNumerals = false;
            this.clockTokyo.DrawSecondHand = true;
            this.clockTokyo.DropShadowColor = System.Drawing.Color.Black;
            this.clockTokyo.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockTokyo.FaceColorHigh = System.Drawing.Color.Red;
            this.clockTokyo.FaceColorLow = System.Drawing.Color.Crimson;
            this.clockTokyo.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.clockTokyo.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockTokyo.FaceImage")));
            this.clockTokyo.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.clockTokyo.HourHandColor = System.Drawing.Color.Gold;
            this.clockTokyo.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockTokyo.Location = new System.Drawing.Point(501, 3);
            this.clockTokyo.MinuteHandColor = System.Drawing.Color.Gold;
            this.clockTokyo.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockTokyo.MinuteHandTickStyle = AnalogClock.TickStyle.None;
            this.clockTokyo.Name = "clockTokyo";
            this.clockTokyo.NumeralColor = System.Drawing.Color.WhiteSmoke;
            this.clockTokyo.RimColorHigh = System.Drawing.Color.MidnightBlue;
            this.clockTokyo.RimColorLow = System.Drawing.Color.Gainsboro;
            this.clockTokyo.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockTokyo.SecondHandColor = System.Drawing.Color.Tomato;
            this.clockTokyo.SecondHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockTokyo.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockTokyo.SecondHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockTokyo.Size = new System.Drawing.Size(166, 166);
            this.clockTokyo.TabIndex = 10;
            this.clockTokyo.Time = new System.DateTime(((long)(0)));
            // 
            // clockSeoul
            // 
            this.clockSeoul.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockSeoul.DrawHourHand = true;
            this.clockSeoul.DrawHourHandShadow = true;
            this.clockSeoul.DrawMinuteHand = true;
            this.clockSeoul.DrawMinuteHandShadow = true;
            this.clockSeoul.DrawNumerals = false;
            this.clockSeoul.DrawRim = false;
            this.clockSeoul.DrawSecondHand = true;
            this.clockSeoul.DropShadowColor = System.Drawing.Color.Black;
            this.clockSeoul.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockSeoul.FaceColorHigh = System.Drawing.Color.Red;
            this.clockSeoul.FaceColorLow = System.Drawing.Color.Crimson;
            this.clockSeoul.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.clockSeoul.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockSeoul.FaceImage")));
            this.clockSeoul.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.clockSeoul.HourHandColor = System.Drawing.Color.Gainsboro;
            this.clockSeoul.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockSeoul.Location = new System.Drawing.Point(658, 3);
            this.clockSeoul.MinuteHandColor = System.Drawing.Color.WhiteSmoke;
            this.clockSeoul.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockSeoul.MinuteHandTickStyle = AnalogClock.TickStyle.None;
            this.clockSeoul.Name = "clockSeoul";
            this.clockSeoul.NumeralColor = System.Drawing.Color.WhiteSmoke;
            this.clockSeoul.RimColorHigh = System.Drawing.Color.RosyBrown;
            this.clockSeoul.RimColorLow = System.Drawing.Color.Black;
            this.clockSeoul.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockSeoul.SecondHandColor = System.Drawing.Color.Tomato;
            this.clockSeoul.SecondHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockSeoul.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockSeoul.SecondHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockSeoul.Size = new System.Drawing.Size(166, 166);
            this.clockSeoul.TabIndex = 17;
            this.clockSeoul.Time = new System.DateTime(((long)(0)));
            // 
            // clockNewYork
            // 
            this.clockNewYork.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockNewYork.DrawHourHand = true;
            this.clockNewYork.DrawHourHandShadow = true;
            this.clockNewYork.DrawMinuteHand = true;
            this.clockNewYork.DrawMinuteHandShadow = true;
            this.clockNewYork.DrawNumerals = false;
            this.clockNewYork.DrawSecondHand = true;
            this.clockNewYork.DropShadowColor = System.Drawing.Color.RosyBrown;
            this.clockNewYork.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockNewYork.FaceColorHigh = System.Drawing.Color.Red;
            this.clockNewYork.FaceColorLow = System.Drawing.Color.Crimson;
            this.clockNewYork.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.clockNewYork.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockNewYork.FaceImage")));
            this.clockNewYork.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            this.clockNewYork.HourHandColor = System.Drawing.Color.Gainsboro;
            this.clockNewYork.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockNewYork.Location = new System.Drawing.Point(342, 3);
            this.clockNewYork.MinuteHandColor = System.Drawing.Color.WhiteSmoke;
            this.clockNewYork.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockNewYork.MinuteHandTickStyle = AnalogClock.TickStyle.None;
            this.clockNewYork.Name = "clockNewYork";
            this.clockNewYork.NumeralColor = System.Drawing.Color.WhiteSmoke;
            this.clockNewYork.RimColorHigh = System.Drawing.Color.RosyBrown;
            this.clockNewYork.RimColorLow = System.Drawing.Color.Black;
            this.clockNewYork.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockNewYork.SecondHandColor = System.Drawing.Color.Tomato;
            this.clockNewYork.SecondHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockNewYork.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockNewYork.SecondHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockNewYork.Size = new System.Drawing.Size(166, 166);
            this.clockNewYork.TabIndex = 15;
            this.clockNewYork.Time = new System.DateTime(((long)(0)));
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(376, 654);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 14;
            this.label4.Text = "Hà Nội";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(697, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 23);
            this.label7.TabIndex = 12;
            this.label7.Text = "Beijing";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(380, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(100, 23);
            this.label5.TabIndex = 12;
            this.label5.Text = "New york";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(216, 159);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 23);
            this.label2.TabIndex = 12;
            this.label2.Text = "Paris";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(537, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 23);
            this.label3.TabIndex = 13;
            this.label3.Text = "Tokyo";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(77, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 23);
            this.label1.TabIndex = 11;
            this.label1.Text = "UTC/GMT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clockUTC
            // 
            this.clockUTC.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockUTC.DrawHourHand = true;
            this.clockUTC.DrawHourHandShadow = true;
            this.clockUTC.DrawMinuteHand = true;
            this.clockUTC.DrawMinuteHandShadow = true;
            this.clockUTC.DrawNumerals = false;
            this.clockUTC.DrawRim = false;
            this.clockUTC.DrawSecondHand = true;
            this.clockUTC.DropShadowColor = System.Drawing.Color.Black;
            this.clockUTC.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockUTC.FaceColorHigh = System.Drawing.Color.RoyalBlue;
            this.clockUTC.FaceColorLow = System.Drawing.Color.SkyBlue;
            this.clockUTC.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.clockUTC.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockUTC.FaceImage")));
            this.clockUTC.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clockUTC.HourHandColor = System.Drawing.Color.Gainsboro;
            this.clockUTC.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockUTC.Location = new System.Drawing.Point(26, 0);
            this.clockUTC.MinuteHandColor = System.Drawing.Color.WhiteSmoke;
            this.clockUTC.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockUTC.MinuteHandTickStyle = AnalogClock.TickStyle.None;
            this.clockUTC.Name = "clockUTC";
            this.clockUTC.NumeralColor = System.Drawing.Color.WhiteSmoke;
            this.clockUTC.RimColorHigh = System.Drawing.Color.RoyalBlue;
            this.clockUTC.RimColorLow = System.Drawing.Color.SkyBlue;
            this.clockUTC.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockUTC.SecondHandColor = System.Drawing.Color.Tomato;
            this.clockUTC.SecondHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockUTC.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockUTC.SecondHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockUTC.Size = new System.Drawing.Size(166, 166);
            this.clockUTC.TabIndex = 8;
            this.clockUTC.Time = new System.DateTime(((long)(0)));
            // 
            // clockParis
            // 
            this.clockParis.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockParis.DrawHourHand = true;
            this.clockParis.DrawHourHandShadow = false;
            this.clockParis.DrawMinuteHand = true;
            this.clockParis.DrawMinuteHandShadow = false;
            this.clockParis.DrawNumerals = false;
            this.clockParis.DrawSecondHand = true;
            this.clockParis.DrawSecondHandShadow = false;
            this.clockParis.DropShadowColor = System.Drawing.Color.Black;
            this.clockParis.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockParis.FaceColorHigh = System.Drawing.Color.RoyalBlue;
            this.clockParis.FaceColorLow = System.Drawing.Color.SkyBlue;
            this.clockParis.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.clockParis.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockParis.FaceImage")));
            this.clockParis.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clockParis.HourHandColor = System.Drawing.Color.LightGoldenrodYellow;
            this.clockParis.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockParis.Location = new System.Drawing.Point(183, 0);
            this.clockParis.MinuteHandColor = System.Drawing.Color.WhiteSmoke;
            this.clockParis.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockParis.MinuteHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockParis.Name = "clockParis";
            this.clockParis.NumeralColor = System.Drawing.Color.WhiteSmoke;
            this.clockParis.RimColorHigh = System.Drawing.Color.MidnightBlue;
            this.clockParis.RimColorLow = System.Drawing.Color.Gainsboro;
            this.clockParis.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockParis.SecondHandColor = System.Drawing.Color.Yellow;
            this.clockParis.SecondHandDropShadowColor = System.Drawing.Color.Khaki;
            this.clockParis.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockParis.SecondHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockParis.Size = new System.Drawing.Size(166, 166);
            this.clockParis.TabIndex = 9;
            this.clockParis.Time = new System.DateTime(((long)(0)));
            this.clockParis.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // 
            // clockHanoi
            // 
            this.clockHanoi.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.clockHanoi.DrawHourHand = true;
            this.clockHanoi.DrawHourHandShadow = true;
            this.clockHanoi.DrawMinuteHand = true;
            this.clockHanoi.DrawMinuteHandShadow = true;
            this.clockHanoi.DrawSecondHand = true;
            this.clockHanoi.DropShadowColor = System.Drawing.Color.Black;
            this.clockHanoi.DropShadowOffset = new System.Drawing.Point(0, 0);
            this.clockHanoi.FaceColorHigh = System.Drawing.Color.DimGray;
            this.clockHanoi.FaceColorLow = System.Drawing.Color.LightGray;
            this.clockHanoi.FaceGradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.clockHanoi.FaceImage = ((System.Drawing.Image)(resources.GetObject("clockHanoi.FaceImage")));
            this.clockHanoi.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clockHanoi.HourHandColor = System.Drawing.Color.Green;
            this.clockHanoi.HourHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockHanoi.Location = new System.Drawing.Point(200, 199);
            this.clockHanoi.MinuteHandColor = System.Drawing.Color.Green;
            this.clockHanoi.MinuteHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockHanoi.MinuteHandTickStyle = AnalogClock.TickStyle.Primary;
            this.clockHanoi.Name = "clockHanoi";
            this.clockHanoi.NumeralColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.clockHanoi.RimColorHigh = System.Drawing.Color.DimGray;
            this.clockHanoi.RimColorLow = System.Drawing.Color.LightGray;
            this.clockHanoi.RimGradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.clockHanoi.SecondHandColor = System.Drawing.Color.Tomato;
            this.clockHanoi.SecondHandDropShadowColor = System.Drawing.Color.Gray;
            this.clockHanoi.SecondHandEndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.clockHanoi.SecondHandTickStyle = AnalogClock.TickStyle.None;
            this.clockHanoi.Size = new System.Drawing.Size(452, 452);
            this.clockHanoi.TabIndex = 7;
            this.clockHanoi.Time = new System.DateTime(((long)(0)));
            this.clockHanoi.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // clock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(863, 730);
            this.Controls.Add(this.pnlClock);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "clock";
            this.Opacity = 0.9D;
            this.Text = "Home - clock";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlClock.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Label label4;
        private Label label2;
        private Label label3;
        private Label label1;
        private AnalogClock.AnalogClock clockUTC;
        private AnalogClock.AnalogClock clockParis;
        private AnalogClock.AnalogClock clockTokyo;
        private AnalogClock.AnalogClock clockHanoi;
        private Timer timer1;
        private AnalogClock.AnalogClock clockSeoul;
        private AnalogClock.AnalogClock clockNewYork;
        private Label label7;
        private Label label5;
    }
}
