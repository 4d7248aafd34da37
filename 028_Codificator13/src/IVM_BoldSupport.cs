using System;namespace Codificator13.ViewModel { public interface IVM_BoldSupport { Boolean IsBold { get; set; } }}
