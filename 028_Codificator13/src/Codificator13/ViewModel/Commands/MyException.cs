// The error a codificator command stops with, carrying the message shown to the user.
using System;

namespace Codificator13.ViewModel.Commands
{
    public class MyException : Exception
    {
        public MyException(string message)
            : base(message)
        {
        }
    }
}
