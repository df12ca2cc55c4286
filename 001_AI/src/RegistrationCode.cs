/*
 * Shows a fixed-size form where the user enters a name and a registration code split over four
 * boxes. On submit, the code is decoded against a random session ID shown on the form. If that
 * gives a count of uses from 0 to 1000, the details are written through the shared RegCode
 * instance and a password form opens modally. The form can also recover a remaining-uses count
 * from an older install: eight characters from one config file become the key that decrypts
 * another file into a licence text file, whose first line must hash by MD5 to its second line
 * before the count is read and XOR-decoded. Closing the form by hand or with Cancel ends the whole
 * application.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using log4net;
using GradientForms;
using Shared;

namespace AI
{
    /// <summary>
    /// Registration form drawn with a gradient background through the BaseFormGradient colour
    /// properties set in the Load handler.
    /// </summary>
    public class RegistrationCode : BaseFormGradient
    {
        /// <summary>
        /// Password form handed in by the second constructor, which makes this form its owner; it
        /// stays null when the parameterless constructor is used.
        /// </summary>
        private readonly FrmPassword _frmPassInstance;
        private readonly string _filePath = Util.AIDefaultDirectory + "\\Licence.txt";
        private readonly string _tempFilePath = Util.AIDefaultDirectory + "\\Config3.txt";
        private readonly string _dateFilePath = Util.AIDefaultDirectory + "\\Config4.txt";
        
        
        /// <summary>
        /// Shared RegCode.Instance; btnGenerate_Click writes an accepted code, name and session ID
        /// through it, and its bool result decides whether the password form opens.
        /// </summary>
        private RegCode _regCode = RegCode.Instance;
        private string _sSecretKey;
        private int _numberOfUses;
    
        /// <summary>
        /// Single-byte XOR key used by EncryptDecrypt. Because x ^ 129 ^ 129 == x, the same call
        /// both encodes and decodes.
        /// </summary>
        private const int Key = 129;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        private TextBox txtPsychName;
        private TextBox txtRegCode1;
        private TextBox txtRegCode2;
        private TextBox txtRegCode4;
        private TextBox txtRegCode3;
        private Label label1;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label5;
        private Button btnSubmit;
        private Button btnCancel;
        private TextBox txtSessionID;
        private Label label7;

        /// <summary>
        /// Property of number of uses from old code
        /// </summary>
        public int NumOldUses
        {
            // Each read reruns the whole old-install check, including its file deletions and error
            // dialogs, so a second read can return 0 after a first read succeeded. Read it once
            // and keep the value.
            get
            {
                return GetUsesFromOldRegCode();
            }
        }

        #region Constructor
        public RegistrationCode()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            
            InitializeComponent();
            
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }
        /// <summary>
        /// Makes this form the owner of the given password form
        /// </summary>
        /// <param name="frm"></param>
        public RegistrationCode(FrmPassword frm)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");
            
            InitializeComponent();
            
            _frmPassInstance = frm;
            _frmPassInstance.Owner = this;

            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }
        #endregion Constructor

        private void RegistrationCode_Load(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");

            // The gradient settings come from Util and are applied before the form is first drawn.
            // ColorAngle needs a float, so Util.GradientAngle is cast.
            Color1 = Util.GradientColor1;
            Color2 = Util.GradientColor2;
            ColorAngle = (float)Util.GradientAngle;

            //generate random number sessionID
            txtSessionID.Text = RegCode.GetRandomSessionID().ToString();
            
            Log.Info(MethodBase.GetCurrentMethod().Name + " DONE - ");
        }

        #region OldRegCode
        /// <summary>
        /// This method gets the number of uses from old registration code.
        /// </summary>
        /// <returns></returns>
        private int GetUsesFromOldRegCode()
        {
            // Returns 0 on every failure path (no old config, unreadable key, empty or mismatched
            // licence text), so callers cannot tell "no uses left" from "no old install".
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            
            //Old config file doesn't exist
            if (!File.Exists(FileOperations.Old_Config_FilePath))
            {
                //return 0
                return 0;
            }
            // The decryption key is the first eight characters of this file. If it holds fewer,
            // Read fills only part of codeArr and the remaining slots stay '\0', and those still
            // go into the key string.
            StreamReader sr = new StreamReader(FileOperations.Old_Config2_FilePath);

            string code = null;
            char[] codeArr = new char[8];

            //Read the secret key
            try
            {
                // Read returns the count actually read, but that count is not checked; any short
                // read still produces an eight-character string.
                sr.Read(codeArr, 0, 8);
                code = new string(codeArr);
            }
            catch (Exception ex)
            {
                //Error Message
                Log.Error("Error verifying licence", ex);
                ErrorMsg.ShowError("Error verifying licence\n\n" + ex.Message, "Error");
                return 0;
            }

            sr.Close();

            // Decrypts the old config into a plain-text licence file. The lines below read it back
            // from the default directory, then delete Old_Licence_FilePath on every later branch
            // so the decrypted text is not left on disk.
            FileEncryptionMSDN.DecryptFile(FileOperations.Old_Config_FilePath, FileOperations.Old_Licence_FilePath, code);

            //Create a streem reader to read the decrypted file
            StreamReader r = new StreamReader(Util.AIDefaultDirectory + "\\Licence.txt");
            // Read the code and the hash from the file
            string codeText = r.ReadLine();
            // The licence text must hold two lines: the code text, then the uppercase hex MD5 of
            // that text. If the second line is missing, checksum is null and the Equals below is
            // false, which leads to the corrupt-file branch.
            string checksum = r.ReadLine();
            r.Close();

            //Chekcing to see if the secret key is null or blank text
            if (codeText == null || codeText.Equals(""))
            {
                //Log Error and return 0
                Log.Error("   Licence File was corrupt (there was no text in the file)");
                // An empty first line means the licence cannot be trusted. Both the decrypted file
                // and the old config are deleted, so the next read of NumOldUses takes the "no old
                // config" exit and returns 0 without a dialog.
                ErrorMsg.ShowError("Licence File was corrupt.  Please try again.", "Error");

                //Delete the temp licence file
                if (File.Exists(FileOperations.Old_Licence_FilePath))
                    File.Delete(FileOperations.Old_Licence_FilePath);

                if (File.Exists(FileOperations.Old_Config_FilePath))
                    File.Delete(FileOperations.Old_Config_FilePath);

                return 0;
            }

            //compare the hash value with the one generated from the secret key
            byte[] key = Encoding.ASCII.GetBytes(codeText);
            // MD5 over the ASCII bytes of the first line gives 16 bytes, which ByteArrayToString
            // turns into 32 uppercase hex characters. String.Equals is ordinal, so a lowercase
            // checksum in the file will not match.
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(key);
            string checkSum = ByteArrayToString(hash);
            //if both match delete the temp licence file and return the number of uses
            if (checkSum.Equals(checksum))
            {
                if (File.Exists(FileOperations.Old_Licence_FilePath))
                    File.Delete(FileOperations.Old_Licence_FilePath);

                // On a match only the decrypted licence is removed. The old config stays, so later
                // reads can repeat this path.
                return DeriveNumUsesFromOldCode();

            }
            //Log Error and return 0
            Log.Error("Licence File was corrupt (there was no text in the file)");
            // A hash mismatch is handled like empty text: both files are removed and 0 is
            // returned.
            ErrorMsg.ShowError("Licence File was corrupt.  Please try again.", "Error");

            //Delete the temp licence file
            if (File.Exists(FileOperations.Old_Licence_FilePath))
                File.Delete(FileOperations.Old_Licence_FilePath);

            if (File.Exists(FileOperations.Old_Config_FilePath))
                File.Delete(FileOperations.Old_Config_FilePath);

            return 0;
        }
        #endregion OldRegCode

        #region DeriveOldCodeU
        /// <summary>
        /// This method reads the number of uses from "Config_Key.txt" file
        /// </summary>
        /// <returns></returns>
        private int DeriveNumUsesFromOldCode()
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            
            // The stored count is kept XOR-encoded with Key. For example, the digit '5' (53) is
            // stored as the character 53 ^ 129 = 180, and EncryptDecrypt maps it back.
            string uses = FileOperations.ReadFileLine("Config_Key.txt");
            // The comparison with "0" is made on the raw stored line, before decoding.
            if (uses.Equals("0"))
            {
                //Log Error and return 0
                Log.Error("Error retrieving the number of test credits remaining, " + uses);
                ErrorMsg.ShowError("Error retrieving the number of test credits remaining.\n\nPlease contact Dr Sample's office at (555) 010-0000 or from www.support-site.example", "Error");

                Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
                return 0;
            }
            // Decoding turns each stored character back into a digit, and Convert.ToInt32 parses
            // the result. A line that decodes to something other than an integer makes Convert
            // throw, and nothing here catches it.
            return Convert.ToInt32(EncryptDecrypt(uses));
        }
        #endregion DeriveOldCodeU

        #region GenerateReg
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name + " STARTED - ");

            //Password
            string password = txtRegCode1.Text + txtRegCode2.Text + txtRegCode3.Text + txtRegCode4.Text;
            
            // Each of the four boxes has MaxLength 4, so the combined length is 16 only when every
            // box is full. A shorter entry is rejected before any decoding.
            if (password.Length != 16)
            {
                MessageBox.Show("Please ensure the code was entered correctly");
                return;
            }

            // Decrypt passed in registration code

            int numUses = RegCode.DecryptBlakeCodeToNumUses(password, txtPsychName.Text, txtSessionID.Text, password.Length);
            // Counts outside 0 to 1000 count as a failed decode, and the form stays open for
            // another try.
            if (numUses < 0 || numUses > 1000)
            {
                Shared.ErrorMsg.ShowAndLog("Error verifying Registration Code.  Please try again.");
                return;
            }

            // Writing the code is the last gate. On success this form is hidden, not closed, so
            // FormClosing does not fire with UserClosing and the application keeps running while
            // the password form is shown modally. On failure nothing happens and the form stays
            // visible.
            if (_regCode.WriteRegCodeInfoToFile(password, txtPsychName.Text, txtSessionID.Text))
            {
                //Registration code info written successfully, Open FrmPassword (Enter Password)
                FrmPassword frm = new FrmPassword();
                this.Hide();
                frm.ShowDialog();
            }


            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }
        #endregion GenerateReg

        #region Setup Code String Methods
        /// <summary>
        /// Encrypts or decrypts a code with the XOR key
        /// </summary>
        /// <param name="textToEncrypt"></param>
        /// <returns></returns>
        public static string EncryptDecrypt(string textToEncrypt)
        {
            // The start and end log lines record both the input and the transformed text.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + textToEncrypt);
            
            StringBuilder inSb = new StringBuilder(textToEncrypt);
            StringBuilder outSb = new StringBuilder(textToEncrypt.Length);
            char c;
            for (int i = 0; i < textToEncrypt.Length; i++)
            {
                c = inSb[i];
                // Each UTF-16 char is XORed with 129, which flips bits 0 and 7 and leaves the
                // length unchanged.
                c = (char)(c ^ Key);
                outSb.Append(c);
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + outSb.ToString());
            return outSb.ToString();
        }
        /// <summary>
        /// Gets Month for Old Code
        /// </summary>
        /// <param name="month"></param>
        /// <returns></returns>
        private static string GetMonth(int month)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + month.ToString());
            
            string sMonth = "";
            switch (month)
            {
                case 1:
                    sMonth = "2I34";
                    break;
                case 2:
                    sMonth = "A34K";
                    break;
                case 3:
                    sMonth = "QK4J";
                    break;
                case 4:
                    sMonth = "P3R3";
                    break;
                case 5:
                    sMonth = "2J43";
                    break;
                case 6:
                    sMonth = "SER4";
                    break;
                case 7:
                    sMonth = "2EER";
                    break;
                case 8:
                    sMonth = "23HB";
                    break;
                case 9:
                    sMonth = "LK22";
                    break;
                case 10:
                    sMonth = "39RR";
                    break;
                case 11:
                    sMonth = "77WE";
                    break;
                case 12:
                    sMonth = "A22Q";
                    break;
                default:
                    sMonth = "AXAX";
                    break;
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sMonth.ToString());
            return sMonth;
        }
        /// <summary>
        /// This Mehtod gets the Number of the day for Old Code
        /// </summary>
        /// <param name="day"></param>
        /// <returns></returns>
        private static string GetDay(int day)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + day.ToString());
            
            string sDay = "";
            switch (day)
            {
                case 1:
                    sDay = "65AM";
                    break;
                case 2:
                    sDay = "NW44";
                    break;
                case 3:
                    sDay = "13CC";
                    break;
                case 4:
                    sDay = "8YY5";
                    break;
                case 5:
                    sDay = "4WX2";
                    break;
                case 6:
                    sDay = "77PH";
                    break;
                case 7:
                    sDay = "R44E";
                    break;
                case 8:
                    sDay = "X45N";
                    break;
                case 9:
                    sDay = "G7D7";
                    break;
                case 10:
                    sDay = "36V5";
                    break;
                case 11:
                    sDay = "8ACW";
                    break;
                case 12:
                    sDay = "QE29";
                    break;
                case 13:
                    sDay = "4M99";
                    break;
                case 14:
                    sDay = "6FFW";
                    break;
                case 15:
                    sDay = "89DG";
                    break;
                case 16:
                    sDay = "LL9K";
                    break;
                case 17:
                    sDay = "N76F";
                    break;
                case 18:
                    sDay = "P2RA";
                    break;
                case 19:
                    sDay = "A8C4";
                    break;
                case 20:
                    sDay = "C3KJ";
                    break;
                case 21:
                    sDay = "73N5";
                    break;
                case 22:
                    sDay = "MEW4";
                    break;
                case 23:
                    sDay = "PLW2";
                    break;
                case 24:
                    sDay = "52V5";
                    break;
                case 25:
                    sDay = "7V35";
                    break;
                case 26:
                    sDay = "SS6A";
                    break;
                case 27:
                    sDay = "PL3D";
                    break;
                case 28:
                    sDay = "3F5B";
                    break;
                case 29:
                    sDay = "6SF1";
                    break;
                case 30:
                    sDay = "72BN";
                    break;
                case 31:
                    sDay = "2B4H";
                    break;
                default:
                    sDay = "X3XX";
                    break;
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sDay.ToString());
            return sDay;
        }

        /// <summary>
        /// This Method gets the Number of uses for Old Code
        /// </summary>
        /// <param name="usesHexCode"></param>
        /// <returns></returns>
        private static int GetNumberOfUses(string usesHexCode)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + usesHexCode);
            
            int uses;
            if (usesHexCode.Equals("JDFR"))
            {
                uses = 5;
            }
            else if (usesHexCode.Equals("354N"))
            {
                uses = 10;
            }
            else if (usesHexCode.Equals("27Y5"))
            {
                uses = 15;
            }
            else if (usesHexCode.Equals("N55F"))
            {
                uses = 20;
            }
            else if (usesHexCode.Equals("5B33"))
            {
                uses = 25;
            }
            else if (usesHexCode.Equals("NV47"))
            {
                uses = 30;
            }
            else if (usesHexCode.Equals("R4E3"))
            {
                uses = 35;
            }
            else if (usesHexCode.Equals("HA4F"))
            {
                uses = 40;
            }
            else if (usesHexCode.Equals("25F3"))
            {
                uses = 45;
            }
            else if (usesHexCode.Equals("BUE4"))
            {
                uses = 50;
            }
            else if (usesHexCode.Equals("3U4F"))
            {
                uses = 55;
            }
            else if (usesHexCode.Equals("5N98"))
            {
                uses = 60;
            }
            else if (usesHexCode.Equals("97HH"))
            {
                uses = 65;
            }
            else if (usesHexCode.Equals("6LLT"))
            {
                uses = 70;
            }
            else if (usesHexCode.Equals("7S11"))
            {
                uses = 75;
            }
            else if (usesHexCode.Equals("2XLP"))
            {
                uses = 80;
            }
            else if (usesHexCode.Equals("2ASB"))
            {
                uses = 85;
            }
            else if (usesHexCode.Equals("879D"))
            {
                uses = 90;
            }
            else if (usesHexCode.Equals("W3E3"))
            {
                uses = 95;
            }
            else if (usesHexCode.Equals("KU7U"))
            {
                uses = 100;
            }
            else if (usesHexCode.Equals("U997"))
            {
                uses = 110;
            }
            else if (usesHexCode.Equals("5T9K"))
            {
                uses = 120;
            }
            else if (usesHexCode.Equals("3F33"))
            {
                uses = 130;
            }
            else if (usesHexCode.Equals("65GF"))
            {
                uses = 140;
            }
            else if (usesHexCode.Equals("BD56"))
            {
                uses = 150;
            }
            else if (usesHexCode.Equals("HF33"))
            {
                uses = 200;
            }
            else if (usesHexCode.Equals("244F"))
            {
                uses = 300;
            }
            else if (usesHexCode.Equals("BN98"))
            {
                uses = 400;
            }
            else if (usesHexCode.Equals("TR44"))
            {
                uses = 500;
            }
            else if (usesHexCode.Equals("98IQ"))//1000
            {
                uses = 1000;
            }
            else
            {
                uses = -1;
            }

            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + uses.ToString());
            return uses;
        }

        /// <summary>
        /// converts a byte array to a string variable
        /// </summary>
        /// <param name="arrInput"></param>
        /// <returns></returns>
        private static string ByteArrayToString(byte[] arrInput)
        {
            // The start log line treats the raw bytes as ASCII, so for hash input it records
            // unprintable characters rather than hex.
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + Encoding.ASCII.GetString(arrInput));
            
            int i;
            StringBuilder sOutput = new StringBuilder(arrInput.Length);
            for (i = 0; i < arrInput.Length; i++)
            {
                sOutput.Append(arrInput[i].ToString("X2"));
            }
            
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + sOutput.ToString());
            return sOutput.ToString();
        }
        #endregion Setup Code String Methods

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
            
            // Cancel ends the application instead of just closing this dialog. The button's
            // DialogResult and CancelButton setting also make Esc go through this handler.
            Application.Exit();
            
            Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        private void RegistrationCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a user-started close, such as the title-bar X, exits. Other close reasons and
            // the Hide call in btnGenerate_Click leave the application running.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                Application.Exit();
            }
        }

        /// <summary>
        /// Selecting the whole box on focus lets a retyped code group replace the old text instead
        /// of being rejected by MaxLength.
        /// </summary>
        private void txtRegCode_Enter(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
        }

        private void txtRegCode_Leave(object sender, EventArgs e)
        {
            ((TextBox)sender).DeselectAll();
        }

        /// <summary>
        /// Releases designer components when they exist, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The tab order runs name, then code boxes 1 to 4, then Submit, and the
        /// read-only session box is skipped. AcceptButton makes Enter trigger Submit, and all four
        /// code boxes share the Enter and Leave handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RegistrationCode));
            this.txtPsychName = new System.Windows.Forms.TextBox();
            this.txtRegCode1 = new System.Windows.Forms.TextBox();
            this.txtRegCode2 = new System.Windows.Forms.TextBox();
            this.txtRegCode4 = new System.Windows.Forms.TextBox();
            this.txtRegCode3 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSessionID = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtPsychName
            // 
            this.txtPsychName.Location = new System.Drawing.Point(118, 68);
            this.txtPsychName.Name = "txtPsychName";
            this.txtPsychName.Size = new System.Drawing.Size(163, 20);
            this.txtPsychName.TabIndex = 0;
            // 
            // txtRegCode1
            // 
            this.txtRegCode1.Location = new System.Drawing.Point(118, 120);
            this.txtRegCode1.MaxLength = 4;
            this.txtRegCode1.Name = "txtRegCode1";
            this.txtRegCode1.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode1.TabIndex = 1;
            this.txtRegCode1.Leave += new System.EventHandler(this.txtRegCode_Leave);
            this.txtRegCode1.Enter += new System.EventHandler(this.txtRegCode_Enter);
            // 
            // txtRegCode2
            // 
            this.txtRegCode2.Location = new System.Drawing.Point(159, 120);
            this.txtRegCode2.MaxLength = 4;
            this.txtRegCode2.Name = "txtRegCode2";
            this.txtRegCode2.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode2.TabIndex = 2;
            this.txtRegCode2.Leave += new System.EventHandler(this.txtRegCode_Leave);
            this.txtRegCode2.Enter += new System.EventHandler(this.txtRegCode_Enter);
            // 
            // txtRegCode4
            // 
            this.txtRegCode4.Location = new System.Drawing.Point(241, 120);
            this.txtRegCode4.MaxLength = 4;
            this.txtRegCode4.Name = "txtRegCode4";
            this.txtRegCode4.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode4.TabIndex = 4;
            this.txtRegCode4.Leave += new System.EventHandler(this.txtRegCode_Leave);
            this.txtRegCode4.Enter += new System.EventHandler(this.txtRegCode_Enter);
            // 
            // txtRegCode3
            // 
            this.txtRegCode3.Location = new System.Drawing.Point(200, 120);
            this.txtRegCode3.MaxLength = 4;
            this.txtRegCode3.Name = "txtRegCode3";
            this.txtRegCode3.Size = new System.Drawing.Size(40, 20);
            this.txtRegCode3.TabIndex = 3;
            this.txtRegCode3.Leave += new System.EventHandler(this.txtRegCode_Leave);
            this.txtRegCode3.Enter += new System.EventHandler(this.txtRegCode_Enter);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(70, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(197, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Please enter the given registration code.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(12, 203);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(305, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "For support use support-site.example or contact Alex or Jordan";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(18, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Registration Code:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(12, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "Psychologist Name:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Location = new System.Drawing.Point(31, 216);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(250, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "at Canada (001 from outside country) 555 010 0000";
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(118, 156);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(81, 23);
            this.btnSubmit.TabIndex = 5;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(200, 156);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(81, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSessionID
            // 
            this.txtSessionID.BackColor = System.Drawing.SystemColors.Control;
            this.txtSessionID.Location = new System.Drawing.Point(118, 94);
            this.txtSessionID.Name = "txtSessionID";
            this.txtSessionID.ReadOnly = true;
            this.txtSessionID.Size = new System.Drawing.Size(40, 20);
            this.txtSessionID.TabIndex = 20;
            this.txtSessionID.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(51, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 21;
            this.label7.Text = "Session ID:";
            // 
            // RegistrationCode
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(330, 253);
            this.Controls.Add(this.txtSessionID);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtRegCode3);
            this.Controls.Add(this.txtRegCode4);
            this.Controls.Add(this.txtRegCode2);
            this.Controls.Add(this.txtRegCode1);
            this.Controls.Add(this.txtPsychName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationCode";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Enter Registration Code";
            this.Load += new System.EventHandler(this.RegistrationCode_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RegistrationCode_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
