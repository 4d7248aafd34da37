using System;namespace Codificator13.ViewModel { public interface ILoadable { Boolean Loaded { get; set; } }}
