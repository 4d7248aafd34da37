using System;
using System.Windows.Input;
using ArosProgram.Core;
using SettingsInterfaces.Configurator;
using CaltabexCommonWpf.BaseViewModel;
using System.Diagnostics;
using ArosCommon.Commands;

namespace ArosLeader.About
{
    class VmAboutDialog : SimpleVM
    {
        private IConfiguratorSettingsList _configuratorSettings;
        private ICommand _goToSiteCommand;
        private ICommand _goToLicenseCommand;

        public VmAboutDialog(IConfiguratorSettingsList configuratorSettings)
        {
            _configuratorSettings = configuratorSettings;
            GoToSiteCommand = new DelegateCommand(ExecuteGoToSiteCommandCommand);
            GoToLicenseCommand = new DelegateCommand(ExecuteGoToLicenseCommand);
        }

        private IConfiguratorSettingsList ConfiguratorSettings
        {
            get
            {
                return _configuratorSettings;
            }
            set
            {
                _configuratorSettings = value;
            }
        }

        public string ProductName
        {
            get
            {
                return _configuratorSettings.ProductSettings.ProductName;
            }
        }
        public string Version 
        {
            get
            {
                string strVersion = GlobalOptions.Version;
#if WORKVERSION
                strVersion += " рабочая!!!";
#endif
                return strVersion;
            }
        }
        public string Copyright 
        {
            get
            {
                return _configuratorSettings.ProductSettings.Copyright;
            }
        }
        public string CompanyName 
        {
            get
            {
                return _configuratorSettings.ProductSettings.Company;
            }
        }
        public string GuardantId 
        {
            get
            {
                return "0";
            }
        }
        public string CurrentMode 
        {
            get
            {
                return GlobalOptions.UserMode.ToStringUser();
            }
        }
        public string CurrentDbMode { get { return GlobalOptions.SystemProfile.ToStringUser(); } }
        public bool IsPortable 
        {
            get
            {
                return _configuratorSettings.DataBaseConnectionSettings.IsPortable.Value;
            }
        }
        public string UserName { get { return GlobalOptions.SystemProfile.UserName; } }
        public string Password { get { return GlobalOptions.SystemProfile.Password; } }
        public string IpAdress
        {
            get { return GlobalOptions.SystemProfile.IpServerAdress; }
        }
        public int Port
        {
            get { return GlobalOptions.SystemProfile.IpServerPort; }
        }
        public string DataBaseName 
        { 
            get 
            {
                return GlobalOptions.SystemProfile.DataBaseName;
            }
        }
        public string PortableDataBasePath 
        { 
            get 
            {
                string path = GlobalOptions.SystemProfile.PortableDataBasePath;
                return path != "" ? path : GlobalOptions.SystemProfile.RefbooksCurrentMonthFullName;
            }
        }
        public string InformPath 
        {
            get 
            {
                return GlobalOptions.SystemProfile.InformDir;
            }
        }

        public ICommand GoToSiteCommand
        {
            get { return _goToSiteCommand; }
            private set { _goToSiteCommand = value; }
        }

        private static void ExecuteGoToSiteCommandCommand()
        {
            try
            {
                Process.Start(Properties.Settings.Default.SiteAddress);
            }
            catch (Exception exception)
            {
                Logger.ExceptionLogger.Write(exception);
            }
        }

        public ICommand GoToLicenseCommand
        {
            get { return _goToLicenseCommand; }
            private set { _goToLicenseCommand = value; }
        }

        private static void ExecuteGoToLicenseCommand()
        {
            try
            {
                Process.Start(Properties.Settings.Default.LicenseAddress);
            }
            catch (Exception exception)
            {
                Logger.ExceptionLogger.Write(exception);
            }
        }
    }
}
