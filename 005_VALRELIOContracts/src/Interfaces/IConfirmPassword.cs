using System.Security;

namespace VALRELIO.Contracts.Interfaces
{
    /// <summary>
    /// A window whose password boxes a view model reads.
    /// </summary>
    public interface IConfirmPassword
    {
        SecureString Password { get; }
        SecureString Password2 { get; }
        SecureString CurrentPassword { get; }
    }
}
