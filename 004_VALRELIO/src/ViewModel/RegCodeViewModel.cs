using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows;
using System.Windows.Navigation;
using System.Text;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using VALRELIO.Contracts.Model;
using VALRELIO.Contracts.Services;
using VALRELIO.Contracts.Interfaces;
using VALRELIO.Contracts.Helpers;
using Licensing.Model;
using Licensing.Services;
using log4net;

namespace VALRELIO.ViewModel
{
    /// <summary>
    /// Backs the registration dialog. It collects the psychologist name, a three-part registration
    /// code and a numeric key, and saves them through CheckRegistration against the current session
    /// ID and comp ID. CloseApp shuts the application down unless a submit has succeeded.
    /// </summary>
    public class RegCodeViewModel : ViewModelBase
    {
        #region messages

        #endregion

        #region fields

        private string _regCode;
        private readonly IValrelioDialogService _dialogService;
        private readonly IAuthenticationService _authService;
        private readonly ISessionIdService _sessionIdService;

        private string _warnString = string.Empty;
        public string Title
        {
            get { return "Enter Registration Code - Version " + VALRELIO.Resources.Resources.GetShortVersionString(); }
        }

        /// <summary>
        /// The <see cref="PsychName" /> property's name.
        /// </summary>
        public const string PsychNamePropertyName = "PsychName";
        /// <summary>
        /// The <see cref="SessionId" /> property's name.
        /// </summary>
        public const string SessionIdPropertyName = "SessionId";
        /// <summary>
        /// Composite format string: {0} receives the subject and {1} the body built in
        /// EmailCommand.
        /// </summary>
        private string _emailUri = "mailto:registration@publisher.example?subject={0}&body={1}";


        public string WarnString
        {
            get { return _warnString; }
            set { Set(() => WarnString, ref _warnString, value); }
        }

        public string EmailUri
        {
            get { return _emailUri; }
            set { Set(() => EmailUri, ref _emailUri, value); }
        }

        private string _psychName = string.Empty;
        public string PsychName
        {
            get { return _psychName; }
            set { Set(() => PsychName, ref _psychName, value); }
        }

        private SessionId _sessionId;
        public SessionId SessionId
        {
            get { return _sessionId; }
            set { Set(() => SessionId, ref _sessionId, value); }
        }

        /// <summary>
        /// The <see cref="Key" /> property's name.
        /// </summary>
        public const string KeyPropertyName = "Key";
        private string _key;
        public string Key
        {
            get { return _key; }
            set { Set(() => Key, ref _key, value); }
        }

        private Int32 _compId;
        public Int32 CompId
        {
            get { return _compId; }
            set { Set(() => CompId, ref _compId, value); }
        }

        private string _userName = string.Empty;
        public string UserName
        {
            get { return _userName; }
            set { Set(() => UserName, ref _userName, value); }
        }

        private string _compName = string.Empty;
        public string CompName
        {
            get { return _compName; }
            set { Set(() => CompName, ref _compName, value); }
        }




        /// <summary>
        /// The <see cref="RegCode1" /> property's name.
        /// </summary>
        public const string RegCode1PropertyName = "RegCode1";
        /// <summary>
        /// The <see cref="RegCode2" /> property's name.
        /// </summary>
        public const string RegCode2PropertyName = "RegCode2";
        /// <summary>
        /// The <see cref="RegCode3" /> property's name.
        /// </summary>
        public const string RegCode3PropertyName = "RegCode3";
        private string _regCode1 = string.Empty;
        private string _regCode2 = string.Empty;
        private string _regCode3 = string.Empty;
        public string RegCode1
        {
            get { return _regCode1; }
            set { Set(() => RegCode1, ref _regCode1, value); }
        }

        public string RegCode2
        {
            get { return _regCode2; }
            set { Set(() => RegCode2, ref _regCode2, value); }
        }
        
        public string RegCode3
        {
            get { return _regCode3; }
            set { Set(() => RegCode3, ref _regCode3, value); }
        }

