/*
 * Keeps every option group of the client in one shared static instance, AllSettings, which is read
 * from and written to a single XML file in the machine-wide application-data folder through
 * DataContractSerializer. Init must run first: it sets the file name that FullPath uses and loads
 * the instance, writing a file with new groups if none exists yet. Save writes the current
 * instance and then calls Init again, so AllSettings is replaced by a fresh copy read back from
 * disk. After every read, the deserialization callback fills any group that came back empty with a
 * new default container. Settings then hands out all 25 groups as one list.
 */
using System;
using System.Collections.Generic;
using SettingsInterfaces;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.IO;
using System.Security.Cryptography;
using System.Collections.Concurrent;
using IO.Ast.Common.Reflection;
using Logger;
using SettingsInterfaces.Dialogs;


namespace EvroNix
{
    /// <summary>
    /// Класс списока настроек для Windows
    /// </summary>
    [DataContract()]
    public class ArosSettingsList : ICommonSettingsList
    {

        #region Загрузка конфигурации

        /// <summary>
        /// Sets the file name before loading, because Load and FullPath both read it. Calling again
        /// with another name switches AllSettings to that file. AllSettings becomes null if Load
        /// fails with a logged exception.
        /// </summary>
        public static void Init(string name)
        {
            FileName = name;
            AllSettings = Load();
        }
        
        /// <summary>
        /// Leaves every group null, so an instance built here is written to disk with empty groups.
        /// Groups get their values from the serializer and the deserialization callback.
        /// </summary>
        protected ArosSettingsList() { }

        private static string Folder        {            get
            {
                // The common application-data folder is shared by all users of the machine, so
                // every user reads and writes the same settings file.
                return System.Windows.Forms.Application.CommonAppDataPath;                
            }
        }

        private static string FileName { get; set; } 

