/*
 * Holds the user's display preferences: toolbar captions, toggle-switch style, tooltips and the
 * estimate toolbar layout. It raises change notifications, so bound views can refresh when a
 * preference is set.
 */
using System.ComponentModel;
using System.Windows;

namespace VelreZo
{
    /// <summary>
    /// Only this contract extends INotifyPropertyChanged. For the Visibility members, Hidden keeps
    /// a caption's layout space while Collapsed removes it.
    /// </summary>
    public interface IDispalySettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Видимость текста кнопок в тупхменю
        /// </summary>
        Visibility ArosToolBarButtonTextVisibility { get; set; }

        /// <summary>
        /// Видимость текста кнопок в нижнем тупхменю
        /// </summary>
        Visibility ArosBottomToolBarButtonTextVisibility { get; set; }

        /// <summary>
        /// Использовать классический ToggleSwitch
        /// </summary>
        bool UseClassicToggleSwitch { get; set; }

        /// <summary>
        /// Выводить всплывающие подсказки
        /// </summary>
        bool ShowToolTips { get; set; }

        /// <summary>
        /// Выводить панели управления сметой в одну строку
        /// </summary>
        bool UseSingleLineToolBarsInLocalEstimate { get; set; }
    }
}
