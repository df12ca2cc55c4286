/*
 * Base class for one MCI report section. The constructor cuts this section's block out of the RTF
 * template into a private rich text box and wraps that box in a parser. Subclass constructors,
 * which run afterwards, fill placeholders through that parser. MciReport then appends each
 * selected section's box content to the form. Every section instance loads the template file
 * afresh.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RichTextBoxPrintExtendedCtrl;

namespace AI
{
    abstract class MciReportSection
    {
        public const String START_SECTION_PREFIX = "[SECTION ";
        public const String START_SECTION_SUFFIX = "]";
        public const String END_SECTION_PREFIX = "[END_SECTION ";
        public const String END_SECTION_SUFFIX = "]";
        public const String START_DIRECTIVE = "[DIRECTIVE]";
        public const String END_DIRECTIVE = "[END_DIRECTIVE]";

        protected MciReport _mciReport;
        protected int _index;
        protected List<string> _identifiersList = new List<string>();
        protected String _title = String.Empty;
        protected String _sectionIdentifier = String.Empty;
        protected CheckBox _checkBox;
        protected MciScore _mciScore;
        protected String _sectionStart;

        protected RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl _richTextBoxSection = new RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl();
        /// <summary>
        /// Scratch box holding the whole template file; only the section's span is copied out of
        /// it.
        /// </summary>
        protected RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl _richTextBoxAllSections = new RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl();

        protected readonly MciRtfParser _mciRtfParser;
        protected AIGroupsDB_Mci _aiGroupsDB_Mci = new AIGroupsDB_Mci();
        /// <summary>
        /// Capacity hints only; the constructor replaces both lists with what the database returns.
        /// </summary>
        protected readonly List<MciItem> _mciItemsList = new List<MciItem>(MciScore.NUM_MCI_QUESTIONS);
        protected readonly List<MciScale> _mciScalesList = new List<MciScale>(MciScore.NUM_MCI_SCALES);

        public String Title
        {
            get { return _title; }
        }

        public int Index
        {
            get { return _index; }
        }

        /// <summary>
        /// Reads the checkbox each time, so it follows the current tick; a section built without a
        /// checkbox needs one assigned before this is read.
        /// </summary>
        public bool IsSelected
        {
            get { return _checkBox.Checked; }
        }

        public CheckBox ChkBox
        {
            set { _checkBox = value; }
        }

        public RichTextBoxPrintExtendedCtrl.RichTextBoxPrintExtendedCtrl RichTextBoxSection
        {
            get { return _richTextBoxSection; }
        }

        public String SectionStartIdentifier
        {
            get { return START_SECTION_PREFIX + _sectionIdentifier + START_SECTION_SUFFIX; }
        }

        public String SectionEndIdentifier
        {
            get { return END_SECTION_PREFIX + _sectionIdentifier + END_SECTION_SUFFIX; }
        }

        public double MeanOfAllScales
        {
            get { return _mciScore.MeanAllScales; }
        }

        public MciReportSection(MciReport mciReport, MciScore mciScore, String title, String sectionIdentifier, int index, CheckBox checkBox)
        {
            _sectionIdentifier = sectionIdentifier;
            _richTextBoxAllSections.LoadFile(MciReport.MCI_REPORT_FILEPATH, RichTextBoxStreamType.RichText);

            int indexStart;
            int indexEnd = -1;
            indexStart = _richTextBoxAllSections.Find(SectionStartIdentifier);
            if (indexStart >= 0)
            {
                // The end marker is searched from the start marker onward, so an end marker of the
                // same id that appears earlier is never matched.
                indexEnd = _richTextBoxAllSections.Find(SectionEndIdentifier, indexStart, RichTextBoxFinds.None);
                if (indexEnd >= 0 && indexEnd > indexStart)
                {
                    // The selection includes the end marker. For example, a start at 10, an end
                    // marker at 50 and the 21 characters of [END_SECTION OVERALL] give a length of
                    // 61.
                    _richTextBoxAllSections.Select(indexStart, indexEnd - indexStart + SectionEndIdentifier.Length);
                    // Inserts at the end of the empty section box, then resets both boxes to an
                    // empty selection at position 0.
                    _richTextBoxSection.Select(_richTextBoxSection.TextLength, 0);
                    _richTextBoxSection.SelectedRtf = _richTextBoxAllSections.SelectedRtf;
                    _richTextBoxAllSections.Select(0, 0);
                    _richTextBoxSection.Select(0, 0);
                    _mciRtfParser = new MciRtfParser(_richTextBoxSection);

                    _mciReport = mciReport;
                    _title = title;
                    _index = index;
                    _checkBox = checkBox;
                    _mciScore = mciScore;
                    _sectionStart = START_SECTION_PREFIX + _sectionIdentifier + START_SECTION_SUFFIX;

                    _mciItemsList = _aiGroupsDB_Mci.GetMciItems();
                    _mciScalesList = _aiGroupsDB_Mci.GetMciScales();
                    // Cuts the span from each [END_CONDENSED] to the following [CONDENSED],
                    // dropping text between condensed blocks. Text before the first block or after
                    // the last one is not in such a span.
                    if (_mciReport.IsCondensed)
                    {
                        _mciRtfParser.RemoveTextBetweenIdentifiersAll(MciReport.END_CONDENSED, MciReport.START_CONDENSED);
                    }
                }
                else
                {
                    // On either failure only an error box is shown; the parser, report, checkbox
                    // and score fields stay unset.
                    ErrorMsg.ShowError("Error loading MCI Report Section: " + _sectionIdentifier, "Error");
                }
            }
            else
            {
                ErrorMsg.ShowError("Error loading MCI Report Section: " + _sectionIdentifier, "Error");
            }
        }
    }
}
