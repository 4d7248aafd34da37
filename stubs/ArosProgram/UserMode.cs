// Stands in for the missing ArosProgram library: the mode the user works in, as the program's rights
// give it (a demo while no key is found, else administrator or user).
using ZalviRix;

namespace ArosProgram.Core
{
    public class UserMode
    {
        private readonly ArosProgramRight _right;

        public UserMode(ArosProgramRight right)
        {
            _right = right;
        }

        public string ToStringUser()
        {
            if (_right.IsDemo)
                return "Демонстрационный режим";
            return _right.IsAlAdministrator ? "Администратор" : "Пользователь";
        }
    }
}
