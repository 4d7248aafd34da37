/*
 * Keeps a wrap mode, the Guid of the last selected codificator and a splitter position, and adds
 * Save. WrapMode is declared here rather than inherited from IWrapModeOptionContainer.
 */
using System;

namespace SettingsInterfaces
{
    public interface ILocalEstimateOptionContainer : IOptionContainer
    {
        IOption<string> WrapMode { set; get; }

        IOption<Guid> LastSelectedCodificatorId { set; get; }

        IOption<double> VericalSplitterPercent { set; get; }

        void Save();
    }
}
