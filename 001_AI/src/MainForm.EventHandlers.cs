using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

using GradientForms;

using MouseKeyboardActivityMonitor;

using AI.Properties;

using Shared;
using Application = System.Windows.Forms.Application;
using ContextMenu = System.Windows.Forms.ContextMenu;
using CheckBox = System.Windows.Forms.CheckBox;

using ZedGraph;

using log4net;
using log4net.Config;

using RegCode = Shared.RegCode;

namespace AI
{
	///
	/// This is AI's main form with the button panel, the patient listbox and the patient's data tabControl.
	///
	public partial class MainForm : BaseFormGradient
	{
		#region INTERNAL

		///
		/// This method can be used to determine whether the AI can handle the current selected WMT patient
		/// Currently if the patient's wmt selected row has an incomplete dataset, then the interpretation cannot be made.  Fatal error!!!
		/// Maybe there is another way in the future, but as for now, the incomplete row is letting the interpretation crumble.
		///
		/// The DGV wmt row values of the current patient's selected wmt row
		/// Whether the data is all there or not
		private bool CheckWMTSubtests(DataGridViewRow[] wmtRows)
		{
			// Only the first row of the array is examined. The caller must pass at least one row,
			// and the cells must hold non-null values.
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			DataGridViewRow rowWmt = wmtRows[0];
			var strIR = rowWmt.Cells["IR"].Value.ToString();
			var strDR = rowWmt.Cells["DR"].Value.ToString();
			var strCNS = rowWmt.Cells["CNS"].Value.ToString();
			var strMC = rowWmt.Cells["MC"].Value.ToString();
			var strPA = rowWmt.Cells["PA"].Value.ToString();
			var strFR = rowWmt.Cells["FR"].Value.ToString();
			// An empty cell text counts as a missing subtest. Any single missing value blocks the
			// whole interpretation, and the user is told which subtests are needed.
			if (strIR == "" || strDR == "" || strCNS == "" || strMC == "" || strPA == "" || strFR == "")
			{
				Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
				ErrorMsg.ShowError("IR, DR, CNS, MC, PA & FR are not all present.\n\nA complete interpretation is not possible.  Please consult the WMT program for assistance with the interpretation [REPORTING].", "WMT Error: Missing Data");
				return false;
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
			return true;
		}


		///
		/// This method can be used to determine whether the AI can handle the current selected MSVT patient.
		/// Currently if the patient's MSVT selected row has an incomplete dataset, then the interpretation cannot be made.  Fatal error!!!
		/// Maybe there is another way in the future, but as for now, the incomplete row is letting the interpretation crumble.
		///
		/// The DGV msvt row values of the current patient's selected msvt row
		/// Whether the data is all there or not
		private bool CheckMSVTSubtests(DataGridViewRow[] msvtRows)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			DataGridViewRow rowMsvt = msvtRows[0];
			var strIR = rowMsvt.Cells["IR"].Value.ToString();
			var strDR = rowMsvt.Cells["DR"].Value.ToString();
			var strCNS = rowMsvt.Cells["CNS"].Value.ToString();
			var strPA = rowMsvt.Cells["PA"].Value.ToString();
			var strFR = rowMsvt.Cells["FR"].Value.ToString();
			var strTestType = rowMsvt.Cells["Test Type"].Value.ToString();

			// The missing-data check runs before the Stealth check. A row that is both incomplete
			// and in Stealth mode therefore reports only the missing data.
			if (strIR == "" || strDR == "" || strCNS == "" || strPA == "" || strFR == "")
			{
				Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
				ErrorMsg.ShowError("IR, DR, CNS, PA & FR are not all present.\n\nA complete interpretation is not possible.  Please consult the MSVT program for assistance with the interpretation [REPORTING].", "MSVT Error: Missing Data");
				return false;
			}
			// The match ignores case and looks anywhere in the text, so "stealth", "Stealth MSVT"
			// and "MSVT-STEALTH" are all rejected.
			if (strTestType.ToUpper().Contains("STEALTH"))
			{
				Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
				ErrorMsg.ShowError("The MSVT was administered in the Stealth mode.  This cannot be interpreted with the AI program. Please consult the MSVT program for assistance with the interpretation [REPORTING].", "MSVT Error: Stealth Mode Cannot Be Interpreted");
				return false;
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
			return true;
		}


		///
		/// This method can be used to determine whether the AI can handle the current selected NV-MSVT patient.
		/// Currently if the patient's NV-MSVT selected row has an incomplete dataset, then the interpretation cannot be made.  Fatal error!!!
		/// Maybe there is another way in the future, but as for now, the incomplete row is letting the interpretation crumble.
		///
		/// The DGV nv-msvt row values of the current patient's selected nv-msvt row
		/// Whether the data is all there or not
		private bool CheckNVMSVTSubtests(DataGridViewRow[] nvMsvtRows)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			DataGridViewRow rowNvMsvt = nvMsvtRows[0];
			var strIR = rowNvMsvt.Cells["IR"].Value.ToString();
			var strDR = rowNvMsvt.Cells["DR"].Value.ToString();
			var strCNS = rowNvMsvt.Cells["CNS"].Value.ToString();
			var strDRA = rowNvMsvt.Cells["DRA"].Value.ToString();
			var strDRV = rowNvMsvt.Cells["DRV"].Value.ToString();
			var strPA = rowNvMsvt.Cells["PA"].Value.ToString();
			var strFR = rowNvMsvt.Cells["FR"].Value.ToString();

			// NV-MSVT also needs DRA and DRV, which the MSVT check does not ask for.
			if (strIR == "" || strDR == "" || strCNS == "" || strDRA == "" || strDRV == "" || strPA == "" || strFR == "")
			{
				Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
				ErrorMsg.ShowError("IR, DR, CNS, DRA, DRV, PA & FR are not all present.\n\nA complete interpretation is not possible.  Please consult the NV-MSVT program for assistance with the interpretation [REPORTING].", "NV-MSVT Error: Missing Data");
				return false;
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
			return true;
		}


		///
		/// This method can be used to determine whether the AI can handle the current selected MCI patient
		/// Currently if the patient's mci selected row has an incomplete dataset, then the interpretation cannot be made.  Fatal error!!!
		/// Maybe there is another way in the future, but as for now, the incomplete row is letting the interpretation crumble.
		///
		/// The DGV mci row values of the current patient's selected mci row
		/// Whether the data is all there or not
		private bool CheckMCISubtests(DataGridViewRow[] mciRows)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			DataGridViewRow rowMci = mciRows[0];
			var strGmp = rowMci.Cells["GMP"].Value.ToString();
			var strNip = rowMci.Cells["NIP"].Value.ToString();
			var strVsmp = rowMci.Cells["VSMP"].Value.ToString();
			var strVmp = rowMci.Cells["VMP"].Value.ToString();
			var strPim = rowMci.Cells["PIM"].Value.ToString();
			var strMiw = rowMci.Cells["MIW"].Value.ToString();
			var strIrm = rowMci.Cells["IRM"].Value.ToString();
			var strAcb = rowMci.Cells["ACB"].Value.ToString();
			var strAab = rowMci.Cells["AAB"].Value.ToString();

			// The MCI check uses its own nine columns and none of the IR/DR/CNS set used by the
			// other tests.
			if (strGmp == "" || strNip == "" || strVsmp == "" || strVmp == "" || strPim == "" || strMiw == "" || strIrm == "" || strAcb == "" || strAab == "")
			{
				Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - false");
				ErrorMsg.ShowError("GMP, NIP, VSMP, VMP, PIM, MIW, IRM, ACB & AAB are not all present.\n\nA complete interpretation is not possible.  Please consult the MCI program for assistance with the interpretation [REPORTING].", "MCI Error: Missing Data");
				return false;
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - true");
			return true;
		}


		private void dgvPatientWMT_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Only a click in the checkbox column does anything. The handler makes the column
				// act like radio buttons, so at most one session row is ticked at a time.
				if (dgvPatientWMT.Columns[e.ColumnIndex].Name == "dgvWmt_CheckBoxes")
				{
					var chkCell = (DataGridViewCheckBoxCell) dgvPatientWMT.Rows[e.RowIndex].Cells["dgvWmt_CheckBoxes"];
					// The clicked cell is always set to checked, even if it was already checked.
					// Clicking it again therefore cannot leave the grid with nothing ticked.
					chkCell.Value = 1;

					foreach (DataGridViewRow row in dgvPatientWMT.Rows)
					{
						var newWMTChkBoxCell = (DataGridViewCheckBoxCell) row.Cells["dgvWmt_CheckBoxes"];
						// This compares cell objects, not values, so only the clicked cell keeps
						// its tick.
						if (!newWMTChkBoxCell.Equals(chkCell))
						{
							newWMTChkBoxCell.Value = 0;
						}
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}


		private void dgvPatientMSVT_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Same single-selection behaviour as the WMT grid.
				if (dgvPatientMSVT.Columns[e.ColumnIndex].Name == "dgvMsvt_CheckBoxes")
				{
					var chkCell = (DataGridViewCheckBoxCell) dgvPatientMSVT.Rows[e.RowIndex].Cells["dgvMsvt_CheckBoxes"];
					chkCell.Value = 1;

					foreach (DataGridViewRow row in dgvPatientMSVT.Rows)
					{
						var newMSVTChkBoxCell = (DataGridViewCheckBoxCell) row.Cells["dgvMsvt_CheckBoxes"];
						if (!newMSVTChkBoxCell.Equals(chkCell))
						{
							newMSVTChkBoxCell.Value = 0;
						}
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}


		private void dgvPatientNVMSVT_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Same single-selection behaviour as the WMT grid.
				if (dgvPatientNVMSVT.Columns[e.ColumnIndex].Name == "dgvNvMsvt_CheckBoxes")
				{
					var chkCell = (DataGridViewCheckBoxCell) dgvPatientNVMSVT.Rows[e.RowIndex].Cells["dgvNvMsvt_CheckBoxes"];
					chkCell.Value = 1;

					foreach (DataGridViewRow row in dgvPatientNVMSVT.Rows)
					{
						var newNVMSVTChkBoxCell = (DataGridViewCheckBoxCell) row.Cells["dgvNvMsvt_CheckBoxes"];
						if (!newNVMSVTChkBoxCell.Equals(chkCell))
						{
							newNVMSVTChkBoxCell.Value = 0;
						}
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}


		private void dgvPatientMCI_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// Same single-selection behaviour as the WMT grid.
				if (dgvPatientMCI.Columns[e.ColumnIndex].Name == "dgvMci_CheckBoxes")
				{
					var chkCell = (DataGridViewCheckBoxCell) dgvPatientMCI.Rows[e.RowIndex].Cells["dgvMci_CheckBoxes"];
					chkCell.Value = 1;

					foreach (DataGridViewRow row in dgvPatientMCI.Rows)
					{
						var newMCIChkBoxCell = (DataGridViewCheckBoxCell) row.Cells["dgvMci_CheckBoxes"];
						if (!newMCIChkBoxCell.Equals(chkCell))
						{
							newMCIChkBoxCell.Value = 0;
						}
					}
				}
			}
			catch (Exception)
			{
				// ignored
			}
		}

		private void addTestCreditsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			var frmAddTestCredits = new AddTestCredits();
			frmAddTestCredits.ShowDialog();

			// The credits label is refreshed after the dialog closes, so newly added credits show
			// at once.
			GetAndShowCreditsRemaining();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void GetAndShowCreditsRemaining()
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			int numUsesRemaining = _regCode.NumUses;
			// A negative count is treated as a failed read. The status label then keeps its
			// previous text. Zero is a valid count and is displayed.
			if(numUsesRemaining < 0)
			{
				Shared.ErrorMsg.ShowAndLog("Error retrieving the number of test credits");
			}
			else
			{
				toolStripStatus_CreditsRemaining.Text = string.Format("Credits Remaining: {0}", numUsesRemaining.ToString());
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + toolStripStatus_CreditsRemaining.Text);
		}

		private void chkdListBox_MouseDown(object sender, MouseEventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			// IndexFromPoint returns -1 when the click lands below the last item, so clicks on
			// empty space toggle nothing.
			int index = chkdListBox.IndexFromPoint(e.Location);
			if (index >= 0)
			{
				// One click flips the check state. Without this, the CheckedListBox would need one
				// click to select and a second click to check.
				chkdListBox.SetItemChecked(index, !chkdListBox.GetItemChecked(index));
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			LoadAllFiles();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void changePasswordToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			var frmChangePassword = new ChangePassword();
			frmChangePassword.ShowDialog();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void chkdListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			// The list is rebuilt on every change. The patient selected in the main list always
			// comes first, followed by the checked same-last-name patients in the order of
			// sameLastNames.
			selectedPatientsList.Clear();
			selectedPatientsList.Add((Patient) listBoxPatients.SelectedItem);
			foreach (Patient p in sameLastNames)
			{
				if (chkdListBox.CheckedItems.Contains(p))
				{
					selectedPatientsList.Add(p);
				}
			}
			// The grids are rebound with every patient in the list, so their data appears
			// together.
			BindCurrPatientsDgvs(selectedPatientsList);
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void txtFilter_TextChanged(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			// BeginUpdate and EndUpdate stop the list from repainting once per added item.
			listBoxPatients.BeginUpdate();
			listBoxPatients.Items.Clear();
			foreach (Patient p in _patientsList)
			{
				// The match is a case-insensitive substring test on either name. An empty filter
				// matches every patient, so the full list comes back.
				if (p.LastName.ToLower().Contains(txtFilter.Text.ToLower()) || p.FirstName.ToLower().Contains(txtFilter.Text.ToLower()))
				{
					listBoxPatients.Items.Add(p);
				}
			}
			// Need to reset the current patient because it gets unselected
			SelectCurrentPatient();

			listBoxPatients.EndUpdate();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - " + this.txtFilter.Text);
		}

		private void SelectCurrentPatient()
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			if (_currentPatient != null)
			{
				try
				{
					// If the current patient no longer passes the filter, the form is cleared
					// rather than left showing that patient's data.
					if (listBoxPatients.Items.Contains(_currentPatient))
					{
						listBoxPatients.SelectedItem = _currentPatient;
					}
					else
					{
						// This patient is being filtered out
						SetNoPatientSelected();
					}
				}
				catch (Exception ex)
				{
					// Any failure in restoring the selection is logged, and the form falls back to
					// the no-patient state.
					Log.Error("Error setting patient: " + _currentPatient.ToString() +
					          " as the selected item in the listbox", ex);
					SetNoPatientSelected();
				}
			}
			else
			{
				SetNoPatientSelected();
			}
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void mnuInterpret_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			btnInterpret_Click(sender, e);
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void mnuAdministrativeInfo_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			var frmAdministrativeInfo = new AdministrativeInfo(this, AIMciFilePath, MciBackupDir, AIMsvtFilePath, MsvtBackupDir, AINvMsvtFilePath, NvMsvtBackupDir, AIWmtFilePath, WmtBackupDir);
			frmAdministrativeInfo.ShowDialog();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void btnNameSearch_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			// Setting the text to "" raises TextChanged whenever the filter was not already empty.
			// The list is then rebuilt here anyway, and the selection is cleared explicitly.
			txtFilter.Text = "";
			listBoxPatients.Items.Clear();

			foreach (Patient p in _patientsList)
			{
				listBoxPatients.Items.Add(p);
			}
			SetNoPatientSelected();
			btnInterpret.Select();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void SetNoPatientSelected()
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			// Nulling the patient, disabling both Interpret entry points and unbinding all four
			// grids together means Interpret can never run against stale grid rows.
			_currentPatient = null;
			lblCurrPatient.Text = "";
			btnInterpret.Enabled = false;
			mnuInterpret.Enabled = false;
			chkdListBox.Items.Clear();
			dgvPatientMCI.DataSource = null;
			dgvPatientMSVT.DataSource = null;
			dgvPatientWMT.DataSource = null;
			dgvPatientNVMSVT.DataSource = null;
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void MainForm_Shown(object sender, EventArgs e)
		{
		}

		private void MainForm_BindingContextChanged(object sender, EventArgs e)
		{
		}

		private void ActivateMouseListener()
		{
			// The hook is application-wide, so a mouse press anywhere in the program reaches
			// MouseListener_MouseDownExt, not only a press on the splash form.
			_mouseListener = new MouseKeyboardActivityMonitor.MouseHookListener(new MouseKeyboardActivityMonitor.WinApi.AppHooker());
			_mouseListener.Enabled = true;
			_mouseListener.MouseDownExt += MouseListener_MouseDownExt;
		}

		private void DeactiveMouseListener()
		{
			_mouseListener.Dispose();
		}

		void MouseListener_MouseDownExt(object sender, MouseEventExtArgs e)
		{
			// A press while the splash timer is running is first passed to the splash form. The
			// timer is then stopped so that its Tick cannot try to close the splash a second time.
			if (timerSplashScreen.Enabled) // if user clicks on splash screen...
			{
				_frmSplashScreen.HandleSplashScreenClick(sender, e);
				// stop timer and set it to false
				timerSplashScreen.Stop();
				timerSplashScreen.Enabled = false;
			}

			// Any mouse press closes the splash, whether or not the timer was still running.
			CloseSplashScreen();
		}

		private void mnuShowStats_Click(object sender, EventArgs e)
		{
			var statsform = new Statistics(_currentPatient);
			statsform.ShowDialog();
		}

		private void mnuExportAllData_Click(object sender, EventArgs e)
		{
			// The export runs on the UI thread, so the wait cursor is the only sign of activity
			// until it finishes.
			Cursor.Current = Cursors.WaitCursor;
			PrepareAllDataSpreadsheet();
		}

		#endregion

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			PrepareAllDataSpreadsheet();
		}

		private void dgv_ColumnAdded(object sender, DataGridViewColumnEventArgs e)
		{
			// Columns are made non-sortable as they are added. A header click therefore cannot
			// reorder rows, and the row order is what the checkbox handlers and the subtest checks
			// see.
			e.Column.SortMode = DataGridViewColumnSortMode.NotSortable;
		}

		private void tabWMT_Paint(object sender, PaintEventArgs e)
		{
			// SetStyle here applies to the form, not to the tab page, and it is repeated on every
			// paint of the tab.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		private void tabControlData_Enter(object sender, EventArgs e)
		{

		}

		private void tabControlData_Leave(object sender, EventArgs e)
		{

		}

		private void tabControlData_MouseEnter(object sender, EventArgs e)
		{

		}

		private void tabControlData_MouseHover(object sender, EventArgs e)
		{

		}

		private void tabControlData_MouseLeave(object sender, EventArgs e)
		{

		}

		private void tabControlData_MouseMove(object sender, MouseEventArgs e)
		{

		}

		private void tabWMT_Enter(object sender, EventArgs e)
		{
		}

		private void tabWMT_Leave(object sender, EventArgs e)
		{
		}

		private void tabWMT_MouseEnter(object sender, EventArgs e)
		{
		}

		private void tabWMT_MouseHover(object sender, EventArgs e)
		{
		}

		private void tabWMT_MouseLeave(object sender, EventArgs e)
		{
		}

		private void tabWMT_MouseMove(object sender, MouseEventArgs e)
		{
		}

		private void tabWMT_MouseUp(object sender, MouseEventArgs e)
		{
		}

		private void btnWmtRefresh_Click(object sender, EventArgs e)
		{
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " STARTED - ");
			LoadAllFiles();
			Log.Info(MethodBase.GetCurrentMethod().Name.ToString() + " DONE - ");
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Closing the main form ends the whole application, including any splash or dialog
			// forms still open.
			Application.Exit();
		}

		private void timerSplashScreen_Tick(object sender, EventArgs e)
		{
			// The timer is one-shot: it is stopped on its first tick so the splash closes only
			// once.
			timerSplashScreen.Stop();
			timerSplashScreen.Enabled = false;
			CloseSplashScreen();
		}

		private void CloseSplashScreen()
		{
			try
			{
				if (!_frmSplashScreen.Disposing && !_frmSplashScreen.IsDisposed && _frmSplashScreen != null)
				{
					// TopMost is cleared and the form hidden before Close, so the main form can
					// come to the front straight away. Focus then hands input back to it.
					_frmSplashScreen.TopMost = false;
					_frmSplashScreen.Hide();
					_frmSplashScreen.Close();
					Focus();
				}
			}
			catch (Exception e)
			{
				// A failed close is only logged, because the splash may already have been closed
				// by an earlier mouse press.
				Log.Error("Error closing splash screen, it may be disposed already?", e);
			}
		}

		#region Windows Form Designer generated code

		///
		/// Clean up any resources being used.
		///
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion
	}
}
