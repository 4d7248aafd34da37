// The recently opened estimates: newest first, at most ten, kept in the user's registry.
using System;
using System.Linq;
using ArosLeader.ViewModel;
using Xunit;

namespace Enterprise.Tests
{
    public class LastOpenedEstimatesInfoTests
    {
        /// <summary>
        /// A fresh subclass instance reads what UpdateRegistry wrote, rather than the singleton's
        /// in-memory list.
        /// </summary>
        class ReadAgain : LastOpenedEstimatesInfo { }

        [Fact]
        public void NewestFirstTenKeptAndReadBackFromRegistry()
        {
            var ids = Enumerable.Range(0, 12).Select(i => Guid.NewGuid()).ToList();
            foreach (var id in ids)
                LastOpenedEstimatesInfo.Instance.UsedSmetaAdd(id);
            LastOpenedEstimatesInfo.Instance.UsedSmetaAdd(ids[5]);
            LastOpenedEstimatesInfo.Instance.UpdateRegistry();

            var items = new ReadAgain().GetItems().Select(item => item.Id).ToList();
            // Adding ids[5] again moves it to the front. The ten-item cap then drops the oldest
            // two entries, ids[1] and ids[0].
            Assert.Equal(new[] { ids[5], ids[11], ids[10], ids[9], ids[8], ids[7], ids[6], ids[4], ids[3], ids[2] }, items);
        }
    }
}
