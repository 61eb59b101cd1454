using System;
using System.Windows.Forms;
using EvtaNo.BNCSUI;
using Xunit;

namespace TraderWorkstation.Tests
{
    // The screens laid out through their embedded .resx (ComponentResourceManager) and the texts of rsPelvaTec.
    [Collection("Part011")]
    public class Part011_Resources_Tests
    {
        [Fact]
        public void TheMainWindowConstructsWithItsMenuTexts()
        {
            Assert.True(clsMain.SetApplicationValues(AppDomain.CurrentDomain.BaseDirectory));
            using (frmMDI mdi = new frmMDI())
            {
                ToolStripMenuItem access = (ToolStripMenuItem)mdi.MainMenuStrip.Items["mnuAccess"];
                Assert.Equal("Access", access.Text);
                // the caption is the client login state that the item's click reads
                Assert.Equal("&Client Authentication", mdi.GetCliAuthMenuText());
            }
        }
    }
}
