/*
 * Builds the shared cell templates for the estimate grid once, in the static constructor, before
 * any template property is first read. Each template is assembled with FrameworkElementFactory and
 * bound either to the whole row object or to property paths read from ResourceStrings. Each one is
 * then sealed so that a single instance can be reused by every cell. A private helper produces the
 * 16 by 16 command icons used both by the tree expand panel and by the single tree icon. The
 * editor and parameterised template methods return null for every argument, and the loaded
 * handlers have empty bodies.
 */
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using CaltabexCommonWpf.Controls;
using PrilaVio;

namespace DraraLix.Columns
{
    /// <summary>
    /// Стандартные шаблоны отображения и редакторы для табличной части сметы
    /// </summary>
    internal static class DefaultTemplates
    {
        /// <summary>
        /// The static constructor runs once, before the first access to any static member, so all
        /// properties below are assigned before a caller can read them. An exception here would
        /// make every later access throw TypeInitializationException.
        /// </summary>
        static DefaultTemplates()
        {
            // Текст с форматированием
            var textFactory = new FrameworkElementFactory(typeof(FormattedTextControl));
            // A Binding with no path binds the control to the cell's data context itself, and
            // FallbackValue null passes null when the binding cannot produce a value.
            textFactory.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding { FallbackValue = null });
            DefaultDataTemplate = new DataTemplate { VisualTree = textFactory };
            // After Seal the template can no longer be changed, which lets the same instance be
            // shared between cells, so the factory must be fully configured before this call.
            DefaultDataTemplate.Seal();

            // Плюс и минус в древе
            var firstTreeImage = CreateCmdImage(
                ResourceStrings.GetString(2602),
                ResourceStrings.GetString(2640),
                ResourceStrings.GetString(2690),
                new Thickness(2, 1, 1, 0));
            // The three icons get identical margins and differ only in their command, tooltip and
            // image paths.
            var secondTreeImage = CreateCmdImage(
                ResourceStrings.GetString(2736),
                ResourceStrings.GetString(2800),
                ResourceStrings.GetString(2878),
                new Thickness(2, 1, 1, 0));
            var thirdTreeImage = CreateCmdImage(
                ResourceStrings.GetString(2952),
                ResourceStrings.GetString(2984),
                ResourceStrings.GetString(3030),
                new Thickness(2, 1, 1, 0));

            // The horizontal stack places the three icons left to right in the order they are
            // appended.
            var treePanel = new FrameworkElementFactory(typeof(StackPanel));
            treePanel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            treePanel.AppendChild(firstTreeImage);
            treePanel.AppendChild(secondTreeImage);
            treePanel.AppendChild(thirdTreeImage);
            TreePlusMinusDataTemplate = new DataTemplate { VisualTree = treePanel };
            TreePlusMinusDataTemplate.Seal();

            // Значок в древе
            var image = CreateCmdImage(
                ResourceStrings.GetString(3072),
                ResourceStrings.GetString(2640),
                ResourceStrings.GetString(3100),
                new Thickness(2, 0, 1, 0));
            // The single tree icon reuses the tooltip path index of the first expand icon, has no
            // top margin, and stretches its image to fill the 16 by 16 box.
            image.SetValue(Image.StretchProperty, Stretch.Fill);
            ImageDataTemplate = new DataTemplate { VisualTree = image };
            ImageDataTemplate.Seal();

            // Значок и текст слева
            var leftImageFactory = new FrameworkElementFactory(typeof(FormattedTextWithImageControl));
            leftImageFactory.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding { FallbackValue = null });
            // Caps the image at 16 by 16 device-independent units, matching the size of the tree
            // icons.
            leftImageFactory.SetValue(FormattedTextWithImageControl.MaxImageHeightProperty, 16d);
            leftImageFactory.SetValue(FormattedTextWithImageControl.MaxImageWidthProperty, 16d);
            LeftImageWithTextDataTemplate = new DataTemplate { VisualTree = leftImageFactory };
            LeftImageWithTextDataTemplate.Seal();

