/*
 * Gathers every area container of the editor behind one object with a single Save for the groups
 * together. Each property returns a typed container, so callers reach an option as, for example,
 * LocalEstimate.WrapMode.Value instead of searching Items by name. All properties are read-only,
 * so callers cannot swap in a different area container.
 */
using EvroNix;
using SettingsInterfaces.Configurator;
using SettingsInterfaces.Dialogs;

namespace SettingsInterfaces
{
    public interface ICommonSettingsList
    {
        /// <summary>
        /// LocalEstimate, ContactAsOptions, FormulaReference and DialogsVisibilityOptions also
        /// declare their own Save, so code that holds only one of those areas still has a save
        /// call.
        /// </summary>
        void Save();

        IMaterialReferenceOptionContainer MaterialReferenceOptions { get; }

        ILocalEstimateListOptionContainer LocalEstimateList { get; }

        ISettingsOptionContainer SettingsOptions { get; }

        IPriceReferenceOptionContainer PriceReferenceOptions { get; }

        IMachineReferenceOptionContainer MachineReferenceOptions { get; }
        IInformReferenceOptionContainer InformReference { get; }

        ICompositeListReferenceOptionContainer CompositeListReference { get; }

        IObjectListReferenceOptionContainer ObjectListReference { get; }
        IContractsReferenceOptionContainer ContractsReference { get; }

        ILocalEstimateOptionContainer LocalEstimate { get; }

        IAddCostUnitFormula AddCostUnitFormula { get; }

        ICoefficientFromTechnicalPartReferenceOptionContainer CoefficientFromTechnicalPartReference { get; }
        ICoefficientCommonReferenceOptionContainer CoefficientCommonReference { get; }

        IContractorsReferenceOptionContainer ContractorsReference { get; }
        ICustomersReferenceOptionContainer CustomersReference { get; }

        ITakedownReferenceOptionContainer TakedownReference { get; }

        IIndexesReferenсeOptionContainer IndexesReference { get; }

        IEndingReferenсeOptionContainer EndingsReference { get; }

        IFormulaReferenceOptionContainer FormulaReference { get; }

        IRecalcResourcesOptions RecalcResourcesOptions { get; }

        IBackupListOptionContainer BackupListOptions { get; }

        IDialogsVisibilityOptionContainer DialogsVisibilityOptions { get; }

        IRecalcFromNormativeOptions RecalcFromNormativeOptions { get; }

        IContactAsOptionContainer ContactAsOptions { get; }
    }
}
