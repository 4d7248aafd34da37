// One change a deletion makes besides its statements (an insert of the rows it keeps).
using FenroTro.DaData;

namespace Codificator13.ViewModel.Commands.Logic
{
    internal interface IAction
    {
        void Run(IConnectionCover cover);
    }
}
