/*
 * Holds the JSON version record and the view models behind the update notice and the update
 * request form. VmVersionInfo converts lists of records to and from JSON with
 * DataContractJsonSerializer. VmProgramUpdateNotify has commands that open vendor pages, with
 * addresses assembled from Text fragments, and one that opens the request form modally.
 * VmUpdateProgramRequest holds the form fields with change notifications; OK is open once the
 * terms are accepted. On OK it joins them into one string, places it, URL-encoded, in a request URL
 * and sends it with a 12-second timeout. The commands are made with their view models.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using ArosCommon;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using CaltabexCommonWpf.Commands;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.IO;
using System.Net;

namespace ProgramUpdate
{
    /// <summary>
    /// JSON field names come from the property names, so renaming a property changes the JSON that
    /// is expected.
    /// </summary>
    [DataContract(Name = "VersionInfo", Namespace = "http://xCaltabexWeb.Info")]
    class VmVersionInfo
    {
        [DataMember]
        public int FirstVersionNumber { get; set; }

        [DataMember]
        public int SecondVersionNumber { get; set; }

        [DataMember]
        public int ThirdVersionNumber { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public DateTime CreateDate { get; set; }

        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Position is reset to 0 so the caller can read the JSON at once, and the caller owns and
        /// disposes the stream.
        /// </summary>
        public static MemoryStream Serialise(List<VmVersionInfo> records)
        {
            var ms = new MemoryStream();
            var ser = new DataContractJsonSerializer(typeof(List<VmVersionInfo>));
            ser.WriteObject(ms, records);
            ms.Position = 0;
            return ms;
        }

        /// <summary>
        /// The whole stream is read as a JSON array of records, and malformed input makes the
        /// serializer throw.
        /// </summary>
        public static List<VmVersionInfo> Deserialise(Stream ms)
        {
            var ser = new DataContractJsonSerializer(typeof(List<VmVersionInfo>));
            return (List<VmVersionInfo>)ser.ReadObject(ms);
        }
    }

    class VmProgramUpdateNotify : VmOkCancel
    {
        public VmProgramUpdateNotify()
        {
            WhyNeedUpdateCommand = new RelayCommand(o => ExecuteWhyNeedUpdateCommand());
            WhatCnagedCommand = new RelayCommand(o => ExecuteWhatCnagedCommand());
            UpdateRequestCommand = new RelayCommand(o => ExecuteUpdateRequestCommand());
            GoToHyperlinkCommand = new RelayCommand(o => ExecuteGoToHyperlinkCommand());
        }

        #region WhyNeedUpdateCommand

        public ICommand WhyNeedUpdateCommand { get; private set; }

        private static void ExecuteWhyNeedUpdateCommand()
        {
            // The address is built from Text fragments with an explicit port 81 and shown through
            // ShowHelp with an empty HelpDescription.
            var url = "http://" + Text.UpdateSite.Pop() + Text.Unit.Pop() + Text.Use.Pop() + Text.Onto.Pop() + Text.Who.Pop() + ":81" + Text.Unit.Pop() + Text.Bootstrap.Pop() + Text.onIwtlrM7Q.Pop() + Text.onj0p2RVSn.Pop() + Text.onQ5ex3isc.Pop();
            url.ShowHelp(new HelpDescription("", "", 0));
        }

        #endregion

        #region WhatCnagedCommand

        public ICommand WhatCnagedCommand { get; private set; }

        private static void ExecuteWhatCnagedCommand()
        {
            // Uses the same host and port as the why-update page, with a longer path assembled
            // from further Text fragments.
            var url= "http://" + Text.UpdateSite.Pop() + Text.Unit.Pop() + Text.Use.Pop() + Text.Onto.Pop() + Text.Who.Pop() + ":81" + Text.Unit.Pop() + Text.onInBSu4oO.Pop() + Text.onRQpaE5Ro.Pop() + Text.Bootstrap.Pop() + Text.Unit.Pop() + Text.onL5Ulc1gI.Pop() + Text.onh3l6aMP1.Pop() + Text.Use.Pop() + Text.onQ1o0kZ02.Pop() + Text.onuWJmusDm.Pop() + Text.Unit.Pop() + Text.onHc3oQUH1.Pop() + Text.onA4lszw9H.Pop() + Text.onVVLoqYYL.Pop() + Text.onMqqqpjAC.Pop();
            url.ShowHelp(new HelpDescription("", "", 0));
        }

        #endregion

        #region UpdateRequestCommand

        public ICommand UpdateRequestCommand { get; private set; }

        private static void ExecuteUpdateRequestCommand()
        {
            // Opened modally, so this command returns only after the form closes, and the form's
            // view model receives no message manager.
            UpdateRequestWindow window = new UpdateRequestWindow();
            window.DataContext = new VmUpdateProgramRequest(null);
            window.ShowDialog();
        }

        #endregion

        #region GoToHyperlinkCommand

        /// <summary>
        /// Navigates to the update site
        /// </summary>
        private void ExecuteGoToHyperlinkCommand()
        {
            string hyperLink = "http://" + Text.UpdateSite.Pop();

            //Hyperlink must not be null or empty
            if (string.IsNullOrEmpty(hyperLink))
                return;

            try
            {
                Uri hyperlink;
                // An address Uri cannot parse is dropped before reaching Process.Start, which
                // opens it with the system's default handler, and any launch failure is swallowed.
                if (!Uri.TryCreate(hyperLink, UriKind.RelativeOrAbsolute, out hyperlink))
                    return;

                //Open link
                System.Diagnostics.Process.Start(hyperLink);
            }
            catch { }
        }

        /// <summary>
        /// Returns a command to navigate to a given hyperlink
        /// </summary>
        public ICommand GoToHyperlinkCommand
        {
            get;
            private set;
        }

        #endregion
    }

    /// <summary>
    /// Backs the update request form, with five text fields bound from the XAML, a terms flag and a
    /// link to the terms page.
    /// </summary>
    class VmUpdateProgramRequest : VmOkCancel
    {
        private string _companyName;
        private bool _acceptTerms;
        private string _city;
        private string _email;
        private string _contact;
        private string _telefon;
        private ITalbeTrosManager Messages { get; set; }

        #region ICommand GoToHyperlinkCommand - Navigates to the target webpage (Delegate)

        /// <summary>
        /// Returns the command to navigate to the given link
        /// </summary>
        public ICommand GoToHyperlinkCommand
        {
            get;
            private set;
        }

        private static void ExecuteGoToHyperlinkCommand()
        {
            // The terms page address is assembled from Text fragments, and any failure to open it
            // is swallowed.
            string hyperLink = "http://" + Text.Mxb2qgXMHh.Pop() + Text.Unit.Pop() + Text.Use.Pop() + Text.Onto.Pop() + Text.Who.Pop() + Text.Unit.Pop() + Text.onOOw6zkzB.Pop() + Text.onvmSYRxQh.Pop() + Text.Unit.Pop() + Text.onfPvHIce8.Pop() + Text.onj1rWUbbi.Pop() + Text.onBTIJRFD9.Pop() + Text.onQOdvhtXh.Pop();
            try
            {
                //Open link
                System.Diagnostics.Process.Start(hyperLink);
            }
            catch { }
        }


        #endregion

        public VmUpdateProgramRequest(ITalbeTrosManager messages)
        {
            _acceptTerms = true;
            Messages = messages;
            GoToHyperlinkCommand = new RelayCommand(o => ExecuteGoToHyperlinkCommand());
        }

        protected override bool CanExecuteOkCommand()
        {
            return AcceptTerms;
        }

        private static void SendEmail(string text)
        {
            // The result is used as a format string in which {0} receives the joined field
            // text and {1} receives ConstStrings.CompanyCode, both URL-encoded.
            var url = "http://" + Text.sDV6LxNsg.Pop() + Text.Unit.Pop() + Text.Use.Pop() + Text.Onto.Pop() + Text.Who.Pop() + Text.Unit.Pop() + Text.onqVZx22aq.Pop() + Text.onxoDKHGHp.Pop() + Text.Unit.Pop() + Text.onMYy_rzb_.Pop() + Text.ono1EhMQbm.Pop();
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(
                string.Format(url, Uri.EscapeDataString(text), Uri.EscapeDataString(ConstStrings.CompanyCode)));
            request.Method = Text.fytHFXMqc.Pop();
            // The value is in milliseconds, so GetResponse blocks the caller for about 12
            // seconds at most.
            request.Timeout = 12000;

            AddHeaders(request, 0);

            // Sends the request and waits without reading the response body, and every
            // exception, including a timeout, is passed on to the caller.
            using (request.GetResponse())
            {
            }
        }

        private static void AddHeaders(HttpWebRequest request, int contentLength)
        {
            
        }

        protected override bool ExecuteOkCommand()
        {
            // The fields are joined in the order company, city, e-mail, phone and contact, with
            // the same two Text fragments between each pair, and null fields add nothing.
            try
            {
                SendEmail(CompanyName + Text.QPbq6Navq9.Pop() + Text.QMDNXzV23z.Pop() + City + Text.QPbq6Navq9.Pop() + Text.QMDNXzV23z.Pop() + Email + Text.QPbq6Navq9.Pop() + Text.QMDNXzV23z.Pop() + Telefon + Text.QPbq6Navq9.Pop() + Text.QMDNXzV23z.Pop() + Contact);
            }
            catch (Exception)
            {
                return false;
            }
            // Returns true only when sending succeeded.
            return true;
        }

        public string CompanyName
        {
            get { return _companyName; }
            set
            {
                _companyName = value;
                // The notification name comes from Text and has to equal the property name for the
                // form's bindings to refresh.
                PropertyChangedNotify(Text.CompanyName.Pop());
            }
        }

        public string City
        {
            get { return _city; }
            set
            {
                _city = value;
                PropertyChangedNotify(Text.City.Pop());

            }
        }

        public string Email
        {
            get { return _email; }
            set
            {
                _email = value;
                PropertyChangedNotify(Text.Email.Pop());

            }
        }

        public string Telefon
        {
            get { return _telefon; }
            set
            {
                _telefon = value;
                PropertyChangedNotify(Text.Telefon.Pop());
            }
        }

        public string Contact
        {
            get { return _contact; }
            set
            {
                _contact = value;
                 PropertyChangedNotify(Text.Contact.Pop());
            }
        }

        public bool AcceptTerms
        {
            get { return _acceptTerms; }
            set
            {
                _acceptTerms = value;
                PropertyChangedNotify(Text.AcceptTerms.Pop());
            }
        }
    }
}
