// Stands in for the missing ArosSVOD_Dialog library: the composite estimate grid control, opened on an
// estimate with its dialog creator; read-only it takes no input. When first shown it lists the object
// and local estimates bound to the composite estimate or its sections (009 MainTurbo:
// S_OBJECT_2_COMPOSITE, S_PATH_2_COMPOSITE), read from the program's database.
using System;
using System.Collections.Generic;
using System.Data;
using DaNet25f.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using System.Windows.Forms;
using ArosCommon;
using ZalviRix;
using ZalviRix.CaltabexModal.Enums;
using CommonDialogsInterfaces.Composite;

namespace Composite_Estimate_Dialog.Controls.EstimateGrid.Decorators
{
    public class MyEstimateControl : UserControl
    {
        public MyEstimateControl(Guid idEst, Guid idParent, ModalMode mode, IzCaltabexEstimateMirror mirror, Form owner,
            bool isReadonly, IDialogCreatorComposite dialogCreator, ITalbeTrosManager messages)
        {
            DialogCreator = dialogCreator;
            ReadOnly = isReadonly;
            Enabled = !isReadonly;
            IdEst = idEst;
            Controls.Add(Grid);
        }

        public Guid IdEst { get; private set; }

        public DataGridView Grid { get; } = new DataGridView
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
        };

        private const string Bound = " WHERE l.XDELETED IS NOT TRUE AND e.XDELETED IS NOT TRUE"
            + " AND (l.ID_COMPOSITE = @id OR l.ID_COMPOSITE IN (SELECT ID FROM S_COMPOSITE WHERE ID_S = @id))";

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            using (var connection = ConnectionCover.Open(DatabaseType.PostgreSql, DGSqlPClientStatic.ConnectionString))
                Grid.DataSource = connection.SimpleSelect(
                    "SELECT e.NAME AS \"Наименование\", e.COST_TOTAL AS \"Стоимость\" FROM S_OBJECT_2_COMPOSITE l JOIN S_OBJECT e ON e.ID = l.ID_OBJECT" + Bound
                    + " UNION ALL SELECT e.NAME, e.COST_TOTAL FROM S_PATH_2_COMPOSITE l JOIN S_PATH e ON e.ID = l.ID_S" + Bound,
                    new Dictionary<string, object> { { "id", IdEst } }, reader =>
                    {
                        var table = new DataTable();
                        table.Load(reader);
                        return table;
                    });
        }

        public IDialogCreatorComposite DialogCreator { get; private set; }
        public bool ReadOnly { get; private set; }
    }
}