        /// <summary>
        /// Stays true unless a submit succeeds, and CloseApp only shuts the application down while
        /// it is true.
        /// </summary>
        private bool _isRedXOrCancel = true;
        /// <summary>
        /// The <see cref="IsRedXOrCancel" /> property's name.
        /// </summary>
        public const string IsRedXOrCancelPropertyName = "IsRedXOrCancel";
        /// <summary>
        /// Sets and gets the IsRedXOrCancel property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsRedXOrCancel
        {
            get { return _isRedXOrCancel; }
            set { Set(()=> IsRedXOrCancel, ref _isRedXOrCancel, value); }
        }


        private bool _isCloseAppOnCancel = true;
        /// <summary>
        /// The <see cref="IsCloseAppOnCancel" /> property's name.
        /// </summary>
        public const string IsCloseAppOnCancelPropertyName = "IsCloseAppOnCancel";
        /// <summary>
        /// Sets and gets the IsCloseAppOnCancel property.
        /// Changes to that property's value raise the PropertyChanged event. 
        /// </summary>
        public bool IsCloseAppOnCancel
        {
            get { return _isCloseAppOnCancel; }
            set { Set(() => IsCloseAppOnCancel, ref _isCloseAppOnCancel, value); }
        }

        private bool _isMoreDetails = false;

        public bool IsMoreDetails
        {
            get { return _isMoreDetails; }
            set { Set(() => IsMoreDetails , ref _isMoreDetails, value); }
        }

        private string _detailsText = "More Details";
        private const string MORE_DETAILS = "More Details";
        private const string LESS_DETAILS = "Less Details";

        public string DetailsText
        {
            get { return _detailsText; }
            set { Set(() => DetailsText, ref _detailsText, value); }
        }




        RelayCommand _detailsCommand;
        public RelayCommand DetailsCommand
        {
            get
            {
                return _detailsCommand ?? (_detailsCommand = new RelayCommand(() =>
                {
                    // The field is toggled through the property so the next line reads the new
                    // value. The label then names what the button will do on its next click.
                    IsMoreDetails = !_isMoreDetails;
                    DetailsText = _isMoreDetails ? LESS_DETAILS : MORE_DETAILS;
                }));
            }
        }


