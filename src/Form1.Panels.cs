/*
 * Builds the sign-in and sign-up screens in code, each as a separate panel added straight to the
 * form. The login panel centers one column of title, input fields, buttons, an update button that
 * starts hidden, the terms agreement, help buttons and a status line. It centers them by placing
 * flexible rows above and below. The registration panel starts hidden and fills the form: its
 * title, buttons and status line keep a fixed place while the input fields scroll between them. A
 * resize handler keeps those fields centered. The inputs, buttons and status labels are stored in
 * Form1 fields, while the layout containers are locals that live on only as children of the
 * panels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

namespace WinFormsApp1
{
    public partial class Form1 : Form
    {
        // Initializes the controls for the LOGIN panel only
        private void InitializeLoginPanelControls()
        {
            // Main Login Panel
            panelLogin = new Panel
            {
                Name = "panelLogin",
                BackColor = ThemeStealthFormBackground,
                Padding = new Padding(20)
            };

            // Title Label
            lblLoginTitle = new Label
            {
                Name = "lblLoginTitle",
                Text = "Login to SunnyV5",
                Font = new Font("Segoe UI", 18, FontStyle.Bold),
                ForeColor = ThemeStealthAccent,
                AutoSize = true,
                TextAlign = ContentAlignment.MiddleCenter,
                Anchor = AnchorStyles.None,
                Margin = new Padding(0, 0, 0, 30)
            };

            // Username
            lblUsername = new Label { Name = "lblUsername", Text = "Username:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            // The width of 280 - 30 gives 250 pixels, which fits inside the 300-pixel maximum
            // width of the container the field is placed in. The same width is used for every text
            // box on both panels, so the fields line up in one column.
            txtUsername = new TextBox { Name = "txtUsername", Font = new Font("Segoe UI", 10f), BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), Cursor = Cursors.Default, TabIndex = 0 };

            // Password
            lblPassword = new Label { Name = "lblPassword", Text = "Password:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            // The masking character hides what is typed on screen only; the Text property still
            // returns the plain password to whatever code reads it.
            txtPassword = new TextBox { Name = "txtPassword", Font = new Font("Segoe UI", 10f), PasswordChar = '●', BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), Cursor = Cursors.Default, TabIndex = 1 };

            // Buttons for Login Panel
            btnLogin = new Button
            {
                Name = "btnLogin",
                Text = "Login",
                Font = new Font("Segoe UI", 10f, FontStyle.Bold),
                Size = new Size(120, 35),
                FlatStyle = FlatStyle.Flat,
                BackColor = ThemeStealthAccent,
                ForeColor = Color.White,
                Cursor = Cursors.Default,
                TabIndex = 2,
                Margin = new Padding(0, 0, 8, 0)
            };
            // ApplyButtonTheme runs after the initializer, so any colors or styles it assigns
            // replace the BackColor and ForeColor written just above.
            ApplyButtonTheme(btnLogin, isPrimary: true);

            // This button gets no colors in its initializer, so its look comes only from
            // ApplyButtonTheme with isPrimary set to false.
            btnGoToRegister = new Button { Name = "btnGoToRegister", Text = "Register", Font = new Font("Segoe UI", 10f, FontStyle.Bold), Size = new Size(120, 35), FlatStyle = FlatStyle.Flat, Cursor = Cursors.Default, TabIndex = 3, Margin = new Padding(2, 0, 0, 0) };
            ApplyButtonTheme(btnGoToRegister, isPrimary: false);

            // With WrapContents false, Login and Register stay side by side on one row even when
            // the cell is narrow. AutoSize with Anchor None lets the row shrink to the two buttons
            // and sit centered in its table cell.
            FlowLayoutPanel authButtonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, WrapContents = false, AutoSize = true, Anchor = AnchorStyles.None };
            authButtonPanel.Controls.AddRange(new Control[] { btnLogin, btnGoToRegister });

            // The button starts hidden, so only the Login and Register pair shows in its row at
            // first. It is placed in the same table cell as that pair.
            btnUpdate = new Button { Name = "btnUpdate", Text = "Download Update", Font = new Font("Segoe UI", 10f, FontStyle.Bold), Size = new Size(180, 35), FlatStyle = FlatStyle.Flat, BackColor = ThemeStealthAccent, ForeColor = Color.White, Cursor = Cursors.Default, TabIndex = 2, Anchor = AnchorStyles.None, Visible = false };
            // Styled as a primary button, like Login, so it shares the accent look when it is
            // shown.
            ApplyButtonTheme(btnUpdate, isPrimary: true);

            // T&C Agreement Controls
            chkAcceptTerms = new CheckBox
            {
                Name = "chkAcceptTerms",
                Text = "I agree to the",
                ForeColor = Color.White,
                Font = new Font("Segoe UI", 9f),
                AutoSize = true,
                Anchor = AnchorStyles.Right,
                Checked = true,
                Enabled = true
            };

            // T&C LinkLabel
            llblViewTerms = new LinkLabel
            {
                Name = "llblViewTerms",
                Text = "Terms and Conditions",
                Font = new Font("Segoe UI", 9f), // Not bold
                AutoSize = true,
                LinkColor = ThemeStealthAccent,
                ActiveLinkColor = Color.LightBlue,
                VisitedLinkColor = ThemeStealthAccent,
                Anchor = AnchorStyles.Left,
                Margin = new Padding(0, 0, 0, 14),
                TabIndex = 4
            };

            // The checkbox is anchored right and the link left, so inside this left-to-right flow
            // the two read as one sentence. The checkbox starts checked.
            FlowLayoutPanel termsPanel = new FlowLayoutPanel // Group checkbox and link
            {
                FlowDirection = FlowDirection.LeftToRight,
                AutoSize = true,
                Anchor = AnchorStyles.None,
                Margin = new Padding(0, 5, 0, 10)
            };
            termsPanel.Controls.AddRange(new Control[] { chkAcceptTerms, llblViewTerms });

            btnHowToUse = new Button
            {
                Name = "btnHowToUse",
                Text = "How to Use",
                AutoSize = true,
                FlatStyle = FlatStyle.Flat,
                ForeColor = ThemeStealthAccent,
                Anchor = AnchorStyles.None,
                Cursor = Cursors.Default,
                Margin = new Padding(0, 8, 0, 0),
                TabIndex = 5
            };
            // A zero border together with FlatStyle.Flat and the accent text color makes the
            // button look like a text link instead of a boxed button.
            btnHowToUse.FlatAppearance.BorderSize = 0; // Remove default button border 


            // Built the same way as How to Use, but with a smaller top margin of 2, so the two
            // help buttons sit close together as a pair.
            btnWhatsNew = new Button
            {
                Name = "btnWhatsNew",
                Text = "What's New",
                AutoSize = true,
                FlatStyle = FlatStyle.Flat,
                ForeColor = ThemeStealthAccent,
                Anchor = AnchorStyles.None,
                Cursor = Cursors.Default,
                Margin = new Padding(0, 2, 0, 0),
                TabIndex = 6
            };
            // Without this line the flat style would draw a border around the text, so it would no
            // longer match the How to Use button above.
            btnWhatsNew.FlatAppearance.BorderSize = 0; // Remove default button border

            lblLoginStatus = new Label { Name = "lblLoginStatus", Text = "Please enter your credentials.", ForeColor = stealthInstructionForeColor, Font = new Font("Segoe UI", 9f), AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right), Margin = new Padding(0, 8, 0, 0), Height = 40 };

            Panel loginControlsContainer = new Panel
            {
                MaximumSize = new Size(300, 450),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Anchor = AnchorStyles.None,
                Margin = new Padding(0)
            };


            // The fields stack top to bottom. AutoSize with GrowAndShrink lets the parent
            // container take exactly the height of the four controls. That parent is capped at 300
            // by 450.
            FlowLayoutPanel loginFlowPanel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                WrapContents = false
            };
            // Note: Update button is placed outside the input flow
            loginFlowPanel.Controls.AddRange(new Control[] { lblUsername, txtUsername, lblPassword, txtPassword });

            // The container adds the size cap; the flow panel inside it handles the stacking.
            loginControlsContainer.Controls.Add(loginFlowPanel);

            // Nine rows in one column: the first and last take percentages and the seven middle
            // rows size to their content. Only rows 1 to 7 get controls.
            TableLayoutPanel loginTlp = new TableLayoutPanel
            {
                Name = "loginTlp",
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 9,
                BackColor = Color.Transparent
            };
            // Rows 0 and 8 each take 50 percent of whatever height is left after the auto-sized
            // rows, which centers the content vertically. For example, a 600-pixel table holding
            // 400 pixels of content puts 100 pixels above and 100 below.
            loginTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            // Rows 1 to 7 are auto-sized, so each is exactly as tall as its control. That includes
            // margins, such as the 30-pixel bottom margin under the title.
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            loginTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // This is the second 50 percent filler row. Removing either filler row moves the
            // content to the top or bottom instead of the middle.
            loginTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 50));

            // Each control goes into its own row, starting at row 1, so the filler rows 0 and 8
            // stay empty.
            loginTlp.Controls.Add(lblLoginTitle, 0, 1);
            loginTlp.Controls.Add(loginControlsContainer, 0, 2);
            loginTlp.Controls.Add(authButtonPanel, 0, 3);
            // The update button is assigned the same cell as the Login/Register pair.
            loginTlp.Controls.Add(btnUpdate, 0, 3);
            // This row holds the terms checkbox and link as one unit, so they stay together when
            // the layout changes.
            loginTlp.Controls.Add(termsPanel, 0, 4);  // Contains checkbox and link
            loginTlp.Controls.Add(btnHowToUse, 0, 5);
            loginTlp.Controls.Add(btnWhatsNew, 0, 6);
            // The status label is anchored left and right, so it stretches across the cell's full
            // width. Its fixed height of 40 leaves room for a wrapped message.
            loginTlp.Controls.Add(lblLoginStatus, 0, 7);

            // Sets the default cursor on the outer panel. This matches the explicit default
            // cursors set on the inputs and buttons inside it.
            panelLogin.Cursor = Cursors.Default;
            // The table is docked to fill panelLogin, so the centering rows spread across the
            // panel's whole client area, inside its 20-pixel padding.
            panelLogin.Controls.Add(loginTlp);
            // panelLogin is left visible, while panelRegister is created hidden, so the login
            // screen is the one shown first.
            this.Controls.Add(panelLogin);
        }

        // Link click handler for "Get API Key"
        private void llblGetApiKey_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // With UseShellExecute set to true, .NET hands the address to the shell, which opens
            // it in the default browser. Starting a URL with shell execution off, the .NET
            // default, throws instead.
            try
            {
                // The address is an https web page, so a working system opens a browser tab and
                // never starts a program by that name.
                Process.Start(new ProcessStartInfo("https://aistudio.google.com/app/apikey") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                // Any failure is caught and shown in a message box with the exception text, so a
                // broken browser setup does not crash the form.
                MessageBox.Show("Could not open the link automatically. Please manually navigate to the URL in your browser.\nError: " + ex.Message, "Error Opening Link", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // This method initializes ONLY the registration controls
        private void InitializeRegistrationPanelControls()
        {
            // Main Registration Panel
            panelRegister = new Panel
            {
                Name = "panelRegister",
                BackColor = ThemeStealthFormBackground,
                Padding = new Padding(20),
                Visible = false,
                Dock = DockStyle.Fill
            };

            // Title Label
            lblRegisterTitle = new Label { Text = "Create a New Account", Font = new Font("Segoe UI", 18, FontStyle.Bold), ForeColor = ThemeStealthAccent, AutoSize = true, Margin = new Padding(0, 0, 0, 20) };

            // Username
            var lblRegisterUsername = new Label { Text = "Username:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            // TabIndex values 0 to 8 on this panel follow the order of the fields from top to
            // bottom, then the buttons.
            txtRegisterUsername = new TextBox { Font = new Font("Segoe UI", 10f), BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), TabIndex = 0 };

            // Container for all registration input fields
            Panel registerControlsContainer = new Panel
            {
                MaximumSize = new Size(300, 0),
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Anchor = AnchorStyles.Top
            };

            // Turning wrapping off keeps the fields in one column; in a top-down flow, wrapping
            // would start a second column when the height runs out. The scrollable parent shows
            // any overflow instead.
            FlowLayoutPanel registerFlowPanel = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Fill,
                WrapContents = false
            };

            // Password, email, API key and verification code
            var lblRegisterPassword = new Label { Text = "Password (min 8 characters):", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            // The hint in the label text asks for at least 8 characters, but this line sets no
            // limit on the field itself.
            txtRegisterPassword = new TextBox { Font = new Font("Segoe UI", 10f), PasswordChar = '●', BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), TabIndex = 1 };
            var lblRegisterConfirmPassword = new Label { Text = "Confirm Password:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            txtRegisterConfirmPassword = new TextBox { Font = new Font("Segoe UI", 10f), PasswordChar = '●', BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), TabIndex = 2 };
            var lblRegisterEmail = new Label { Text = "Email:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            txtRegisterEmail = new TextBox { Font = new Font("Segoe UI", 10f), BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), TabIndex = 3 };
            var lblRegisterApiKey = new Label { Text = "Your Gemini API Key:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2) };
            LinkLabel llblGetApiKey = new LinkLabel { Text = "(Get API Key)", Font = new Font("Segoe UI", 9f), AutoSize = true, LinkColor = ThemeStealthAccent, ActiveLinkColor = Color.LightBlue, VisitedLinkColor = ThemeStealthAccent, Margin = new Padding(5, 12, 0, 0) };
            // The handler is wired here because this link label is a local variable; no field
            // refers to it after this method returns.
            llblGetApiKey.LinkClicked += llblGetApiKey_LinkClicked;
            // The caption and the link sit on one line inside a single flow item, so the column
            // treats them as one entry above the key field.
            FlowLayoutPanel apiKeyLabelPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.LeftToRight, AutoSize = true, Margin = new Padding(0) };
            apiKeyLabelPanel.Controls.Add(lblRegisterApiKey);
            apiKeyLabelPanel.Controls.Add(llblGetApiKey);
            txtRegisterApiKey = new TextBox { Font = new Font("Segoe UI", 10f), BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 14), TabIndex = 4 };
            // The code label and its text box start hidden, so the first step shows only the
            // account fields and the Send OTP button.
            lblRegisterOtp = new Label { Text = "Verification Code:", ForeColor = ThemeStealthText, Font = new Font("Segoe UI", 10f), AutoSize = true, Anchor = AnchorStyles.Left, Margin = new Padding(0, 10, 0, 2), Visible = false };
            txtRegisterOtp = new TextBox { Font = new Font("Segoe UI", 10f), BackColor = ThemeStealthControlBackground, ForeColor = ThemeStealthText, BorderStyle = BorderStyle.FixedSingle, Size = new Size(280 - 30, 25), Anchor = AnchorStyles.None, Margin = new Padding(0, 0, 0, 10), TabIndex = 5, Visible = false };

            // At the start this is the only action button visible in the button stack, besides
            // Back to Login.
            btnSendOtp = new Button { Text = "Send OTP", Font = new Font("Segoe UI", 10f, FontStyle.Bold), Size = new Size(120, 35), FlatStyle = FlatStyle.Flat, BackColor = ThemeStealthAccent, ForeColor = Color.White, Cursor = Cursors.Default, TabIndex = 6 };
            ApplyButtonTheme(btnSendOtp, isPrimary: true);

            // This button starts hidden, like the code field, so the register step is not shown
            // until these controls are made visible.
            btnRegister = new Button { Text = "Verify & Register", Font = new Font("Segoe UI", 10f, FontStyle.Bold), Size = new Size(150, 35), FlatStyle = FlatStyle.Flat, BackColor = ThemeStealthAccent, ForeColor = Color.White, Cursor = Cursors.Default, TabIndex = 7, Visible = false };
            ApplyButtonTheme(btnRegister, isPrimary: true);

            btnBackToLoginFromRegister = new Button { Text = "Back to Login", AutoSize = true, FlatStyle = FlatStyle.Flat, ForeColor = ThemeStealthAccent, Cursor = Cursors.Default, Margin = new Padding(0, 8, 0, 0), TabIndex = 8 };
            // A zero border makes Back to Login look like a text link, the same as the help
            // buttons on the login panel.
            btnBackToLoginFromRegister.FlatAppearance.BorderSize = 0;


            // AutoSize is off with a height of 40 so that longer status messages wrap inside a
            // fixed box without resizing the layout. The width comes from the left and right
            // anchor set further down.
            lblRegisterStatus = new Label { Text = "Please fill out all fields.", ForeColor = stealthInstructionForeColor, Font = new Font("Segoe UI", 9f), AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Margin = new Padding(0, 8, 0, 0), Height = 40 };

            // Add all controls to the flow panel
            registerFlowPanel.Controls.AddRange(new Control[] { lblRegisterUsername, txtRegisterUsername, lblRegisterPassword, txtRegisterPassword, lblRegisterConfirmPassword, txtRegisterConfirmPassword, lblRegisterEmail, txtRegisterEmail, apiKeyLabelPanel, txtRegisterApiKey, lblRegisterOtp, txtRegisterOtp });
            // The flow panel fills the width-capped container, just as the login fields do, so
            // both forms share the 300-pixel column limit.
            registerControlsContainer.Controls.Add(registerFlowPanel);


            // Create a panel to host the scrollable area
            Panel registerScrollPanel = new Panel
            {
                Dock = DockStyle.Fill,
                AutoScroll = true,
                BackColor = Color.Transparent
            };

            // Add the inputs container to this scrollable panel
            // On every resize, the handler below centers the fields: a 400-pixel-wide client area
            // with a 300-pixel container gives Left = 50. A container wider than the client area
            // gives a negative Left. Top is set to AutoScrollPosition.Y, which is zero at the top
            // and negative after scrolling. Scrolled down 60 pixels, Top becomes -60, so the fields
            // stay in line with the current scroll offset and do not jump back to the top.
            registerScrollPanel.Controls.Add(registerControlsContainer);

            // Handle resizing to keep centered and scrollable
            registerScrollPanel.Resize += (s, e) =>
            {
                // Center horizontally
                registerControlsContainer.Left = (registerScrollPanel.ClientSize.Width - registerControlsContainer.Width) / 2;

                // Keep the top aligned with the current scroll position
                registerControlsContainer.Top = registerScrollPanel.AutoScrollPosition.Y;
            };

            // Create the new parent table layout
            TableLayoutPanel registerTlp = new TableLayoutPanel
            {
                Dock = DockStyle.Fill,
                ColumnCount = 1,
                RowCount = 4,
                BackColor = Color.Transparent
            };
            // The title row is sized to its content, and the scroll row then takes all remaining
            // height.
            registerTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            // Because the scroll row absorbs all leftover and missing space, the title, buttons
            // and status always stay on screen. Only the input fields scroll when the form is
            // short.
            registerTlp.RowStyles.Add(new RowStyle(SizeType.Percent, 100)); // Scrollable area takes remaining space
            // Rows 2 and 3 size to the button stack and to the 40-pixel status label.
            registerTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            registerTlp.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            // The buttons stack top to bottom and are centered in their row by Anchor None. A
            // hidden button, such as Verify & Register at first, takes up no space in the flow.
            FlowLayoutPanel registerButtonPanel = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Anchor = AnchorStyles.None, WrapContents = false };
            registerButtonPanel.Controls.Add(btnSendOtp);
            // Verify & Register sits directly under Send OTP, so it takes that place in the stack
            // when it is shown.
            registerButtonPanel.Controls.Add(btnRegister);
            registerButtonPanel.Controls.Add(btnBackToLoginFromRegister);

            // Anchor None centers the auto-sized title in its cell, as on the login panel.
            lblRegisterTitle.Anchor = AnchorStyles.None;
            // With left and right anchors, the fixed-height status label stretches across the
            // cell's full width.
            lblRegisterStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // Rows are filled in order from 0 to 3: title, scrollable fields, buttons, then
            // status.
            registerTlp.Controls.Add(lblRegisterTitle, 0, 0);
            // Add the whole scrollable panel to the table layout
            registerTlp.Controls.Add(registerScrollPanel, 0, 1);
            // The button stack lives outside the scrollable area, so the buttons stay visible
            // however far the fields are scrolled.
            registerTlp.Controls.Add(registerButtonPanel, 0, 2);
            // The status line sits last in the table, under the buttons. Like them, it stays
            // outside the scrollable fields.
            registerTlp.Controls.Add(lblRegisterStatus, 0, 3);

            // Add ONLY registerTlp to the panelRegister
            panelRegister.Controls.Add(registerTlp);

            // Add ONLY the registration panel to the main form
            this.Controls.Add(panelRegister);
        }
    }
}
