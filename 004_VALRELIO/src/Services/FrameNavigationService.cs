/*
 * Page keys are mapped to page Uris by Configure. NavigateTo looks up the key, finds the frame by
 * name in the main window's visual tree, stores the parameter, sets the frame's Source and appends
 * the key to a history list. GoBack drops the latest key and navigates to the one before it. The
 * key map's lock also guards the history and the current key during navigation.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using VALRELIO.Contracts.Services;
using log4net;

namespace VALRELIO.Services
{
    /// <summary>
    /// Navigates the main window's Frame (named MainFrame) to the pages configured by key in the
    /// ViewModelLocator, with an optional parameter the page's view model reads.
    /// </summary>
    public class FrameNavigationService : IFrameNavigationService
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public const string FrameName = "MainFrame";

        private readonly Dictionary<string, Uri> _pagesByKey = new Dictionary<string, Uri>();
        /// <summary>
        /// Page keys in the order they were navigated to; the last entry is the current page.
        /// </summary>
        private readonly List<string> _historic = new List<string>();

        public string CurrentPageKey { get; private set; }

        public object Parameter { get; private set; }

        public void Configure(string key, Uri pageType)
        {
            lock (_pagesByKey)
            {
                _pagesByKey[key] = pageType;
            }
        }

        public void GoBack()
        {
            // With one entry or none there is no earlier page, so the call does nothing.
            if (_historic.Count > 1)
            {
                _historic.RemoveAt(_historic.Count - 1);
                NavigateTo(_historic[_historic.Count - 1], null);
            }
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            lock (_pagesByKey)
            {
                // An unconfigured key throws before any state changes.
                if (!_pagesByKey.ContainsKey(pageKey))
                {
                    throw new ArgumentException(string.Format("No such page: {0}", pageKey), "pageKey");
                }

                Frame frame = GetDescendantFromName(Application.Current.MainWindow, FrameName) as Frame;
                // Without the frame, the error is logged and Parameter, history and CurrentPageKey
                // keep their previous values.
                if (frame == null)
                {
                    Log.Error("No frame named " + FrameName + " in the main window");
                    return;
                }

                // Parameter is set before Source changes, so it is already in place for the page
                // being navigated to.
                Parameter = parameter;
                frame.Source = _pagesByKey[pageKey];
                _historic.Add(pageKey);
                CurrentPageKey = pageKey;
            }
        }

        /// <summary>
        /// Depth-first search: each child's own Name is checked before its descendants, and the
        /// first match is returned. Children that are not FrameworkElements are skipped together
        /// with their subtrees. A null parent, or no match anywhere, gives null.
        /// </summary>
        private static FrameworkElement GetDescendantFromName(DependencyObject parent, string name)
        {
            if (parent == null)
            {
                return null;
            }

            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i) as FrameworkElement;
                if (child == null)
                {
                    continue;
                }
                if (child.Name == name)
                {
                    return child;
                }
                var result = GetDescendantFromName(child, name);
                if (result != null)
                {
                    return result;
                }
            }
            return null;
        }
    }
}
