// Tests for the tree grid under 042's LayerTreeDataGrid (stubs/TreeDataGridCommon), beneath WPF:
// which cells of a row the grid lets be edited. The grid, the column providers of 011 and the saved
// column settings of 017 carry WPF types and can't load under Mono.
using TreeDataGridCommon;
using Xunit;

namespace Enterprise.Tests
{
    public class TreeDataGridTests
    {
        /// <summary>A row as the layer's line offers it: a quantity shown and edited.</summary>
        class Line
        {
            public string DG_DisplayVolume => DG_VolumeEditing;
            public string DG_VolumeEditing { get; set; }
        }

        [Fact]
        public void ACellIsEditedOnlyWhereTheRowTakesTheValueAndTheColumnAllowsIt()
        {
            var line = new Line();

            Assert.True(EditableCells.CanEdit(line, "DG_VolumeEditing", row => false));
            Assert.False(EditableCells.CanEdit(line, "DG_VolumeEditing", row => row == line));
            Assert.False(EditableCells.CanEdit(line, "DG_DisplayVolume", row => false));
            Assert.False(EditableCells.CanEdit(line, "DG_CodeEditing", row => false));
            Assert.False(EditableCells.CanEdit(line, null, row => false));
        }
    }
}
