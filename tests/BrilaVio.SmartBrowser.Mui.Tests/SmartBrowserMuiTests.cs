/*
 * Checks the part's text lookup and its form captioning. A known code gives the part's text, and
 * an unknown code gives the default passed in. SetControlsText finds a label nested in a panel by
 * its Name, while a label whose name is not a table code keeps its text.
 */
using System.Windows.Forms;
using Xunit;

namespace BrilaVio.SmartBrowser.Mui.Tests
{
    public class SmartBrowserMuiTests
    {
        [Fact]
        public void GetString_GivesThePartsOwnTextOrTheDefault()
        {
            Assert.Equal("Smart Browser", SmartBrowserMui.GetString("smartBrowserCaption"));
            Assert.Equal("Fallback", SmartBrowserMui.GetString("noSuchCode", "Fallback"));
        }

        [Fact]
        public void SetControlsText_SetsNestedCaptionsFoundInTheTableAndLeavesTheOthers()
        {
            using (var form = new Form())
            {
                var panel = new Panel { Name = "panelMain" };
                var caption = new Label { Name = "smartBrowserCaption", Text = "label1" };
                var other = new Label { Name = "labelOther", Text = "Keep" };
                panel.Controls.Add(caption);
                form.Controls.Add(panel);
                form.Controls.Add(other);

                SmartBrowserMui.SetControlsText(form);

                Assert.Equal("Smart Browser", caption.Text);
                Assert.Equal("Keep", other.Text);
            }
        }
    }
}
