/*
 * A print template and the application that prints it (Excel or another print server): its name,
 * id, tag and the kind and scope of the data it uses.
 */
namespace ArosLeader.ViewModel
{
    public class ViewApplication
    {
        /// <summary>
        /// The Excel print server.
        /// </summary>
        public static readonly ViewApplication ArosExcel = new ViewApplication { Tag = "Excel" };

        public string NameTemplate { get; set; }

        public int TemplateId { get; set; }

        public string Tag { get; set; }

        public int TypeKindUsingGrunt { get; set; }

        public int TypeScopeUsingGrunt { get; set; }
    }
}
