/*
 * Holds plain records for index entries with their cost parts, index info, regions with year and
 * month, and scheme rows, plus a tree node class used by a combo box tree view. Only the tree node
 * has behaviour. Each node links upward through Parent, and the picker reads its Id and Name
 * through the value path strings. Its hierarchy is walked from the node itself up to the root, and
 * children stay empty unless a subclass overrides GetChildren.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using CaltabexCommonWpf.BaseViewModel;
using xArosLib.WpfControls.ComboBoxTreeView;

namespace BrisaZo.Index
{
    /// <summary>
    /// Base struct USPS INDEX entry item
    /// </summary>
    public struct DbIndexItem
    {
        public Guid Id { get; set; }
        
        public Guid IdScheme { get; set; }

        public string Name { get; set; }
        
        public string Code { get; set; }

        public byte[] Data { get; set; }

        public double SalaryWorking { get; set; }

        public double SalaryMachinist { get; set; }

        public double Machine { get; set; }

        public double Equipment { get; set; }

        public double MainMaterial { get; set; }

        public double Material { get; set; }

        public double Transportation { get; set; }

        public double OtherDirectCost { get; set; }
    }

    /// <summary>
    /// Base struct Usps Index Info
    /// </summary>
    public struct DbIndexBaseInfo : IEquatable<DbIndexBaseInfo>
    {
        public Guid Id { get; set; }

        public Guid IdDatePut { get; set; }

        public bool Equals(DbIndexBaseInfo other)
        {
            return Id == other.Id;
        }
    }

    public struct DbFindIndexInfo : IEquatable<DbFindIndexInfo>
    {
        public Guid Id { get; set; }

        public string Name { get; set; }
        
        public string Code { get; set; }

        public byte[] Data { get; set; }

        public DbIndexBaseInfo Root { get; set; }

        public Guid IdRegion { get; set; }

        public bool Equals(DbFindIndexInfo other)
        {
            return Id == other.Id && IdRegion == other.IdRegion;
        }
    }

    /// <summary>
    /// What a tree node's record shows: the region it belongs to and its own dictionary id.
    /// </summary>
    public interface IDbIndexTreeRecord
    {
        Guid IdRegion { get; }

        Guid IdIDict { get; }
    }

    public struct DbIndexRegionItem : IEquatable<DbIndexRegionItem>, IDbIndexTreeRecord
    {
        public Guid Id { get; set; }

        public Guid IdRegion { get; set; }

        /// <summary>
        /// A region is no dictionary record.
        /// </summary>
        Guid IDbIndexTreeRecord.IdIDict { get { return Guid.Empty; } }

        public string Name { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public bool Equals(DbIndexRegionItem other)
        {
            return Id == other.Id;
        }
    }

    public struct DbIndexSchemeItem : IEquatable<DbIndexSchemeItem>, IDbIndexTreeRecord
    {
        public Guid Id { get; set; }
        
        public Guid IdRegion { get; set; }

        public Guid IdIDict { get; set; }
        
        /// <summary>
        /// The IdIDict of the parent record. Nullable, so readers must check HasValue before using
        /// the parent id.
        /// </summary>
        public Guid? IdHozWorkIndex { get; set; }
        
        public string Name { get; set; }

        public string Code { get; set; }
        
        public bool IsScheme { get; set; }

        public bool Equals(DbIndexSchemeItem other)
        {
            return Id == other.Id;
        }
    }

    public class DbIndexTreeItem : SimpleVM, ITreeViewItemModel, INotifyPropertyChanged
    {
        private bool _isSelected = default(bool);

        private bool _isExpanded = default(bool);

        /// <summary>
        /// A null Parent ends the upward walk in GetAscendingHierarchy, so the root node keeps it
        /// null.
        /// </summary>
        public DbIndexTreeItem Parent { get; set; }

        public Guid Id { get; set; }

        public Guid RegionId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The region or scheme record the node shows.
        /// </summary>
        public IDbIndexTreeRecord DbItem { get; set; }

        /// <summary>
        /// Every node below this one; none here.
        /// </summary>
        public virtual IEnumerable<DbIndexTreeItem> AllItems
        {
            get { return Enumerable.Empty<DbIndexTreeItem>(); }
        }

        /// <summary>
        /// These strings name properties of this class, so they must change together with Id and
        /// Name.
        /// </summary>
        public string SelectedValuePath { get { return "Id"; } }

        public string DisplayValuePath { get { return "Name"; } }

        public bool IsExpanded { get { return _isExpanded; } set { _isExpanded = value; } }

        public bool IsSelected { get { return _isSelected; } set { _isSelected = value; } }

        /// <summary>
        /// The node comes first, then its ancestors; for a node C whose Parent is B, whose Parent
        /// is A, it yields C, B, A.
        /// </summary>
        public IEnumerable<ITreeViewItemModel> GetHierarchy()
        {
            return GetAscendingHierarchy();
        }

        /// <summary>
        /// Returns no children here; a subclass may override it to supply them.
        /// </summary>
        public virtual IEnumerable<ITreeViewItemModel> GetChildren()
        {
            return Enumerable.Empty<ITreeViewItemModel>();
        }
        
        public virtual bool IsGroup { get { return true; } }
        
        private IEnumerable<ITreeViewItemModel> GetAscendingHierarchy()
        {
            // Runs lazily, one step per item the caller takes; Parent links must not form a loop,
            // or the walk never ends.
            DbIndexTreeItem item = this;
            while (item != null)
            {
                yield return item;
                item = item.Parent;
            }
        }        
    }

    /// <summary>
    /// Adds no members, so it behaves exactly like DbIndexTreeItem and differs only by its type.
    /// </summary>
    public class DbIndexTreeScheme : DbIndexTreeItem
    {

    }
}
