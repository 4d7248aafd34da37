/*
 * Holds the chosen print template, typed by TemplateType, and two flags named UseDocOrRtf and
 * UseXlsOrXml.
 */
using ArosCommon.Print;

namespace SettingsInterfaces
{
    public interface IPrintSettingsOptionContainer : IOptionContainer
    {
        IOption<TemplateType> CurrentPrintServer { get; }

        IOption<bool> UseDocOrRtf { get; }

        IOption<bool> UseXlsOrXml { get; }
    }
}
