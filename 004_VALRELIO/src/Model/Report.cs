using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Xml;
using System.Windows.Threading;

using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using VALRELIO.Properties;

using CommonServiceLocator;
using log4net.Core;
using System.Security.Policy;
using log4net;

namespace VALRELIO.Model
{
    /// <summary>
    /// Base for printable score reports built as one FlowDocument; subclasses supply AddParagraph
    /// and must set _section before calling AddMainHeader, AddMainFooter or AddSidedResponses,
    /// since those add blocks to it without a null check.
    /// </summary>
    public abstract class Report
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public const string LICENSED_TO = "This copy of the WMT is licensed exclusively to ";

        public FlowDocument _flowDoc = new FlowDocument();
        /// <summary>
        /// Page number printed by the next AddMainFooter call; each footer call advances it by one,
        /// so a multi-page report numbers pages by calling header and footer once per page.
        /// </summary>
        public int _pageNum = 1;

        protected Section _section;
        protected Paragraph _paragraph;

        protected double _tableTitleFontSize = 16;
        protected double _footerLargeFontSize = 14;
        protected double _footerMediumFontSize = 12;
        protected double _footerSmallFontSize = 11;
        protected double _headerSmallFontSize = 13;
        protected double _headerLargeFontSize = 20;
        protected double _paragraphFontSize = 12;

        protected bool _isFirstPage = true;

        protected string _psychName;

		/// <summary>
		/// The year is taken once, when the type is first used, so a report built after a year
		/// change in a long-running session keeps the earlier year.
		/// </summary>
		public static string COPYRIGHT = VALRELIO.Properties.Settings.Default.CopyrightStartText + System.DateTime.Now.Year;
        public static string SUPPORT_STR = ".  Support and Technical Assistance are available at " + VALRELIO.Properties.Settings.Default.Website;

        protected abstract void AddParagraph(string text);

        public Patient Patient { get; set; }
        protected WmtResult _selectedTestResult { get; set; }

        /// <summary>
        /// Any failure here is logged and swallowed, so a report can still be built with a null
        /// Patient or an unset page style.
        /// </summary>
        public Report(WmtResult TestResult)
        {
            Log.Debug("START");

            try
            {
                Patient = TestResult.Patient;
                _selectedTestResult = TestResult;

                Licensing.Services.ICheckRegistration check = new Licensing.Services.CheckRegistration(Licensing.Model.LicenseVersion.V3);
                _psychName = check.GetUntrimmedPsychName();
                
                // 816 units of 1/96 inch is 8.5 inches, and 48 units of padding is half an inch on
                // each side.
                _flowDoc.PageWidth = 816;
                _flowDoc.PagePadding = new Thickness(48);
                // Making the column as wide as the page, with a flexible width, keeps the content
                // in a single column instead of letting the viewer split it.
                _flowDoc.ColumnWidth = _flowDoc.PageWidth;
                _flowDoc.IsColumnWidthFlexible = true;
                // Implicit style for every Paragraph in the document: 15 units of space above each
                // one unless a paragraph sets its own Margin, as the header and footer cells do.
                Style styleSpace = new Style(typeof(Paragraph));
                styleSpace.Setters.Add(new Setter(Paragraph.MarginProperty, new Thickness(0, 15, 0, 0)));
                _flowDoc.Resources.Add(typeof(Paragraph), styleSpace);
            }

            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            Log.Debug("END");
        }

        /// <summary>
        /// Off-screen host window used only to force layout of _flowDoc before it is written out.
        /// </summary>
        private static string ForceRenderFlowDocumentXaml =
  @"<Window xmlns=""http://schemas.microsoft.com/netfx/2007/xaml/presentation""
                  xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"">
               <FlowDocumentScrollViewer Name=""viewer"" />
          </Window>";


