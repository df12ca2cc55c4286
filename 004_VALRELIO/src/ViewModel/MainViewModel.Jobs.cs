using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GalaSoft.MvvmLight.Threading;
using Licensing.Model;
using Licensing.Services;
using Microsoft.Win32;
using VALRELIO.Contracts.Model;
using VALRELIO.Helpers;
using VALRELIO.Model;
using VALRELIO.View;
using VALRELIO.WinForms;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// The main window's menu commands that open the jobs beyond the patient list: testing, oral
    /// WMT, imports, backup and exports, reports, charts, languages and AI interpretation.
    /// </summary>
    public partial class MainViewModel
    {
        private void RegisterJobMessages()
        {
            // OralWmtViewModel.SaveResult announces the result before it stores it: the grids are
            // read again once it has.
            Messenger.Default.Register<AddedOralResultMessage>(this, m => DispatcherHelper.RunAsync(RefreshWmtResults));
            // The oral window's fast-mode button, once that window has closed: that session then
            // runs windowed with short delays, and fast mode ends when its test window has closed.
            Messenger.Default.Register<FastModeMessage>(this, m => DispatcherHelper.RunAsync(() =>
            {
                _wmtService.FastMode = true;
                OpenTestWindow(null);
                _wmtService.FastMode = false;
            }));
        }

        /// <summary>
        /// Reads the WMT results of the listed patients again (as PopulatePatients does).
        /// </summary>
        private void RefreshWmtResults()
        {
            AllWmtResults = Patients.SelectMany(p => _wmtService.GetWmtResultsByPatient(p) ?? new List<WmtResult>()).ToList();
            LoadSelectedPatientResults();
        }

        private T Get<T>()
        {
            return ServiceLocator.Current.GetInstance<T>();
        }

        #region Testing

        /// <summary>
        /// Opens the plug-in host window on a result: null makes the plug-in begin a new result for
        /// the current patient, an unfinished one is resumed where its NextSubtest says.
        /// </summary>
        private void OpenTestWindow(WmtResult result)
        {
            _wmtService.SetCurrentPatient(SelectedPatient);
            WmtResultInstance.Instance.WmtResult = result;
            _dialogService.ShowDialog(Get<TestViewModel>(), new TestView());
            RefreshWmtResults();
        }

        private RelayCommand _beginWmtCommand;
        public RelayCommand BeginWmtCommand
        {
            get { return _beginWmtCommand ?? (_beginWmtCommand = new RelayCommand(() => OpenTestWindow(null), () => SelectedPatient != null)); }
        }

        private RelayCommand _resumeWmtCommand;
        public RelayCommand ResumeWmtCommand
        {
            get
            {
                return _resumeWmtCommand ?? (_resumeWmtCommand = new RelayCommand(() => OpenTestWindow(SelectedTestResult),
                    () => SelectedTestResult != null && !SelectedTestResult.IsOral && SelectedTestResult.NextSubtest != WmtSubtestNames.Completed));
            }
        }

        private RelayCommand _enterOralWmtCommand;
        public RelayCommand EnterOralWmtCommand
        {
            get
            {
                return _enterOralWmtCommand ?? (_enterOralWmtCommand = new RelayCommand(() =>
                {
                    _wmtService.SetCurrentPatient(SelectedPatient);
                    _dialogService.ShowDialog(Get<OralWmtViewModel>(), new OralWmtView());
                }, () => SelectedPatient != null));
            }
        }

        private RelayCommand _changeLanguageCommand;
        public RelayCommand ChangeLanguageCommand
        {
            get { return _changeLanguageCommand ?? (_changeLanguageCommand = new RelayCommand(() => _dialogService.ShowDialog(Get<ChangeLanguageViewModel>(), new ChangeLanguageView()))); }
        }

        private RelayCommand _addLanguagesCommand;
        public RelayCommand AddLanguagesCommand
        {
            get { return _addLanguagesCommand ?? (_addLanguagesCommand = new RelayCommand(() => _dialogService.ShowDialog(Get<AddLanguagesViewModel>(), new AddLanguagesView()))); }
        }

        #endregion

        #region Imports, backup and exports

        private RelayCommand _refreshImportedCommand;
        /// <summary>
        /// Reads the MSVT, NV-MSVT and MCI results again from the places the import settings name.
        /// </summary>
        public RelayCommand RefreshImportedCommand
        {
            get { return _refreshImportedCommand ?? (_refreshImportedCommand = new RelayCommand(() => ShowImported(Get<ImportViewModel>().ImportAll(Patients.ToList())))); }
        }

        private RelayCommand _importFromBackupCommand;
        /// <summary>
        /// Imports one chosen MSVT, NV-MSVT or MCI backup file.
        /// </summary>
        public RelayCommand ImportFromBackupCommand
        {
            get
            {
                return _importFromBackupCommand ?? (_importFromBackupCommand = new RelayCommand(() =>
                {
                    string path = _dialogService.OpenFileDialog(".bak", "Backup files (*.bak;*.csv)|*.bak;*.csv|All files (*.*)|*.*");
                    if (path == null)
                    {
                        return;
                    }
                    ImportTest import = Get<ImportViewModel>().ImportFile(path, Patients.ToList());
                    if (import == null)
                    {
                        _dialogService.ShowMessageBox("The file's name does not start with MSVT, NV-MSVT or MCI.", "Import From Backup", MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }
                    ShowImported(Get<ImportViewModel>());
                }));
            }
        }

        /// <summary>
        /// Puts the importers' new patients in the list and their results in the results lists.
        /// </summary>
        private void ShowImported(ImportViewModel imports)
        {
            foreach (Patient patient in imports.NewPatients.Where(p => !Patients.Contains(p)))
            {
                Patients.Add(patient);
            }
            AllMsvtResults = imports.ImportMsvt.Results;
            AllNvResults = imports.ImportNv.Results;
            AllMciResults = imports.ImportMci.Results;
            LoadSelectedPatientResults();
        }

        private void ShowBackup(BackupChoice choice, string exportPath, bool showMessageAfter)
        {
            var vm = Get<BackupViewModel>();
            vm.BackupChoice = choice;
            vm.ExportPath = exportPath;
            vm.ShowMessageAfter = showMessageAfter;
            vm.Patients = Patients.ToList();
            _dialogService.ShowDialog(vm, new BackupView());
        }

        private string AskExportPath(string name)
        {
            var dialog = new SaveFileDialog { Filter = "CSV (*.csv)|*.csv", DefaultExt = ".csv", FileName = name };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        private RelayCommand _backupCommand;
        /// <summary>
        /// Backs the WMT results up to the backup folder (CSV) and copies the database.
        /// </summary>
        public RelayCommand BackupCommand
        {
            get { return _backupCommand ?? (_backupCommand = new RelayCommand(() => ShowBackup(BackupChoice.WmtSummaryScores, null, true))); }
        }

        private RelayCommand<BackupChoice> _exportWmtDataCommand;
        /// <summary>
        /// Exports the WMT results to a chosen CSV file, summary scores or with each response.
        /// </summary>
        public RelayCommand<BackupChoice> ExportWmtDataCommand
        {
            get
            {
                return _exportWmtDataCommand ?? (_exportWmtDataCommand = new RelayCommand<BackupChoice>(choice =>
                {
                    string path = AskExportPath("WMT Data");
                    if (path != null)
                    {
                        ShowBackup(choice, path, true);
                    }
                }));
            }
        }

        private RelayCommand _exportAIDataCommand;
        /// <summary>
        /// Exports the patients' results for AI to a chosen CSV file.
        /// </summary>
        public RelayCommand ExportAIDataCommand
        {
            get
            {
                return _exportAIDataCommand ?? (_exportAIDataCommand = new RelayCommand(() =>
                {
                    string path = AskExportPath("AI Data");
                    if (path != null)
                    {
                        ShowBackup(BackupChoice.AI, path, true);
                    }
                }));
            }
        }

        private RelayCommand _preferencesCommand;
        /// <summary>
        /// The import locations of MSVT, NV-MSVT and MCI results.
        /// </summary>
        public RelayCommand PreferencesCommand
        {
            get
            {
                return _preferencesCommand ?? (_preferencesCommand = new RelayCommand(() =>
                {
                    var vm = Get<ImportAILocationViewModel>();
                    if (_dialogService.ShowDialog(vm, new ImportAILocationView()) == true)
                    {
                        RefreshImportedCommand.Execute(null);
                    }
                }));
            }
        }

        private RelayCommand _administrativeInformationCommand;
        public RelayCommand AdministrativeInformationCommand
        {
            get { return _administrativeInformationCommand ?? (_administrativeInformationCommand = new RelayCommand(() => _dialogService.ShowDialog(Get<AdminInfoViewModel>(), new AdminInfoView()))); }
        }

        #endregion

        #region Reports, charts and interpretation

        private RelayCommand _reportBuilderCommand;
        public RelayCommand ReportBuilderCommand
        {
            get { return _reportBuilderCommand ?? (_reportBuilderCommand = new RelayCommand(() => _dialogService.ShowDialog(new ReportBuilderView()), () => SelectedTestResult != null)); }
        }

        private RelayCommand _screenReportCommand;
        public RelayCommand ScreenReportCommand
        {
            get { return _screenReportCommand ?? (_screenReportCommand = new RelayCommand(() => _dialogService.ShowDialog(new ScreenReportBuilderView()), () => SelectedTestResult != null)); }
        }

        private RelayCommand _perQuestionReportCommand;
        public RelayCommand PerQuestionReportCommand
        {
            get { return _perQuestionReportCommand ?? (_perQuestionReportCommand = new RelayCommand(() => _dialogService.ShowDialog(new PerQuestionReportBuilderView()), () => SelectedTestResult != null)); }
        }

        private RelayCommand _chartBuilderCommand;
        public RelayCommand ChartBuilderCommand
        {
            get { return _chartBuilderCommand ?? (_chartBuilderCommand = new RelayCommand(() => _dialogService.ShowDialog(new ChartBuilderView()), () => SelectedTestResult != null)); }
        }

        private RelayCommand _advancedInterpretationCommand;
        /// <summary>
        /// Opens AI's interpretation on the patient's selected WMT result (else the latest) and
        /// latest MSVT, NV-MSVT and MCI results, under the licence's AI credits.
        /// </summary>
        public RelayCommand AdvancedInterpretationCommand
        {
            get
            {
                return _advancedInterpretationCommand ?? (_advancedInterpretationCommand = new RelayCommand(() =>
                {
                    WmtResult wmt = SelectedTestResult ?? WmtResults.OrderByDescending(r => r.TestDate).FirstOrDefault();
                    if (wmt != null)
                    {
                        _wmtService.LoadSubtestScores(wmt);
                        wmt.CalculateScore();
                    }
                    // AI's windows get their keyboard messages inside this WPF program.
                    System.Windows.Forms.Integration.WindowsFormsHost.EnableWindowsFormsInterop();
                    AdvancedInterpretation.Open(SelectedPatient, wmt,
                                                MsvtResults.OrderByDescending(r => r.TestDate).FirstOrDefault(),
                                                NvResults.OrderByDescending(r => r.TestDate).FirstOrDefault(),
                                                MciResults.OrderByDescending(r => r.TestDate).FirstOrDefault(),
                                                new CheckRegistration(LicenseVersion.Latest));
                    UpdateLicenseStatus();
                }, () => SelectedPatient != null));
            }
        }

        #endregion

        #region Licence

        private RelayCommand _transferLicenseCommand;
        /// <summary>
        /// Help -> Transfer License: writes the uninstall code (the file the uninstaller shows) and
        /// marks this computer's licence as transferred, which the next start clears away.
        /// </summary>
        public RelayCommand TransferLicenseCommand
        {
            get
            {
                return _transferLicenseCommand ?? (_transferLicenseCommand = new RelayCommand(() =>
                {
                    if (_dialogService.ShowMessageBox("Would you like to transfer your License to a different computer?\n\nAn uninstall code will be shown.",
                                                      "Transfer License", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                        return;
                    string uninstallCode = new CheckRegistration(LicenseVersion.Latest).CreateAndWriteUninstallCode(true);
                    if (uninstallCode == null)
                        return;
                    _dialogService.ShowMessageBox("Uninstall Code: " + uninstallCode, "Uninstall Code", MessageBoxButton.OK, MessageBoxImage.Information);
                    Application.Current.Shutdown();
                }));
            }
        }

        #endregion
    }
}
