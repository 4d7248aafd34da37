// Stands in for the missing FenroTro.DaGauge library: a gauge (progress) dialog; the old-estimate loader only holds one.
namespace FenroTro.DaGauge
{
    public class Dialog
    {
    }
}
