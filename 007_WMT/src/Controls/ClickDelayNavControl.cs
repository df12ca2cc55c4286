/*
 * A base for views that ignore left clicks for a short delay after loading, then turn each left
 * click into a NavigateSubtestMessage sent through the default messenger. The constructor picks
 * the delay from the service's fast-mode flag, Loaded starts the timer, and the first tick stops
 * it and subscribes the click handler. The view model that is sent is the DataContext cast to T,
 * so derived views set a DataContext of that type.
 */
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Messaging;
using log4net;
using CommonServiceLocator;
using WMT.Helpers;
using VALRELIO.Contracts.ViewModel;
using VALRELIO.Contracts;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.Resources;

namespace WMT.Controls
{
    public class ClickDelayNavControl<T> : UserControl where T : ValrelioViewModelBase
    {
        /// <summary>
        /// Started on Loaded and stopped by its own first tick, so it works as a one-shot delay.
        /// </summary>
        protected DispatcherTimer timer;
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        private bool isQuick = false;
        public IWmtService WmtService
        {
            get { return ServiceLocator.Current.GetInstance<IWmtService>(); }
        }

        public IKeyMouseHookManager KeyMouseHookManager
        {
            get { return ServiceLocator.Current.GetInstance<IKeyMouseHookManager>(); }
        }

        private string logMsg = String.Empty;

        public ClickDelayNavControl()
        {
            logMsg = "START";
            Log.Debug( logMsg );
            Loaded += DelayLeftMouseEventView_Loaded;

            timer = new DispatcherTimer();

            if(this.WmtService.FastMode)
                this.isQuick = true;

            // The five-argument TimeSpan takes days, hours, minutes, seconds and milliseconds, so
            // each resource value is read as milliseconds; 1500 would give 1.5 seconds.
            timer.Interval = isQuick ? new TimeSpan(0, 0, 0, 0,WMTResources.QuickClickDelayMS) : new TimeSpan( 0, 0, 0, 0, WMTResources.CLICK_DELAY_MS );
            timer.Tick += Timer_Tick;

            Log.Debug( "END" );
        }

        void DelayLeftMouseEventView_Loaded( object sender, RoutedEventArgs e )
        {
            logMsg = "Loaded";
            Log.Debug(logMsg);

            timer.Start();
        }

        void Timer_Tick( object sender, EventArgs e )
        {
            logMsg = "Timer tick";
            Log.Debug(logMsg);

            timer.Stop();
            // Subscribing only here, not in the constructor, is what makes clicks before the delay
            // do nothing.
            MouseLeftButtonDown += DelayLeftMouseEventView_MouseLeftButtonDown;
        }

        void DelayLeftMouseEventView_MouseLeftButtonDown( object sender, MouseButtonEventArgs e )
        {
            this.KeyMouseHookManager.FlushMouse();
            logMsg = "Sending NavigateSubtestMessage";

            // The as cast yields null instead of throwing when the DataContext is not a T.
            T dataContext = DataContext as T;

            if(dataContext == null)
            {
                Log.Error("DataContext is not ValrelioViewModelBase");
            }
                            
            Messenger.Default.Send( new NavigateSubtestMessage(dataContext));

            this.KeyMouseHookManager.FlushMouse();
        }
    }
}
