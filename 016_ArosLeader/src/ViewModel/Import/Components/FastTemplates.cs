/*
 * The quick import template of a composite estimate row, looked up in the templates reference for
 * sections or for works. The templates reference is not in the repository, so no template is
 * found and the import asks for it to be added.
 */
namespace ArosLeader.ViewModel.Import.Components
{
    public class FastTemplates
    {
        public const string NameTemplate = "Импорт элементов";

        public FastTemplates(int rowId)
        {
            RowId = rowId;
        }

        public int RowId { get; private set; }

        public bool IsExistsTemplateInSpr(bool isGroup)
        {
            return false;
        }
    }
}
