/*
 * Holds one patient's name, date of birth, gender and one completion flag for each of four tests.
 * The flags live in a four-slot array indexed by the TestCompleted values. AddTest sets a flag
 * from a test name, Print shows everything in a message box, and CompareTo orders patients by
 * first name and then last name, ignoring case.
 */
using System;
using System.Windows.Forms;
using log4net;

namespace AI
{
    public class Patient : IComparable
    {
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        // fields
        private string _lastName;
        private string _firstName;
        private string _dateOfBirth;
        private string _gender;

        /// <summary>
        /// Four slots, indexed by casting TestCompleted members to int; a member whose value falls
        /// outside 0 to 3 would throw IndexOutOfRangeException.
        /// </summary>
        private bool[] _testsCompleted;

        private double[] MciScores = new double[7];
        private int[] MsvtScores = new int[6];
        private int[] NvMsvtScores = new int[8];
        private double[] WmtScores = new double[7];

        #region Methods

        public Patient(string lName, string fName, string dob, string gender)
        {
            LastName = lName;
            FirstName = fName;
            DateOfBirth = dob;
            Gender = gender;

            TestsCompleted = new bool[4];
            // A new bool array already holds false, so these assignments only make the starting
            // state explicit.
            TestsCompleted[(int)TestCompleted.MCI] = false;
            TestsCompleted[(int)TestCompleted.MSVT] = false;
            TestsCompleted[(int)TestCompleted.NVMSVT] = false;
            TestsCompleted[(int)TestCompleted.WMT] = false;
        }

        /// <summary>
        /// For a patient whose completed tests are already known; date of birth and gender are
        /// unknown and are set to "?".
        /// </summary>
        public Patient(string lName, string fName, bool wmt, bool msvt, bool nvMsvt, bool mci)
        {
            LastName = lName;
            FirstName = fName;
            DateOfBirth = "?";
            Gender = "?";

            TestsCompleted = new bool[4];
            TestsCompleted[(int)TestCompleted.MCI] = mci;
            TestsCompleted[(int)TestCompleted.MSVT] = msvt;
            TestsCompleted[(int)TestCompleted.NVMSVT] = nvMsvt;
            TestsCompleted[(int)TestCompleted.WMT] = wmt;
        }

        /// <summary>
        /// Name-only patient with no tests completed; date of birth and gender are set to "?".
        /// </summary>
        public Patient(string lName, string fName)
        {
            LastName = lName;
            FirstName = fName;
            DateOfBirth = "?";
            Gender = "?";

            TestsCompleted = new bool[4];
            TestsCompleted[(int)TestCompleted.MCI] = false;
            TestsCompleted[(int)TestCompleted.MSVT] = false;
            TestsCompleted[(int)TestCompleted.NVMSVT] = false;
            TestsCompleted[(int)TestCompleted.WMT] = false;
        }

        public void AddTest(string testToAdd)
        {
            log.Debug(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

            // Upper-casing makes the match case-insensitive, so "nvmsvt" sets the NVMSVT flag. Any
            // other name is ignored, adding the same test twice changes nothing, and a null name
            // throws NullReferenceException.
            switch (testToAdd.ToUpper())
            {
                case "MCI":
                    TestsCompleted[(int)TestCompleted.MCI] = true;
                    break;
                case "MSVT":
                    TestsCompleted[(int)TestCompleted.MSVT] = true;
                    break;
                case "NVMSVT":
                    TestsCompleted[(int)TestCompleted.NVMSVT] = true;
                    break;
                case "WMT":
                    TestsCompleted[(int)TestCompleted.WMT] = true;
                    break;
            }

        }

        /// <summary>
        /// Builds the text as the message, a blank line, "First Last", gender, date of birth and
        /// another blank line. Then it lists each completed test on its own line in the order MCI,
        /// MSVT, NVMSVT, WMT.
        /// </summary>
        public void Print(string extraMessage)
        {
            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + extraMessage);

            var sb = new System.Text.StringBuilder();

            sb.AppendLine(extraMessage);
            sb.AppendLine();
            sb.AppendLine(FirstName + " " + LastName);
            sb.AppendLine(Gender);
            sb.AppendLine(DateOfBirth);
            sb.AppendLine();

            if (TestsCompleted[(int)TestCompleted.MCI])
                sb.AppendLine("MCI");
            if (TestsCompleted[(int)TestCompleted.MSVT])
                sb.AppendLine("MSVT");
            if (TestsCompleted[(int)TestCompleted.NVMSVT])
                sb.AppendLine("NVMSVT");
            if (TestsCompleted[(int)TestCompleted.WMT])
                sb.AppendLine("WMT");

            MessageBox.Show(sb.ToString());

            log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
        }

        #endregion 

        #region Properties and Fields

        /// <summary>
        /// Joins the names first-name first with a comma, the reverse of ToString; for "Ann" "Lee"
        /// this gives "Ann, Lee" while ToString gives "Lee, Ann".
        /// </summary>
        public string FullName
        {
            get { return _firstName + ", " + _lastName; }
        }

        public string LastName
        {
            get { return _lastName; }
            set { _lastName = value; }
        }

        public string FirstName
        {
            get { return _firstName; }
            set { _firstName = value; }
        }

        public string DateOfBirth
        {
            get { return _dateOfBirth; }
            set { _dateOfBirth = value; }
        }

        public string Gender
        {
            get { return _gender; }
            set { _gender = value; }
        }

        /// <summary>
        /// Returns the array itself, so a caller can change a flag in place through it.
        /// </summary>
        public bool[] TestsCompleted
        {
            get { return _testsCompleted; }
            set { _testsCompleted = value; }
        }

        #endregion

        public override string ToString()
        {
            return LastName + ", " + FirstName;
        }

        /// <summary>
        /// Case-insensitive ordering by first name, with last name used only to break ties:
        /// comparing "Ann Zed" with "Bob Able" gives -1, because Ann sorts before Bob. A null
        /// argument fails the type test and then throws NullReferenceException from obj.ToString().
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is Patient)
            {
                var otherPatient = (Patient)obj;

                if (String.Compare(_firstName, otherPatient.FirstName, true) > 0)
                    return 1;
                if (String.Compare(_firstName, otherPatient.FirstName, true) < 0)
                    return -1;

                if (String.Compare(_lastName, otherPatient.LastName, true) > 0)
                    return 1;
                if (String.Compare(_lastName, otherPatient.LastName, true) < 0)
                    return -1;

                return 0;
            }
            // Any non-Patient argument ends here with ArgumentException.
            throw new ArgumentException("Can't compare: " + obj.ToString() + " because it is not a Patient object");
        }
    }
}
