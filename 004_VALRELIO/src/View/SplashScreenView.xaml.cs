/*
 * Splash window that other threads can show, hide and end through ISplashScreen. Each call is sent
 * to the window's own dispatcher with the blocking Dispatcher.Invoke. Exceptions are written to
 * the console and the log instead of reaching the caller. LoadComplete finishes by shutting that
 * dispatcher down, so it is meant as the final call.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Threading;
using VALRELIO.Contracts.Helpers;
using log4net;

namespace VALRELIO.View {
    /// <summary>
    /// Interaction logic for SplashScreenView.xaml
    /// </summary>
    public partial class SplashScreenView : Window, ISplashScreen {
        /// <summary>
        /// Logger named after the declaring type, found by reflection so the name follows the
        /// class.
        /// </summary>
        static readonly ILog Log = LogManager.GetLogger( MethodBase.GetCurrentMethod().DeclaringType );

        public SplashScreenView() {
            InitializeComponent();
            // Keeps the splash from staying in front of other windows.
            Topmost = false;
        }

        public void HideSplash() {
            // Invoke blocks the calling thread until Hide has run on the window's thread, so the
            // window is already hidden when this returns.
            Dispatcher.Invoke( new Action(
                               (Action) (
                               () => {
                                   ConsoleHelper.WriteLineWithTimeLogDebug( "START", Log );
                                   try {
                                       Hide();
                                   }
                                   catch ( Exception ex ) {
                                       // Errors from Hide are logged and swallowed, so a failing
                                       // splash never stops the startup code that called it.
                                       String msg = "Error";
                                       ConsoleHelper.WriteLine( msg + Environment.NewLine + ex.Message );
                                       Log.Error( msg, ex );
                                   }
                                   return;
                               } ) ) );
        }

        public void ShowSplash() {
            Dispatcher.Invoke( new Action(
                               (Action) (
                               () => {
                                   try {
                                       Show();
                                   }
                                   catch ( Exception ex ) {
                                       String msg = "Error";
                                       ConsoleHelper.WriteLine( msg + Environment.NewLine + ex.Message );
                                       Log.Error( msg, ex );
                                   }
                                   return;
                               } ) ) );
        }

        public void LoadComplete() {
            try {
                // The debug entry is written on the dispatcher thread before shutdown, while that
                // thread still processes queued work.
                Dispatcher.Invoke( new Action(
                                   () => {
                                       ConsoleHelper.WriteLineWithTimeLogDebug( "START", Log );
                                       return;
                                   } ) );
                // Asks the splash thread's dispatcher to stop, which ends that thread's message
                // loop.
                Dispatcher.InvokeShutdown();
            }
            catch ( Exception ex ) {
                String msg = "Error";
                ConsoleHelper.WriteLine( msg + Environment.NewLine + ex.Message );
                Log.Error( msg, ex );
            }
        }
    }
}
