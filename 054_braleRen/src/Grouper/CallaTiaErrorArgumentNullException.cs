// The part of the grouper (braleRen.Grouper) that is missing from the repository: the error a grouping raises for a
// missing argument.
using System;

namespace braleRen.Grouper
{
    public class CallaTiaErrorArgumentNullException : ArgumentNullException
    {
        public CallaTiaErrorArgumentNullException(string paramName) : base(paramName)
        {
        }
    }
}
