// Stands in for Xceed AvalonDock's layout model: a tree of elements, documents that close
// themselves out of their parent, and the walk over every element below a node.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Xceed.Wpf.AvalonDock.Layout
{
    public interface ILayoutElement
    {
        ILayoutContainer Parent { get; set; }
    }

    public interface ILayoutContainer : ILayoutElement
    {
        IList<ILayoutElement> Children { get; }
    }

    public abstract class LayoutElement : ILayoutElement
    {
        public ILayoutContainer Parent { get; set; }
    }

    public class LayoutGroup : LayoutElement, ILayoutContainer
    {
        private readonly ObservableCollection<ILayoutElement> _children = new ObservableCollection<ILayoutElement>();

        public IList<ILayoutElement> Children
        {
            get { return _children; }
        }

        public void Add(ILayoutElement element)
        {
            element.Parent = this;
            _children.Add(element);
        }
    }

    public class LayoutRoot : LayoutGroup
    {
    }

    public abstract class LayoutContent : LayoutElement
    {
        public string Title { get; set; }
        public object Content { get; set; }
        public object ToolTip { get; set; }
        public bool IsSelected { get; set; }

        /// <summary>Takes the content out of the layout that holds it.</summary>
        public void Close()
        {
            if (Parent != null)
            {
                Parent.Children.Remove(this);
                Parent = null;
            }
        }
    }

    public class LayoutDocument : LayoutContent
    {
    }

    public static class Extensions
    {
        /// <summary>Every element below the given one, depth first.</summary>
        public static IEnumerable<ILayoutElement> Descendents(this ILayoutElement element)
        {
            var container = element as ILayoutContainer;
            if (container == null)
                yield break;
            foreach (var child in new List<ILayoutElement>(container.Children))
            {
                yield return child;
                foreach (var descendent in child.Descendents())
                    yield return descendent;
            }
        }
    }
}
