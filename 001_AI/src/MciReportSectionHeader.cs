/*
 * Header section. It hands the base no checkbox and makes its own ticked one, so IsSelected is
 * always true and MciReport always appends it. It then fills the condensed label, the patient's
 * full name and the test date, using fixed fonts and black text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using RichTextBoxPrintExtendedCtrl;

namespace AI
{
    class MciReportSectionHeader : MciReportSection
    {
        public const String IS_CONDENSED = "[IsCondensed]";
        private const String CONDENSED_STRING = "(Condensed) ";
        public const String PATIENT_NAME = "[PatientName]";
        public const String TEST_DATE = "[TestDate]";

        private readonly Patient _currentPatient;

        public MciReportSectionHeader(MciReport mciReport, MciScore mciScore, Interpretation frmInterpret, String title, String sectionIdentifier, int index, CheckBox checkBox, bool isCondensed)
            : base(mciReport, mciScore, title, sectionIdentifier, index, null)
        {
            _currentPatient = frmInterpret.CurrentPatient;
            _checkBox = new CheckBox();
            _checkBox.Checked = true;

            // In condensed mode the title gets the "(Condensed) " prefix in 22-point type;
            // otherwise the placeholder is simply emptied.
            if (isCondensed)
            {
                _mciRtfParser.ReplaceIdentifiersWithText(IS_CONDENSED, CONDENSED_STRING, new Font("Times new Roman", 22), Color.Black);
            }
            else
            {
                _mciRtfParser.ReplaceIdentifiersWithText(IS_CONDENSED, "");
            }
            _mciRtfParser.ReplaceIdentifiersWithText(PATIENT_NAME, _currentPatient.FullName, new Font("Times new Roman", 22), Color.Black);
            _mciRtfParser.ReplaceIdentifiersWithText(TEST_DATE, _mciScore.TestDate, new Font("Times New Roman", 16), Color.Black);

            _mciRtfParser.RemoveIdentifiers(_identifiersList);
        }
    }
}