        //addMainHeader(); addMainFooter() can be called multiple times to correctly set _pageNum		(i.e. Expert report)
        public void AddMainHeader()
        {
            Log.Debug("START");

            try
            {
                // Main Header
                _paragraph = new Paragraph(new Run("Brandt's Word Memory Test"));
                _paragraph.FontSize = _headerLargeFontSize;
                _paragraph.Margin = new Thickness(0, 0, 0, 3);
                _section.Blocks.Add(_paragraph);

                // Demographics
                Table headerTable = new Table();
                headerTable.Margin = new Thickness(0);
                // Two columns are declared but each row below adds three cells, so the third cell
                // uses a column WPF creates on its own.
                for (int i = 0; i < 2; i++)
                {
                    headerTable.Columns.Add(new TableColumn());
                }

                TableRowGroup headerRowGroup = new TableRowGroup();
                headerTable.RowGroups.Add(headerRowGroup);

                TableRow row = new TableRow();
                headerRowGroup.Rows.Add(row);
                row.FontSize = _headerSmallFontSize;
                
                StringBuilder newLineOne = new StringBuilder("PATIENT: ");
                StringBuilder newLineOneRight = new StringBuilder("EDUCATION: ");
                StringBuilder newLineOneLanguage = new StringBuilder("Language: ");
                StringBuilder newLineTwo = new StringBuilder("AGE: ");
                StringBuilder newLineTwoRight = new StringBuilder("GENDER: ");
                StringBuilder newLineThree = new StringBuilder("Administered on: ");

                // With no Patient every label is printed with no value, including the language and
                // test date, which come from the result rather than the patient.
                if (Patient != null)
                {
                    newLineOne.Append(Patient.FullName);
                    newLineOneRight.Append(VALRELIO.Contracts.Helpers.EnumExtension.GetDisplayAttributeValue(Patient.Education, EnumExtension.EnumResourceManager, "en-US"));

                    // The language check happens only when Patient is not null, so
                    // _selectedTestResult is only read here when a patient is present.
                    if (_selectedTestResult.Language != null)
                    {
                        newLineOneLanguage.Append(_selectedTestResult.Language.FriendlyName);
                    }

                    if (Patient.Age != null)
                    {
                        newLineTwo.Append(Patient.Age);
                    }
                    newLineTwoRight.Append(EnumExtension.GetDisplayAttribute(Patient.Gender));
                    // The date follows the current culture's short date pattern, so the same
                    // report prints differently on machines with other regional settings.
                    newLineThree.Append(_selectedTestResult.TestDate.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern));
                }

                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineOne.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));
                
                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineOneRight.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));

                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineThree.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));

                // The second row is reached by index 1, so this relies on exactly one row already
                // being in headerRowGroup.
                headerRowGroup.Rows.Add(new TableRow());
                row = headerRowGroup.Rows[1];

                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineTwo.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));

                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineTwoRight.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));

                row.Cells.Add(new TableCell(new Paragraph(new Run(newLineOneLanguage.ToString()))
                {
                    TextAlignment = TextAlignment.Left,
                    Margin = new Thickness(0),
                    FontSize = _headerSmallFontSize
                }));

                _section.Blocks.Add(headerTable);
            }

            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            Log.Debug("END");
        }

        public void AddMainFooter()
        {
            Log.Debug("START");

            try
            {
                Table footerTable = new Table();
                footerTable.Margin = new Thickness(0, 0, 0, 3);
                for (int i = 0; i < 3; i++)
                {
                    footerTable.Columns.Add(new TableColumn());
                }
                TableRowGroup footerRowGroup = new TableRowGroup();
                footerTable.RowGroups.Add(footerRowGroup);
                
                TableRow row = new TableRow();
                footerRowGroup.Rows.Add(row);
                row.FontSize = _footerLargeFontSize;

                row.Cells.Add(new TableCell(new Paragraph(new Run(COPYRIGHT))
                {
                    TextAlignment = TextAlignment.Left
                }));
                row.Cells.Add(new TableCell(new Paragraph(new Run("Page " + _pageNum.ToString()))
                {
                    TextAlignment = TextAlignment.Center
                }));
                // Empty third cell keeps the page number in the middle column of three.
                row.Cells.Add(new TableCell());
                _section.Blocks.Add(footerTable);

                StringBuilder line = new StringBuilder(LICENSED_TO);
                // With no registered name the line ends after "licensed exclusively to " with
                // nothing appended.
                if (!string.IsNullOrEmpty(_psychName))
                {
                    line.Append(_psychName);
                }

                // Finishing footer and ending blocking section
                _paragraph = new Paragraph(new Run(line.ToString()))
                {
                    TextAlignment = TextAlignment.Center,
                    FontSize = _footerSmallFontSize,
                    FontStyle = FontStyles.Italic,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                _paragraph.Inlines.Add(new Run(SUPPORT_STR));
                _section.Blocks.Add(_paragraph);
                _pageNum++;
            }

            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            Log.Debug("END");
        }
           
        /// <summary>
        /// Counts left versus right sided choices in immediate and delayed recognition; nothing is
        /// written for oral tests, when there are no responses, or when immediate recognition is
        /// unfinished. lineBreakInMiddle puts the delayed recognition figures on their own
        /// paragraph instead of the same line.
        /// </summary>
        protected void AddSidedResponses(bool lineBreakInMiddle)
        {
            if (_selectedTestResult.IsOral == false && _selectedTestResult.Responses != null && _selectedTestResult.Responses.Count > 0 && _selectedTestResult.IsIRCompleted == true)
            {
                Log.Info("START");
                int irLeft = 0;
                int irRight = 0;
                int drLeft = 0;
                int drRight = 0;

                foreach (WmtResponse r in _selectedTestResult.Responses)
                {
                    // A response with a missing question, prompt or target is logged and skipped,
                    // so its sides are left uncounted and the total below falls short of 40.
                    try
                    {
                        // IR
                        if (r.WmtQ.IsPromptLeft == true)
                        {
                            // A correct choice counts on the side where the item was shown, a
                            // wrong choice on the other side, so every response adds exactly one
                            // left or right per pair.
                            if (r.IRPrompt.Id == r.WmtQ.Prompt.Id) irLeft++;
                            else irRight++;
                        }
                        else  // Prompt is right sided
                        {
                            if (r.IRPrompt.Id == r.WmtQ.Prompt.Id) irRight++;
                            else irLeft++;
                        }

                        if (r.WmtQ.IsTargetLeft == true)
                        {
                            if (r.IRTarget.Id == r.WmtQ.Target.Id) irLeft++;
                            else irRight++;
                        }
                        else  // Target is right sided
                        {
                            if (r.IRTarget.Id == r.WmtQ.Target.Id) irRight++;
                            else irLeft++;
                        }

                        // DR
                        if (_selectedTestResult.IsDRCompleted == true)
                        {
                            if (r.WmtQ.IsPromptLeft == true)
                            {
                                if (r.DRPrompt.Id == r.WmtQ.Prompt.Id) drLeft++;
                                else drRight++;
                            }
                            else  // Prompt is right sided
                            {
                                if (r.DRPrompt.Id == r.WmtQ.Prompt.Id) drRight++;
                                else drLeft++;
                            }

                            if (r.WmtQ.IsTargetLeft == true)
                            {
                                if (r.DRTarget.Id == r.WmtQ.Target.Id) drLeft++;
                                else drRight++;
                            }
                            else  // Target is right sided
                            {
                                if (r.DRTarget.Id == r.WmtQ.Target.Id) drRight++;
                                else drLeft++;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        string err = "Error getting left vs right sided response";

                        ConsoleHelper.WriteLine(err + Environment.NewLine + ex.Message);
                        Log.Error(err, ex);
                    }
                }

                // Create the IR left/right sided responses line
                StringBuilder irAndDrLeftRight = new StringBuilder("IR Left vs Right Sided Responses -->");

                // Each response adds two counts, one for the prompt and one for the target, so 40
                // means 20 responses were all counted; any other total prints an error in place of
                // the figures.
                if ((irLeft + irRight) == 40)
                {
                    irAndDrLeftRight.Append("    Left: " + irLeft + "    Right: " + irRight);
                }
                else
                {
                    irAndDrLeftRight.Append("ERROR: Left + Right Sided Responses doesn't equal 40");
                }

                if (_selectedTestResult.IsDRCompleted == true)
                {
                    // Create the DR left/right sided responses line
                    string drLeftRightSidedLine = "DR Left vs Right Sided Responses -->";

                    // Here the immediate recognition line is written at once and the builder
                    // restarts with the delayed recognition label.
                    if (lineBreakInMiddle == true)
                    {
                        AddParagraph(irAndDrLeftRight.ToString());
                        irAndDrLeftRight = new StringBuilder(drLeftRightSidedLine);
                    }
                    else
                    {
                        irAndDrLeftRight.Append("    |    " + drLeftRightSidedLine);
                    }

                    if ((drLeft + drRight) == 40)
                    {
                        irAndDrLeftRight.Append("    Left: " + drLeft + "    Right: " + drRight);
                    }
                    else
                    {
                        irAndDrLeftRight.Append("ERROR: Left + Right Sided responses doesn't equal 40");
                    }
                }

                AddParagraph(irAndDrLeftRight.ToString());
            }
        }

        /// <summary>
        /// Showing the document in a real, off-screen window makes WPF lay it out fully before it
        /// is serialised. Running a no-op at Loaded priority waits until the dispatcher has handled
        /// work down to that level, rendering among it.
        /// </summary>
        private void ForceRenderFlowDocument()
        {
            Log.Debug("START");

            try
            {
                // This block of code is required to force the xps report to render before 
                // serialization.  A simple flowDocPaginator.GetPage(i) doesn't do it
                using (XmlReader xmlReader = new XmlTextReader(new StringReader(ForceRenderFlowDocumentXaml)))
                {
                    // Load the string containing the XAML into a new Window
                    var window = XamlReader.Load(xmlReader) as Window;

                    // Find the control
                    var viewer = LogicalTreeHelper.FindLogicalNode(window, "viewer") as FlowDocumentScrollViewer;

                    // Set the content of the FlowDocumentScrollViewer
                    viewer.Document = _flowDoc;

                    // Move the window off screen
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    // Int32.MaxValue puts the window far outside any screen, so it never appears
                    // to the user.
                    window.Top = Int32.MaxValue;
                    window.Left = Int32.MaxValue;
                    
                    window.ShowInTaskbar = false;
                    // Show the window to force the FlowDocumentScrollViewer to be fully rendered
                    window.Show();

                    // Do work on the UI thread at the same priority as rendering and 
                    // wait until it is completed so that no rendering can take place
                    Dispatcher.CurrentDispatcher.Invoke(DispatcherPriority.Loaded,
                        new Action(() => { /* UI noop */ }));

                    // The document is detached before the window closes so _flowDoc can be used by
                    // the XPS writer and returned.
                    viewer.Document = null;

                    window.Close();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error", ex);
            }
            Log.Debug("END");
        }

		/// <summary>
		/// Rendering must come first; writing the XPS file without it gives an unrendered document.
		/// </summary>
		public FlowDocument Finalize()
        {
            Log.Debug("START");

            ForceRenderFlowDocument();

            _xpsService.WriteXpsFile(_flowDoc);

            Log.Debug("END");
            return _flowDoc;
        }

        /// <summary>
        /// Resolved from the service locator on every use rather than stored.
        /// </summary>
        private IXpsService _xpsService => ServiceLocator.Current.GetInstance<IXpsService>();
    }
}
