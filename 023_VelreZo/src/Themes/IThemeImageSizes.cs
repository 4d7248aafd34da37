/*
 * Gives a separate width and height for toolbar, context-menu and reference-toolbar icons, so
 * icons may be non-square; nothing links the pairs.
 */
namespace VelreZo.Themes
{
    public interface IThemeImageSizes
    {
        double ToolBarImageSizeWidth { get;set;}
        double ToolBarImageSizeHeight { get;set;}
        
        double ContextMenuImageSizeWidth { get; set; }
        double ContextMenuImageSizeHeight { get; set; }

        double ToolBarReferenceImageSizeWidth { get; set; }
        double ToolBarReferenceImageSizeHeight { get; set; }



    }
}
