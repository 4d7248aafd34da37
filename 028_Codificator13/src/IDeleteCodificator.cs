using System;namespace Codificator13.ViewModel.Commands.Logic { public interface IDeleteCodificator { void Delete(); }}
