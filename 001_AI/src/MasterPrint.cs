/*
 * Prints the combined test interpretation from a PrintDocument that shares one preview and
 * page-setup dialog. On every PrintPage event it clears the Interpretation form's rich text box
 * and rebuilds its contents: a header with the patient and test date, then each Details box's
 * formatted text, copied in through the clipboard. It then prints the part that starts at
 * checkPrint, keeps the index where printing stopped, and asks for another page if text remains.
 * BeginPrint sets that index back to zero, and TestScore must be assigned before printing because
 * the header reads it. A second path writes a resized flowchart image to a fixed file and pastes
 * it into the same box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using log4net;
using Shared;

namespace AI
{
	public class MasterPrint
	{
		/// <summary>
		/// Character index in the rebuilt rich text where the next page starts; it is set to zero
		/// in BeginPrintEvent and advanced by the Print call on each page.
		/// </summary>
		private int checkPrint;
		private readonly PrintDocument _printDoc;
		private readonly PrintDialog _printDialog;
		private readonly PrintPreviewDialog _printPreviewDialog;
		private readonly PageSetupDialog _pageSetupDialog;
		private Interpretation _frmInterpretation;
		private List<Details> _frmsDetails;
		/// <summary>
		/// Not set by the constructor; AppendHeader reads TestScore.TestDate, so this must be
		/// assigned before any page is printed.
		/// </summary>
		private TestScore _testScore;
		private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		public PrintDocument PrintDoc
		{
			get
			{
				return _printDoc;
			}
		}
		public PrintDialog PrintDialog
		{
			get
			{
				return _printDialog;
			}
		}
		public PrintPreviewDialog PrintPreviewDialog
		{
			get { return _printPreviewDialog; }
		}
		public PageSetupDialog PageSetupDialog
		{
			get { return _pageSetupDialog; }
		}
		public Interpretation FrmInterpretation
		{
			get { return _frmInterpretation; }
			set { _frmInterpretation = value; }
		}
		public List<Details> FrmsDetails
		{
			get { return _frmsDetails; }
			set { _frmsDetails = value; }
		}
		public TestScore TestScore
		{
			get { return _testScore; }
			set { _testScore = value; }
		}

			private bool flag = true;
		/// <summary>
		/// Creates the dialogs and points both the preview and the page-setup dialog at the same
		/// PrintDocument, so margins chosen in page setup are the ones the preview and print
		/// handlers receive in MarginBounds.
		/// </summary>
		public MasterPrint(Interpretation frmInterpret, List<Details> frmsDetails)
		{
		    	log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			_printDialog = new PrintDialog();
			_printDoc = new PrintDocument();
			_printPreviewDialog = new PrintPreviewDialog();

			_pageSetupDialog = new PageSetupDialog();
			_frmInterpretation = frmInterpret;
			_frmsDetails = frmsDetails;
			_printDoc.BeginPrint += BeginPrintEvent;
			_printDoc.PrintPage += PrintAllDetailsEvent;
			_printPreviewDialog.Document = _printDoc;
			_printPreviewDialog.WindowState = FormWindowState.Maximized;

			_pageSetupDialog.Document = _printDoc;
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Runs at the start of every print or preview job, so each job starts again from character
		/// zero instead of from where the previous job's last page ended.
		/// </summary>
		private void BeginPrintEvent(object sender, PrintEventArgs e)
		{
		    	log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			checkPrint = 0;
		    	log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// This method will append the text i.e. string Text,
		/// with a specified color and specifies font to the Rich text box.
		/// </summary>
		protected void AppendColoredText(string Text, Color Color, Font font)
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + Text + ", " + Color.ToString() + ", " + font.ToString());
			// The length before and after the append bounds exactly the characters added; for
			// instance, a "\r\n" is stored by the box as a single character, so the range can be
			// shorter than Text.Length.
			var start = FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
			FrmInterpretation.richTextBoxPrintCtrl1.AppendText(Text);
			var end = FrmInterpretation.richTextBoxPrintCtrl1.TextLength;

			// Textbox may transform chars, so (end-start) != Text.Length
			FrmInterpretation.richTextBoxPrintCtrl1.Select(start, end - start);
			FrmInterpretation.richTextBoxPrintCtrl1.SelectionColor = Color;
			FrmInterpretation.richTextBoxPrintCtrl1.SelectionFont = font;
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Rebuilds the whole document on every page, so the text and its offsets are the same each
		/// time, and checkPrint from the previous page still points at the right character.
		/// </summary>
		private void PrintAllDetailsEvent(object sender, PrintPageEventArgs e)
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			FrmInterpretation.richTextBoxPrintCtrl1.SelectAll();
			FrmInterpretation.richTextBoxPrintCtrl1.SelectedText = "";

			// append header
			AppendHeader();

			// Moves the caret to the end so the following Paste inserts after the header rather
			// than at the old selection.
			FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart =
				FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
			FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();

			foreach (var details in FrmsDetails)
			{
				details.rchTxtBox.SelectAll();
				// Copying as RTF through the clipboard keeps each box's fonts and colours; it
				// replaces whatever the clipboard held before.
				Clipboard.SetText(details.rchTxtBox.SelectedRtf, TextDataFormat.Rtf);
				details.rchTxtBox.Select(0, 0);
				FrmInterpretation.richTextBoxPrintCtrl1.Paste();
				FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart =
					FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
				FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();
				FrmInterpretation.richTextBoxPrintCtrl1.AppendText(
					"\r\n\r\n---------------------------------------------------------------------------------------------------\r\n\r\n");
			}

			var leftMargin = e.MarginBounds.Left;
			var rightMargin = e.MarginBounds.Right;
			var topMargin = e.MarginBounds.Top;
			var bottomMargin = e.MarginBounds.Bottom;
			// Print renders from checkPrint onward and returns the index of the first character
			// that did not fit. Example: with 5000 characters and 2100 fitting on page one, it
			// returns 2100; since 2100 < 5000, another page is requested and that page prints from
			// 2100.
			checkPrint = FrmInterpretation.richTextBoxPrintCtrl1.Print(checkPrint,
				FrmInterpretation.richTextBoxPrintCtrl1.TextLength, e);

			if (checkPrint < FrmInterpretation.richTextBoxPrintCtrl1.TextLength)
			{
				e.HasMorePages = true;
			}
			else
			{
				e.HasMorePages = false;
			}
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Virtual so a subclass can supply its own header; it needs
		/// FrmInterpretation.CurrentPatient and TestScore to be set. Because PrintAllDetailsEvent
		/// calls it for every page, the warning dialog also appears once per page.
		/// </summary>
		public virtual void AppendHeader()
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			log.Error(
				"Warning: Header information may not be included in the printout (i.e. patient Name, administration date and subtest scores)");
			ErrorMsg.ShowError(
				"Warning: Header information may not be included in the printout (i.e. patient Name, administration date and subtest scores)", "Warning");
			// Append full name, bold, font =16, color-black
			AppendColoredText("Test Results: " + FrmInterpretation.CurrentPatient.ToString().ToUpper() + "\r\n",
							  Color.Black, new Font("Courier New", 16, FontStyle.Bold));
			AppendColoredText("Administration Date: " + TestScore.TestDate + "\r\n\r\n", Color.Black,
							  new Font("Courier New", 14, FontStyle.Bold));
			// Blank lines in regular 12-point type, so the text that follows does not continue in
			// the bold header font.
			AppendColoredText("\r\n\r\n", Color.Black, new Font("Courier New", 12, FontStyle.Regular));
			FrmInterpretation.richTextBoxPrintCtrl1.SelectionStart =
				FrmInterpretation.richTextBoxPrintCtrl1.TextLength;
			FrmInterpretation.richTextBoxPrintCtrl1.ScrollToCaret();
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Loads the flowchart from FrmInterpretation.StreamToPrint and draws the patient name in a
		/// band below it. It then writes the resized copy WmtPrintPageResized.jpg, which
		/// InsertImage loads next.
		/// </summary>
		private void CalculateImageDimensions(object sender, PrintPageEventArgs e)
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");

			// load the resized copy of flowchart
			Image resizedImage = Image.FromStream(FrmInterpretation.StreamToPrint);

			int x = e.MarginBounds.X;
			int y = e.MarginBounds.Y;

			int width = resizedImage.Width;
			int height = resizedImage.Height;

			int expectedHeight = 50; // space for at least 1 line of patient name

			// The band starts 14 units below the bottom of the image and is 50 units tall,
			// spanning the full margin width.
			var theRect = new RectangleF(x, y + height + 14,
										 e.MarginBounds.Width, expectedHeight);

			// A drawing failure is logged and shown to the user, and the method continues to the
			// resize step.
			try
			{
				e.Graphics.DrawString("Patient: " +
									  FrmInterpretation.CurrentPatient.ToString().ToUpper(),
									  new Font("Courier New", 14, FontStyle.Regular),
									  new SolidBrush(Color.Black),
									  theRect);
			}
			catch (Exception ex)
			{
				log.Error("Error drawing patient Name to printing output of flowchart", ex);
				ErrorMsg.ShowError(
					"Error drawing patient Name to printing output of flowchart \n\n" + ex.Message,
					"Error drawing patient Name");
			}

			/*****************************************************
			 * try to keep the ratio same between width and height
			 * *************************************************/

			if (width/e.MarginBounds.Width > height/(e.MarginBounds.Height - expectedHeight))
			{
				width = e.MarginBounds.Width;
				height = resizedImage.Height*e.MarginBounds.Width/resizedImage.Width;
			}
			else
			{
				height = e.MarginBounds.Height - expectedHeight;
				width = resizedImage.Width*(e.MarginBounds.Height - expectedHeight)/
						resizedImage.Height;
			}

			// Writes the file that InsertImage loads, fitted within 397 wide and 286 high.
			ResizeImage(Shared.Util.AIDefaultDirectory + "\\WmtPrintPage.jpg",
				Shared.Util.AIDefaultDirectory + "\\WmtPrintPageResized.jpg", 397, 286, false);

		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// Scales to NewWidth keeping the aspect ratio, and scales by height instead if the result
		/// is taller than MaxHeight. Example: 800×600 with 397 and 286 gives a height of
		/// 600*397/800 = 297, which is over 286, so the width becomes 800*286/600 = 381 and the
		/// height 286.
		/// </summary>
		public void ResizeImage(string OriginalFile, string NewFile, int NewWidth, int MaxHeight, bool OnlyResizeIfWider)
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - " + OriginalFile + ", " + NewFile + ", " + NewWidth.ToString() + ", " + MaxHeight.ToString() + ", " + OnlyResizeIfWider.ToString());
			Image FullsizeImage = Image.FromFile(OriginalFile);

			// The two 180-degree turns cancel, leaving the orientation unchanged.
			FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);
			FullsizeImage.RotateFlip(RotateFlipType.Rotate180FlipNone);

			// When set, an image no wider than NewWidth keeps its own width, so it is never
			// enlarged.
			if (OnlyResizeIfWider)
			{
				if (FullsizeImage.Width <= NewWidth)
				{
					NewWidth = FullsizeImage.Width;
				}
			}

			int NewHeight = FullsizeImage.Height*NewWidth/FullsizeImage.Width;
			if (NewHeight > MaxHeight)
			{
				// Resize with height instead
				NewWidth = FullsizeImage.Width*MaxHeight/FullsizeImage.Height;
				NewHeight = MaxHeight;
			}

			System.Drawing.Image NewImage = FullsizeImage.GetThumbnailImage(NewWidth, NewHeight, null, IntPtr.Zero);

			// The source is disposed before saving; NewFile is a different path in every call
			// shown.
			FullsizeImage.Dispose();
			NewImage.Save(NewFile);
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		/// <summary>
		/// The order matters: CalculateImageDimensions must write the resized file before the
		/// Bitmap opens it. The bitmap then goes through the clipboard and is pasted at the rich
		/// text box's current selection.
		/// </summary>
		public void InsertImage(object sender, PrintPageEventArgs e)
		{
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			CalculateImageDimensions(sender, e);
			var bmp = new Bitmap(Shared.Util.AIDefaultDirectory + "\\WmtPrintPageResized.jpg");
			Clipboard.SetDataObject(bmp);

			/* Check if it is bitmap i.e. if clipboard has any data or not. */
			DataFormats.Format df = DataFormats.GetFormat(DataFormats.Bitmap);
			// The paste happens only if the box accepts bitmap data; otherwise the user sees a
			// message and nothing is inserted.
			if (FrmInterpretation.richTextBoxPrintCtrl1.CanPaste(df))
			{
				FrmInterpretation.richTextBoxPrintCtrl1.Paste(df);
			}
			else
			{
				MessageBox.Show("The data format that you attempted is not supported by this control.");
			}
			// Released after the paste.
			bmp.Dispose();
		    log.Info(System.Reflection.MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

	}
}
