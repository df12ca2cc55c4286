/*
 * Exports stored test results to a CSV backup on background tasks while a bound view shows
 * progress. LoadedCommand stores the view and calls BackupCsv, which runs StartBackupTasks.
 * StartBackupTasks gathers the input: WMT results from the service, or the Patients list for the
 * AI choice. It then starts PopulateExportTestResults on a task whose continuation,
 * PopulateFinished, runs WriteCsv and closes the view. BackupChoice picks the row shape, and the
 * intermediate lists and the cancellation token are instance fields shared by these steps.
 * Patients, ExportPath, BackupChoice and ShowMessageAfter are read during the run, so callers set
 * them before LoadedCommand fires.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using CsvHelper;
using CsvHelper.TypeConversion;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Threading;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Properties;
using VALRELIO.Resources;
using log4net;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// View model for a backup progress view. It exposes progress values for binding and three
    /// commands, and keeps every intermediate list as instance state. One instance therefore drives
    /// one run at a time, and a later run rebuilds the lists it uses.
    /// </summary>
    public class BackupViewModel : ViewModelBase
    {
        /// <summary>
        /// Progress counter for the current phase. Each phase resets it to 0 and adds one per item,
        /// including items that fail, so it reaches ProgressMaximum when the phase ends.
        /// </summary>
        private int _progressValue;
        /// <summary>
        /// Starts at 100 so a bound bar has a range before the first phase sets it to an item
        /// count.
        /// </summary>
        private int _progressMaximum = 100;

        /// <summary>
        /// Created lazily by LoadedCommand; its parameter is the view that the run closes later.
        /// </summary>
        private RelayCommand<ICloseable> _loadedCommand;
        private readonly IWmtService _wmtService;
        private readonly IValrelioDialogService _dialogService;
        /// <summary>
        /// Set only by LoadedCommand and closed from CloseBackupViewSafely and CancelCommand.
        /// </summary>
        private ICloseable _backupView;

        /// <summary>
        /// Rows built on the background task by PopulateExportTestResults and read afterwards by
        /// WriteCsv. Only the list that matches BackupChoice is filled in a run.
        /// </summary>
        private List<ExportWmt> _exportWmts = new List<ExportWmt>();
        private List<ExportWmtResponses> _exportWmtResponses = new List<ExportWmtResponses>();
        private List<ExportAI> _exportAIs = new List<ExportAI>();

        /// <summary>
        /// _patients is the caller's input for the AI choice. _tempPatients holds detached copies
        /// of those patients, and _patsCombined holds the copies merged by full name.
        /// </summary>
        private List<Patient> _patients = new List<Patient>();
        private List<Patient> _tempPatients = new List<Patient>();
        private List<Patient> _patsCombined = new List<Patient>();
        /// <summary>
        /// Results fetched from the service for the two WMT choices. Their count sets
        /// ProgressMaximum, and a count of zero ends the run before any task starts.
        /// </summary>
        private List<WmtResult> _wmtResults = new List<WmtResult>();


        /// <summary>
        /// _backupTask is the population task that ClosingCommand waits on. The token source is
        /// recreated for each run, and its token is copied into _cancellationToken for the
        /// population code, PopulateFinished, WriteCsv and CanExecuteCancel.
        /// </summary>
        private Task _backupTask;
        private CancellationTokenSource _tokenSource;
        private CancellationToken _cancellationToken;
        /// <summary>
        /// Becomes true only after a CSV has been written and flushed without an IOException. It is
        /// written on a worker thread and read on the UI thread in ClosingCommand, where it decides
        /// whether "Backup Complete" is shown.
        /// </summary>
        private volatile bool _backupWritten;
        /// <summary>
        /// Defaults to the per-response WMT export when the caller leaves BackupChoice unset.
        /// </summary>
        private BackupChoice _backupChoice = global::VALRELIO.ViewModel.BackupChoice.WmtResponses;


        /// <summary>
        /// One logger named after this class, shared by all instances.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public int ProgressValue
        {
            get => _progressValue;
            // MvvmLight's Set raises PropertyChanged only when the value actually changes. The
            // populate loops assign this from the background task.
            set => Set(() => ProgressValue, ref _progressValue, value);
        }

        public int ProgressMaximum
        {
            get => _progressMaximum;
            set => Set(() => ProgressMaximum, ref _progressMaximum, value);
        }

        /// <summary>
        /// Input for the AI choice only. StartBackupTasks reads its count when the run starts, and
        /// an empty list closes the view without writing anything.
        /// </summary>
        public List<Patient> Patients { get => _patients; set => _patients = value; }
        /// <summary>
        /// Target file. When it is null or empty, WriteCsv fills it with a timestamped path under
        /// the WMT backup folder, and that path then stays set for any later run on this instance.
        /// </summary>
        public string ExportPath { get; set; }
        public BackupChoice BackupChoice { get => _backupChoice; set => _backupChoice = value; }
        /// <summary>
        /// Read only by ClosingCommand, after it has waited for the population task.
        /// </summary>
        public bool ShowMessageAfter { get; set; }

        public BackupViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
        }


        /// <summary>
        /// Logs around StartBackupTasks and swallows any exception. It returns once the background
        /// work has been started, not when the CSV has been written.
        /// </summary>
        public void BackupCsv()
        {
            try
            {
                Log.Debug($"START ExportPath:{ExportPath}");
                StartBackupTasks();
                Log.Debug("END");
            }
            catch (Exception e)
            {
                Log.Error($"Error backing up CSV", e);
            }
        }

        /// <summary>
        /// Prepares the input on the calling thread, then starts population on a thread-pool task
        /// and chains PopulateFinished to it. For the WMT choices the service call happens here,
        /// before the task starts. For AI the existing Patients list is used. When there is nothing
        /// to export, the view is closed and no token source or task is created.
        /// </summary>
        private void StartBackupTasks()
        {
            Log.Debug("START");
            try
            {
                ProgressValue = 0;
                _backupWritten = false;
                // Both WMT choices use the same source results; they differ only in the row type
                // AddExportWmtResult builds.
                if (_backupChoice == BackupChoice.WmtSummaryScores || _backupChoice == BackupChoice.WmtResponses)
                {
                    _wmtResults = _wmtService.GetAllWmtResults().ToList();
                    ProgressMaximum = _wmtResults.Count;

                    if (_wmtResults.Count == 0)
                    {
                        Log.Warn("0 Wmt Results.  Closing BackupView without backing up.");
                        CloseBackupViewSafely();
                        return;
                    }
                }
                else if (_backupChoice == BackupChoice.AI)
                {
                    WaitCursor.Show();

                    if (_patients.Count == 0)
                    {
                        Log.Warn("0 patients.  Closing BackupView without backing up.");
                        CloseBackupViewSafely();
                        return;
                    }

                    // The AI path resets this maximum again in each of its three phases.
                    ProgressMaximum = _patients.Count;
                }

                // A fresh source per run, so cancelling one run leaves the token of a later run
                // untouched.
                _tokenSource = new CancellationTokenSource();
                _cancellationToken = _tokenSource.Token;

                var UISyncContext = TaskScheduler.FromCurrentSynchronizationContext();

                if (_cancellationToken.IsCancellationRequested)
                {
                    return;
                }

                // Because the token is passed to StartNew, a token cancelled before the task is
                // scheduled keeps it from running at all. The continuation still runs in that
                // case, and PopulateFinished sees the cancellation and returns.
                _backupTask = Task.Factory.StartNew(() =>
                   PopulateExportTestResults(_cancellationToken, UISyncContext),
                   _cancellationToken
                );

                if (!_cancellationToken.IsCancellationRequested)
                {
                    // With default options the continuation runs whether the population task
                    // completes, faults or is cancelled. PopulateFinished then chooses between
                    // writing and stopping.
                    _backupTask.ContinueWith(
                            (task) => PopulateFinished()
                        );
                }
            }
            catch (Exception e)
            {
                const string message = "Error";
                ConsoleHelper.WriteLine(message + Environment.NewLine + e.Message);
                Log.Error(message, e);
            }
            Log.Debug("END");
        }

        /// <summary>
        /// Runs on the background task. For the WMT choices it converts each loaded result into a
        /// row and stops early when cancelled; for AI it hands over to AddExportAIResults. A result
        /// that fails is logged and skipped while the counter still advances. For example, 10
        /// results with one failure give 9 rows and ProgressValue 10.
        /// </summary>
        private void PopulateExportTestResults(CancellationToken _cancellationToken, TaskScheduler uISyncContext)
        {
            ConsoleHelper.WriteLineWithTimeLogDebug("PopulateExportTestResults", Log);

            try
            {
                if (_backupChoice == BackupChoice.WmtSummaryScores
                    || _backupChoice == BackupChoice.WmtResponses)
                {
                    // Both lists are recreated so rows from an earlier run on this instance are
                    // not written again.
                    _exportWmts = new List<ExportWmt>();
                    _exportWmtResponses = new List<ExportWmtResponses>();
                    ProgressValue = 0;
                    ProgressMaximum = _wmtResults.Count;
                    foreach (WmtResult result in _wmtResults)
                    {
                        // Cancellation is checked once per result, so a result already being
                        // converted finishes first. Rows built so far are never written, because
                        // PopulateFinished returns on cancellation.
                        if (_cancellationToken.IsCancellationRequested)
                        {
                            break;
                        }
                        try
                        {
                            ConsoleHelper.WriteLineWithTime("Adding this result id to ExportWmts: " + result.Id);
                            AddExportWmtResult(result, _backupChoice);
                        }
                        catch (Exception e)
                        {
                            const string message = "Error Adding Export TestResult";
                            Log.Error(message, e);
                        }
                        finally
                        {
                            ProgressValue++;
                        }
                    }
                }
                else if (_backupChoice == BackupChoice.AI)
                {
                    // The AI path has no cancellation check of its own; once started, it runs all
                    // three phases.
                    AddExportAIResults();

                }
            }
            catch (Exception e)
            {
                const string message = "Error";
                ConsoleHelper.WriteLine(message + Environment.NewLine + e.Message);
                Log.Error(message, e);
            }
        }

        /// <summary>
        /// Builds AI rows in three phases, each of which resets the progress bar. First the input
        /// patients are copied, then copies that share a full name are merged, then each merged
        /// patient becomes rows. Merging appends result lists, and doing it on the copies leaves
        /// the caller's Patients objects unchanged.
        /// </summary>
        private void AddExportAIResults()
        {
            WaitCursor.Show();
            _exportAIs = new List<ExportAI>();
            _patsCombined = new List<Patient>();

            CopyToTempPats();

            CombineDuplicateNames();

            PopulateExportAIs();
        }

        /// <summary>
        /// Builds one new Patient per input patient that holds the first and last name plus copies
        /// of its WMT, MSVT, NV and MCI results. Each copied result gets the new patient through
        /// its constructor. A failing result is logged and left out while the rest of that patient
        /// is kept.
        /// </summary>
        private void CopyToTempPats()
        {
            _tempPatients = new List<Patient>();
            ProgressValue = 0;
            ProgressMaximum = _patients.Count;
            foreach (Patient pat in _patients)
            {
                try
                {
                    Patient newPat = new Patient()
                    {
                        FirstName = pat.FirstName,
                        LastName = pat.LastName
                    };

                    foreach (WmtResult wmtResult in pat.WmtResults)
                    {
                        try
                        {
                            // CalculateScore runs on the original result first so the score ratios
                            // and average response times copied below are current.
                            wmtResult.CalculateScore();

                            WmtResult newWmtResult = new WmtResult(newPat, wmtResult.Language)
                            {
                                IRScoreRatio = wmtResult.IRScoreRatio,
                                DRScoreRatio = wmtResult.DRScoreRatio,
                                CNSScoreRatio = wmtResult.CNSScoreRatio,
                                MCScoreRatio = wmtResult.MCScoreRatio,
                                PAScoreRatio = wmtResult.PAScoreRatio,
                                FRScoreRatio = wmtResult.FRScoreRatio,
                                LDFRScoreRatio = wmtResult.LDFRScoreRatio,
                                IRAvgRT = wmtResult.IRAvgRT,
                                DRAvgRT = wmtResult.DRAvgRT,
                                MCAvgRT = wmtResult.MCAvgRT
                            };

                            // A null response-time list is tolerated and adds nothing. Otherwise
                            // each entry is added to the copy in its original order.
                            if (wmtResult.RespTimes != null)
                            {
                                foreach (RespTime rt in wmtResult.RespTimes)
                                {
                                    newWmtResult.RespTimes.Add(rt);
                                }
                            }

                            newPat.WmtResults.Add(newWmtResult);
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error copying WmtResult to newPat", e);
                        }
                    }

                    foreach (MsvtResult oldResult in pat.MsvtResults)
                    {
                        try
                        {
                            newPat.MsvtResults.Add(new MsvtResult(newPat, oldResult.Language)
                            {
                                IR = oldResult.IR,
                                DR = oldResult.DR,
                                CNS = oldResult.CNS,
                                PA = oldResult.PA,
                                FR = oldResult.FR
                            });
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error copying MsvtResult to newPat", e);
                        }
                    }

                    foreach (NvResult oldResult in pat.NvResults)
                    {
                        try
                        {
                            newPat.NvResults.Add(new NvResult(newPat)
                            {
                                IR = oldResult.IR,
                                DR = oldResult.DR,
                                CNS = oldResult.CNS,
                                DRA = oldResult.DRA,
                                DRV = oldResult.DRV,
                                PA = oldResult.PA,
                                FR = oldResult.FR,
                                IR_CRT = oldResult.IR_CRT,
                                IR_IRT = oldResult.IR_IRT,
                                DR_CRT = oldResult.DR_CRT,
                                DR_IRT = oldResult.DR_IRT,
                                DRA_CRT = oldResult.DRA_CRT,
                                DRA_IRT = oldResult.DRA_IRT,
                                DRV_CRT = oldResult.DRV_CRT,
                                DRV_IRT = oldResult.DRV_IRT,
                            });
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error", e);
                        }
                    }

                    foreach (MciResult oldResult in pat.MciResults)
                    {
                        try
                        {
                            // The stored MCI language is cast because the MciResult constructor
                            // takes an MciLanguage.
                            newPat.MciResults.Add(new MciResult(newPat, (MciLanguage)oldResult.Language)
                            {
                                GMP = oldResult.GMP,
                                NIP = oldResult.NIP,
                                VSMP = oldResult.VSMP,
                                VMP = oldResult.VMP,
                                PIM = oldResult.PIM,
                                MIW = oldResult.MIW,
                                IRM = oldResult.IRM,
                                ACB = oldResult.ACB,
                                AAB = oldResult.AAB
                            });
                        }
                        catch (Exception e)
                        {
                            Log.Error("Error", e);
                        }
                    }

                    // Added only after all four result kinds have been copied. An exception
                    // outside the per-result try blocks, such as a null result list, drops this
                    // whole patient.
                    _tempPatients.Add(newPat);
                }
                catch (Exception e)
                {
                    Log.Error("Error copying to _tempPatients", e);
                }
                finally
                {
                    ProgressValue++;
                }
            }
        }

        /// <summary>
        /// Merges copies with equal FullName values into the first copy seen with that name,
        /// appending later copies' results in input order. For example, two patients named "Ann
        /// Lee" with 2 and 1 WMT results become one entry with 3 WMT results, the first patient's
        /// first. The lookup scans the merged list once for each patient.
        /// </summary>
        private void CombineDuplicateNames()
        {
            ProgressValue = 0;
            ProgressMaximum = _tempPatients.Count;
            foreach (Patient pat in _tempPatients)
            {
                try
                {
                    // A null FullName throws here; the catch logs it and that patient is left out
                    // of the export.
                    Patient pc = _patsCombined.FirstOrDefault(p => pat.FullName.Equals(p.FullName));
                    if (pc == null)
                    {
                        _patsCombined.Add(pat);
                    }
                    else
                    {
                        foreach (WmtResult r in pat.WmtResults)
                        {
                            pc.WmtResults.Add(r);
                        }
                        foreach (MsvtResult r in pat.MsvtResults)
                        {
                            pc.MsvtResults.Add(r);
                        }
                        foreach (NvResult r in pat.NvResults)
                        {
                            pc.NvResults.Add(r);
                        }
                        foreach (MciResult r in pat.MciResults)
                        {
                            pc.MciResults.Add(r);
                        }

                    }
                }
                catch (Exception e)
                {
                    Log.Error("Error combining duplicate patient names", e);
                }
                finally
                {
                    ProgressValue++;
                }
            }
        }

        /// <summary>
        /// Turns each merged patient into as many rows as its longest result list, pairing results
        /// by position: row i takes the i-th WMT, MSVT, NV and MCI result where one exists. A
        /// patient with 3 WMT results, 1 MSVT and none else gives 3 rows. Row 0 carries WMT[0] and
        /// MSVT[0], and rows 1 and 2 carry only WMT. A patient with no results gives no row.
        /// </summary>
        private void PopulateExportAIs()
        {
            try
            {
                ProgressValue = 0;
                ProgressMaximum = _patsCombined.Count;
                foreach (Patient pat in _patsCombined)
                {
                    try
                    {
                        int wmtResultsCount = pat.WmtResults.Count;
                        int msvtResultsCount = pat.MsvtResults.Count;
                        int nvResultsCount = pat.NvResults.Count;
                        int mciResultsCount = pat.MciResults.Count;

                        // The largest of the four counts decides how many rows this patient
                        // produces.
                        int maxResultsCount = new[] {
                            wmtResultsCount, msvtResultsCount, nvResultsCount, mciResultsCount,
                        }.Max();

                        for (int i = 0; i < maxResultsCount; i++)
                        {

                            ExportAI newRow = new ExportAI(pat);

                            if (wmtResultsCount > i)
                            {
                                newRow.SetWmtResult(pat.WmtResults[i]);
                            }

                            if (msvtResultsCount > i)
                            {
                                newRow.SetMsvtResult(pat.MsvtResults[i]);
                            }

                            if (nvResultsCount > i)
                            {
                                newRow.SetNvResult(pat.NvResults[i]);
                            }

                            if (mciResultsCount > i)
                            {
                                newRow.SetMciResult(pat.MciResults[i]);
                            }
                            _exportAIs.Add(newRow);
                        }
                    }
                    catch (Exception e)
                    {
                        Log.Error("Error creating and adding ExportAI", e);
                    }
                    finally
                    {
                        ProgressValue++;
                    }
                }

                // Sorted by Name once all rows exist. OrderBy is a stable sort, so each patient's
                // rows stay in result-index order.
                _exportAIs = _exportAIs.OrderBy(e => e.Name).ToList();
            }
            catch (Exception e)
            {
                const string msg = "Error populatting _exportAIs";
                ConsoleHelper.WriteLine(msg + Environment.NewLine + e.Message);
                Log.Error(msg, e);
            }
        }

        /// <summary>
        /// Continuation of the population task. On cancellation it returns without writing and
        /// without closing the view. Otherwise it writes the CSV and then closes the view, so the
        /// view closes only after the file and its copy are finished.
        /// </summary>
        private void PopulateFinished()
        {
            ConsoleHelper.WriteLineWithTimeLogDebug("Populate Finished", Log);

            if (_cancellationToken.IsCancellationRequested)
            {
                const string msg = "Backup Cancelled by user";
                Log.Info(msg);
                ConsoleHelper.WriteLineWithTime(msg);
                return;
            }
            ConsoleHelper.WriteLineWithTimeLogDebug("Starting WriteCsv() Task", Log);
            // Wait blocks the thread-pool thread that runs this continuation, not the UI thread,
            // so the view can still repaint while the write runs.
            var writeTask = Task.Factory.StartNew(() => WriteCsv());
            WaitCursor.Show();
            writeTask.Wait();

            CloseBackupViewSafely();
        }

        /// <summary>
        /// Closes the view on the UI thread. CheckBeginInvokeOnUI runs the action at once when
        /// already on that thread and otherwise queues it through the dispatcher, so the worker
        /// threads that end a run can call it. Errors from Close are logged and not rethrown.
        /// </summary>
        private void CloseBackupViewSafely()
        {
            DispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                try
                {
                    ConsoleHelper.WriteLineWithTimeLogDebug("Calling _backupView.Close() from DispatcherHelper", Log);
                    _backupView?.Close();
                }
                catch (Exception e)
                {
                    const string msg = "Error closing BackupView";
                    ConsoleHelper.WriteLine(msg + Environment.NewLine + e.Message);
                    Log.Error(msg, e);
                }
            });
        }

        /// <summary>
        /// Writes the rows for the chosen export to ExportPath with every field quoted, and for the
        /// WMT choices copies the file into a per-test folder under the main backup folder. It
        /// returns at once if the run was cancelled. An IOException while writing is reported
        /// through the dialog service and leaves _backupWritten false, and other failures are
        /// logged and shown in a message box on the UI thread.
        /// </summary>
        private void WriteCsv()
        {
            Log.Debug("START");

            if (_cancellationToken.IsCancellationRequested)
            {
                return;
            }

            try
            {
                // Two destinations: backupFolder is the default location for ExportPath, and
                // backupTestTypeFolder receives the copy.
                var backupFolder = Settings.Default.WmtBackupFolder;
                var backupTestTypeFolder = Path.Combine(Settings.Default.ValrelioBackupFolder, ValrelioResources.WmtAbbreviation);
                try
                {
                    // Only an IOException is caught here; the write to ExportPath still goes
                    // ahead, and the later copy logs its own error.
                    Directory.CreateDirectory(backupTestTypeFolder);
                }
                catch (IOException e)
                {
                    Log.Error("Error trying to backup data to: " + backupTestTypeFolder, e);
                }
                // The timestamped name is shared by the default target and the copy, so both files
                // carry the same name.
                var fileName = ValrelioResources.WmtAbbreviation + DateTimeHelper.CurrentTimeForFileName + ValrelioResources.BakFileEnding;
                // Only an empty path gets the default location and the check for an existing file.
                // A path supplied by the caller is opened as given, and StreamWriter replaces its
                // contents.
                if (string.IsNullOrEmpty(ExportPath))
                {
                    ExportPath = Path.Combine(backupFolder, fileName);
                    if (File.Exists(ExportPath))
                    {
                        Utilities.RenameFileToAppended(ExportPath);
                    }
                }
                var copyPath = Path.Combine(backupTestTypeFolder, fileName);
                if (File.Exists(copyPath))
                {
                    Utilities.RenameFileToAppended(copyPath);
                }

                // Every responses row has 20 slots per subtest, so the header and each data row
                // must use this same count.
                const int numResponses = 20;

                using (var memStream = new MemoryStream())
                {
                    try
                    {
                        using (var writer = new StreamWriter(ExportPath))
                        using (var csv = new CsvWriter(writer))
                        {
                            // Every written field is wrapped in quotes, numbers included.
                            csv.Configuration.QuoteAllFields = true;

                            if (_backupChoice == BackupChoice.WmtSummaryScores)
                            {
                                // The summary and AI exports let a registered class map define the
                                // columns and header. The responses export below writes its header
                                // and fields by hand.
                                csv.Configuration.RegisterClassMap<ExportWmtMap>();
                                csv.WriteRecords(_exportWmts);
                            }
                            else if (_backupChoice == BackupChoice.WmtResponses)
                            {
                                // 19 fixed columns come first, then the response columns. IR, DR,
                                // CNS, FR and LDFR each get an A and a B column per slot, and MC
                                // and PA one each: 5×40 + 2×20 = 240 response columns, 259 in
                                // total. The row loop below must write fields in exactly this
                                // order.
                                var headerStrings = new List<string>
                                {
                                    "Last Name",
                                    "First Name",
                                    "Gender",
                                    "Date Of Birth",
                                    "Education",
                                    "Test Date/Time",
                                    "Diagnosis",
                                    "Subcategory",
                                    "Specify Other",
                                    "IR",
                                    "DR",
                                    "CNS",
                                    "MC",
                                    "PA",
                                    "FR",
                                    "LDFR",
                                    "IR Avg. Response Time (s)",
                                    "DR Avg. Response Time (s)",
                                    "MC Avg. Response Time (s)"
                                };

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    // Slot 1 gives IR_1A then IR_1B; in each row the A column
                                    // takes the prompt flag and the B column the target flag.
                                    headerStrings.Add("IR_" + i + "A");
                                    headerStrings.Add("IR_" + i + "B");
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("DR_" + i + "A");
                                    headerStrings.Add("DR_" + i + "B");
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("CNS_" + i + "A");
                                    headerStrings.Add("CNS_" + i + "B");
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("MC_" + i);
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("PA_" + i);
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("FR_" + i + "A");
                                    headerStrings.Add("FR_" + i + "B");
                                }

                                for (int i = 1; i <= numResponses; i++)
                                {
                                    headerStrings.Add("LDFR_" + i + "A");
                                    headerStrings.Add("LDFR_" + i + "B");
                                }

                                foreach (string header in headerStrings)
                                {
                                    csv.WriteField(header);
                                }
                                csv.NextRecord();

                                // Each row writes the 19 fixed fields, with Gender, Education and
                                // Diagnosis passed through their converters, then the response
                                // cells in header order.
                                foreach (ExportWmtResponses exportWmt in _exportWmtResponses)
                                {
                                    try
                                    {
                                        csv.WriteField(exportWmt.LastName);
                                        csv.WriteField(exportWmt.FirstName);
                                        csv.WriteField(exportWmt.Gender, new GenderConverter());
                                        csv.WriteField(exportWmt.DateOfBirth);
                                        csv.WriteField(exportWmt.Education, new EducationConverter());
                                        csv.WriteField(exportWmt.TestDate);
                                        csv.WriteField(exportWmt.Diagnosis, new NullToQuestionMarkConverter());
                                        csv.WriteField(exportWmt.SubDiagnosis);
                                        csv.WriteField(exportWmt.Specify);
                                        csv.WriteField(exportWmt.IR);
                                        csv.WriteField(exportWmt.DR);
                                        csv.WriteField(exportWmt.CNS);
                                        csv.WriteField(exportWmt.MC);
                                        csv.WriteField(exportWmt.PA);
                                        csv.WriteField(exportWmt.FR);
                                        csv.WriteField(exportWmt.LDFR);
                                        csv.WriteField(exportWmt.IRAvgRT);
                                        csv.WriteField(exportWmt.DRAvgRT);
                                        csv.WriteField(exportWmt.MCAvgRT);

                                        // Each nullable flag becomes 1 for true, 0 for false, and
                                        // an empty field for null. Responses must hold at least 20
                                        // entries, or indexing throws and the row is cut short.
                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Responses[i].IRPromptCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].IRPromptCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }

                                            if (exportWmt.Responses[i].IRTargetCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].IRTargetCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Responses[i].DRPromptCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].DRPromptCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }

                                            if (exportWmt.Responses[i].DRTargetCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].DRTargetCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Responses[i].CNSPromptCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].CNSPromptCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }

                                            if (exportWmt.Responses[i].CNSTargetCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].CNSTargetCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Responses[i].MCCorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].MCCorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Responses[i].PACorrect != null)
                                            {
                                                csv.WriteField((bool)exportWmt.Responses[i].PACorrect ? 1 : 0);
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        // FR and LDFR cells are written empty when the result
                                        // marks that subtest as not completed, whatever the stored
                                        // flags say. Both cells per slot are still written so the
                                        // columns stay aligned.
                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Result.IsFRCompleted)
                                            {
                                                if (exportWmt.Responses[i].FRPromptCorrect != null)
                                                {
                                                    csv.WriteField((bool)exportWmt.Responses[i].FRPromptCorrect ? 1 : 0);
                                                }
                                                else
                                                {
                                                    csv.WriteField(string.Empty);
                                                }
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }

                                            if (exportWmt.Result.IsFRCompleted)
                                            {
                                                if (exportWmt.Responses[i].FRTargetCorrect != null)
                                                {
                                                    csv.WriteField((bool)exportWmt.Responses[i].FRTargetCorrect ? 1 : 0);
                                                }
                                                else
                                                {
                                                    csv.WriteField(string.Empty);
                                                }
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }

                                        for (int i = 0; i < numResponses; i++)
                                        {
                                            if (exportWmt.Result.IsLDFRCompleted)
                                            {
                                                if (exportWmt.Responses[i].LDFRPromptCorrect != null)
                                                {
                                                    csv.WriteField((bool)exportWmt.Responses[i].LDFRPromptCorrect ? 1 : 0);
                                                }
                                                else
                                                {
                                                    csv.WriteField(string.Empty);
                                                }
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }

                                            if (exportWmt.Result.IsLDFRCompleted)
                                            {
                                                if (exportWmt.Responses[i].LDFRTargetCorrect != null)
                                                {
                                                    csv.WriteField((bool)exportWmt.Responses[i].LDFRTargetCorrect ? 1 : 0);
                                                }
                                                else
                                                {
                                                    csv.WriteField(string.Empty);
                                                }
                                            }
                                            else
                                            {
                                                csv.WriteField(string.Empty);
                                            }
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        const string msg = "Error";
                                        ConsoleHelper.WriteLine(msg + Environment.NewLine + e.Message);
                                        Log.Error(msg, e);
                                    }
                                    finally
                                    {
                                        // A failing row is logged, and this still ends the record,
                                        // so a partial row sits on its own line instead of running
                                        // into the next one.
                                        csv.NextRecord();
                                    }
                                }
                            }
                            else if (_backupChoice == BackupChoice.AI)
                            {
                                // AI rows take their columns and header from ExportAIMap.
                                csv.Configuration.RegisterClassMap<ExportAIMap>();
                                csv.WriteRecords(_exportAIs);
                            }
                            // Flushing comes before the success flag, so _backupWritten is set
                            // only after the data reached the file stream without an IOException.
                            writer.Flush();

                            memStream.Position = 0;
                            _backupWritten = true;
                        }
                    }
                    catch (IOException e)
                    {
                        Console.WriteLine("   WriteCsv()'s Thread: " + Thread.CurrentThread.ManagedThreadId);
                        // The dialog service both shows and logs this error; the method then still
                        // reaches the copy step.
                        _dialogService.ShowAndLogError("Error Writing CSV to File.  Verify the file is not open in another program then try again.", e);
                    }
                }

                try
                {
                    // Only the WMT exports are copied, and overwrite is set so any file already at
                    // copyPath is replaced.
                    if (_backupChoice == BackupChoice.WmtSummaryScores ||
                        _backupChoice == BackupChoice.WmtResponses)
                    {
                        File.Copy(ExportPath, copyPath, true);
                    }
                }
                catch (IOException e)
                {
                    Log.Error($"Error trying to copy {ExportPath} to {copyPath}", e);
                }
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("   WriteCsv()'s InvalidOperationException thread: " + Thread.CurrentThread.ManagedThreadId);
                // InvalidOperationException is caught ahead of the general catch to get its own
                // log text. Both branches queue a message box with the exception and its inner
                // exception onto the UI thread.
                Log.Error("Error Backing Up Data.  Please verify the file you are trying to backup to is not already open in another program.", ex);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    _dialogService.ShowMessageBox(ex.Message + "\r\n" + ex.InnerException?.ToString(), "Error Backing Up Data", MessageBoxButton.OK, MessageBoxImage.None);
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine("   WriteCsv()'s Exception thread: " + Thread.CurrentThread.ManagedThreadId);
                Log.Error("Error Backing Up Data", ex);
                DispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    _dialogService.ShowMessageBox(ex.Message + "\r\n" + ex.InnerException?.ToString(), "Error Backing Up Data", MessageBoxButton.OK, MessageBoxImage.None);
                });
            }
            Log.Debug("END");
        }

        /// <summary> Load the subtest scores, compute the score and add the result as an export row. </summary>
        /// <param name="result"> WmtResult </param>
        /// <param name="backupChoice"> Decides whether a summary row or a responses row is added. </param>
        private void AddExportWmtResult(WmtResult result, BackupChoice backupChoice)
        {
            try
            {
                // Subtest scores are loaded first, so the result carries them when the score is
                // calculated and the row is built.
                _wmtService.LoadSubtestScores(result);
                result.CalculateScore();

                Log.Debug("result after calculatescore: " + result);

                // Any choice other than WmtSummaryScores builds a responses row; only the two WMT
                // choices reach this method.
                if (backupChoice == BackupChoice.WmtSummaryScores)
                {
                    _exportWmts.Add(new ExportWmt(result));
                }
                else
                {
                    _exportWmtResponses.Add(new ExportWmtResponses(result));
                }
            }
            catch (Exception e)
            {
                // Logged with the result id and not rethrown, so this result is left out and the
                // caller's loop moves on to the next one.
                Log.Error("Error with result Id: " + result.Id, e);
            }
        }

        /// <summary>
        /// Created lazily; its argument is the CancelEventArgs of the close request.
        /// </summary>
        private RelayCommand<System.ComponentModel.CancelEventArgs> _closingCommand;

        public RelayCommand<System.ComponentModel.CancelEventArgs> ClosingCommand
        {
            get
            {
                // Cancels the current run first, so any existing token source is cancelled
                // afterwards and the wait branch is taken whenever a run created one. The branch
                // holds the close with e.Cancel, waits on this thread for the population task, may
                // report completion, and then allows the close. The wait covers only the
                // population task, not the write task started by PopulateFinished. If this command
                // is reached by the close that PopulateFinished requests, both tasks are already
                // done.
                return _closingCommand
                       ?? (_closingCommand = new RelayCommand<System.ComponentModel.CancelEventArgs>(e =>
                       {
                           try
                           {
                               ConsoleHelper.WriteLineWithTimeLogDebug("In ClosingCommand", Log);
                               ExecuteCancel(false);
                               if ((_tokenSource != null && _tokenSource.IsCancellationRequested)
                                   || (_backupTask != null && !_backupTask.IsCompleted))
                               {
                                   e.Cancel = true;

                                   WaitCursor.Show();
                                   ConsoleHelper.WriteLineWithTimeLogDebug("_backupTask.Wait()", Log);
                                   _backupTask.Wait();

                                   if (ShowMessageAfter && _backupWritten)
                                   {
                                       _dialogService.ShowMessageBox("Backup Complete", "Recall Assessment Suite", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                                   }

                                   e.Cancel = false;
                               }
                           }
                           catch (Exception exception)
                           {
                               const string message = "Error";
                               ConsoleHelper.WriteLine(message + Environment.NewLine + exception.Message);
                               Log.Error(message, exception);
                           }
                       }));
            }
        }

        private RelayCommand _cancelCommand;

        /// <summary>
        /// Enabled through CanExecuteCancel; it cancels without asking and then closes the view.
        /// </summary>
        public RelayCommand CancelCommand
        {
            get
            {
                return _cancelCommand
                       ?? (_cancelCommand = new RelayCommand(() =>
                           {
                               ConsoleHelper.WriteLineWithTimeLogDebug("START", Log);
                               if (ExecuteCancel(false))
                               {
                                   _backupView.Close();
                               }
                           },
                           CanExecuteCancel));
            }
        }

        /// <summary>
        /// Requests cancellation, optionally after a Yes/No prompt. With askForConfirmation false
        /// the result stays Yes, so it cancels and returns true unless something throws, and both
        /// callers here pass false. A null source is skipped by the null-conditional call and still
        /// returns true. Errors are shown through the dialog service and return false.
        /// </summary>
        private bool ExecuteCancel(bool askForConfirmation)
        {
            Log.Info("START");
            try
            {
                var messageBoxResult = MessageBoxResult.Yes;
                if (askForConfirmation)
                {
                    messageBoxResult = _dialogService.ShowMessageBox("Are you sure you want to cancel backing up data?", "Recall Assessment Suite", MessageBoxButton.YesNo, MessageBoxImage.None);
                }

                if (messageBoxResult == MessageBoxResult.Yes)
                {
                    ConsoleHelper.WriteLineWithTimeLogDebug("Calling _tokenSource.Cancel()", Log);
                    _tokenSource?.Cancel();
                    return true;
                }

                return false;
            }
            catch (Exception e)
            {
                const string message = "Error in ExecuteCancel";
                _dialogService.ShowAndLogError(message, e);
                ConsoleHelper.WriteLine(message);
                return false;
            }
        }

        private bool CanExecuteCancel()
        {
            // The field holds a default token until StartBackupTasks assigns one from a source. A
            // default token cannot be cancelled, so the cancel command stays disabled until a run
            // has started and stays enabled after that run ends.
            return _cancellationToken.CanBeCanceled;
        }

        /// <summary>
        /// Starts a run. It is invoked with the view to close later, stores that view, starts the
        /// CSV backup, and then backs up the database into the main backup folder.
        /// </summary>
        public RelayCommand<ICloseable> LoadedCommand
        {
            get
            {
                return _loadedCommand
                       ?? (_loadedCommand = new RelayCommand<ICloseable>(v =>
                       {
                           try
                           {
                               Log.Info("START");
                               _backupView = v;
                               BackupCsv();
                               // BackupCsv has returned once the population task was started, so
                               // this database backup runs on the calling thread while the CSV is
                               // still being produced.
                               _wmtService.BackupDB(Settings.Default.ValrelioBackupFolder);
                           }
                           catch (Exception e)
                           {
                               const string message = "Error";
                               ConsoleHelper.WriteLine(message + Environment.NewLine + e.Message);
                               Log.Error(message, e);
                           }
                       }));
            }
        }
    }
}
