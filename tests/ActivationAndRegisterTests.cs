/*
 * Checks two outside boundaries of the font manager: the generated activation web-service client
 * against the local refusing server, and the Register checkbox of a font control together with
 * FontControl's AddFontResourceA and RemoveFontResourceA calls.
 */
using System;
using System.Net;
using System.Windows.Forms;
using FontEXPRO;
using FontEXPRO.mideriawebservice;
using Xunit;

namespace Tests
{
    public class ActivationAndRegisterTests
    {
        [Fact]
        public void ActivationClientIsRefusedByTheServerAtItsSettingsUrl()
        {
            activation client = new activation();
            Assert.StartsWith("http://localhost:", client.Url);
            // The server starts on the client's own Url, so the test follows whatever address the
            // client's settings name, and the StartsWith check above keeps that address local.
            HttpListener server = ActivationServer.ActivationServer.Start(client.Url);
            try
            {
                Assert.Empty(client.GetSerials());
                Assert.Equal(0, client.AddSerial("SERIAL", "FontEXPRO"));
                Assert.Equal(0, client.ActivateProduct("SERIAL"));
            }
            finally
            {
                // Closing the listener makes GetContext throw in the server's background thread,
                // and that thread then leaves its loop.
                server.Close();
            }
        }

        [Fact]
        public void RegisterCheckBoxTicksAndUnticks()
        {
            using (MainForm form = Ui.ShowWindowsFonts())
            {
                FontControl font = Ui.Fonts(form)[0];
                CheckBox register = Ui.Get<CheckBox>(font, "RegisterInTable");
                // Ticking and then unticking must not throw; nothing else about the box is
                // asserted.
                register.Checked = true;
                register.Checked = false;
                // The font's own file is expected to give 1, and a name with .missing appended,
                // which names no file, is expected to give 0.
                Assert.Equal(1, FontControl.AddFontResourceA(font.Filename));
                Assert.Equal(0, FontControl.RemoveFontResourceA(font.Filename + ".missing"));
            }
        }
    }
}
