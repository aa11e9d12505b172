using System.Reflection;
using System.Windows.Forms;
using WinFormsApp1;
using Xunit;

namespace WinFormsApp1.Tests
{
    public class Form1Tests
    {
        private static T Get<T>(Form1 form, string field) =>
            (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

        [Fact]
        public void LoginScreenShowsFirstWithFieldsInOneColumn()
        {
            using (var form = new Form1())
            {
                form.Show();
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
    }
}
