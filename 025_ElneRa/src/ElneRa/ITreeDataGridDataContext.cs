/*
 * Tree-grid data context exposing a WPF ICollectionView and an untyped current row, plus drag and
 * drop.
 */
using System;
using System.ComponentModel;
using ArosCommon;

namespace ElneRa
{
    public interface ITreeDataGridDataContext : ITreeDataGridDragableDataContext
    {
        ICollectionView View { get; }
        Object CurrentRow { get; set; }
    }
}
