/*
 * Holds a pair of WPF password boxes so both entries travel together.
 */
using System.Windows.Controls;

namespace VALRELIO.Contracts.Model
{
    public class ConfirmPasswords
    {
        public PasswordBox PasswordBox { get; set; }
        public PasswordBox ConfirmPasswordBox { get; set; }
    }
}
