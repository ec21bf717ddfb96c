/*
 * Drives the main form on its own STA thread after preparing a config folder, a login file, stored
 * messages and an unreachable API, then checks what the panes show, the clipboard and what is
 * stored after close. A separate test checks badge image sizes from UIResource.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using barrage.data;
using barrage.model;
using barrage.utils;
using Cydenix.Service;
using Xunit;

namespace barrage.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void BadgesLoadInTheSizesOfTheirTables()
        {
            // Sizes are asserted at font size 15 and the size is set back to 11 afterwards, since
            // UIResource is shared static state.
            UIResource.setFontSize(15);
            Assert.Equal(new Size(36, 20), UIResource.getLevelLogo(55).Size);
            Assert.Equal(new Size(20, 20), UIResource.getVIP().Size);
            Assert.Equal(new Size(20, 20), UIResource.getGuard().Size);
            Assert.Equal(new Size(20, 20), UIResource.getNobileLevelLogo(5).Size);
            // Nobility level 6 has no image, so null comes back.
            Assert.Null(UIResource.getNobileLevelLogo(6));
            UIResource.setFontSize(11);
        }

        [Fact]
        public void OpensWithTheStoredRoomAndSavesOnClose()
        {
            // The form keeps its data in obs-studio under the config folder.
            var config = Paths.NewFolder();
            // XDG_CONFIG_HOME points the form at the temporary folder; data.ini logs user 5 in to
            // room 7.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
            var folder = Path.Combine(config, "obs-studio");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "data.ini"),
                "[root]\nisLogin=true\nuser_id=5\nsession_key=sk\nlive_room_id=7\nuser_secret_key=usk\n");
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            RRMessageService.Init(Path.Combine(folder, "msg.db"));
            // Both stored messages belong to room 7, so they should appear in the panes when the
            // form opens.
            RRMessageService.SaveAllMessage(new List<RRMessage>
            {
                new RRMessage {roomId = 7, msgType = MSGTYPE.COMMENT, userName = "ann", objectId = 21, objectDescription = "stored hi"},
                new RRMessage {roomId = 7, msgType = MSGTYPE.GIFT, userName = "bob", objectId = 31, objectDescription = "rose", count = 5}
            });
            // No live API answers here.
            FenteVanApi.ApiUrl = "http://127.0.0.1:9/";

            string comments = null, gifts = null, copied = null;
            // WinForms and the clipboard need a single-threaded apartment; the test joins the
            // thread before asserting, so the strings are read only after it has ended.
            var ui = new Thread(() =>
            {
                // Set first so the test can confirm that opening the form leaves the clipboard
                // unchanged.
                Clipboard.SetText("copied by the user");
                var form = new mainForm(14);
                form.Show();
                Application.DoEvents();
                comments = form.Controls["commentTextBox"].Text;
                gifts = form.Controls["giftTextBox"].Text;
                copied = Clipboard.GetText();
                // A new comment is queued and drained before Close, so saving on close must store
                // it after the two loaded ones.
                AppData.addCommentMsg(9000, 11, "ann", 22, "new", 3, 0, 0);
                AppData.getAllData();
                form.Close();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();

            Assert.Contains("ann", comments);
            Assert.Contains("stored hi", comments);
            // The gift line reads sender, 送了, gift name, ×, count.
            Assert.Contains("bob送了rose×5", gifts);
            Assert.Equal("copied by the user", copied);
            // Order: the two stored messages, then "new" from this session.
            Assert.Equal(new[] {"stored hi", "rose", "new"},
                RRMessageService.GetAllMessage(7).Select(m => m.objectDescription));
        }
    }
}
