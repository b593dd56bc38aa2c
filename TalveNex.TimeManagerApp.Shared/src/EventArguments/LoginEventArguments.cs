/*
 * Carries a username and a re-authentication flag as event data; the parameterless constructor
 * leaves them at null and false.
 */
using System;

namespace TalveNex.TimeManagerApp.Shared.EventArguments
{
    public class LoginEventArguments : EventArgs
    {
        public LoginEventArguments()
        {
        }

        public LoginEventArguments(string username, bool reAuthenticating = false)
        {
            this.Username = username;
            this.ReAuthenticating = reAuthenticating;
        }

        public string Username { get; set; }
        public bool ReAuthenticating { get; set; }
    }
}
