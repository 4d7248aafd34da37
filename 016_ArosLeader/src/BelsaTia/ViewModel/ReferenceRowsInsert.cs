/*
 * «Вставить перенесенное» of the reference screens: the rows whose ids a screen put into the shared
 * drag buffer go into a local estimate's layer. Ids of 009's M_PATH / X_PATH become material /
 * machine lines through 027's reference lines, ids of REF_SECTION sections named as the row; the
 * dock root (DockWindowCreator) calls it with the local estimate screen current in the dock.
 * Refusals say why through 021's message dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArosCore.Classes;
using ArosCore.Classes.Resources;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using DaNet25f.Data;
using ElneRa.Interfaces;
using GarteDex;

namespace BelsaTia.ViewModel
{
    public static class ReferenceRowsInsert
    {
        /// <summary>
        /// Adds the rows of the ids, in the buffer's order, at the target as one step of the layer
        /// (LocalEstimateLayer.Insert: a section after the target's section, lines into it after the
        /// target line), undone and saved as any change. No estimate open, a read-only one and ids of
        /// rows that have no place in the record tables are refused.
        /// </summary>
        public static void Insert(LocalEstimateLayer work, IMarkType target, IEnumerable<Guid> ids)
        {
            if (work == null)
            {
                Refuse("Перенесенное вставляется в открытую локальную смету: откройте смету.");
                return;
            }
            if (work.IsReadOnly)
            {
                Refuse("Смета открыта только для чтения: перенесенное в неё не вставляется.");
                return;
            }
            var list = ids.ToList();
            var rows = SQLTools.Connection.SimpleSelect(
                "SELECT ID, 'M_PATH', NAME FROM M_PATH WHERE ID = ANY(@ids) AND XDELETED IS NOT TRUE" +
                " UNION ALL SELECT ID, 'X_PATH', NAME FROM X_PATH WHERE ID = ANY(@ids) AND XDELETED IS NOT TRUE" +
                " UNION ALL SELECT ID, 'REF_SECTION', NAME FROM REF_SECTION WHERE ID = ANY(@ids) AND XDELETED IS NOT TRUE",
                new Dictionary<string, object> { { "@ids", list.ToArray() } }, reader =>
                {
                    var read = new Dictionary<Guid, Tuple<string, string>>();
                    while (reader.Read())
                        read[reader.GetGuid(0)] = Tuple.Create(reader.GetString(1), reader.IsDBNull(2) ? null : reader.GetString(2));
                    return read;
                });
            var records = new List<IEstimateRecord>();
            foreach (var id in list.Where(rows.ContainsKey))
            {
                var row = rows[id];
                if (row.Item1 == "REF_SECTION")
                    records.Add(new EstimateSection { Name = row.Item2 });
                else
                {
                    var resource = row.Item1 == "M_PATH"
                        ? (IEstimateMainResource)CaltabexMaterialReference.LoadMaterialById(id, work.Estimate, false)
                        : CaltabexMachineReference.LoadMachineById(id, work.Estimate, false);
                    // The record tables keep a freestanding line: the reference row's resource is its main resource.
                    var line = new EstimateResource { Name = resource.NameSaved, ResourceType = resource.ResourceType, ResourceId = id };
                    line.MainResources.Add(resource);
                    records.Add(line);
                }
            }
            if (list.Any(id => !rows.ContainsKey(id)))
                Refuse("Перенесенные строки не из справочников материалов, машин и разделов в смету не вставляются: в её таблицах им нет места.");
            work.Insert(records, target, "Вставка перенесенного");
        }

        /// <summary>
        /// The screens whose rows have no place in the record tables (coefficients, indexes,
        /// takedown, the codificator).
        /// </summary>
        public static void RefuseScreen(string title)
        {
            Refuse("Строки справочника «" + title + "» в смету не вставляются: в её таблицах им нет места.");
        }

        private static void Refuse(string text)
        {
            Logger.LoggerHelpMethods.Dialoger?.InformationDialog(text, null);
        }
    }
}
