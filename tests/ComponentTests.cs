/*
 * Tests of the screen framework. ProbeForm derives from CCommonForm and logs each override the
 * framework calls into Calls, and the tests assert on that log. Screens are opened by assembly and
 * class name through TestSupport.Open. The tests check the hand-over order at opening, and the
 * Save button's gate on DirtyData and OnValidate. They also check that the command bar of real
 * screens lies along the bottom with every visible button clickable, and that UIMessage fills
 * captions.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TALTETRA.Component;
using TALTETRA.Component.Framework;
using Xunit;

namespace TALTETRA.Tests
{
    /// <summary>A screen that records what the form manager and the command bar do to it.</summary>
    public class ProbeForm : CCommonForm
    {
        /// <summary>
        /// Entries are added in call order. The InitializeData entry carries UserID and whether
        /// DBEngine was already set, so one string checks both.
        /// </summary>
        public List<string> Calls = new List<string>();
        /// <summary>
        /// Returned by OnValidate, so a test can make validation fail.
        /// </summary>
        public bool Valid = true;

        public override bool InitializeData() { Calls.Add("InitializeData:" + UserID + ":" + (DBEngine != null)); return true; }
        public override void SetData(object objParam) { Calls.Add("SetData:" + objParam); }
        public override bool OnValidate() { Calls.Add("OnValidate"); return Valid; }
        public override bool Commit() { Calls.Add("Commit"); return true; }
    }

    public class ComponentTests
    {
        [Fact]
        public void ManagerHandsTheFormItsEngineUserAndParameter()
        {
            ProbeForm form = TestSupport.Open<ProbeForm>("TALTETRA.Tests", "ProbeForm", "Probe caption");
            // InitializeData runs first, with user 1 and an engine already set. SetData follows,
            // with the caption passed to Open as its argument.
            Assert.Equal(new[] { "InitializeData:1:True", "SetData:Probe caption" }, form.Calls.ToArray());
            Assert.True(form.IsMdiChild);
            form.Close();
        }

        [Fact]
        public void SaveValidatesThenCommitsAndFailingValidationStopsIt()
        {
            ProbeForm form = TestSupport.Open<ProbeForm>("TALTETRA.Tests", "ProbeForm");
            form.Calls.Clear();
            // With DirtyData false, Save calls neither OnValidate nor Commit.
            TestSupport.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnFWSave").PerformClick();
            Assert.Empty(form.Calls);

            form.DirtyData = true;
            form.Valid = false;
            TestSupport.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnFWSave").PerformClick();
            // Failing validation stops before Commit and leaves DirtyData true. Once validation
            // passes, Commit runs and DirtyData is cleared.
            Assert.Equal(new[] { "OnValidate" }, form.Calls.ToArray());
            Assert.True(form.DirtyData);

            form.Valid = true;
            form.Calls.Clear();
            TestSupport.Field<DevExpress.XtraEditors.SimpleButton>(form, "btnFWSave").PerformClick();
            Assert.Equal(new[] { "OnValidate", "Commit" }, form.Calls.ToArray());
            Assert.False(form.DirtyData);
            form.Close();
        }

        [Theory]
        [InlineData("TALTETRA.MasterData", "OvertimeSetting")]
        [InlineData("TALTETRA.DeclareSI", "SI3AApproval")]
        [InlineData("TALTETRA.Recruitment", "InterviewResult")]
        public void TheCommandBarLiesAlongTheBottomAndEachOfItsButtonsTakesAClick(string strAssembly, string strScreen)
        {
            Form form = TestSupport.Open<Form>(strAssembly, strScreen, strScreen);
            try
            {
                Panel bar = TestSupport.Field<Panel>(form, "pnlFWCommand");
                Label line = TestSupport.Field<Label>(form, "lblFWDecorateingLine");
                // The bar must span the client width and sit just above the decorating line, which
                // must end at the client bottom. For example, with a client height of 500, a bar
                // of 40 and a line of 2, the bar's top is 458.
                Assert.Equal(new System.Drawing.Rectangle(0, form.ClientSize.Height - bar.Height - line.Height, form.ClientSize.Width, bar.Height), bar.Bounds);
                Assert.Equal(form.ClientSize.Height, line.Bottom);
                foreach (string strButton in new[] { "btnFWAdd", "btnFWSave", "btnFWDelete", "btnFWReset", "btnExport", "btnFWClose" })
                {
                    Control button = TestSupport.Field<Control>(form, strButton);
                    if (!button.Visible) continue;
                    // Each visible button's centre is mapped into form coordinates. The loop then
                    // descends through nested containers, skipping invisible controls, until it
                    // reaches the button or null. Any other control found on top means the button
                    // is covered.
                    System.Drawing.Point center = form.PointToClient(button.PointToScreen(new System.Drawing.Point(button.Width / 2, button.Height / 2)));
                    Control hit = form.GetChildAtPoint(center, GetChildAtPointSkip.Invisible);
                    while (hit != null && hit != button) hit = hit.GetChildAtPoint(hit.PointToClient(form.PointToScreen(center)), GetChildAtPointSkip.Invisible);
                    Assert.True(hit == button, strScreen + ": " + strButton + " is covered");
                }
            }
            finally { TestSupport.Answer(() => form.Close(), DialogResult.OK); }
        }

        [Fact]
        public void LoadLableNameCaptionsKnownNamesAndLeavesOthers()
        {
            object db = TestSupport.Db;
            GroupBox box = new GroupBox { Name = "NoSuchCaption", Text = "kept" };
            Button inner = new Button { Name = "btnFWSave", Text = "x" };
            box.Controls.Add(inner);
            Form form = new Form();
            form.Controls.Add(box);
            Control.ControlCollection controls = form.Controls;
            // The walk reaches the button nested in the group box and sets its caption to "Save".
            // The group box's name has no caption, so its text stays "kept", and an unknown
            // message key comes back unchanged.
            UIMessage.LoadLableName(ref controls);
            Assert.Equal("kept", box.Text);
            Assert.Equal("Save", inner.Text);
            Assert.Equal("NO_SUCH_KEY", UIMessage.Get_Message("NO_SUCH_KEY"));
        }
    }
}
