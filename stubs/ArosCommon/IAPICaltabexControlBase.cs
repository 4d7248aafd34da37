// Stands in for the missing ArosCommon library (also spelt CaltabexCommon): what a hosted
// reference control tells the dock view model that hosts it, that its buttons need refreshing.
using System;

namespace ArosCommon
{
    public interface IAPICaltabexControlBase
    {
        event Action UpdateAllButtons;
    }
}
