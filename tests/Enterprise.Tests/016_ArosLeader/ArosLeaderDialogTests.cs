// 016: the rules beneath the leader's windows that need no WPF: the organisation and group edit
// dialogs' view models.
using System.Collections.Generic;
using ArosLeader.SprTreeView.Dialogs.Group;
using ArosLeader.SprTreeView.Dialogs.Text;
using Xunit;

namespace Enterprise.Tests
{
    public class ArosLeaderDialogTests
    {
        [Fact]
        public void SameAddressOffKeepsTheUsersActualAddress()
        {
            // The flag selects the mode: with true, the title reads "Изменение организации...".
            var vm = new VmEditItemDialog(false) { RegisteredAdress = "Юр. адрес", CurrentAdress = "Факт. адрес" };

            // With "same address" on, the valid actual address is the registered one.
            vm.IsCurrentAdressSame = true;
            Assert.Equal("Юр. адрес", vm.ValidCurrentAdress);

            // Turning it off brings back the actual address the user typed.
            vm.IsCurrentAdressSame = false;
            Assert.Equal("Факт. адрес", vm.CurrentAdress);
            Assert.Equal("Факт. адрес", vm.ValidCurrentAdress);
        }

        [Fact]
        public void ANewActualAddressIsAlsoTheValidOneAndEachChangeIsAnnounced()
        {
            var vm = new VmEditItemDialog(true);
            var changed = new List<string>();
            vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            vm.CurrentAdress = "Москва";
            // Setting the same value again announces nothing. The first change announces
            // ValidCurrentAdress before CurrentAdress, and that order is asserted.
            vm.CurrentAdress = "Москва";

            Assert.Equal("Москва", vm.ValidCurrentAdress);
            Assert.Equal(new[] { "ValidCurrentAdress", "CurrentAdress" }, changed);
            Assert.Equal("Изменение организации...", vm.Title);
        }

        [Fact]
        public void GroupDialogCaptionsFollowTheModeAndOkIsAlwaysAllowed()
        {
            var add = new VmEditGroupDialog(false) { Name = "Группа" };
            var edit = new VmEditGroupDialog(true);

            // Adding and editing differ in the OK caption. OkCommand takes no condition here: it
            // can execute even in add mode.
            Assert.Equal("Добавить", add.OkTitle);
            Assert.Equal("Сохранить изменения", edit.OkTitle);
            Assert.True(add.OkCommand.CanExecute(null));
        }
    }
}
