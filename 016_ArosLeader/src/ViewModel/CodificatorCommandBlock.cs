/*
 * The code tree's database commands of the materials table Спр_Pipe (another base): each runs the
 * procedure of its name with its parameters. The tree of the program's own M_PATH writes through
 * its control instead.
 */
namespace ArosLeader.ViewModel
{
    public static class CodificatorCommandBlock
    {
        public const string MRPipes_Double = "EXEC [dbo].[MRPipes_Double] @Data_id = @Data_id, @idparent = @idparent, @idchild = @idchild";
        public const string MRPipes_Del = "EXEC [dbo].[MRPipes_Del] @iddataelement = @iddataelement";
        public const string CodeTree_Del_Data_Element = "EXEC [dbo].[CodeTree_Del_Data_Element] @iddataelement = @iddataelement";
        public const string CodeTree_Redo_Data_Element = "EXEC [dbo].[CodeTree_Redo_Data_Element] @iddataelement = @iddataelement";
        public const string CodeTree_Undo_Data_Element = "EXEC [dbo].[CodeTree_Undo_Data_Element] @iddataelement = @iddataelement";
        public const string CodeTree_Edit_Data_Element = "EXEC [dbo].[CodeTree_Edit_Data_Element] @Data_id = @Data_id, @TableName = @TableName, @id = @id, @content = @content";
    }
}
