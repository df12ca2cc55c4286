/*
 * Shows message boxes above other windows by giving each one a tiny top-most owner form. Every
 * overload ends in the three-argument Show, which builds the owner, shows the modal box and then
 * disposes the owner.
 */
using System;
using System.Windows.Forms;

namespace CustomActionDLL
{
	public static class TopMostMessageBox
	{
		public static DialogResult Show(string message)
		{
			return Show(message, string.Empty, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string message, Exception ex)
		{
			// The exception message and any inner exception message each follow a blank line, and
			// the title is left empty.
			string sErrMsg = message + Environment.NewLine + Environment.NewLine + ex.Message;

			if (ex.InnerException != null)
			{
				sErrMsg += Environment.NewLine + Environment.NewLine + ex.InnerException.Message;
			}

			return Show(sErrMsg);
		}

		public static DialogResult Show(string message, string title)
		{
			return Show(message, title, MessageBoxButtons.OK);
		}

		public static DialogResult Show(string message, string title, MessageBoxButtons buttons)
		{
			var form = new Form
			{
				Size = new System.Drawing.Size(1, 1),
				StartPosition = FormStartPosition.Manual
			};

			System.Drawing.Rectangle screenRectangle = SystemInformation.VirtualScreen;
			form.Location = new System.Drawing.Point(screenRectangle.Bottom + 10, screenRectangle.Right + 10);
			form.Show();
			form.Focus();
			form.BringToFront();
			form.TopMost = true;

			// The box is modal, so the owner form is disposed only after the user closes it.
			var result = MessageBox.Show(form, message, title, buttons);
			form.Dispose();

			return result;
		}
	}
}
