/*
 * Enumerations for the interface options: one size shared by all panels, where button descriptions
 * appear, how checkbox options are drawn, and whether the top toolbar uses one line or several.
 * All four are internal to this assembly.
 */
using System.Runtime.CompilerServices;
using ArosLeader.Properties;

namespace ArosLeader.Settings
{
    #region Размер применяемый на всех панелях
    /// <summary>
    /// Размер применяемый на всех панелях
    /// </summary>
    internal enum InterfaceSize
    {
        /// <summary>
        /// Values run from 0 to 3 in declaration order, so a default-initialized InterfaceSize is
        /// VerySmall.
        /// </summary>
        VerySmall,
        Small,
        Normal,
        Lage
    }
    #endregion

    #region Типы отображения описание кнопки
    /// <summary>
    /// Типы отображения описание кнопки
    /// </summary>
    internal enum DisplayButtonDescription
    {
        /// <summary>
        /// None has value 0, so an unset field of this type means no description is shown.
        /// </summary>
        None,
        TopOnly,
        BootomOnly,
        Both
    }
    #endregion

    #region Типы кнопок панели инструментов
    /// <summary>
    /// Типы кнопок панели инструментов
    /// </summary>
    internal enum CheckBoxStyle
    {
        ToggleSwith,
        CheckBox
    }
    #endregion

    #region Вид для панели инструментов
    /// <summary>
    /// Вид для панели инструментов
    /// </summary>
    internal enum TopToolBarDisplayMode
    {
        SingleLine,
        MultiLine
    }
    #endregion

}