        RelayCommand _changeSessionIdCommand;
        public RelayCommand ChangeSessionIdCommand
        {
            get
            {
                return _changeSessionIdCommand ?? (_changeSessionIdCommand = new RelayCommand(() =>
                {
                    StringBuilder sb = new StringBuilder("This will change the Session ID number that is needed in order to enter a Registration Code.");
                    sb.AppendLine();
                    sb.AppendLine();
                    sb.AppendLine("You should ONLY change the Session ID number if you are trying to enter a Registration Code and it's not working.");
                    sb.AppendLine();
                    sb.AppendLine("Are you SURE you want to change the Session ID number?");

                    try
                    {
                        var result = _dialogService.ShowMessageBox(sb.ToString(), "Change Session ID Number", 
                                                                    MessageBoxButton.YesNo, MessageBoxImage.Exclamation);

                        if (result == MessageBoxResult.Yes)
                        {
                            // A new SessionId replaces the one held by the shared service, and the
                            // view model mirrors it so the dialog shows the new number.
                            _sessionIdService.SessionId = new SessionId();
                            SessionId = _sessionIdService.SessionId;

                            // The codes and key were entered for the old session ID, which
                            // SaveLicense receives together with them. Nulling them also makes
                            // CanExecuteSubmitCommand fail, so Submit stays disabled until they
                            // are entered again.
                            RegCode1 = RegCode2 = RegCode3 = Key = null;
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure in the dialog or the session service is logged and swallowed,
                        // so the command never throws into the UI.
                        string msg = "Error";
                        ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                        Log.Error(msg, ex);
                    }
                }));
            }
        }




        RelayCommand _loadedCommand;
        public RelayCommand LoadedCommand
        {
            get {return _loadedCommand ?? (_loadedCommand = new RelayCommand(() =>
                {
                    Log.Info("Loaded Command of RegCodeV Model Start");
                    // This is reset on every load, so a reopened dialog again treats closing as
                    // cancelling.
                    IsRedXOrCancel = true;

                    // The session ID is read from the service on each load, because
                    // ChangeSessionIdCommand and a successful submit both replace it there.
                    SessionId = _sessionIdService.SessionId;

                    StringBuilder sb = new StringBuilder("Reg code session id is: ");
                    if(_sessionId != null)
                    {
                        sb.Append(_sessionId.Value);
                    }
                    Log.Info(sb.ToString());

                    // PsychName is prefilled from the stored registration. Empty codes and a null
                    // key keep Submit disabled until the user types them.
                    ICheckRegistration reg = new CheckRegistration(LicenseVersion.Version3);
                    PsychName = reg.GetUntrimmedPsychName();
                    RegCode1 = RegCode2 = RegCode3 = String.Empty;
                    Key = null;    
                    try
                    {
                        // These lookups and License.GetCompId can throw. On failure CompId becomes
                        // 0, which is not the Int32.MinValue sentinel, so Submit is still allowed.
                        UserName = Environment.UserName;
                        CompName = Environment.UserDomainName;
                        CompId = License.GetCompId();
                    }
                    catch (Exception ex)
                    {
                        Log.Error("Error setting User/Comp in RegCodeV.  Setting CompId to random number", ex);
                        CompId = 0;
                    }
                }));}
        }



        RelayCommand<RequestNavigateEventArgs> _emailCommand;
        public RelayCommand<RequestNavigateEventArgs> EmailCommand
        {
            get
            {
                return _emailCommand ?? (_emailCommand = new RelayCommand<RequestNavigateEventArgs> (e =>
                {
                    // create request subject
                    string subjectString = "Requesting VALRELIO Code";
                    if (!String.IsNullOrEmpty(_psychName))
                    {
                        subjectString += " For " + _psychName;
                    }
                    if (_sessionId != null)
                    {
                        subjectString += ", Session ID: " + _sessionId.Value.ToString();
                    }
                    else
                    {
                        subjectString += "unknown";
                    }
                    subjectString += ", Comp ID: " + _compId.ToString();
                    
                    // create request body
                    string newLineString = "%0A%0A";
                    // Line breaks are written already percent-encoded as %0A, because the text is
                    // embedded in a mailto URI rather than sent as plain text.
                    string bodyString = "Full name of the Psychologist / Doctor: ";

                    // The account line is added only when both the domain and the user name are
                    // known.
                    if(!String.IsNullOrEmpty(_userName) && !String.IsNullOrEmpty (_compName))
                    {
                        bodyString += newLineString + "User Account: " + _compName + " \\ " + _userName;
                    }

                    // Uri escapes characters such as spaces, and AbsoluteUri passes the escaped
                    // form to Process.Start, which opens the default mail handler.
                    Uri mailto = new Uri(String.Format(_emailUri, subjectString, bodyString));   
                     
                    Process.Start(mailto.AbsoluteUri);
                    // This marks the hyperlink's navigation as handled, so WPF does not also try
                    // to navigate to it.
                    e.Handled = true;
                }));
            }
        }

        RelayCommand<ICloseable> _submitCommand;
        public RelayCommand<ICloseable> SubmitCommand
        {
            get {return _submitCommand ?? (_submitCommand = new RelayCommand<ICloseable>((window) =>
                {
                    try
                    {
                        Log.Info("START - SubmitCommand");
                        // _regCode is the concatenation built by CanExecuteSubmitCommand.
                        // Convert.ToInt32 relies on that method having checked that the key parses
                        // as Int32.
                        ICheckRegistration checkReg = new CheckRegistration(LicenseVersion.Version3);


                        if(_sessionId != null)
                        {
                            // Int32.MinValue is the "no comp id" sentinel, matching the check in
                            // CanExecuteSubmitCommand.
                            if(_compId != Int32.MinValue)
                            {
                                if(checkReg.SaveLicense(_psychName 
                                                        , _sessionId.Value 
                                                        , _compId 
                                                        , _regCode 
                                                        , Convert.ToInt32(_key)))
                                {
                                    // Once a license is saved, a fresh session ID is issued so the
                                    // one just used is not kept.
                                    _sessionIdService.SessionId = new SessionId();

                                    if (window != null)
                                    {
                                        // These flags are cleared before Close so that CloseApp,
                                        // if it runs while the window closes, does not shut the
                                        // application down.
                                        IsRedXOrCancel = false;
                                        IsCloseAppOnCancel = false;
                                        window.Close();
                                        Log.Info("END - SubmitCommand");
                                        return;
                                    }
                                }
                            }
                        }

                        // This is reached when any precondition fails or SaveLicense returns
                        // false.
                        _dialogService.ShowMessageBox("Please check the Psychologist Name, Registration Code and Key were entered correctly",
                                                     "Error Verifying Information", MessageBoxButton.OK);
                    }
                    catch(Exception ex)
                    {
                        string msg = "Error";
                        ConsoleHelper.WriteLine(msg + Environment.NewLine + ex.Message);
                        Log.Error(msg, ex);
                    }
                },
                                //this is the can execute method
                                (window) =>
                {
                    return CanExecuteSubmitCommand(window);
                }
                ));}
        }

        /// <summary>
        /// Can-execute for Submit. Every field must be present, the joined code and the key must
        /// have the lengths License requires, and the key must parse as Int32.
        /// </summary>
        private bool CanExecuteSubmitCommand(ICloseable window)
        {

            // Check Psych Name / Session Id / Comp ID.. 
            // if this is bad, something is wrong with the app...
            if (String.IsNullOrEmpty(_psychName)
                || _sessionId == null
                || String.IsNullOrEmpty(_key)
                || _compId == Int32.MinValue
                || String.IsNullOrEmpty(_regCode1)
                || String.IsNullOrEmpty(_regCode2)
                || String.IsNullOrEmpty(_regCode3))
            {
                return false;
            }            

            // This is the only place _regCode is assembled, so SubmitCommand uses the code from
            // the most recent can-execute evaluation. For example, "AB", "CD" and "EF" join to
            // "ABCDEF".
            _regCode = _regCode1 + _regCode2 + _regCode3;

            // Check Code Length
            if (_regCode.Length != License.RegCodeLength)
            {
                return false;
            }

            // Check Key Length
            if (_key.Length != License.KeyLength)
            {
                return false;
            }

            // make sure key is in fact an Int32
            Int32 i;
            // A key of the right length can still fail here, for example one containing letters or
            // one above Int32.MaxValue.
            if (!Int32.TryParse(_key,out i))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Asks for confirmation before the dialog closes, showing any _warnString text first. It
        /// returns true only for Yes or OK, so No or dismissing the box keeps the window open.
        /// </summary>
        public bool WarnAskUserIfClose()
        {

            string warnString = "\r\n\r\nAre you absolutely sure you want to close the Registration Window?";

            bool returnValue = false;
            var dlgResult = _dialogService.ShowMessageBox(_warnString + warnString, "WARNING", MessageBoxButton.YesNo, MessageBoxImage.Exclamation);
            if (dlgResult == MessageBoxResult.Yes || dlgResult == MessageBoxResult.OK)
            {
                returnValue = true;
            }

            return returnValue;
        }

        public void CloseApp()
        {
            // Only a close by red X or Cancel ends the application, because a successful submit
            // cleared this flag.
            if(IsRedXOrCancel)
            {
                // The flag is set before Shutdown so the authentication service knows the
                // application is closing.
                _authService.IsAppClosing = true;
                System.Windows.Application.Current.Shutdown();
            }
        }
        #endregion

        #region constructors

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public RegCodeViewModel(IValrelioDialogService dialogService, IAuthenticationService authService, ISessionIdService sessionIdService)
        {   
            _dialogService = dialogService;
            _authService = authService;
            _sessionIdService = sessionIdService;
            

            WarnString = String.Empty;
        }

        #endregion

        #region methods

        #endregion  
    }
}
