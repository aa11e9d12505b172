/*
 * Sets up the window, holds the shared dark colors and the fields for the controls both panels
 * expose, and switches between the two panels. The constructor sizes the client area to 480 by 620
 * and builds and docks the login panel before building the registration panel. The two click
 * handlers trade Visible flags, so each one shows one panel and hides the other. ApplyButtonTheme
 * gives a button its primary or secondary look.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WinFormsApp1
{
    public partial class Form1 : Form
    {
        // Dark palette shared by both panels
        private static readonly Color ThemeStealthFormBackground = Color.FromArgb(24, 26, 31);
        private static readonly Color ThemeStealthControlBackground = Color.FromArgb(40, 43, 51);
        private static readonly Color ThemeStealthText = Color.FromArgb(225, 228, 235);
        private static readonly Color ThemeStealthAccent = Color.FromArgb(0, 122, 204);
        private readonly Color stealthInstructionForeColor = Color.FromArgb(150, 155, 165);

        // Login panel
        private Panel panelLogin;
        private Label lblLoginTitle, lblUsername, lblPassword, lblLoginStatus;
        private TextBox txtUsername, txtPassword;
        private Button btnLogin, btnGoToRegister, btnUpdate, btnHowToUse, btnWhatsNew;
        private CheckBox chkAcceptTerms;
        private LinkLabel llblViewTerms;

        // Registration panel
        private Panel panelRegister;
        private Label lblRegisterTitle, lblRegisterOtp, lblRegisterStatus;
        private TextBox txtRegisterUsername, txtRegisterPassword, txtRegisterConfirmPassword, txtRegisterEmail, txtRegisterApiKey, txtRegisterOtp;
        private Button btnSendOtp, btnRegister, btnBackToLoginFromRegister;

        public Form1()
        {
            Text = "SunnyV5";
            ClientSize = new Size(480, 620);
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = ThemeStealthFormBackground;

            InitializeLoginPanelControls();
            // The login builder sets no Dock on panelLogin, so it is docked here. Without this
            // line the panel would not fill the client area, and the first test compares its size
            // with ClientSize.
            panelLogin.Dock = DockStyle.Fill;
            InitializeRegistrationPanelControls();

            // Neither handler clears fields or status text, so whatever was typed is still there
            // when the user switches back.
            btnGoToRegister.Click += (s, e) => { panelLogin.Visible = false; panelRegister.Visible = true; };
            btnBackToLoginFromRegister.Click += (s, e) => { panelRegister.Visible = false; panelLogin.Visible = true; };
        }

        // Primary buttons take the accent fill; the others a dark fill with an accent border
        private void ApplyButtonTheme(Button button, bool isPrimary)
        {
            button.FlatStyle = FlatStyle.Flat;
            button.BackColor = isPrimary ? ThemeStealthAccent : ThemeStealthControlBackground;
            button.ForeColor = isPrimary ? Color.White : ThemeStealthText;
            button.FlatAppearance.BorderColor = ThemeStealthAccent;
            button.FlatAppearance.BorderSize = isPrimary ? 0 : 1;
        }
    }
}
