/*
 * The rest of VmCoefficientCommonReference: its kind, the hosted control and what it reports, the
 * marks dictionary the mark commands change, and the toolbar flags UpdateAllButtons copies from the
 * control (each raises PropertyChanged).
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;

namespace ArosLeader.ViewModel
{
	public partial class VmCoefficientCommonReference
	{
		/// <summary>
		/// Holds the toolbar's visibility and enabled flags in backing fields, each exposed by a
		/// property whose getter reads the field and whose setter hands the field, the new value
		/// and its own name to Set. Set passes them unchanged to SetProperty, so every flag change
		/// takes the same path under the property's name. The marks live apart in DictForCommon,
		/// which RefreshDictForCommon replaces as a whole. Left unassigned, each Visibility field
		/// starts as Visibility.Visible, the enum's zero value, so every button shows until a
		/// setter hides it.
		/// </summary>
		private Visibility _addItemVisible, _addGroupVisible, _editVisible, _deleteVisible, _doubleVisible, _hideShowTreeVisible,
			_copyVisible, _pasteVisible, _markVisible, _exportVisible, _importVisible, _redoVisible, _undoVisible,
			_shortNameVisible, _multiLineShortNameVisible, _shoppingVisible;
		/// <summary>
		/// Unlike the Visibility fields, these bools start false, so every button starts disabled
		/// until a setter turns it on.
		/// </summary>
		private bool _addItemEnabled, _addGroupEnabled, _clipBoardEnabled, _editEnabled, _deleteEnabled, _doubleEnabled,
			_hideShowTreeEnabled, _redoEnabled, _undoEnabled, _copyEnabled, _pasteEnabled, _exportEnabled, _importEnabled,
			_marcOneEnabled, _markAllEnabled, _unMarkAllEnabled;

		public CoefficientReferenceType Type { get; set; }

		/// <summary>
		/// The hosted reference control, and the same control as its toolbar reports it.
		/// </summary>
		internal SprView2Control Control { get; set; }

		public object ControlForCommon { get; set; }

		/// <summary>
		/// Starts as an empty dictionary rather than null, so code that reads it before the first
		/// RefreshDictForCommon sees no marks instead of a null reference.
		/// </summary>
		private Dictionary<int, bool> DictForCommon { get; set; } = new Dictionary<int, bool>();

		/// <summary>
		/// Reads the program-wide marks into DictForCommon.
		/// </summary>
		private void RefreshDictForCommon()
		{
			// The returned dictionary itself takes the place of the old one; entries are not
			// merged, so anything still holding the old dictionary keeps seeing the old marks.
			DictForCommon = ArosMarkableViewConnector.GetMarks();
		}

		/// <summary>
		/// CallerMemberName fills name from the caller when it is left out, so a setter such as
		/// AddItemVisible's passes "AddItemVisible" without writing the name; an explicit name
		/// would override it.
		/// </summary>
		private void Set<T>(ref T field, T value, [CallerMemberName] string name = null)
		{
			SetProperty(ref field, value, name);
		}

		/// <summary>
		/// These sixteen Visibility properties are alike: a renamed property still reports its new
		/// name, because the name comes from the caller rather than a string.
		/// </summary>
		public Visibility AddItemVisible { get { return _addItemVisible; } set { Set(ref _addItemVisible, value); } }
		public Visibility AddGroupVisible { get { return _addGroupVisible; } set { Set(ref _addGroupVisible, value); } }
		public Visibility EditVisible { get { return _editVisible; } set { Set(ref _editVisible, value); } }
		public Visibility DeleteVisible { get { return _deleteVisible; } set { Set(ref _deleteVisible, value); } }
		public Visibility DoubleVisible { get { return _doubleVisible; } set { Set(ref _doubleVisible, value); } }
		public Visibility HideShowTreeVisible { get { return _hideShowTreeVisible; } set { Set(ref _hideShowTreeVisible, value); } }
		public Visibility CopyVisible { get { return _copyVisible; } set { Set(ref _copyVisible, value); } }
		public Visibility PasteVisible { get { return _pasteVisible; } set { Set(ref _pasteVisible, value); } }
		public Visibility MarkVisible { get { return _markVisible; } set { Set(ref _markVisible, value); } }
		public Visibility ExportVisible { get { return _exportVisible; } set { Set(ref _exportVisible, value); } }
		public Visibility ImportVisible { get { return _importVisible; } set { Set(ref _importVisible, value); } }
		public Visibility RedoVisible { get { return _redoVisible; } set { Set(ref _redoVisible, value); } }
		public Visibility UndoVisible { get { return _undoVisible; } set { Set(ref _undoVisible, value); } }
		public Visibility ShortNameVisible { get { return _shortNameVisible; } set { Set(ref _shortNameVisible, value); } }
		public Visibility MultiLineShortNameVisible { get { return _multiLineShortNameVisible; } set { Set(ref _multiLineShortNameVisible, value); } }
		public Visibility ShoppingVisible { get { return _shoppingVisible; } set { Set(ref _shoppingVisible, value); } }
		/// <summary>
		/// The sixteen bool flags follow the same pattern; a flag added here needs its own backing
		/// field in the declaration above and a setter that goes through Set.
		/// </summary>
		public bool AddItemEnabled { get { return _addItemEnabled; } set { Set(ref _addItemEnabled, value); } }
		public bool AddGroupEnabled { get { return _addGroupEnabled; } set { Set(ref _addGroupEnabled, value); } }
		public bool ClipBoardEnabled { get { return _clipBoardEnabled; } set { Set(ref _clipBoardEnabled, value); } }
		public bool EditEnabled { get { return _editEnabled; } set { Set(ref _editEnabled, value); } }
		public bool DeleteEnabled { get { return _deleteEnabled; } set { Set(ref _deleteEnabled, value); } }
		public bool DoubleEnabled { get { return _doubleEnabled; } set { Set(ref _doubleEnabled, value); } }
		public bool HideShowTreeEnabled { get { return _hideShowTreeEnabled; } set { Set(ref _hideShowTreeEnabled, value); } }
		public bool RedoEnabled { get { return _redoEnabled; } set { Set(ref _redoEnabled, value); } }
		public bool UndoEnabled { get { return _undoEnabled; } set { Set(ref _undoEnabled, value); } }
		public bool CopyEnabled { get { return _copyEnabled; } set { Set(ref _copyEnabled, value); } }
		public bool PasteEnabled { get { return _pasteEnabled; } set { Set(ref _pasteEnabled, value); } }
		public bool ExportEnabled { get { return _exportEnabled; } set { Set(ref _exportEnabled, value); } }
		public bool ImportEnabled { get { return _importEnabled; } set { Set(ref _importEnabled, value); } }
		public bool MarcOneEnabled { get { return _marcOneEnabled; } set { Set(ref _marcOneEnabled, value); } }
		public bool MarkAllEnabled { get { return _markAllEnabled; } set { Set(ref _markAllEnabled, value); } }
		public bool UnMarkAllEnabled { get { return _unMarkAllEnabled; } set { Set(ref _unMarkAllEnabled, value); } }
	}
}
