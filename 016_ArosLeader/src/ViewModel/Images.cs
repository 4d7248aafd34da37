/*
 * The ids of the program-wide images of the reference toolbars.
 */
namespace ArosLeader.ViewModel
{
    public static class Images
    {
        public const int ShortNameImgId = 1;
        public const int MultilineShortNameImgId = 2;
        public const int CopyImgId = 3;
        public const int PasteImgId = 4;
        public const int ExportImgID = 5;
        public const int ImportImgID = 6;
    }
}
