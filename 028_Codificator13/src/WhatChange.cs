using System;namespace Codificator13.ViewModel { [Flags] public enum WhatChange { TypeSystem = 1, Data = 2, Names = 4, Title = 8 }}
