/*
 * xUnit tests that build and show a real Form1 and then read its private control fields through
 * reflection. The first checks the starting state of the login screen. The second opens the
 * sign-up screen, shrinks the window until the fields scroll, then widens it and checks the
 * centering done by the resize handler. The third raises the Get API Key link's click and records
 * the title of the dialog that appears.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using WinFormsApp1;
using Xunit;

namespace WinFormsApp1.Tests
{
    public class Form1Tests
    {
        /// <summary>
        /// Reads a private instance field by its exact name. A misspelled name makes GetField
        /// return null, so GetValue throws; a wrong T throws on the cast.
        /// </summary>
        private static T Get<T>(Form1 form, string field) =>
            (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void LoginScreenShowsFirstWithFieldsInOneColumn()
        {
            using (var form = new Form1())
            {
                form.Show();
                // Processes pending messages so layout runs before any positions are read.
                Application.DoEvents();

                var login = Get<Panel>(form, "panelLogin");
                Assert.True(login.Visible);
                Assert.Equal(form.ClientSize, login.Size);
                Assert.False(Get<Panel>(form, "panelRegister").Visible);
                Assert.False(Get<Button>(form, "btnUpdate").Visible);
                Assert.True(Get<CheckBox>(form, "chkAcceptTerms").Checked);

                var username = Get<TextBox>(form, "txtUsername");
                var password = Get<TextBox>(form, "txtPassword");
                Assert.Equal('●', password.PasswordChar);
                Assert.Equal(username.Left, password.Left);
                Assert.True(password.Top > username.Bottom);
            }
        }

        [Fact]
        public void RegisterOpensTheScrollingSignUpScreenAndBackReturns()
        {
            using (var form = new Form1())
            {
                form.Show();
                Get<Button>(form, "btnGoToRegister").PerformClick();
                // At 420 by 380 the fields' column is taller than the scroll row left between the
                // title and the button and status rows, so a vertical scrollbar should appear.
                form.ClientSize = new Size(420, 380);
                Application.DoEvents();

                var register = Get<Panel>(form, "panelRegister");
                Assert.True(register.Visible);
                Assert.False(Get<Panel>(form, "panelLogin").Visible);
                Assert.True(Get<Button>(form, "btnSendOtp").Visible);
                Assert.True(Get<Button>(form, "btnBackToLoginFromRegister").Visible);
                Assert.False(Get<TextBox>(form, "txtRegisterOtp").Visible);
                Assert.False(Get<Button>(form, "btnRegister").Visible);

                var fieldsContainer = Get<TextBox>(form, "txtRegisterUsername").Parent.Parent;
                var scrollArea = (Panel)fieldsContainer.Parent;
                Assert.True(scrollArea.VerticalScroll.Visible);
                form.ClientSize = new Size(600, 380);
                Application.DoEvents();
                // This repeats the resize handler's integer formula: for a 600-pixel-wide scroll
                // area with a 300-pixel container, Left is 150.
                Assert.Equal((scrollArea.ClientSize.Width - fieldsContainer.Width) / 2, fieldsContainer.Left);

                Get<Button>(form, "btnBackToLoginFromRegister").PerformClick();
                Assert.True(Get<Panel>(form, "panelLogin").Visible);
                Assert.False(register.Visible);
            }
        }

        [Fact]
        public void GetApiKeyLinkReportsWhenTheBrowserCannotOpen()
        {
            using (var form = new Form1())
            {
                form.Show();
                Get<Button>(form, "btnGoToRegister").PerformClick();
                var link = Descendants(Get<Panel>(form, "panelRegister")).OfType<LinkLabel>().Single(l => l.Text == "(Get API Key)");

                string dialogTitle = null;
                // Every 200 ms the tick looks for an open form other than the main one. When it
                // finds one, it records that form's title and closes it; otherwise it returns and
                // waits for the next tick.
                var timer = new Timer { Interval = 200 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                    if (dialog == null) return;
                    dialogTitle = dialog.Text;
                    dialog.Close();
                };
                timer.Start();
                // OnLinkClicked is protected, so it is called through reflection to run the click
                // handler without a mouse. Links[0] is the label's default link. The assertion
                // below holds only when opening the browser throws.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
                timer.Stop();

                Assert.Equal("Error Opening Link", dialogTitle);
            }
        }

        private static Control[] Descendants(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c))).ToArray();
    }
}
