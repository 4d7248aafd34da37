/*
 * Builds the grid's cell templates in code with FrameworkElementFactory. The display templates are
 * built once in the static constructor, sealed, and shared through read-only properties: plain
 * formatted text, a row of command icons, an image command cell, and two text-with-image variants.
 * The text-plus-icon template and the editor templates are built fresh on each call from a binding
 * path. The editors attach Loaded handlers that act on the control after it enters the visual
 * tree: the text box takes focus and selects its text, and the combo boxes try to add a two-way
 * SelectedItem binding to a resource looked up by name. Every binding resolves against the cell's
 * data context.
 */
using MellaTix.Column;
using PrilaVio;
using CaltabexCommonWpf.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using TreeDataGridCommon.Columns;

namespace LayerTreeDataGridCommon
{
    public static class DefaultTemplates
    {
        /// <summary>
        /// Shows the whole cell data context as formatted text, because its binding has no path. It
        /// is assigned only in the static constructor.
        /// </summary>
        public static DataTemplate DefaultDataTemplate { get; private set; }

        /// <summary>
        /// Builds a new sealed template on every call. resteBinding names the data-context property
        /// that supplies the icon's command, while the tooltip and icon source always come from the
        /// LayerNullOrEmptyReste properties. For example, ResteDataTemplate("X") gives a horizontal
        /// row with the formatted text followed by a 16x16 icon whose command is read from X.
        /// </summary>
        public static DataTemplate ResteDataTemplate(string resteBinding)
        {
            DataTemplate template = new DataTemplate();

            FrameworkElementFactory stackPanel = new FrameworkElementFactory(typeof(StackPanel));
            stackPanel.SetValue(StackPanel.OrientationProperty, System.Windows.Controls.Orientation.Horizontal);

            FrameworkElementFactory textBlock = new FrameworkElementFactory(typeof(FormattedTextControl));
            // An empty Binding binds to the data context itself, and FallbackValue null supplies
            // null when the binding cannot produce a value.
            textBlock.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding() { FallbackValue = null });
            stackPanel.AppendChild(textBlock);

