// Stands in for the missing ArosCommon library: the kind of print template (the chosen print
// server). The names of its values are not known here and no caller names one.
namespace ArosCommon.Print
{
    public enum TemplateType
    {
    }
}
