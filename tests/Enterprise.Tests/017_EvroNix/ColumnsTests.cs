// Tests for the grid column layouts of EvroNix.EstimateLocal.Columns: fixed keys, and a layout
// saved and read back (needs WPF's DataGridLength, so it runs on Windows only).
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using EvroNix.EstimateLocal.Columns;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Each test builds its own data and removes the layout file it writes, so the two tests do not
    /// depend on each other.
    /// </summary>
    public class ColumnsTests
    {
        /// <summary>Skipped where PresentationFramework is missing, as under Mono.</summary>
        public sealed class WpfFactAttribute : FactAttribute
        {
            /// <summary>
            /// xUnit builds this attribute while it discovers tests. Type.GetType returns null when
            /// the assembly cannot be loaded, and setting Skip then reports the test as skipped
            /// instead of failing it.
            /// </summary>
            public WpfFactAttribute()
            {
                if (Type.GetType("System.Windows.Controls.DataGridLength, PresentationFramework, Version=4.0.0.0, Culture=neutral, PublicKeyToken=31bf3856ad364e35") == null)
                    Skip = "WPF (PresentationFramework) is not available";
            }
        }

        [Fact]
        public void ColumnKeysAreFixedAndDistinct()
        {
            // Collects the value of every public static property on each nested type of
            // KnownColumnsGuids. A property that is not a Guid would make the cast throw.
            var keys = typeof(KnownColumnsGuids).GetNestedTypes()
                .SelectMany(t => t.GetProperties(BindingFlags.Public | BindingFlags.Static))
                .Select(p => (Guid)p.GetValue(null)).ToList();

            // Equal counts before and after Distinct mean that no key repeats, even across
            // different nested groups.
            Assert.Equal(keys.Count, keys.Distinct().Count());
            Assert.DoesNotContain(Guid.Empty, keys);
            // Pins one key to a literal value, so any change to that key makes this test fail.
            Assert.Equal(new Guid("e26a4592-71f6-d8f4-a514-e6b9a6e34181"), KnownColumnsGuids.Resource.Code);
        }

        [WpfFact]
        public void ColumnLayoutIsSavedAndReadBack()
        {
            var columns = RscAircraftDataGridColumnsSerializer.ColumnsInfos;
            try
            {
                // Clearing first leaves exactly one entry, which Assert.Single below depends on.
                columns.Clear();
                columns[KnownColumnsGuids.TransportPlan.Code] = new ColumnInfo(120) { Visible = false };
                columns.Serialise();
                columns.Clear();
                // The collection is emptied between Serialise and Deserialise, so the values
                // checked next can only have come back from the saved file.
                columns.Deserialise();

                var info = Assert.Single(columns).Value;
                Assert.False(info.Visible);
                Assert.Equal(120, info.Width.Value);
                // The two serializers must point at different files.
                Assert.NotEqual(RscAircraftDataGridColumnsSerializer.FullFilePath, RscTransportationPlanDataGridColumnsSerializer.MaterialsClassificatorTreeFilePath);
            }
            finally
            {
                // Runs even when an assertion fails, so no saved layout is left behind for the
                // next run.
                File.Delete(RscAircraftDataGridColumnsSerializer.FullFilePath);
            }
        }
    }
}
