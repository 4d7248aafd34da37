/*
 * Holds the user interface settings as a data contract, with each option wrapped in an IOption of
 * its value type, so a theme name, a print template choice, a flag and a timestamp all share one
 * shape. The serializer writes and reads the members in the sequence their Order numbers give,
 * with Name first. It sets the options through their private setters, so no code outside this
 * class can replace a loaded option object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using ArosCommon.Print;
using SettingsInterfaces;

namespace EvroNix
{
    [DataContract]
    class SettingsOptionContainer : ISettingsOptionContainer
    {

        #region Constructor

        /// <summary>
        /// DataContractSerializer does not run constructors when it reads a saved object, so code
        /// placed here affects only containers made with new, not loaded ones.
        /// </summary>
        public SettingsOptionContainer()
        {
            InitDefaults();
        }

        #endregion

        #region SettingsOptionContainer Members

        /// <summary>
        /// Order fixes each element's position in the stream; a new option goes after 23 with the
        /// next number, so the sequence of the existing members stays as it is.
        /// </summary>
        [DataMember(Order = 0)]
        public string Name { get; set; }

        /// <summary>
        /// Only members marked DataMember are written, and Items carries no such mark, so it is
        /// never part of the saved form. It skips options that are unset.
        /// </summary>
        public IEnumerable<IOption> Items => new IOption[]
        {
            CurrentTheme, CurrentFont, ShowToolBarButtonsDescription, CurrentPrintServer,
            ShowConvertedEstimateTab, UseDocOrRtf, UseXlsOrXml,
            ShowBottomToolBarButtonsDescription, ShowGreenAutoHideMessages,
            ShowYellowAutoHideMessages, ShowRedAutoHideMessages, InvertMainResourcesColor,
            UseClassicToggleSwitch, UseSingleLineToolBarsInLocalEstimate, IsFilterToolBarOpened,
            IsFilterAutoSearch, CanSendAnonymousStatistic, CanSendAnonymousFullStatistic,
            LastFullSend, CurrentTablesTheme, ShowEstimateNumber, AskBewforeExit, ShowToolTips
        }.Where(o => o != null);

        #region Fields

        [DataMember(Order = 1)]
        public IOption<string> CurrentTheme { get; private set; }

        [DataMember(Order = 2)]
        public IOption<string> CurrentFont { get; private set; }

        [DataMember(Order = 3)]
        public IOption<bool> ShowToolBarButtonsDescription { get; private set; }

        [DataMember(Order = 4)]
        public IOption<TemplateType> CurrentPrintServer { get; private set; }

        [DataMember(Order = 5)]
        public IOption<bool> ShowConvertedEstimateTab { get; private set; }

        [DataMember(Order = 6)]
        public IOption<bool> UseDocOrRtf { get; private set; }

        [DataMember(Order = 7)]
        public IOption<bool> UseXlsOrXml { get; private set; }
        
        [DataMember(Order = 8)]
        public IOption<bool> ShowBottomToolBarButtonsDescription { get; private set; }

        [DataMember(Order = 9)]
        public IOption<bool> ShowGreenAutoHideMessages { get; private set; }

        [DataMember(Order = 10)]
        public IOption<bool> ShowYellowAutoHideMessages { get; private set; }

        [DataMember(Order = 11)]
        public IOption<bool> ShowRedAutoHideMessages { get; private set; }
        
        [DataMember(Order = 12)]
        public IOption<bool> InvertMainResourcesColor { get; private set; }

        [DataMember(Order = 13)]
        public IOption<bool> UseClassicToggleSwitch { get; private set; }

        [DataMember(Order = 14)]
        public IOption<bool> UseSingleLineToolBarsInLocalEstimate { get; private set; }

        [DataMember(Order = 15)]
        public IOption<bool> IsFilterToolBarOpened { get; private set; }

        [DataMember(Order = 16)]
        public IOption<bool> IsFilterAutoSearch { get; private set; }

        [DataMember(Order = 17)]
        public IOption<bool> CanSendAnonymousStatistic { get; private set; }

        [DataMember(Order = 18)]
        public IOption<bool> CanSendAnonymousFullStatistic { get; private set; }

        [DataMember(Order = 19)]
        public IOption<DateTime> LastFullSend { get; private set; }

        [DataMember(Order = 20)]
        public IOption<string> CurrentTablesTheme { get; private set; }

        [DataMember(Order = 21)]
        public IOption<bool> ShowEstimateNumber { get; private set; }

        [DataMember(Order = 22)]
        public IOption<bool> AskBewforeExit { get; private set; }

        [DataMember(Order = 23)]
        public IOption<bool> ShowToolTips { get; private set; }


        #endregion

        #endregion

        #region Methods

        #region SetDefaults

        /// <summary>
        /// Creates the options the data lacked, each at the default of its type. CurrentPrintServer
        /// stays unset: TemplateType names no value that could be saved.
        /// </summary>
        private void InitDefaults()
        {
            if (CurrentTheme == null) CurrentTheme = new Option<string>("CurrentTheme", "");
            if (CurrentFont == null) CurrentFont = new Option<string>("CurrentFont", "");
            if (ShowToolBarButtonsDescription == null) ShowToolBarButtonsDescription = new Option<bool>("ShowToolBarButtonsDescription", false);
            if (ShowConvertedEstimateTab == null) ShowConvertedEstimateTab = new Option<bool>("ShowConvertedEstimateTab", false);
            if (UseDocOrRtf == null) UseDocOrRtf = new Option<bool>("UseDocOrRtf", false);
            if (UseXlsOrXml == null) UseXlsOrXml = new Option<bool>("UseXlsOrXml", false);
            if (ShowBottomToolBarButtonsDescription == null) ShowBottomToolBarButtonsDescription = new Option<bool>("ShowBottomToolBarButtonsDescription", false);
            if (ShowGreenAutoHideMessages == null) ShowGreenAutoHideMessages = new Option<bool>("ShowGreenAutoHideMessages", false);
            if (ShowYellowAutoHideMessages == null) ShowYellowAutoHideMessages = new Option<bool>("ShowYellowAutoHideMessages", false);
            if (ShowRedAutoHideMessages == null) ShowRedAutoHideMessages = new Option<bool>("ShowRedAutoHideMessages", false);
            if (InvertMainResourcesColor == null) InvertMainResourcesColor = new Option<bool>("InvertMainResourcesColor", false);
            if (UseClassicToggleSwitch == null) UseClassicToggleSwitch = new Option<bool>("UseClassicToggleSwitch", false);
            if (UseSingleLineToolBarsInLocalEstimate == null) UseSingleLineToolBarsInLocalEstimate = new Option<bool>("UseSingleLineToolBarsInLocalEstimate", false);
            if (IsFilterToolBarOpened == null) IsFilterToolBarOpened = new Option<bool>("IsFilterToolBarOpened", false);
            if (IsFilterAutoSearch == null) IsFilterAutoSearch = new Option<bool>("IsFilterAutoSearch", false);
            if (CanSendAnonymousStatistic == null) CanSendAnonymousStatistic = new Option<bool>("CanSendAnonymousStatistic", false);
            if (CanSendAnonymousFullStatistic == null) CanSendAnonymousFullStatistic = new Option<bool>("CanSendAnonymousFullStatistic", false);
            if (LastFullSend == null) LastFullSend = new Option<DateTime>("LastFullSend", DateTime.MinValue);
            if (CurrentTablesTheme == null) CurrentTablesTheme = new Option<string>("CurrentTablesTheme", "");
            if (ShowEstimateNumber == null) ShowEstimateNumber = new Option<bool>("ShowEstimateNumber", false);
            if (AskBewforeExit == null) AskBewforeExit = new Option<bool>("AskBewforeExit", false);
            if (ShowToolTips == null) ShowToolTips = new Option<bool>("ShowToolTips", false);
        }

        /// <summary>
        /// The serializer calls this once every data member has been read, which makes it the first
        /// point where all loaded option values are available together.
        /// </summary>
        [OnDeserialized]
        private void OnDeserializedMethod(StreamingContext context)
        {
            InitDefaults();
        }

        #endregion

        #endregion
    }
}