            // Изображение за текстом
            var behindImageFactory = new FrameworkElementFactory(typeof(FormattedTextWithImageControl));
            behindImageFactory.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding { FallbackValue = null });
            // Sets IsImageBehindText and, unlike the left-image template, sets no maximum image
            // size.
            behindImageFactory.SetValue(FormattedTextWithImageControl.IsImageBehindTextProperty, true);
            ImageBehindTextDataTemplate = new DataTemplate { VisualTree = behindImageFactory };
            ImageBehindTextDataTemplate.Seal();

            // Выпадающий список
            var comboBoxFactory = new FrameworkElementFactory(typeof(FormattedComboBoxControl));
            // The combo box is also fed through the formatted-text property of the base control,
            // bound to the whole data context.
            comboBoxFactory.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding { FallbackValue = null });
            ComboBoxDataTemplate = new DataTemplate { VisualTree = comboBoxFactory };
            ComboBoxDataTemplate.Seal();
        }

        /// <summary>
        /// Создать значок с командой размером 16x16
        /// </summary>
        /// <param name="commandPath">Путь к команде</param>
        /// <param name="toolTipPath">Путь к подсказке</param>
        /// <param name="sourcePath">Путь к изображению</param>
        /// <param name="margin">Отступ</param>
        private static FrameworkElementFactory CreateCmdImage(string commandPath, string toolTipPath, string sourcePath, Thickness margin)
        {
            // Settings are stored on the factory rather than on a control, so each cell that
            // applies the template gets its own CmdImage with these values.
            var factory = new FrameworkElementFactory(typeof(CmdImage));
            // Paths are relative to the cell's data context, and OneWay means the icon reads the
            // command, tooltip and image but never writes them back.
            factory.SetBinding(CmdImage.CommandProperty, new Binding(commandPath) { Mode = BindingMode.OneWay });
            factory.SetValue(FrameworkElement.MarginProperty, margin);
            factory.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Left);
            factory.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Top);
            factory.SetBinding(FrameworkElement.ToolTipProperty, new Binding(toolTipPath) { Mode = BindingMode.OneWay });
            factory.SetValue(FrameworkElement.WidthProperty, 16d);
            factory.SetValue(FrameworkElement.HeightProperty, 16d);
            // Layout rounding is switched off while pixel snapping is on, which keeps edges crisp
            // at the fixed 16 by 16 size.
            factory.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            factory.SetValue(UIElement.SnapsToDevicePixelsProperty, true);
            factory.SetValue(Image.SourceProperty, new Binding(sourcePath) { Mode = BindingMode.OneWay });
            return factory;
        }

        /// <summary>
        /// Основной шаблон для отображения текста и вычисления метрики до формрования FormatedText
        /// </summary>
        public static DataTemplate DefaultDataTemplate { get; private set; }

        /// <summary>
        /// Шаблон для отображегия признака "Расценка не готова" и затрат на доставку\заготовку
        /// </summary>
        public static DataTemplate ResteDataTemplate(string resteBinding)
        {
            // Returns null whatever resteBinding is passed.
            return null;
        }

        /// <summary>
        /// стандартный вид колонки с набором "Тайп" 
        /// </summary>
        public static DataTemplate DefaultSuaDataTemplate(double percent)
        {
            // The percent argument is not used, and the result is null for any value, including
            // zero.
            return null;
        }

        #region Шаблоны для ячеек с изображениями

        /// <summary>
        /// Основной шаблон для отображения плюса и минуса в древе
        /// </summary>
        public static DataTemplate TreePlusMinusDataTemplate { get; private set; }

        /// <summary>
        /// Основной шаблон для отображения значка в древе
        /// </summary>
        public static DataTemplate ImageDataTemplate { get; private set; }

        /// <summary>
        /// Шаблон для отображения значка и текста слева
        /// </summary>
        public static DataTemplate LeftImageWithTextDataTemplate { get; private set; }

        /// <summary>
        /// Шаблон для отображения изображения за текстом
        /// </summary>
        public static DataTemplate ImageBehindTextDataTemplate { get; private set; }

        #endregion

        /// <summary>
        /// Основной стиль для редактора с выпадающим списком
        /// </summary>
        public static DataTemplate ComboBoxDataTemplate { get; private set; }

        /// <summary>
        /// Создать редактор с указанным биндингом
        /// </summary>
        /// <param name="binding">Биндинг</param>
        public static DataTemplate DefaultTextBoxEditor(string binding)
        {
            // Returns null for every binding string, so no text editor template is created.
            return null;
        }

        /// <summary>
        /// Событие загрузки редактора
        /// </summary>
        /// <param name="sender">Объект</param>
        /// <param name="e">Параметры</param>
        private static void Target(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Получить редактор для выбора из существующего списка
        /// </summary>
        /// <param name="binding">Биндинг</param>
        /// <returns>Шаблон редактор</returns>
        public static DataTemplate SelectOnlyComboBoxEditor(string binding)
        {
            // Like the other editor methods, this returns null whatever binding is given.
            return null;
        }

        /// <summary>
        /// Редактор для колонки с заводами
        /// </summary>
        /// <param name="binding">Биндинг</param>
        /// <returns>Шаблон редактор</returns>
        public static DataTemplate EditableComboBoxEditor(string binding)
        {
            // The result is null for any binding, and the loaded handler below has an empty body.
            return null;
        }

        /// <summary>
        /// Событие загрузки
        /// </summary>
        /// <param name="sender">Отправитель события</param>
        /// <param name="e">Аргументы события</param>
        private static void EditableComboBoxEditorLoaded(object sender, RoutedEventArgs e)
        {

        }
    }
}
