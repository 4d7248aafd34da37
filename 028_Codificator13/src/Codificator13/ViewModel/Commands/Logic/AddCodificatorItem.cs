/*
 * Base for add operations: the constructor stores the view-model element in vm, subclasses get a
 * protected id field, and each subclass must implement Add. AddOne, AddItem and AddHeader derive
 * from it.
 */
using System;
using Codificator13.ViewModel.Commands.Logic.Windows;

namespace Codificator13.ViewModel.Commands.Logic
{
    public abstract partial class AddCodificatorItem
    {
        protected IVM_ComplexityElement vm;
        protected Guid                  id;

        public abstract void Add();

        public AddCodificatorItem(IVM_ComplexityElement _vm) { vm = _vm; }
    }

    internal partial class AddOne : AddCodificatorItem
    {
    }

    internal partial class AddItem : AddCodificatorItem
    {
    }

    internal partial class AddHeader : AddCodificatorItem
    {
    }
}
