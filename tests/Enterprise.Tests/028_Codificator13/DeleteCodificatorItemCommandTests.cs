// 028: the command that deletes the selected regions, years and headers.
using System;
using Codificator13.ViewModel;
using Codificator13.ViewModel.Commands;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks the delete command on single selections made without a form: a region with no form
    /// behind it makes Execute throw MyException, while an item is left in its root's AllItems.
    /// </summary>
    public class DeleteCodificatorItemCommandTests
    {
        [Fact]
        public void ARegionWithoutItsFormStopsTheCommandBeforeAnyDeletion()
        {
            var region = new CVM_Codificator { Type = EnumItemType.itRegion, Name = "Москва" };

            Assert.Throws<MyException>(() => new DeleteCodificatorItemCommand().Execute(new IVM_SimpleItem[] { region }));
        }

        [Fact]
        public void GroupsAndItemsAreLeftAlone()
        {
            var root = new CVM_Root(null);
            var item = new CVM_Item(Guid.NewGuid(), root) { Type = EnumItemType.itItem };

            new DeleteCodificatorItemCommand().Execute(new IVM_SimpleItem[] { item });

            // Finding the item by id in its root shows that nothing was removed.
            Assert.Same(item, root.AllItems.GetById(item.ID));
        }
    }
}
