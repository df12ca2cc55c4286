/*
 * Shows an error in a modal message box with an OK button and an error icon, then logs the same
 * text at error level once the user closes it.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Shared
   {
   public class ErrorMsg
   {
      protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
      public static void ShowError(string msg, string title)
      {
         MessageBox.Show(msg,
                          title,
                          MessageBoxButtons.OK,
                          MessageBoxIcon.Error);
         log.Error("   " + msg + "   Title: " + title);
      }
      public static void ShowError(Exception ex, string msg, string title)
      {
         // The exception message comes first, then a blank line, then the caller's text.
         MessageBox.Show(ex.Message + "\n\n" + msg, 
                         title, 
                         MessageBoxButtons.OK,
                         MessageBoxIcon.Error);
         log.Error("   Exception: " + ex.Message + "   " + msg + "   Title: " + title);
      }
      public static void ShowAndLog(string msg)
      {
         ShowError(msg, "Error");
      }
   }
   }
