/*
 * Collects scores for seven oral subtests plus an administration date, checks them, and saves them
 * as a WMT result for the current patient. LoadedCommand has to run first: it loads the patient,
 * sets the date to today and builds Scores in the fixed order IR, DR, CNS, MC, PA, FR, LDFR, which
 * Validate and SetNextSubtest read by position. OKCommand calls Validate, and only when no
 * messages come back does it call SaveResult and close the window. SaveResult builds the result,
 * records progress through SetNextSubtest, and then shares the result with the patient, a
 * singleton, the messenger and the service.
 */
#region

using System.Windows;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using VALRELIO.Contracts.Helpers;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

#endregion

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// SelectedYear, SelectedMonth, SelectedDay and Patient are not declared here, so they come
    /// from the base class.
    /// </summary>
    public class OralWmtViewModel : DateViewModel
    {
        #region private variables

        private readonly IValrelioDialogService _dialogService;
        private readonly IWmtService _wmtService;

        private ObservableCollection<WmtOralSubtestScore> _oralSubtestScores = new ObservableCollection<WmtOralSubtestScore>();
        /// <summary>
        /// Validate replaces this list on every call, so Errors returns the messages from the most
        /// recent validation.
        /// </summary>
        private List<string> _errors = new List<string>();

        #endregion

        #region public variables

        /// <summary>
        /// Validate appends these exact strings, so a caller can match a returned message against a
        /// constant.
        /// </summary>
        public const string MissingIR = "Please enter a value for Immediate Recognition";
        public const string MustHaveDR = "If you have a CNS score you must also have a DR score";
        public const string MustHaveCNS = "If you have a DR score you must also have a CNS score";
        public const string MissingBeforeMC = "You cannot have a MC score without first having completed all sections before it";
        public const string MissingBeforePA = "You cannot have a PA score without first having completed all sections before it";
        public const string MissingBeforeFR = "You cannot have a FR score without first having completed all sections before it";
        public const string MissingBeforeLDFR = "You cannot have a LDFR score without first having completed all sections before it";
        public const string InvalidDate = "Please enter a valid administration date";
        public const string InvalidScores = "Something went wrong, please try again";
        public DateTime SelectedDate;
        public WmtSubtestNames NextSubtest;

        #endregion

        private RelayCommand<ICloseable> _okCommand;
        private RelayCommand<ICloseable> _fastModeCommand;
        private RelayCommand<ICloseable> _cancelCommand;
        private RelayCommand _loadedCommand;

        public OralWmtViewModel(IWmtService wmtService, IValrelioDialogService dialogService)
        {
            _wmtService = wmtService;
            _dialogService = dialogService;
        }

        #region databound properties

        public ObservableCollection<WmtOralSubtestScore> Scores
        {
            get { return _oralSubtestScores; }
            // Set raises a change notification, so the bound view shows the new rows when
            // LoadedCommand replaces the whole collection.
            set { Set(() => Scores, ref _oralSubtestScores, value); }
        }

        public List<string> Errors
        {
            get { return _errors; }
        }

        public const string OralSubtestScoresPropertyName = "OralSubtestScores";

        #endregion


        public RelayCommand<ICloseable> OKCommand
        {
            get
            {
                // The command is created on the first get and then cached, so every binding gets
                // the same instance.
                return _okCommand
                    ?? (_okCommand = new RelayCommand<ICloseable>(
                                         v =>
                                         {
                                             var errors = Validate();
                                             if (errors.Count == 0)
                                             {
                                                 // SaveResult runs before Close, so an exception
                                                 // during saving leaves the window open.
                                                 SaveResult();
                                                 v.Close();
                                             }
                                             else
                                             {
                                                 // Each validation message goes on its own line of a
                                                 // single message box, and the window stays open so
                                                 // the user can correct the input.
                                                 _dialogService.ShowMessageBox(string.Join("\r\n", errors.ToArray()), "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                                             }
                                         }));
            }
        }

        public RelayCommand<ICloseable> FastModeCommand
        {
            get
            {
                return _fastModeCommand
                       ?? (_fastModeCommand = new RelayCommand<ICloseable>
                                                  (v =>
                                                  {
                                                      // The message is sent before the window closes, and
                                                      // nothing is validated or saved on this path.
                                                      Messenger.Default.Send(new FastModeMessage());
                                                      v.Close();
                                                  }));
            }
        }

        public WmtResult SaveResult()
        {
            // This relies on Validate having already rejected a null year, a null day and
            // Month.NotSelected.
            var result = new WmtResult(Patient) { TestDate = new DateTime(SelectedYear.Value, (int)SelectedMonth, SelectedDay.Value) };

            // CalculateScore runs only after the scores are attached, and SetNextSubtest comes
            // next to add the progress fields.
            result.OralSubtestScores = Scores;
            result.CalculateScore();
            SetNextSubtest(result);
            // If the patient has no result collection, the result is still kept in the singleton
            // and passed to the service.
            if (Patient.WmtResults != null)
            {
                Patient.WmtResults.Add(result);
            }
            WmtResultInstance.Instance.WmtResult = result;
            Messenger.Default.Send(new AddedOralResultMessage(result));
            // The service's return value is passed back to the caller, but OKCommand does not use
            // it.
            return _wmtService.AddResult(result);
        }

        /// <summary>
        /// Clears every flag and then checks positions 0 to 6 in order, so the last filled position
        /// sets NextSubtest. Example: with IR, DR and CNS filled, index 0 gives DR, index 1 gives
        /// MC and sets IsDRCompleted, and index 2 keeps MC without setting any flag. Scores must
        /// contain all seven rows.
        /// </summary>
        public void SetNextSubtest(WmtResult rslt)
        {
            // Zero is the enum's default value, and it stays in place when no score at all is
            // filled.
            rslt.NextSubtest = 0;
            rslt.IsIRCompleted = false;
            rslt.IsDRCompleted = false;
            rslt.IsMCCompleted = false;
            rslt.IsPACompleted = false;
            rslt.IsFRCompleted = false;
            rslt.IsLDFRCompleted = false;

            if (Scores[0].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.DR;
                rslt.IsIRCompleted = true;
            }

            if (Scores[1].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.MC;
                rslt.IsDRCompleted = true;
            }

            if (Scores[2].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.MC;
            }

            if (Scores[3].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.PA;
                rslt.IsMCCompleted = true;
            }

            if (Scores[4].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.FR;
                rslt.IsPACompleted = true;
            }

            if (Scores[5].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.LDFR;
                rslt.IsFRCompleted = true;
            }

            if (Scores[6].Score.HasValue)
            {
                rslt.NextSubtest = WmtSubtestNames.Completed;
                rslt.IsLDFRCompleted = true;
            }
        }

        /// <summary>
        /// Checks each filled score on its own, then the order rules, and then the date. All
        /// messages are collected rather than stopping at the first one, and an empty list means
        /// the input may be saved.
        /// </summary>
        public List<string> Validate()
        {
            _errors = new List<string>();

            foreach (var score in Scores)
            {
                // Empty scores are skipped here; whether a subtest may be left blank is decided by
                // the order rules further down.
                if (score.Score != null) //if the score exists
                {
                    var error = score.ValidateScore(); //validate it
                    if (!string.IsNullOrEmpty(error)) //if the validation returned an error
                    {
                        _errors.Add(error); //add it
                    }
                }
            }

            // When IR is missing, the order rules are skipped, so MissingIR is the only
            // order-related message.
            if (Scores[0].Score == null)
            {
                _errors.Add(MissingIR);
            }
            else
            {
                // DR and CNS must be both filled or both empty. Example: DR filled and CNS empty
                // gives MustHaveCNS.
                if (Scores[1].Score == null && Scores[2].Score != null)
                {
                    _errors.Add(MustHaveDR);
                }
                else if (Scores[1].Score != null && Scores[2].Score == null)
                {
                    _errors.Add(MustHaveCNS);
                }

                // Each later subtest checks only the one right before it, and together these
                // checks cover the whole chain. Example: MC and PA filled with CNS empty gives
                // MissingBeforeMC only.
                if (Scores[3].Score != null && Scores[2].Score == null)
                {
                    _errors.Add(MissingBeforeMC);
                }

                if (Scores[4].Score != null && Scores[3].Score == null)
                {
                    _errors.Add(MissingBeforePA);
                }

                if (Scores[5].Score != null && Scores[4].Score == null)
                {
                    _errors.Add(MissingBeforeFR);
                }

                if (Scores[6].Score != null && Scores[5].Score == null)
                {
                    _errors.Add(MissingBeforeLDFR);
                }
            }

            // The date is checked here whether or not the scores passed, so a bad date and bad
            // scores are reported together.
            if (SelectedYear == null || SelectedMonth == Month.NotSelected || SelectedDay == null)
            {
                _errors.Add(InvalidDate);
            }
            // Returns the same list now held in _errors, which the Errors property also exposes.
            return _errors;
        }

        public RelayCommand<ICloseable> CancelCommand
        {
            get
            {
                return _cancelCommand
                    ?? (_cancelCommand = new RelayCommand<ICloseable>(
                                         v =>
                                         {
                                             // Closes without saving anything or sending a
                                             // message.
                                             v.Close();
                                         }));
            }
        }

        public RelayCommand LoadedCommand
        {
            get
            {
                return _loadedCommand
                    ?? (_loadedCommand = new RelayCommand(
                                         () =>
                                         {
                                             // SaveResult and Validate depend on Patient and
                                             // Scores, which are first set here.
                                             Patient = _wmtService.GetCurrentPatient();
                                             SelectedYear = DateTime.Now.Year;
                                             try
                                             {
                                                 // The current month's three-letter English
                                                 // abbreviation, such as "Mar", is parsed as a Month
                                                 // name. If that fails, the error is logged and
                                                 // SelectedMonth keeps its earlier value.
                                                 SelectedMonth = (Month)Enum.Parse(typeof(Contracts.Model.Month), DateTime.Now.ToString("MMM", CultureInfo.InvariantCulture));
                                             }
                                             catch (Exception e)
                                             {
                                                 Log.Error("Error parsing DateTime.Now's month to Enum", e);
                                             }
                                             SelectedDay = DateTime.Now.Day;
                                             // Positions 0 to 6 must stay in this order because
                                             // Validate and SetNextSubtest read them by index;
                                             // each row starts empty so that no subtest counts as
                                             // entered.
                                             var scoreList = new ObservableCollection<WmtOralSubtestScore>();
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.IR), 2.5m) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.DR), 2.5m) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.CNS), 2.5m) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.MC), 5) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.PA), 5) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.FR), 2.5m) { Score = null });
                                             scoreList.Add(new WmtOralSubtestScore(new WmtSubtest(WmtSubtestNames.LDFR), 2.5m) { Score = null });
                                             Scores = scoreList;
                                         }));
            }
        }
    }
}
