/*
 * Holds the contact form's state for the dialog and sends it. The constructor keeps the option
 * container and the message manager, fills the fields from the container and ticks AcceptTerms.
 * Each form field is a property whose setter notifies through UpdatedProperty. OK is always
 * enabled; it sends the fields as a form-encoded POST (SendEmail and AddHeaders) to the address in
 * the container's request settings (RequestUrl, RequestUserName, RequestPassword, found by name
 * among its options) and keeps the contact details in the container. When sending fails the
 * dialog stays open and Comment says why.
 */
using System;    
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Text;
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
            CompanyName = optionContainer.CompanyName.Value;
            City = optionContainer.City.Value;
            Email = optionContainer.Email.Value;
            Telefon = optionContainer.Telefon.Value;
            Contact = optionContainer.Contact.Value;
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

        /// <summary>
        /// A request setting of the option container, found by name among its options ("" when
        /// it has none).
        /// </summary>
        private string RequestSetting(string name)
        {
            return OptionContainer.Items.FirstOrDefault(option => option != null && option.Name == name)?.Value as string ?? "";
        }

        private void SendEmail(string text)
        {
            var requestUserName = RequestSetting("RequestUserName");
            var requestPassword = RequestSetting("RequestPassword");
            var requestUrl = RequestSetting("RequestUrl");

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
            // request and later header changes throw. The length is that of the UTF-8 body.
            var body = Encoding.UTF8.GetBytes(text);
            AddHeaders(request, body.Length);
            // Inside the block the text is written to debug output under a separator line and to
            // the request, and the stream is closed when the block ends.
            using (var requestStream = request.GetRequestStream())
            {
                Debug.WriteLine("-------------------------------------------------------------");
                Debug.WriteLine(text);
                requestStream.Write(body, 0, body.Length);
            }
            // A refusal from the server comes back here as a WebException.
            request.GetResponse().Close();
        }

        private static void AddHeaders(HttpWebRequest request, int contentLength)
        {
            request.Headers.Add("Cache-Control", "no-cache");
            request.ContentLength = contentLength;
            request.ContentType = "application/x-www-form-urlencoded";
        }

        /// <summary>
        /// Sends the fields, form-encoded, and keeps the contact details in the option container;
        /// a failure to send keeps the dialog open with the reason in Comment.
        /// </summary>
        protected override bool ExecuteOkCommand()
        {
            // The receiving form's field names are not in the repository: these are made up.
            var fields = new[]
            {
                new[] { "CompanyName", CompanyName }, new[] { "Contact", Contact }, new[] { "Telefon", Telefon },
                new[] { "Email", Email }, new[] { "City", City }, new[] { "Message", Message }
            };
            try
            {
                SendEmail(string.Join("&", fields.Select(f => f[0] + "=" + Uri.EscapeDataString(f[1] ?? ""))));
            }
            catch (Exception ex) when (ex is WebException || ex is UriFormatException || ex is NotSupportedException)
            {
                Comment = "Не удалось отправить заявку: " + ex.Message;
                return false;
            }
            OptionContainer.CompanyName.Value = CompanyName;
            OptionContainer.City.Value = City;
            OptionContainer.Email.Value = Email;
            OptionContainer.Telefon.Value = Telefon;
            OptionContainer.Contact.Value = Contact;
            OptionContainer.Save();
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
