// Stands in for the missing DaNetZinh library: the old estimate component's progress and message callback (COM interop).
namespace DaNetZinh.Aw2kLib
{
    public interface IAw2kIndicator
    {
        void BeginProcess();
        void EndProcess();
        void BeginEstimateLoad(int id, string name);
        void EndEstimateLoad();
        void BeginEstimateEnum(int id, string name);
        void EndEstimateEnum();
        void MessageWarning(string msg);
        void MessageError(string msg);
        void BeginGauge();
        void EndGauge();
        void SetGaugeMax(int max);
        void IncGaugeMax(int max);
        void ProcessGauge(int step);
    }
}