            FrameworkElementFactory image = new FrameworkElementFactory(typeof(CmdImage));
            // The command is bound one-way, so it is only read from the data context and never
            // written back.
            image.SetBinding(CmdImage.CommandProperty, new Binding(resteBinding) { Mode = BindingMode.OneWay });
            image.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 1, 1, 0));
            image.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            image.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Top);
            image.SetBinding(FrameworkElement.ToolTipProperty, new Binding(nameof(IVM_Layer.LayerNullOrEmptyResteType)) { Mode = BindingMode.OneWay });
            image.SetValue(FrameworkElement.WidthProperty, 16d);
            image.SetValue(FrameworkElement.HeightProperty, 16d);
            // This template and every other icon in this file use the same settings: a fixed 16x16
            // size, layout rounding off and device-pixel snapping on.
            image.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            image.SetValue(FrameworkElement.SnapsToDevicePixelsProperty, true);
            image.SetValue(System.Windows.Controls.Image.SourceProperty, new Binding(nameof(IVM_Layer.LayerNullOrEmptyResteIcon)) { Mode = BindingMode.OneWay });

            stackPanel.AppendChild(image);

            template.VisualTree = stackPanel;
            // Seal makes the template immutable, so no factory or property can be changed after
            // this point.
            template.Seal();
            return template;
        }

        /// <summary>
        /// A horizontal row of three 16x16 command icons for minus, plus and delete. The minus and
        /// plus icons share one tooltip property.
        /// </summary>
        public static DataTemplate TreePlusMinusDataTemplate { get; private set; }

        /// <summary>
        /// A single 16x16 command icon. Its command is read through the data context's Value
        /// property, but its tooltip and image are read from the data context directly.
        /// </summary>
        public static DataTemplate ImageDataTemplate { get; private set;}

        /// <summary>
        /// Formatted text with a leading image capped at 16 by 16.
        /// </summary>
        public static DataTemplate LeftImageWithTextDataTemplate { get; private set;}

        /// <summary>
        /// Formatted text drawn with IsImageBehindText set, and no size cap on the image.
        /// </summary>
        public static DataTemplate ImageBehindTextDataTemplate { get; private set;}
        /// <summary>
        /// The non-editing look of combo-box cells. It is plain formatted text, and only the editor
        /// templates below create an actual ComboBox.
        /// </summary>
        public static DataTemplate ComboBoxDataTemplate { get; private set; }

        /// <summary>
        /// Runs once, before any static member is first used. The private setters mean these shared
        /// templates are assigned only here, and each one is sealed before it is published.
        /// </summary>
        static DefaultTemplates()
        {
            #region DefaultDataTemplate
            FrameworkElementFactory formatTextBlock = new FrameworkElementFactory(typeof(FormattedTextControl));
            formatTextBlock.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding() { FallbackValue = null });
            DefaultDataTemplate = new DataTemplate();
            DefaultDataTemplate.VisualTree = formatTextBlock;
            DefaultDataTemplate.Seal();
            #endregion

            #region TreePlusMinusDataTemplate
            // The minus, plus and delete icons are configured identically except for their
            // command, tooltip and icon-source bindings. A change to size, margin or alignment
            // must be repeated on all three.
            FrameworkElementFactory minusIcon = new FrameworkElementFactory(typeof(CmdImage));
            minusIcon.SetBinding(CmdImage.CommandProperty, new Binding(nameof(IVM_Layer.LayerMinusCmd)) { Mode = BindingMode.OneWay });
            minusIcon.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 1, 1, 0));
            minusIcon.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            minusIcon.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Top);
            minusIcon.SetBinding(FrameworkElement.ToolTipProperty, new Binding(nameof(IVM_Layer.LayerMinusPlusCmdTooltip)) { Mode = BindingMode.OneWay });
            minusIcon.SetValue(FrameworkElement.WidthProperty, 16d);
            minusIcon.SetValue(FrameworkElement.HeightProperty, 16d);
            minusIcon.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            minusIcon.SetValue(FrameworkElement.SnapsToDevicePixelsProperty, true);
            minusIcon.SetValue(System.Windows.Controls.Image.SourceProperty, new Binding(nameof(IVM_Layer.LayerMinusCmdIcon)) { Mode = BindingMode.OneWay });

            FrameworkElementFactory plusIcon = new FrameworkElementFactory(typeof(CmdImage));
            plusIcon.SetBinding(CmdImage.CommandProperty, new Binding(nameof(IVM_Layer.LayerPlusCmd)) { Mode = BindingMode.OneWay });
            plusIcon.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 1, 1, 0));
            plusIcon.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            plusIcon.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Top);
            plusIcon.SetBinding(FrameworkElement.ToolTipProperty, new Binding(nameof(IVM_Layer.LayerMinusPlusCmdTooltip)) { Mode = BindingMode.OneWay });
            plusIcon.SetValue(FrameworkElement.WidthProperty, 16d);
            plusIcon.SetValue(FrameworkElement.HeightProperty, 16d);
            plusIcon.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            plusIcon.SetValue(FrameworkElement.SnapsToDevicePixelsProperty, true);
            plusIcon.SetValue(System.Windows.Controls.Image.SourceProperty, new Binding(nameof(IVM_Layer.LayerPlusCmdIcon)) { Mode = BindingMode.OneWay });

            FrameworkElementFactory deleteIcon = new FrameworkElementFactory(typeof(CmdImage));
            deleteIcon.SetBinding(CmdImage.CommandProperty, new Binding(nameof(IVM_Layer.LayerDeleteCmd)) { Mode = BindingMode.OneWay });
            deleteIcon.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 1, 1, 0));
            deleteIcon.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            deleteIcon.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Top);
            deleteIcon.SetBinding(FrameworkElement.ToolTipProperty, new Binding(nameof(IVM_Layer.LayerDeleteCmdTooltip)) { Mode = BindingMode.OneWay });
            deleteIcon.SetValue(FrameworkElement.WidthProperty, 16d);
            deleteIcon.SetValue(FrameworkElement.HeightProperty, 16d);
            deleteIcon.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            deleteIcon.SetValue(FrameworkElement.SnapsToDevicePixelsProperty, true);
            deleteIcon.SetValue(System.Windows.Controls.Image.SourceProperty, new Binding(nameof(IVM_Layer.LayerDeleteCmdIcon)) { Mode = BindingMode.OneWay });

            // Despite its name, this is a horizontal StackPanel. The order of the AppendChild
            // calls (minus, plus, delete) sets the left-to-right order of the icons.
            FrameworkElementFactory checkIcon = new FrameworkElementFactory(typeof(StackPanel));
            checkIcon.SetValue(StackPanel.OrientationProperty, System.Windows.Controls.Orientation.Horizontal);
            checkIcon.AppendChild(minusIcon);
            checkIcon.AppendChild(plusIcon);
            checkIcon.AppendChild(deleteIcon);

            TreePlusMinusDataTemplate = new DataTemplate();
            TreePlusMinusDataTemplate.VisualTree = checkIcon;
            TreePlusMinusDataTemplate.Seal();
            #endregion

            #region ImageDataTemplate
            FrameworkElementFactory imageIcon = new FrameworkElementFactory(typeof(CmdImage));
            // The "Value." prefix makes the command resolve on the object held in the data
            // context's Value property. The tooltip and source bindings below have no prefix, so
            // they resolve on the data context itself.
            imageIcon.SetBinding(CmdImage.CommandProperty, new Binding("Value." + nameof(IVM_Layer.LayerImageCmd)) { Mode = BindingMode.OneWay });
            imageIcon.SetValue(FrameworkElement.MarginProperty, new Thickness(2, 0, 1, 0));
            imageIcon.SetValue(FrameworkElement.HorizontalAlignmentProperty, System.Windows.HorizontalAlignment.Left);
            imageIcon.SetValue(FrameworkElement.VerticalAlignmentProperty, System.Windows.VerticalAlignment.Top);
            imageIcon.SetBinding(FrameworkElement.ToolTipProperty, new Binding(nameof(IVM_Layer.LayerMinusPlusCmdTooltip)) { Mode = BindingMode.OneWay });
            imageIcon.SetValue(FrameworkElement.WidthProperty, 16d);
            imageIcon.SetValue(FrameworkElement.HeightProperty, 16d);
            imageIcon.SetValue(FrameworkElement.UseLayoutRoundingProperty, false);
            imageIcon.SetValue(FrameworkElement.SnapsToDevicePixelsProperty, true);
            // Stretch.Fill scales the image to exactly 16x16 whatever its aspect ratio; only this
            // icon sets it.
            imageIcon.SetValue(System.Windows.Controls.Image.StretchProperty, System.Windows.Media.Stretch.Fill);
            imageIcon.SetValue(System.Windows.Controls.Image.SourceProperty, new Binding(nameof(IVM_Layer.Image)) { Mode = BindingMode.OneWay });



            ImageDataTemplate = new DataTemplate();
            ImageDataTemplate.VisualTree = imageIcon;
            ImageDataTemplate.Seal();
            #endregion
            #region LeftImageWithTextDataTemplate
            FrameworkElementFactory formatTextImageBlock = new FrameworkElementFactory(typeof(FormattedTextWithImageControl));
            formatTextImageBlock.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding() { FallbackValue = null });
            // Both caps are 16, which keeps the leading image the same size as the command icons.
            formatTextImageBlock.SetValue(FormattedTextWithImageControl.MaxImageHeightProperty, 16d);
            formatTextImageBlock.SetValue(FormattedTextWithImageControl.MaxImageWidthProperty, 16d);
            LeftImageWithTextDataTemplate = new DataTemplate();
            LeftImageWithTextDataTemplate.VisualTree = formatTextImageBlock;
            LeftImageWithTextDataTemplate.Seal();
            #endregion

            #region ImageBehindTextDataTemplate
            FrameworkElementFactory formatTextImageBlock2 = new FrameworkElementFactory(typeof(FormattedTextWithImageControl));
            formatTextImageBlock2.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding() { FallbackValue = null });
            // Unlike LeftImageWithTextDataTemplate, this template sets no maximum image size.
            formatTextImageBlock2.SetValue(FormattedTextWithImageControl.IsImageBehindTextProperty, true);
            ImageBehindTextDataTemplate = new DataTemplate();
            ImageBehindTextDataTemplate.VisualTree = formatTextImageBlock2;
            ImageBehindTextDataTemplate.Seal();
            #endregion

            #region ComboBoxDataTemplate
            FrameworkElementFactory comboBoxEditable = new FrameworkElementFactory(typeof(FormattedTextControl));
            // This builds the same visual tree as DefaultDataTemplate, but as a separate sealed
            // instance.
            comboBoxEditable.SetBinding(BaseFormattedTextControl.FormattedTextProperty, new Binding() { FallbackValue = null });
            ComboBoxDataTemplate = new DataTemplate();
            ComboBoxDataTemplate.VisualTree = comboBoxEditable;
            ComboBoxDataTemplate.Seal();
            #endregion
            }


        /// <summary>
        /// An editor template built on each call and never sealed. The text box shows the value at
        /// the given path through a two-way binding, which writes typed text back when the box loses
        /// focus.
        /// </summary>
        public static DataTemplate DefaultTextBoxEditor(string binding)
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory textFrame = new FrameworkElementFactory(typeof(System.Windows.Controls.TextBox));
            textFrame.SetBinding(System.Windows.Controls.TextBox.TextProperty, new Binding(binding) { UpdateSourceTrigger = UpdateSourceTrigger.LostFocus, Mode = BindingMode.TwoWay });
            // The Loaded handler runs once the editor enters the visual tree, so a newly opened
            // editor has keyboard focus with all of its text selected, and typing replaces the old
            // value.
            textFrame.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(Target));

            template.VisualTree = textFrame;
            return template;
        }

        /// <summary>
        /// This handler is attached only to the text-box factory in DefaultTextBoxEditor, so sender
        /// is that TextBox.
        /// </summary>
        private static void Target(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
            tb.Focus();
            tb.SelectAll();
        }

        /// <summary>
        /// The drop-down opens as soon as the control is created, and with IsEditable false only
        /// listed values can be chosen. The items come from EditableValues on the data context, and
        /// SelectedValue comes one-way from the given path.
        /// </summary>
        public static DataTemplate SelectOnlyComboBoxEditor(string binding)
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory comboBox = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBox.SetValue(System.Windows.Controls.ComboBox.ItemsSourceProperty, new Binding(nameof(IJsonEntryBindingDataGridRows.EditableValues)));
            comboBox.SetValue(System.Windows.Controls.ComboBox.IsDropDownOpenProperty, true);
            comboBox.SetValue(System.Windows.Controls.ComboBox.IsEditableProperty, false);
            comboBox.SetValue(System.Windows.Controls.ComboBox.SelectedValueProperty, new Binding($"{binding}") { Mode = BindingMode.OneWay });
            // Tag is bound to the path, so the Loaded handler finds its binding expression.
            comboBox.SetBinding(FrameworkElement.TagProperty, new Binding(binding));
            comboBox.AddHandler(System.Windows.Controls.ComboBox.LoadedEvent, new RoutedEventHandler(SelectOnlyComboBoxEditorLoaded));
            template.VisualTree = comboBox;
            return template;
        }

        /// <summary>
        /// The handler acts only when sender is a ComboBox and its Tag holds a binding expression.
        /// In that case the resource key is the binding's path plus the name of the property it
        /// resolved to: path "A.B", resolving to property B, gives the key "A.B.B".
        /// </summary>
        private static void SelectOnlyComboBoxEditorLoaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.ComboBox comboBox = sender as System.Windows.Controls.ComboBox;
            if (comboBox is not null)
            {
                System.Windows.Data.BindingExpression bindingExpression = comboBox.GetBindingExpression(FrameworkElement.TagProperty);
                if (bindingExpression is not null)
                {
                    string resource = bindingExpression.ParentBinding.Path.Path + "." + bindingExpression.ResolvedSourcePropertyName;
                    // SelectedItem is bound two-way to JsonPropertyValue on the resource found
                    // under that key, so choosing an item writes into that resource object.
                    Binding selectedItemBinding = new(nameof(IVM_LayerColumn.JsonPropertyValue))
                    {
                        Source = comboBox.TryFindResource(resource),
                        Mode = BindingMode.TwoWay
                    };
                    comboBox.SetBinding(System.Windows.Controls.ComboBox.SelectedItemProperty, selectedItemBinding);
                }
            }
          
        }

        /// <summary>
        /// Select combobox and make it editable
        /// </summary>
        /// <param name="binding">Bindungspfad</param>
        public static DataTemplate EditableComboBoxEditor(string binding)
        {
            // Unlike the select-only editor, the item and text paths are prefixed with "Source.",
            // so they resolve through the data context's Source property. IsEditable lets the user
            // type text that is not in the list.
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory comboBoxEditable = new FrameworkElementFactory(typeof(System.Windows.Controls.ComboBox));
            comboBoxEditable.SetValue(System.Windows.Controls.ComboBox.ItemsSourceProperty, new Binding($"Source.{nameof(IJsonEntryBindingDataGridRows.EditableValues)}"));
            comboBoxEditable.SetValue(System.Windows.Controls.ComboBox.IsDropDownOpenProperty, true);
            comboBoxEditable.SetValue(System.Windows.Controls.ComboBox.IsEditableProperty, true);
            comboBoxEditable.SetValue(System.Windows.Controls.ComboBox.TextProperty, new Binding($"Source.{binding}"));
            comboBoxEditable.SetBinding(FrameworkElement.TagProperty, new Binding(binding));
            comboBoxEditable.AddHandler(System.Windows.Controls.ComboBox.LoadedEvent, new RoutedEventHandler(EditableComboBoxEditorLoaded));
            template.VisualTree = comboBoxEditable;
            return template;
        }

        /// <summary>
        /// Uses the same resource-key rule and the same two-way SelectedItem binding as
        /// SelectOnlyComboBoxEditorLoaded.
        /// </summary>
        private static void EditableComboBoxEditorLoaded(object sender, RoutedEventArgs e)
        {
            System.Windows.Controls.ComboBox comboBox = sender as System.Windows.Controls.ComboBox;
            if (comboBox is not null)
            {
                System.Windows.Data.BindingExpression bindingExpression = comboBox.GetBindingExpression(FrameworkElement.TagProperty);
                if (bindingExpression is not null)
                {
                    string resource = bindingExpression.ParentBinding.Path.Path + "." + bindingExpression.ResolvedSourcePropertyName;
                    Binding selectedItemBinding = new(nameof(IVM_LayerColumn.JsonPropertyValue))
                    {
                        Source = comboBox.TryFindResource(resource),
                        Mode = BindingMode.TwoWay
                    };
                    comboBox.SetBinding(System.Windows.Controls.ComboBox.SelectedItemProperty, selectedItemBinding);
                }
            }
        }




        /// <summary>
        /// Creates a template that places a nested LayerTreeDataGrid, with dropping allowed, inside
        /// a cell. It is built on each call and not sealed.
        /// </summary>
        public static DataTemplate DefaultTreeDataGridLayerTemplate()
        {
            DataTemplate template = new DataTemplate();
            FrameworkElementFactory textFrame = new FrameworkElementFactory(typeof(LayerTreeDataGrid));
            textFrame.SetValue(FrameworkElement.AllowDropProperty, true);
            template.VisualTree = textFrame;
            return template;
        }
    }
}
