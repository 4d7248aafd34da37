// 016: the in-memory error log kept from the start (ErrorLogTraceListener, filtered to errors as
// the start sets it) holds the errors traced, in order, and nothing below them.
using System.Diagnostics;
using ArosLeader;
using Xunit;

namespace Enterprise.Tests
{
    public class ErrorLogTraceListenerTests
    {
        [Fact]
        public void TheLogHoldsTheErrorsInOrderAndNothingElse()
        {
            var log = new ErrorLogTraceListener { Filter = new EventTypeFilter(SourceLevels.Error) };
            var source = new TraceSource("t016", SourceLevels.All);
            source.Listeners.Clear();
            source.Listeners.Add(log);

            source.TraceEvent(TraceEventType.Error, 1, "Сбой записи сметы");
            source.TraceEvent(TraceEventType.Information, 2, "Смета открыта");
            source.TraceEvent(TraceEventType.Critical, 3, "Нет связи с базой");

            Assert.Contains("Сбой записи сметы", log.Log);
            Assert.DoesNotContain("Смета открыта", log.Log);
            Assert.True(log.Log.IndexOf("Сбой записи сметы") < log.Log.IndexOf("Нет связи с базой"));
        }
    }
}
