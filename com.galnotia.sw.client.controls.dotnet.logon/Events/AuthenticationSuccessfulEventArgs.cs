/*
 * Carries the session id and chosen mandate login that a successful logon hands on to event
 * subscribers.
 */
using com.galnotia.sw.model.license.system;
using System;

namespace com.galnotia.sw.client.controls.dotnet.logon.Events
{
    public class AuthenticationSuccessfulEventArgs : EventArgs
    {
        /// <summary>
        /// Both values are stored as given; a null mandate is not rejected here.
        /// </summary>
        public AuthenticationSuccessfulEventArgs(Guid sessionId, MandateLogin selectedMandateLogin)
        {
            this.SessionId = sessionId;
            this.SelectedMandateLogin = selectedMandateLogin;
        }
        public Guid SessionId { get; private set; }
        public MandateLogin SelectedMandateLogin { get; private set; }
    }
}
