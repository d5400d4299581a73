/*
 * Keeps six analog clocks moving: the timer that the designer enables calls timer1_Tick, which
 * calls RunAnalogClock to set each clock's Time to the current UTC time plus a fixed hour offset.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TALTETRA.Component.Framework;
using TALTETRA.Component.Framework.Base;

namespace TALTETRA.Component.MainFrame
{
    public partial class clock : CBaseForm
    {
        public clock()
        {
            // Creates the clocks and the timer, so it must run before any tick.
            InitializeComponent();
        }
        // thiết lập giờ cho các đồng hồ

        private void RunAnalogClock()
        {
            // Each clock reads DateTime.UtcNow on its own, so UTC 03:00 shows 12:00 on Tokyo (+9).
            // Any exception is swallowed, and the clocks after it keep their old time until the
            // next tick.
            try
            {
                //UTC 
                clockUTC.Time = DateTime.UtcNow;
                //Giờ HN
                clockHanoi.Time = DateTime.UtcNow.AddHours(7);
                // Giờ Paris
                clockParis.Time = DateTime.UtcNow.AddHours(1);
                // Giờ Tokyo
                clockTokyo.Time = DateTime.UtcNow.AddHours(9);
                // Gio New York
                clockNewYork.Time = DateTime.UtcNow.AddHours(-4);
                // Gio Beijing
                clockSeoul.Time = DateTime.UtcNow.AddHours(8);
            }
            catch
            {

            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            RunAnalogClock();
        }
    }
}
