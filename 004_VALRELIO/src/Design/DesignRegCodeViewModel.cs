/*
 * A view model whose constructor sets fixed sample values for the registration-code fields, the
 * warnings and the user and computer details. The user and domain names are read from
 * System.Environment once, at construction. Every property is a plain auto-property without change
 * notifications, so bindings show only these values.
 */
using VALRELIO.Contracts.Model;
using GalaSoft.MvvmLight;

namespace VALRELIO.Design
{
    public class DesignRegCodeViewModel : ViewModelBase
    {
        public string PsychName
        {
            get;
            set;
        }

        public SessionId SessionId
        {
            get;
            set;
        }

        public int? Key
        {
            get;
            set;
        }

        public string RegCode1
        {
            get;
            set;
        }

        public string RegCode2
        {
            get;
            set;
        }

        public string RegCode3
        {
            get;
            set;
        }

        public string RegCode4
        {
            get;
            set;
        }

        public string WarnString
        {
            get;
            set;
        }

        public string WarnWmtExpiry
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        public string Domain
        {
            get;
            set;
        }

        public int CompId
        {
            get;
            set;
        }

        public string CompName
        {
            get;
            set;
        }

        public bool IsMoreDetails
        {
            get;
            set;
        }

        public string DetailsText
        {
            get;
            set;
        }

        public DesignRegCodeViewModel()
        {
            UserName = System.Environment.UserName;
            // CompName takes Environment.UserDomainName here, read once and never refreshed.
            CompName = System.Environment.UserDomainName;
            
            IsMoreDetails = true;
            // IsMoreDetails was set to true on the line above, so the conditional yields "Less
            // Details". Nothing recomputes this text, so a later change to the flag leaves it
            // stale.
            DetailsText = IsMoreDetails ? "Less Details" : "More Details";
            WarnWmtExpiry = "Warning: Expiry In The Past";
            SessionId = new SessionId();

            Key = 4096;
            CompId = 29956;

            RegCode1 = "A12D";
            RegCode2 = "B264";
            RegCode3 = "7F8C";
            RegCode4 = "0953";

            WarnString = string.Empty;
        }
    }
}
