/*
 * Implements the tree controller and serialization-client contracts with fixed values and no
 * stored state. The tree always reports visible, both widths read as zero pixels, every setter
 * discards its value, and serialization touches nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Codificator13.View.Windows;
using xArosLib.Serialization;
using xArosLib.Serializable;
using Codificator13.ViewModel;

namespace Codificator13.View
{
    internal class TreeViewCore : VisualCore, ITreeViewCore, ISerializerClient
    {
        #region Overrides of VisualCore

        protected override void OnDisposing()
        {
        }
        #endregion

        private void DetachTree()
        {
        }

        private void AttachTree(TreeView tree)
        {
        }

        #region ISerializerClient
        public uint SerializationVersion
        {
            get
            {
                return SERIALIZATION_VERSION_UNASSIGNED;
            }
        }

        public void Serialize(ISerializationStream stream)
        {
        }

        public void Deserialize(ISerializationStream stream)
        {
        }
        #endregion

        /// <summary>
        /// Setting false has no effect; the next read still gives true.
        /// </summary>
        public bool IsTreeVisible
        {
            get
            {
                return true;
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// new GridLength(0) is an absolute pixel length of 0, not a star share, so a layout bound
        /// to it directly gives the column no space.
        /// </summary>
        public GridLength TreeWidth
        {
            get
            {
                return new GridLength(0);
            }
            set
            {
                return;
            }
        }

        /// <summary>
        /// Reads as zero pixels like the tree width, and assignments are dropped.
        /// </summary>
        public GridLength DataGridWidth
        {
            get
            {
                return new GridLength(0);
            }
            set
            {
                return;
            }
        }
    }
}
