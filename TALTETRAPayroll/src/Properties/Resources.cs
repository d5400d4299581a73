namespace TALTETRA.Payroll.Properties
{
    /// <summary>The part's images; update16x16 is a blank placeholder.</summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap update16x16
        {
            get { return new System.Drawing.Bitmap(16, 16); }
        }
    }
}
