// The tables of the codificator's databases that a deletion writes to by name.
namespace Codificator13.ViewModel.Commands.Logic
{
    internal enum CaltabexTables
    {
        СМ_КлассСложности
    }
}
