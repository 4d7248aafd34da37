/*
 * Holds the contact form's state for the dialog and confirms it without sending anything. The
 * constructor keeps the option container and the message manager and ticks AcceptTerms. Each form
 * field is a property whose setter notifies through UpdatedProperty. OK is always enabled, and its
 * handler returns true. SendEmail and AddHeaders form a separate path that builds a form-encoded
 * POST to the configured address, reading their settings from ContactAsOptionContainer.Instance
 * rather than the container passed to the constructor.
 */
using System;    
using System.Diagnostics;
using System.Net;
using System.Windows.Input;
using ArosCommon;
using SettingsInterfaces;
using ContactAs.Properties;
using CaltabexCommonWpf.BaseViewModel;

namespace ContactAs
{
    internal class VmContactAsRequest : VmOkCancel
    {
        private string _companyName;
        private string _contact;
        private string _telefon;
        private string _email;
        private string _city;
        private string _message;
        private bool _acceptTerms;

        private IContactAsOptionContainer OptionContainer { get; set; }
        private ITalbeTrosManager Messages { get; set; }

        public VmContactAsRequest(IContactAsOptionContainer optionContainer, ITalbeTrosManager messages)
        {
            OptionContainer = optionContainer;
            Messages = messages;
            // Assigning through the property rather than the field raises the change notification,
            // so the terms box starts checked.
            AcceptTerms = true;
        }

        /// <summary>
        /// No field is checked, so OK stays enabled even with empty input or unaccepted terms.
        /// </summary>
        protected override bool CanExecuteOkCommand()
        {
            return true;
        }

        private static void SendEmail(string text)
        {
            var requestUserName = ContactAsOptionContainer.Instance.RequestUserName.UserName;
            var requestPassword = ContactAsOptionContainer.Instance.RequestPassword.Password;
            var requestUrl = ContactAsOptionContainer.Instance.RequestUrl.Url;

            var request = (HttpWebRequest)WebRequest.Create(requestUrl);
            request.Method = "POST";

            if (requestUserName != "")
            {
                // The credential is registered only for this exact URL and the Basic scheme.
                var myCache = new CredentialCache { { new Uri(requestUrl), "Basic", new NetworkCredential(requestUserName, requestPassword) } };
                request.PreAuthenticate = true;
                request.Credentials = myCache;
            }

            // Headers must be set before GetRequestStream, because opening the stream starts the
            // request and later header changes throw.
            AddHeaders(request, text.Length);
#pragma warning disable 168
            // Inside the block the text is written to debug output under a separator line, and the
            // stream is closed when the block ends.
            using (var requestStream = request.GetRequestStream())
#pragma warning restore 168
            {
                Debug.WriteLine("-------------------------------------------------------------");
                Debug.WriteLine(text);
            }
        }

        private static void AddHeaders(HttpWebRequest request, int contentLength)
        {
            request.Headers.Add("Cache-Control", "no-cache");
            request.ContentLength = contentLength;
            request.ContentType = "application/x-www-form-urlencoded";
        }

        /// <summary>
        /// Returns true without reading or sending the entered fields.
        /// </summary>
        protected override bool ExecuteOkCommand()
        {
            return true;
        }

        #region properties

        public string CompanyName
        {
            get { return _companyName; }
            // Each setter stores the value and calls UpdatedProperty with the property's own name,
            // even when the value has not changed. Every property below does the same.
            set
            {
                _companyName = value;
                UpdatedProperty("CompanyName");
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                UpdatedProperty("City");
            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                UpdatedProperty("Email");
            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                _telefon = value;
                UpdatedProperty("Telefon");
            }
        }

        public string Contact
        {
            get { return _contact; }
            set
            {
                _contact = value;
                UpdatedProperty("Contact");
            }
        }

        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                UpdatedProperty("Message");
            }
        }

        public bool AcceptTerms
        {
            get { return _acceptTerms; }
            set
            {
                _acceptTerms = value;
                UpdatedProperty("AcceptTerms");
            }
        }

        public ICommand GoToHyperlinkCommand { get; private set; }

        #endregion

        private static void ExecuteGoToHyperlinkCommand()
        {
        }
    }
}
