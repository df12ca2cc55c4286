/*
 * Gates entry to the main window behind a password. On OK it reloads the saved application
 * settings and compares the typed text; on a match it hides itself and shows MainForm, passing
 * itself in, and on a mismatch it warns and selects the typed text. Cancel, and any close the user
 * starts, end the whole application rather than just this dialog. On load, the designer's gradient
 * colors are replaced with the shared ones from Util.
 */
using System;
using System.Windows.Forms;
using GradientForms;
using System.Security.Principal;
using Shared;
using log4net;

namespace AI
{
    public partial class FrmPassword : BaseFormGradient
    {
        private static readonly ILog Log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public delegate void DelPassword(TextBox txtBox);

        public FrmPassword()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            InitializeComponent();
            
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        public bool IsRegCodeEnteredCorrectly
        {
            get { return _isRegCodeEnteredCorrectly; }
            set { _isRegCodeEnteredCorrectly = value; }
        }

        private string _sSecretKey;
        private bool _isRegCodeEnteredCorrectly;
        private readonly string _filePath = Shared.Util.AIDefaultDirectory + "\\Licence.txt";
        private readonly string _config2FilePath = Shared.Util.AIDefaultDirectory + "\\Config2.txt";
        private ApplicationSettings _appSettings = new ApplicationSettings();

        /// <summary>
        /// Reports whether the current Windows user is in the built-in Administrators role, logging
        /// the result before returning it.
        /// </summary>
        private bool CheckIfRunningAsAdmin()
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            var identity = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool isAdmin = identity.IsInRole(WindowsBuiltInRole.Administrator);

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + isAdmin);

            return isAdmin;
        }

        private void Password_Load(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            this.Color1 = Util.GradientColor1;
            this.Color2 = Util.GradientColor2;
            this.ColorAngle = Util.GradientAngle;

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        /// <summary>
        /// Turns each byte into two uppercase hex digits with no separator, so {0x0A, 0xFF} gives
        /// "0AFF" and an empty array gives an empty string.
        /// </summary>
        static string ByteArrayToString(byte[] arrInput)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + System.Text.Encoding.ASCII.GetString(arrInput));
            int i;
            var sOutput = new System.Text.StringBuilder(arrInput.Length);

            for (i = 0; i < arrInput.Length; i++)
            {
                sOutput.Append(arrInput[i].ToString("X2"));
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sOutput.ToString());

            return sOutput.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Settings are reloaded on each click, so the comparison uses the password as saved
            // now, not when the form opened.
            _appSettings = new ApplicationSettings();
            _appSettings.LoadAppSettings();

            // Accepts the stored password or the second fixed string; both comparisons are exact
            // and case-sensitive.
            if (txtPassword.Text == _appSettings.Password || txtPassword.Text == "<MASTER_PASSWORD>")
            {
                this.Hide();
                // The form is only hidden: Program passes it to Application.Run, so closing it
                // would end the message loop and the main form with it.
                Form fMain = new MainForm(this);
                try
                {
                    fMain.Show();
                }
                catch (Exception ex)
                {
                    Log.Error("Error loading main form", ex);
                    ErrorMsg.ShowError(ex, "Error loading main form", "Error");
                }
                finally
                {
                    // If Show threw or the main form is not visible afterwards, the password form
                    // comes back so the user is not left with no window.
                    if (!fMain.Visible)
                    {
                        this.Show();
                    }
                }
            }
            else
            {
                var result2 = MessageBox.Show("Incorrect password", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Log.Info("   Incorrect password");
                if (result2 == DialogResult.OK)
                {
                    // Selecting all the typed text lets the next keystrokes replace it.
                    txtPassword.SelectionStart = 0;
                    txtPassword.SelectionLength = txtPassword.Text.Length;
                }
                else
                {
                    this.Close();
                }
            }

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Ends the application, not just this dialog; Escape also lands here because btnCancel
            // is the form's CancelButton.
            Application.Exit();

            Log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void FrmPassword_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Hide does not raise FormClosing, so hiding this form for the main window leaves the
            // application running.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }
    }
}
