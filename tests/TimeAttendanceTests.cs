using System;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace TALTETRA.Tests
{
    public class IOApprovalTests
    {
        [Fact]
        public void Smoke()
        {
            foreach (string c in new[] { "IOApproval", "ImportWorkingSchedule", "ModifyTAData" })
            {
                Form f = null;
                var shown = TestSupport.Answer(() => f = TestSupport.Open<Form>("TALTETRA.TimeAttendance", c), DialogResult.OK);
                Assert.Equal(c, string.Join("|", shown) + c);
                Assert.Equal(c, f.Text);
                f.Close();
            }
        }
    }
}
