/*
 * View model for a dialog listing the local normative bases the user can switch to. Construction
 * fills Bases once; nothing refreshes it later. The SelectedBase value is what DialogCreator
 * copies into its results when the window closes.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using CaltabexCommonWpf;
using CaltabexCommonWpf.BaseViewModel;
using ElneRa;
using MellaTix;

namespace ArosLeader
{
    public class VmNormativeBasesList : SimpleVM
    {
        static readonly Models.Leader _instance = Models.Leader.Instance;
        NormativeBaseInfo _selectedBase;

        #region Properties

        public ObservableCollection<NormativeBaseInfo> Bases { get; private set; }

        public NormativeBaseInfo SelectedBase
        {
            get => _selectedBase;
            set
            {
                var oldValue = _selectedBase;
                _selectedBase = value;
                // The old value is captured before the field is overwritten so both can be passed
                // along.
                Set_Value_And_InvokePropertyChanged(nameof(SelectedBase), _selectedBase, oldValue);
            }
        }

        #endregion

        #region Constructor

        public VmNormativeBasesList()
        {
            // The dialog starts out as not returned.
            DialogReturned = false;
            Bases = new ObservableCollection<NormativeBaseInfo>();
            LoadBases();
        }

        #endregion

        #region Private

        private void LoadBases()
        {
            // Without a current base, or with no local estimate open to ask, there is nothing to
            // pick from: the picker refuses.
            if (_instance.ModelLeader.CurrentSettingsSpecification.IDBase == null)
                throw new InvalidOperationException("Текущая нормативная база не выбрана.");
            if (_instance.ModelLeader.CommonObjects.LocalSmetaObjects.Count == 0)
                throw new InvalidOperationException("Нет открытой локальной сметы.");
            var currentId = (Guid)_instance.ModelLeader.CurrentSettingsSpecification.IDBase;
            // Only the first local estimate object is asked for base infos. Example: with
            // local-kind bases A (current) and B, and a base C of another kind, only B is added.
            foreach (var i in _instance.ModelLeader.CommonObjects.LocalSmetaObjects[0].CreateNormativeBaseInfo(this)
                .Where(i => i.KindNormativeBase == KindNormativeBase.LocalBase_4 && i.Id != currentId)
            )
                Bases.Add(i);
        }

        #endregion
    }
}
