// The other half of the add operations: each asks for the new element in the add dialog and writes
// it below the element it was made for (AddOne a group, AddItem an item, AddHeader a root of the
// year).
using System;
using Codificator13.Model;
using Codificator13.Services;
using Codificator13.ViewModel.Commands.Logic.Windows;

namespace Codificator13.ViewModel.Commands.Logic
{
    public abstract partial class AddCodificatorItem
    {
        /// <summary>
        /// Writes the element the dialog was filled with in vm's region and year under the parent
        /// row (Guid.Empty for a root), then reloads vm to show it selected.
        /// </summary>
        protected void Insert(Guid parent)
        {
            CVM_Codificator data = new CVM_Codificator();
            if (new AddGroupWindow(data).ShowDialog() != true)
                return;
            IVM_Codificator area = (IVM_Codificator)vm;
            id = Guid.NewGuid();
            new Record { Id = id, Code = data.Code, Name = data.Name, FullName = data.FullName, Region = area.Region, Year = area.Year }.Insert(vm.Owner, parent);
            DataManager.AddRec(vm.ID, id, true);
        }
    }

    internal partial class AddOne
    {
        public AddOne(IVM_ComplexityElement _vm) : base(_vm) { }

        public override void Add() { Insert(vm.ID); }
    }

    internal partial class AddItem
    {
        public AddItem(IVM_ComplexityElement _vm) : base(_vm) { }

        public override void Add() { Insert(vm.ID); }
    }

    internal partial class AddHeader
    {
        public AddHeader(IVM_ComplexityElement _vm) : base(_vm) { }

        public override void Add() { Insert(Guid.Empty); }
    }
}
