/*
 * Drives a two-step logon screen: credential sign-in first, then choice of a mandate. SignIn
 * builds a session proxy from ConnectionString, keeps the returned session id and loads the
 * mandates for it. It then swaps the login panel for the mandate panel. Next raises
 * OnAuthenticationSuccessful with the stored session id and the selected mandate. ConnectionString
 * must be set before SignIn, and the sign-in and next commands enable themselves from the observed
 * Username, Password and SelectedMandateLogin properties.
 */
using com.galnotia.sw.model.license.system;
using Prism.Commands;
using com.galnotia.sw.client.controls.dotnet.logon.Events;
using System;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;

namespace com.galnotia.sw.client.controls.dotnet.logon.ViewModels
{
    public class GalnotiaAuthenticationUserControlViewModel : Prism.Mvvm.BindableBase
    {
        private string username;
        private string password;
        /// <summary>
        /// Starts true and is set false only for the duration of SignIn.
        /// </summary>
        private bool isLoginEnabled = true;
        private bool isLoginVisible = true;
        private bool isSelectMandateEnabled = true;
        /// <summary>
        /// Starts false while isLoginVisible starts true, so the login panel shows first; SignIn
        /// and ClearSelectMandate swap the pair.
        /// </summary>
        private bool isSelectMandateVisible;
        private bool isUsernameFocused = true;
        private bool isPasswordFocused;
        private bool isSelectMandatesFocused = true;
        private string connectionString;
        private Credential credential;
        /// <summary>
        /// Written by SignIn, read by Next, and reset to Guid.Empty by ClearSelectMandate.
        /// </summary>
        private Guid sessionId;
        private ObservableCollection<MandateLogin> mandates;
        private MandateLogin selectedMandateLogin;

