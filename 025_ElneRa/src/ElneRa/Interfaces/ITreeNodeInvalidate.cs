/*
 * Pairs InvalidateNode, which takes a node and a property name, with a NodePropertyChanged event
 * that carries per-node change notices.
 */
using System.ComponentModel;

namespace ElneRa.Interfaces
{
    public interface ITreeNodeInvalidate
    {
        event PropertyChangedEventHandler NodePropertyChanged;
        void InvalidateNode(object node, string propertyName);
    }
}
