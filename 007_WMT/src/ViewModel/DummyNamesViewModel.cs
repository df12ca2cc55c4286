using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Windows;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Model.ScreenLogs;
using VALRELIO.Contracts.Resources;
using VALRELIO.Contracts.Services;
using log4net;
using CommonServiceLocator;

namespace WMT.ViewModel
{
    public class DummyNamesViewModel : TestViewModel
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public ObservableCollection<DummyName> DummyNames { get; private set; }

        public const string TestImageUriStringPropertyName = "TestImageUriString";
        private string _testImageUriString = @"C:\Users\lannetix\AppData\Roaming\VALRELIO\WMT\Images\English\DummyNames\Edmonton Memory Test.png";
        public string TestImageUriString
        {
            get
            {
                return _testImageUriString;
            }
            set
            {
                Set(() => TestImageUriString, ref _testImageUriString, value);
            }
        }

        public const string ImageUriStringPropertyName = "ImageUriString";
        private string _imageUriString = string.Empty;
        public string ImageUriString
        {
            get
            {
                return _imageUriString;
            }
            set
            {
                Set(() => ImageUriString, ref _imageUriString, value);
            }
        }

        private string _clickToContinueImageUriString = string.Empty;
        public string ClickToContinueImageUriString
        {
            get
            {
                return _clickToContinueImageUriString;
            }
            set
            {
                Set(() => ClickToContinueImageUriString, ref _clickToContinueImageUriString, value);
            }
        }

        private RelayCommand _openListPresentationCommand;
        /// <summary>
        /// Gets the OpenListPresentationCommand.
        /// </summary>
        public RelayCommand OpenListPresentationCommand
        {
            get
            {
                return _openListPresentationCommand
                    ?? (_openListPresentationCommand = new RelayCommand(
                    () =>
                                          {
                    }));
            }
        }

        private RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand ?? (_loadedCommand = new RelayCommand(
                    () =>
                                          {
                                              KeyHookManager.FlushMouse(); //BUGFIX for 'first click not registered'

                        ScreenLog.WriteHeader<ScreenLog>();
                        ScreenLog.WriteLog(Name, ScreenActions.Loaded, WmtResult);

                        if (string.IsNullOrEmpty(_imageUriString) && (DummyNames != null) && (DummyNames.Count > 0))
                        {
                            ImageUriString = DummyNames.PickRandom().GetImageUriString();
                        }

                        KeyHookManager.AllowMouse(true);
                    }));
            }
        }

        public DummyNamesViewModel()
        {
            DummyNames = WmtService.GetDummyNames(WmtResult.Language);

            if ((DummyNames != null) && (DummyNames.Count > 0))
            {
                ImageUriString = DummyNames.PickRandom().GetImageUriString();

                Log.Info("Chosen Dummy Name: " + _imageUriString);
                if (!File.Exists(_imageUriString))
                {
                    Log.Error("Dummy Name's Image File Does Not Exist");
                }
            }

            var dummyNameListImagePath = 
                StringConstants.GetPathFromPossibleBasePaths(
                    Path.Combine(WmtResult.Language.Name, @"Instructions\", "DummyNamesInstructions.png"), 
                    StringConstants.WmtCommonImagesPath,
                    StringConstants.BaseWmtAppDataImagesPath);
            
            if (File.Exists(dummyNameListImagePath))
            {
                ClickToContinueImageUriString = dummyNameListImagePath;
            }
        }
    }
}
