// The view and command halves that the view-model interfaces (IVM_Codificator, IVM_Item,
// IVM_SimpleItem, IVM_SimpleGroup, IVM_ComplexityElement) are split into; they add no members.
namespace Codificator13.ViewModel
{
    public interface IVM_SimpleItem_Commands { }
    public interface IVM_SimpleGroup_Commands { }
    public interface IVM_Codificator_View { }
    public interface IVM_Codificator_Commands { }
    public interface IVM_Item_View { }
    public interface IVM_Item_Commands { }
    public interface IVM_ComplexityElement_View { }
    public interface IVM_ComplexityElement_Commands { }
}
