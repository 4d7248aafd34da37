using System;using Codificator13.ViewModel;namespace Codificator13.View { }
