using System;namespace Codificator13.ViewModel { public interface IYear { Int32 Year { get; set; } }}