        private static string FullPath
        {
            // Joins folder and name with a backslash; for example, folder C:\Data\App and name
            // opts.xml give C:\Data\App\opts.xml.
            get { return Folder + @"\" + FileName ; }
        }


        public IEnumerable<SettingsInterfaces.IOptionContainer> Settings
        {
            get
            {
                // Builds a new list on each call, in the same order as the DataMember numbers 0 to
                // 24, so changing the list does not change this object. Each entry is whatever the
                // property holds at that moment, which is null on an instance made by the
                // constructor.
                return new List<SettingsInterfaces.IOptionContainer>()
                {
                    MaterialReference,
                    LocalEstimateList,
                    SettingsOptions,
                    PriceReference,
                    MachineReference,
                    InformReference,
                    CompositeListReference,
                    ObjectListReference,
                    ContractsReference,
                    LocalEstimate,
                    AddCostUnitFormula,
                    CoefficientFromTechnicalPartReference,
                    CoefficientCommonReference,
                    ContractorsReference,
                    CustomersReference,
                    TakedownReference,
                    IndexesReference,
                    EndingsReference,
                    FormulaReference,
                    RecalcResourcesOptions,
                    BackupListOptions,
                    DialogsVisibilityOptions,
                    RecalcFromNormativeOptions,
                    ContactAsOptions,
                    ClassificatorReferenceOptions
                };
                
            }
        }

        /// <summary>
        /// Сохранение настроек
        /// </summary>
        public void Save()
        {
            // Writes first, then reloads: Init reads the file back and replaces AllSettings with
            // the new copy, so afterwards this instance is no longer the shared one. A write error
            // is only logged, and the reload then brings back whatever the file held before.
            this.SerializeSettingsList();

            Init(FileName);
        }

        private void SerializeSettingsList()
        {
            // The lock object belongs to this instance, so it only serializes writes made through
            // the same object. Two different instances can still write the file at the same time.
            lock (_loker)
            {
                try
                {
                    // Creates the folder on demand so that opening the file for writing does not
                    // fail on a missing directory.
                    if (!Directory.Exists(Folder))
                    {
                        Directory.CreateDirectory(Folder);
                    }

                    // FileMode.Create truncates an existing file, and FileShare.None keeps other
                    // handles from opening it while the new content is written.
                    using (var fs = new FileStream(FullPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // The serializer writes the DataMember properties, non-public ones
                        // included, as elements ordered by their Order numbers.
                        var ser = new DataContractSerializer(typeof(ArosSettingsList), Types);
                        ser.WriteObject(fs, this);
                        fs.Flush();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure is logged and swallowed, so callers of Save cannot tell whether
                    // the file was written.
                    ExceptionLogger.Write(ex);
                }
            }
        }

        private static ArosSettingsList Load()
        {
            try
            {
                ArosSettingsList settingsList = null;
                // On first run, an instance with new groups is written so that the open below
                // finds a file. Their options get defaults when the file is read back.
                if (!File.Exists(FullPath))
                {
                    settingsList = new ArosSettingsList();
                    settingsList.InitDefaults();
                    settingsList.SerializeSettingsList();
                }

                // FileShare.ReadWrite lets other handles go on reading or writing the file while
                // it is read here.
                using (var fs = new FileStream(FullPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    ArosSettingsList allSettings = null;
                    try
                    {
                        // ReadObject builds the instance without running the constructor. Once it
                        // has filled the members, OnDeserializedMethod replaces empty groups with
                        // defaults.
                        allSettings =
                            (ArosSettingsList)new DataContractSerializer(typeof(ArosSettingsList), Types).ReadObject(fs);
                    }
                    catch (Exception)
                    {
                        // An unreadable file is closed and overwritten by Save with new groups. Save
                        // in turn calls Init, which loads them again with their defaults and sets
                        // AllSettings; that instance is returned, so the outer Init keeps it.
                        fs.Close();
                        var ns = new ArosSettingsList();
                        ns.InitDefaults();
                        ns.Save();
                        return AllSettings;
                    }

                    return allSettings;
                }
            }
            catch (Exception ex)
            {
                // Any other failure, such as the file not opening, is logged and gives null, which
                // Init stores in AllSettings.
                ExceptionLogger.Write(ex);
                return null;
            }
        }


        /// <summary>
        /// Shared instance set by Init and replaced on every Save. It is null before Init runs or
        /// after a failed load.
        /// </summary>
        public static ArosSettingsList AllSettings;

        /// <summary>
        /// Добавляет тип ArosSettingsList 
        /// and the group and option classes behind its interface-typed members, which the
        /// serializer must know to write and read them.
        /// </summary>
        private static IEnumerable<Type> Types
        {
            get
            {
                return new List<Type>()
                {                    
                    typeof(ArosSettingsList),
                    typeof(LocalEstimateListOptionContainer), typeof(SettingsOptionContainer), typeof(InformReferenceOptionContainer),
                    typeof(CompositeListReferenceOptionContainer), typeof(ObjectListReferenceOptionContainer),
                    typeof(ContractsReferenceOptionContainer), typeof(LocalEstimateOptionContainer), typeof(AddCostUnitFormula),
                    typeof(CoefficientFromTechnicalPartReferenceOptionContainer), typeof(CoefficientCommonReference),
                    typeof(ContractorsReference), typeof(CustomersReference), typeof(TakedownReference), typeof(IndexesReferenсe),
                    typeof(EndingReferenсe), typeof(FormulaReference), typeof(RecalcResourcesOptions), typeof(BackupListOptionContainer),
                    typeof(DialogsVisibilityOptionContainer), typeof(DialogVisibilityOptionContaner), typeof(RecalcFromNormativeOptions),
                    typeof(ContactAsOptionContainer), typeof(ClassificatorReferenceOptionContainer),
                    typeof(Option<string>), typeof(Option<int>), typeof(Option<double>), typeof(Option<bool>), typeof(Option<bool?>),
                    typeof(Option<Guid>), typeof(Option<DateTime>), typeof(OptionBool), typeof(OptionInt), typeof(OptionDouble),
                    typeof(DialogVisibilityOption), typeof(NonEditableStringOption), typeof(Configurator.PasswordOption)
                };

            }                 
        }

        /// <summary>
        /// Per-instance lock object, used only by SerializeSettingsList.
        /// </summary>
        private object _loker = new object();

        #endregion

        #region Настройки


        /// <summary>
        /// Concrete-typed groups like this one are the serialized members. The public property
        /// named with Options beside each one exposes the group only through its interface and is
        /// not serialized itself.
        /// </summary>
        [DataMember(Order = 0)]
        MaterialReferenceOptionContainer MaterialReference { get; set; }

        /// <summary>
        /// Read-only view: callers can reach the group's options but cannot swap the container.
        /// </summary>
        public IMaterialReferenceOptionContainer MaterialReferenceOptions { get { return MaterialReference; } }

        /// <summary>
        /// Interface-typed groups are serialized directly. The private setter leaves assignment to
        /// this class and to the serializer.
        /// </summary>
        [DataMember(Order = 1)]
        public ILocalEstimateListOptionContainer LocalEstimateList { get; private set; }

        [DataMember(Order = 2)]
        public ISettingsOptionContainer SettingsOptions { get; private set; }

        [DataMember(Order = 3)]
        PriceReferenceOptionContainer PriceReference { get; set; }

        public IPriceReferenceOptionContainer PriceReferenceOptions { get { return PriceReference; } }

        [DataMember(Order = 4)]
        MachineReferenceOptionContainer MachineReference{ get; set; }
         
        public IMachineReferenceOptionContainer MachineReferenceOptions { get { return MachineReference; } }

        [DataMember(Order = 5)]
        public IInformReferenceOptionContainer InformReference { get; private set; }

        [DataMember(Order = 6)]
        public ICompositeListReferenceOptionContainer CompositeListReference { get; private set; }

        [DataMember(Order = 7)]
        public IObjectListReferenceOptionContainer ObjectListReference { get; private set; }

        [DataMember(Order = 8)]
        public IContractsReferenceOptionContainer ContractsReference { get; private set; }

        [DataMember(Order = 9)]
        public ILocalEstimateOptionContainer LocalEstimate { get; private set; }

        [DataMember(Order = 10)]
        public IAddCostUnitFormula AddCostUnitFormula { get; private set; }

        [DataMember(Order = 11)]
        public ICoefficientFromTechnicalPartReferenceOptionContainer CoefficientFromTechnicalPartReference { get; private set; }

        [DataMember(Order = 12)]
        public ICoefficientCommonReferenceOptionContainer CoefficientCommonReference { get; private set; }    

        [DataMember(Order = 13)]
        public IContractorsReferenceOptionContainer ContractorsReference { get; private set; }

        [DataMember(Order = 14)]
        public ICustomersReferenceOptionContainer CustomersReference { get; private set;  }        

        [DataMember(Order = 15)]
        public ITakedownReferenceOptionContainer TakedownReference { get; private set; }

        [DataMember(Order = 16)]
        public IIndexesReferenсeOptionContainer IndexesReference { get; private set; }

        [DataMember(Order = 17)]
        public IEndingReferenсeOptionContainer EndingsReference { get; private set; }

        [DataMember(Order = 18)]
        public IFormulaReferenceOptionContainer FormulaReference { get; private  set; }

        [DataMember(Order = 19)]
        public IRecalcResourcesOptions RecalcResourcesOptions { get; private set; } 

        [DataMember(Order = 20)]
        public IBackupListOptionContainer BackupListOptions { get; private set; }

        [DataMember(Order = 21)]
        public IDialogsVisibilityOptionContainer DialogsVisibilityOptions { get; private set; }

        [DataMember(Order = 22)]
        public IRecalcFromNormativeOptions RecalcFromNormativeOptions { get; private set; }

        [DataMember(Order = 23)]
        public IContactAsOptionContainer ContactAsOptions { get;private set; }

        [DataMember(Order = 24)]
        public IClassificatorReferenceOptionContainer ClassificatorReferenceOptions { get; private set; }

        /// <summary>
        /// Gives each of the 25 groups a new default container, the same types OnDeserializedMethod
        /// uses for groups it finds empty.
        /// </summary>
        private void InitDefaults()
        {
            MaterialReference = new MaterialReferenceOptionContainer();
            LocalEstimateList = new LocalEstimateListOptionContainer();
            SettingsOptions = new SettingsOptionContainer();
            PriceReference = new PriceReferenceOptionContainer();
            MachineReference = new MachineReferenceOptionContainer();
            InformReference = new InformReferenceOptionContainer();
            CompositeListReference = new CompositeListReferenceOptionContainer();
            ObjectListReference = new ObjectListReferenceOptionContainer();
            ContractsReference = new ContractsReferenceOptionContainer();
            LocalEstimate = new LocalEstimateOptionContainer();
            AddCostUnitFormula = new AddCostUnitFormula();
            CoefficientFromTechnicalPartReference = new CoefficientFromTechnicalPartReferenceOptionContainer();
            CoefficientCommonReference = new CoefficientCommonReference();
            ContractorsReference = new ContractorsReference();
            CustomersReference = new CustomersReference();
            TakedownReference = new TakedownReference();
            IndexesReference = new IndexesReferenсe();
            EndingsReference = new EndingReferenсe();
            FormulaReference = new FormulaReference();
            RecalcResourcesOptions = new RecalcResourcesOptions(); 
            BackupListOptions = new BackupListOptionContainer();
            DialogsVisibilityOptions = new DialogsVisibilityOptionContainer();
            RecalcFromNormativeOptions = new RecalcFromNormativeOptions();
            ContactAsOptions = new ContactAsOptionContainer();
            ClassificatorReferenceOptions = new ClassificatorReferenceOptionContainer();
        }

        /// <summary>
        /// Runs once ReadObject has filled the members. Any group that IsNull reports, whether its
        /// element is missing from the file or it was written empty by a constructor-built
        /// instance, is replaced by a new default. As a result, every property of a loaded instance
        /// holds a container. These defaults exist only in memory until the next Save writes them.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // The serializer skips field initializers, so the lock object is made here.
            _loker = new object();
            // The checks are independent of one another, so a missing group is filled without
            // touching the groups read from the file.
            if (MaterialReference.IsNull())
            {
                MaterialReference = new MaterialReferenceOptionContainer();
            }
            if (LocalEstimateList.IsNull())
            {
                LocalEstimateList = new LocalEstimateListOptionContainer();
            }
            if (SettingsOptions.IsNull())
            {
                SettingsOptions = new SettingsOptionContainer();
            }
            if (PriceReference.IsNull())
            {
                PriceReference = new PriceReferenceOptionContainer();
            }
            if(MachineReference.IsNull())
            {
                MachineReference = new MachineReferenceOptionContainer();
            }
            if (InformReference.IsNull())
            {
                InformReference = new InformReferenceOptionContainer();
            }
            if (CompositeListReference.IsNull())
            {
                CompositeListReference = new CompositeListReferenceOptionContainer();
            }
            if (ObjectListReference.IsNull())
            {
                ObjectListReference = new ObjectListReferenceOptionContainer();
            }
            if (ContractsReference.IsNull())
            {
                ContractsReference = new ContractsReferenceOptionContainer();
            }
            if (LocalEstimate.IsNull())
            {
                LocalEstimate = new LocalEstimateOptionContainer();
            }
            if (AddCostUnitFormula.IsNull())
            {
                AddCostUnitFormula = new AddCostUnitFormula();
            }
            if (CoefficientFromTechnicalPartReference.IsNull())
            {
                CoefficientFromTechnicalPartReference = new CoefficientFromTechnicalPartReferenceOptionContainer();
            }
            if (CoefficientCommonReference.IsNull())
            {
                CoefficientCommonReference = new CoefficientCommonReference();
            }
            if(ContractorsReference.IsNull())
            {
                ContractorsReference = new ContractorsReference();
            }
            if(CustomersReference.IsNull())
            {
                CustomersReference = new CustomersReference();
            }
            if(TakedownReference.IsNull())
            {
                TakedownReference = new TakedownReference();
            }
            if(IndexesReference.IsNull())
            {
                IndexesReference = new IndexesReferenсe();
            }
            if(EndingsReference.IsNull())
            {
                EndingsReference = new EndingReferenсe();
            }
            if(FormulaReference.IsNull())
            {
                FormulaReference = new FormulaReference();
            }
            if(RecalcResourcesOptions.IsNull())
            {
                RecalcResourcesOptions = new RecalcResourcesOptions();
            }
            if (BackupListOptions.IsNull())
            {
                BackupListOptions = new BackupListOptionContainer();
            }
            if (DialogsVisibilityOptions.IsNull())
            {
                DialogsVisibilityOptions = new DialogsVisibilityOptionContainer();
            }
            if (RecalcFromNormativeOptions.IsNull())
            {
                RecalcFromNormativeOptions = new RecalcFromNormativeOptions();
            }
            if (ContactAsOptions.IsNull())
            {
                ContactAsOptions = new ContactAsOptionContainer();
            }
            if (ClassificatorReferenceOptions.IsNull())
            {
                ClassificatorReferenceOptions = new ClassificatorReferenceOptionContainer();
            }
            // The groups that save themselves do it through this list.
            ((ContactAsOptionContainer)ContactAsOptions).Root = this;
            ((DialogsVisibilityOptionContainer)DialogsVisibilityOptions).Root = this;
        }

        #endregion
    }
}
