using System;namespace Codificator13.ViewModel { public interface IRegion { String Region { get; set; } }}
