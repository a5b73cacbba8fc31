/*
 * Signs in through the main window and checks what follows. A wrong password shows "Incorrect
 * Password" and opens no firm chooser. The right one opens CHOOSEFIRM, where Return on its grid
 * picks the firm, so the title carries firm, running date and session, and CurrentDate opens. Each
 * test first empties the kept message texts so it asserts only its own, and closes its main window
 * at the end.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POS.Tests
{
    /// <summary>
    /// The start: the main window signs the user in, CHOOSEFIRM puts firm and session into its
    /// title, and CurrentDate opens for the running date.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// Shows a new main window and pumps so its Load runs before the fields are filled, then
        /// clicks sign in and pumps again so a chooser or message box is up before the caller
        /// looks. Unlike Ui.SignIn, it takes any user and password and stops before a firm is
        /// picked.
        /// </summary>
        static Login SignIn(string user, string password)
        {
            Login main = Ui.Run(() => { var f = new Login(); f.Show(); return f; });
            Ui.Pump();
            Ui.Run(() =>
            {
                Ui.Find<TextBox>(main, "txtUserId").Text = user;
                Ui.Find<TextBox>(main, "txtPassword").Text = password;
                Ui.Find<Button>(main, "btnSignIn").PerformClick();
            });
            Ui.Pump();
            return main;
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Ui.TakeMessages();
            Login main = SignIn("admin", "wrong");
            Assert.Contains("Incorrect Password", Ui.TakeMessages());
            // OpenForm gives the last open CHOOSEFIRM or null, so null means the refusal opened
            // none.
            Assert.Null(Ui.Run(() => Ui.OpenForm<CHOOSEFIRM>()));
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void SignInChoosesFirmAndOpensRunningDate()
        {
            Ui.TakeMessages();
            Login main = SignIn("admin", "admin");
            CHOOSEFIRM choose = Ui.Run(() => Ui.OpenForm<CHOOSEFIRM>());
            Assert.NotNull(choose);
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(choose, "dgvFirm");
                Assert.True(grid.Rows.Count > 0);
                grid.Rows[0].Cells[0].Selected = true;
                grid.Rows[0].Cells[1].Selected = true;
                Ui.Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Ui.Pump();
            string title = Ui.Run(() => main.Text);
            // The title must end with "--" and two four-digit numbers joined by a hyphen, the
            // session.
            Assert.Matches(@"-> MY COMPANY-@-Running Date ->\d\d/\d\d/\d{4} .*--\d{4}-\d{4}$", title);
            Assert.NotNull(Ui.Run(() => main.MdiChildren.OfType<CurrentDate>().FirstOrDefault()));
            Assert.True(Ui.Run(() => main.MainMenuStrip.Enabled));
            Assert.Empty(Ui.TakeMessages());
            Ui.Run(() => main.Close());
        }

        [Fact]
        public void FirmIsChosenFromTheOneCellClicked()
        {
            Ui.TakeMessages();
            Login main = SignIn("admin", "admin");
            CHOOSEFIRM choose = Ui.Run(() => Ui.OpenForm<CHOOSEFIRM>());
            Ui.Run(() =>
            {
                var grid = Ui.Find<DataGridView>(choose, "dgvFirm");
                // Only the first cell stays selected, so the firm must come from that one cell.
                grid.ClearSelection();
                grid.Rows[0].Cells[0].Selected = true;
                Ui.Call(choose, "dgvFirm_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Ui.Pump();
            Assert.Matches(@"-> MY COMPANY-@-Running Date ->.*--\d{4}-\d{4}$", Ui.Run(() => main.Text));
            Assert.NotNull(Ui.Run(() => main.MdiChildren.OfType<CurrentDate>().FirstOrDefault()));
            Ui.TakeMessages();
            Ui.Run(() => main.Close());
        }
    }
}
