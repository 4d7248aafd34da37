/*
 * The code tree's database commands of the materials table Спр_Pipe (another base): each runs the
 * procedure of its name with its parameters. The tree of the program's own M_PATH writes through
 * its control instead.
 */
namespace ArosLeader.ViewModel
{
    public static class CodificatorCommandBlock
    {
        public const string CodeTree_Edit_Data_Element = "EXEC [dbo].[CodeTree_Edit_Data_Element] @Data_id = @Data_id, @TableName = @TableName, @id = @id, @content = @content";
    }
}