        public GalnotiaAuthenticationUserControlViewModel()
        {
            CancelLoginCommand = new DelegateCommand(ClearLogin);
            // SignIn can run only when both fields hold non-whitespace text, and it is re-checked
            // whenever either property changes; for example, Username "a" with Password " " keeps
            // it disabled.
            SignInCommand = new DelegateCommand(SignIn, () => !String.IsNullOrWhiteSpace(Username) && !String.IsNullOrWhiteSpace(Password)).ObservesProperty(() => Username).ObservesProperty(() => Password);
            // The predicate reads the backing field, which the SelectedMandateLogin setter writes
            // before raising change, so each selection re-queries the command.
            NextCommand = new DelegateCommand(Next, () => selectedMandateLogin != null).ObservesProperty(() => SelectedMandateLogin);
            CancelSelectMandateCommand = new DelegateCommand(ClearSelectMandate);
        }
        public string ConnectionString
        {
            get { return connectionString; }
            set { SetProperty(ref connectionString, value); }
        }
        public bool IsUsernameFocused
        {
            get { return isUsernameFocused; }
            set { SetProperty(ref isUsernameFocused, value); }
        }
        public bool IsPasswordFocused
        {
            get { return isPasswordFocused; }
            set { SetProperty(ref isPasswordFocused, value); }
        }
        public bool IsSelectMandatesFocused
        {
            get { return isSelectMandatesFocused; }
            set { SetProperty(ref isSelectMandatesFocused, value); }
        }
        public MandateLogin SelectedMandateLogin
		{
            get { return selectedMandateLogin; }
            set { SetProperty(ref selectedMandateLogin, value); }
        }
        public ObservableCollection<MandateLogin> Mandates
        {
            get { return mandates; }
            set { SetProperty(ref mandates, value); }
        }
        public bool IsSelectMandateEnabled
        {
            get { return isSelectMandateEnabled; }
            set { SetProperty(ref isSelectMandateEnabled, value); }
        }
        public bool IsLoginEnabled
        {
            get { return isLoginEnabled; }
            set { SetProperty(ref isLoginEnabled, value); }
        }
        public string Password
        {
            get{ return password; }
            set{ SetProperty(ref password, value); }
        }
        public string Username
        {
            get { return username; }
            set { SetProperty(ref username, value); }
        }
        public bool IsLoginVisible
        {
            get { return isLoginVisible; }
            set { SetProperty(ref isLoginVisible, value); }
        }
        public bool IsSelectMandateVisible
        {
            get { return isSelectMandateVisible; }
            set { SetProperty(ref isSelectMandateVisible, value); }
        }
        public ICommand SignInCommand { get; set; }
        public ICommand NextCommand { get; set; }
        public ICommand CancelLoginCommand { get; set; }
        public ICommand CancelSelectMandateCommand { get; set; }
        /// <summary>
        /// Raised only from Next, after a mandate has been chosen.
        /// </summary>
        public event AuthenticationSuccessfulHandler OnAuthenticationSuccessful;
        public delegate void AuthenticationSuccessfulHandler(object sender, com.galnotia.sw.client.controls.dotnet.logon.Events.AuthenticationSuccessfulEventArgs e);
        /// <summary>
        /// This runs synchronously: reading .Result blocks the UI thread until the
        /// server answers, and a faulted task surfaces as an AggregateException, shown in a message box.
        /// </summary>
        private void SignIn()
        {
            try
            {
                // The finally block sets this back to true on every exit, including the early
                // returns below.
                IsLoginEnabled = false;
                // This ApplicationException is not an AggregateException, so the catch below does
                // not handle it and it leaves SignIn after finally runs.
                if (String.IsNullOrWhiteSpace(ConnectionString)) throw new ApplicationException("Connection string is not set.");
                credential = new Credential
                             {
                                 Username = Username,
                                 Password = Password
                             };
                var sessionClient = new com.galnotia.sw.client.proxy.dotnet.core.system.Session(ConnectionString);
                sessionId = sessionClient.CredentialLoginAsync(credential).Result;
                // An empty id means the server refused the login, so mandates are never requested
                // and the login panel stays visible.
                if (sessionId == Guid.Empty)
                {
                    MessageBox.Show("There was an error logging in.");
                    return;
                }
                var mandatesTask = sessionClient.MandateGetByCredentialAsync(sessionId);
                // A null task is caught here. A task that faults throws from .Result below, and the
                // catch shows its error.
                if (mandatesTask == null)
                {
                    MessageBox.Show("There was an error getting mandates.");
                    return;
                }
                // Replacing the whole collection raises change for Mandates, so bound lists pick
                // up the new set.
                Mandates = new ObservableCollection<MandateLogin>(mandatesTask.Result);
                // The panels switch only after the mandates have loaded, so the selection step
                // never shows with a stale list.
                IsLoginVisible = false;
                IsSelectMandateVisible = true;
            }
            catch (AggregateException ex)
            {
                // The login or mandate request faulted, for instance when the server is unreachable.
                MessageBox.Show("There was an error logging in: " + ex.GetBaseException().Message);
            }
			finally
			{
                IsLoginEnabled = true;
            }
        }
        private void ClearLogin()
        {
            // The chained assignment empties Password and then Username, which also disables
            // SignInCommand through its observed properties.
            Username = Password = String.Empty;
        }
        private void Next()
        {
            var authenticationSuccessfulEventArgs = new AuthenticationSuccessfulEventArgs(sessionId, this.SelectedMandateLogin);
            // With no subscribers nothing is raised and the screen stays on the mandate step.
            OnAuthenticationSuccessful?.Invoke(this, authenticationSuccessfulEventArgs);
        }
        private void ClearSelectMandate()
        {
            // Mandates and SelectedMandateLogin are left unchanged; only the session id, the
            // inputs and the visible panel are reset.
            sessionId = Guid.Empty;
            ClearLogin();
            IsSelectMandateVisible = false;
            IsLoginVisible = true;
        }

    }
}
