/*
 * Gathers a whole visual theme into one contract. Its two base interfaces bring in the
 * estimate-table brushes and start-page images. It adds reference-list row colours, general
 * brushes, AvalonDock and MahApps.Metro hooks, and a large set of toolbar, table and dialog icons.
 * Several states are given twice, once as a System.Drawing.Color and once as a WPF Brush. The only
 * method is SetMahAppsMetroTheme; everything else is a read-write property. Unlike
 * IDispalySettings, nothing here raises change notifications, so the contract itself does not
 * announce a value set after binding to WPF bindings.
 */
using Xceed.Wpf.AvalonDock.Themes;

namespace VelreZo.Themes
{
    /// <summary>
    /// Because this interface inherits both base contracts, an implementer must also supply every
    /// base member: 46 estimate-table brushes and 15 start-page images, besides everything declared
    /// here.
    /// </summary>
    public interface ITheme : ILocalcEstimateRecordsTheme,IMainPageIconsTheme
    {
        /// <summary>
        /// Read-only, as is IThemeFont.Name; the contract does not require names to be unique
        /// across themes.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Paired with BackgroundBrush, with separate setters, so nothing keeps the colour and the
        /// brush in step. The reference rows follow the same pattern for selected, group and back
        /// rows. The two marked-row states exist only as Color, so a WPF consumer has no brush to
        /// read for them.
        /// </summary>
        System.Drawing.Color BackgroundColor { get; set; }

        /// <summary>
        /// Цвет фона выделенной строки в текущем справочнике
        /// </summary>
        System.Drawing.Color ReferencesSelectedRowColor { get; set; }

        /// <summary>
        /// Цвет фона выделенной строки в текущем справочнике
        /// </summary>
        System.Windows.Media.Brush ReferencesSelectedRowBrush { get; set; }

        /// <summary>
        /// Цвет фона строки групы справочника
        /// </summary>
        System.Drawing.Color ReferencesGroupRowColor { get; set; }

        /// <summary>
        /// Цвет фона строки групы справочника
        /// </summary>
        System.Windows.Media.Brush ReferencesGroupRowBrush { get; set; }

        /// <summary>
        /// Цвет фона возвратной строки справочника
        /// </summary>
        System.Drawing.Color ReferencesBackRowColor { get; set; }

        /// <summary>
        /// Цвет фона возвратной строки справочника
        /// </summary>
        System.Windows.Media.Brush ReferencesBackRowBrush { get; set; }

        /// <summary>
        /// Цвет фона помеченной строки справочника
        /// </summary>
        System.Drawing.Color ReferencesMarkedRowColor { get; set; }

        /// <summary>
        /// Цвет фона отметки выделенной строки
        /// </summary>
        System.Drawing.Color ReferencesMarkedSelectedRowColor { get; set; }

        /// <summary>
        /// Of the brushes from here to ToolTipBrush, only BackgroundBrush and
        /// BigButtonMouseOverBrush have a System.Drawing.Color twin (BackgroundColor and
        /// BigButtonMouseOverColor). The rest exist only as WPF brushes.
        /// </summary>
        System.Windows.Media.Brush PathFillBrush { get; set; }
        System.Windows.Media.Brush YesBrush { get; set; }
        System.Windows.Media.Brush BackgroundBrush { get; set; }
        System.Windows.Media.Brush BigButtonMouseOverBrush { get; set; }
        System.Windows.Media.Brush GridDisabledCellsBackgroundBrush { get; set; }

        System.Windows.Media.Brush ToolTipBrush { get; set; }

        /// <summary>
        /// Colour form of BigButtonMouseOverBrush; as with the reference-row pairs, each one is set
        /// on its own.
        /// </summary>
        System.Drawing.Color BigButtonMouseOverColor { get; set; }
        /// <summary>
        /// Takes no arguments and returns nothing. Whatever it applies must therefore come from the
        /// implementing theme's own properties, and its effect lies outside this contract.
        /// </summary>
        void SetMahAppsMetroTheme ();


        /// <summary>
        /// Typed as AvalonDock's Theme, the type DockingManager.Theme accepts, so a theme's docking
        /// look can be assigned directly. Unlike SetMahAppsMetroTheme, it is a value rather than an
        /// action.
        /// </summary>
        Theme AvalonDockTheme { get; set; }

        /// <summary>
        /// The window's control-box icons (minimise, maximise, restore, close), drawn so they
        /// scale; the theme manager shows them through image resources.
        /// </summary>
        System.Windows.Media.Drawing ControlBoxMinIcon { get; set; }
        System.Windows.Media.Drawing ControlBoxMaxIcon { get; set; }
        System.Windows.Media.Drawing ControlBoxOrigSizeIcon { get; set; }
        System.Windows.Media.Drawing ControlBoxCloseIcon { get; set; }

        /// <summary>
        /// The resource dictionaries the theme brings (each with the path it came from), which the
        /// theme manager merges into the application's resources.
        /// </summary>
        System.Collections.Generic.IDictionary<System.Windows.ResourceDictionary, string> AllResourceDictionaries { get; }

        System.Windows.Media.ImageSource ComboBoxArrowImageSource { get; set; }

        /// <summary>
        /// Down and Plus come in plain, pink and blue forms, while Up has only a plain form. A
        /// consumer wanting a coloured up arrow has no property to read.
        /// </summary>
        System.Windows.Media.ImageSource ButtonDownSource { get; set; }
        System.Windows.Media.ImageSource ButtonUpSource { get; set; }
        System.Windows.Media.ImageSource ButtonPlusSource { get; set; }
        System.Windows.Media.ImageSource ButtonDownPinkSource { get; set; }
        System.Windows.Media.ImageSource ButtonPlusPinkSource { get; set; }
        System.Windows.Media.ImageSource ButtonDownBlueSource { get; set; }
        System.Windows.Media.ImageSource ButtonPlusBlueSource { get; set; }

        System.Windows.Media.ImageSource RestructImageSource { get; set; }
        System.Windows.Media.ImageSource CleanImageSource { get; set; }
        /// <summary>
        /// The two logo sizes are separate properties; nothing derives one from the other.
        /// </summary>
        System.Windows.Media.ImageSource LogoImageSource { get; set; }
        System.Windows.Media.ImageSource LogoSmallImageSource { get;  set;}
        /// <summary>
        /// Belongs to the theme as a whole rather than to a command, like Name.
        /// </summary>
        System.Windows.Media.ImageSource ThemeThumbnail { get;  set;}
        /// <summary>
        /// LockImageSource and UnLockImageSource are separate from FixImageSource/UnFixImageSource
        /// and FixCostImageSource/UnFixCostImageSource below, even though those are also described
        /// as locks. A theme may give each pair its own pictures.
        /// </summary>
        System.Windows.Media.ImageSource LockImageSource { get;  set;}
        System.Windows.Media.ImageSource UnLockImageSource { get;  set;}
        /// <summary>
        /// Six print-output images, one for each format named in the property. Spellings such as
        /// OpenOfice are part of the member names, and XAML binding paths must match them exactly.
        /// </summary>
        System.Windows.Media.ImageSource PrintServerOpenOficeCalcImageSource { get;  set;}
        System.Windows.Media.ImageSource PrintServerOpenOficeWriterImageSource { get; set; }
         System.Windows.Media.ImageSource PrintServerXmlImageSource { get; set; }
         System.Windows.Media.ImageSource PrintServerRtfImageSource { get; set; }
         System.Windows.Media.ImageSource PrintServerExcelImageSource { get; set; }
         System.Windows.Media.ImageSource PrintServerWordImageSource { get; set; }

         System.Windows.Media.ImageSource GoToReferenceArrowImageSource { get; set; }


        /// <summary>
        /// Иконка возвращения отмеченного материала
        /// </summary>
        System.Windows.Media.ImageSource ReturnMaterialMark { get; set; }
       
        /// <summary>
        /// Иконка доп. материала в рабочей смете
        /// </summary>
        System.Windows.Media.ImageSource EnterImageSource { get; set; }
        /// <summary>
        /// Иконка фильтра в залка
        /// </summary>
        System.Windows.Media.ImageSource FilterImageSource { get; set; }
        /// <summary>
        /// Закрыть ">"
        /// </summary>
        System.Windows.Media.ImageSource CloseImageSource { get; set; }
        /// <summary>
        /// Предыдущий элемент
        /// </summary>
        System.Windows.Media.ImageSource PreviousImageSource { get; set; }
        /// <summary>
        ///  Следующий элемент
        /// </summary>
        System.Windows.Media.ImageSource NextImageSource { get; set; }
        /// <summary>
        ///  Редактировать
        /// </summary>
        System.Windows.Media.ImageSource EditImageSource { get; set; }
        /// <summary>
        ///  Удалить
        /// </summary>
        System.Windows.Media.ImageSource DeleteImageSource { get; set; }
        /// <summary>
        ///  Удалить (красная)
        /// </summary>
        System.Windows.Media.ImageSource DeleteImageSourceRed { get; set; }
        /// <summary>
        ///  Добавить
        /// </summary>
        System.Windows.Media.ImageSource AddImageSource { get; set; }
        /// <summary>
        ///  В 2 раза
        /// </summary>
        System.Windows.Media.ImageSource DoubleImageSource { get; set; }
        /// <summary>
        ///  Копия
        /// </summary>
        System.Windows.Media.ImageSource CopyImageSource { get; set; }
        /// <summary>
        ///  Вставить
        /// </summary>
        System.Windows.Media.ImageSource PasteImageSource { get; set; }
        /// <summary>
        ///  Отменить последние изминения.
        /// </summary>
        System.Windows.Media.ImageSource UndoImageSource { get; set; }
        /// <summary>
        ///  Вернуть отмененное.
        /// </summary>
        System.Windows.Media.ImageSource RedoImageSource { get; set; }
        /// <summary>
        ///  Update
        /// </summary>
        System.Windows.Media.ImageSource UpdateImageSource { get; set; }
        /// <summary>
        ///  Печать
        /// </summary>
        System.Windows.Media.ImageSource PrintImageSource { get; set; }
        /// <summary>
        ///  Восстановление данных
        /// </summary>
        System.Windows.Media.ImageSource BackupRestoreImageSource { get; set; }
        /// <summary>
        ///  Смена пользователя
        /// </summary>
        System.Windows.Media.ImageSource ChangeUserImageSource { get; set; }
        /// <summary>
        ///  Сжать базу 
        /// </summary>
        System.Windows.Media.ImageSource CompressBaseImageSource { get; set; }
        /// <summary>
        ///  Буква "Ж"
        /// </summary>
        System.Windows.Media.ImageSource BoldImageSource { get; set; }
        /// <summary>
        ///  Иконка Шыфра и имени
        /// </summary>
        System.Windows.Media.ImageSource NameImageSource { get; set; }
        /// <summary>
        ///  Сохранить
        /// </summary>
        System.Windows.Media.ImageSource SaveImageSource { get; set; }
        /// <summary>
        ///  Загрузка из Интернета
        /// </summary>
        System.Windows.Media.ImageSource DownloadImageSource { get; set; }
        /// <summary>
        ///  Алгоритм
        /// </summary>
        System.Windows.Media.ImageSource AlgorithmsImageSource { get; set; }
        /// <summary>
        ///  Группировать колонки.
        /// </summary>
        System.Windows.Media.ImageSource GroupImageSource { get; set; }
        /// <summary>
        ///  Согласовано с заказчиком
        /// </summary>
        System.Windows.Media.ImageSource CommentImageSource { get; set; }
        /// <summary>
        ///  Снять согласование с заказчиком
        /// </summary>
        System.Windows.Media.ImageSource UnCommentImageSource { get; set; }
        /// <summary>
        ///  Стрелка вниз
        /// </summary>
        System.Windows.Media.ImageSource DownImageSource { get; set; }
        /// <summary>
        ///  Стрелка вверх
        /// </summary>
        System.Windows.Media.ImageSource UpImageSource { get; set; }
        /// <summary>
        ///  Калькулятор (вертикальный)
        /// </summary>
        System.Windows.Media.ImageSource CalcImageSource { get; set; }
        /// <summary>
        ///  Фиксировать (замочек)
        /// </summary>
        System.Windows.Media.ImageSource FixImageSource { get; set; }
        /// <summary>
        ///  Не фиксировать (замочек)
        /// </summary>
        System.Windows.Media.ImageSource UnFixImageSource { get; set; }
        /// <summary>
        ///  Экспертиза
        /// </summary>
        System.Windows.Media.ImageSource ExpertiseImageSource { get; set; }
        /// <summary>
        ///  Akt 
        /// </summary>
        System.Windows.Media.ImageSource ActImageSource { get; set; }
        /// <summary>
        ///  Go
        /// </summary>
        System.Windows.Media.ImageSource GoImageSource { get; set; }
        /// <summary>
        ///  Отметить
        /// </summary>
        System.Windows.Media.ImageSource MarkImageSource { get; set; }
        /// <summary>
        ///  Поиск
        /// </summary>
        System.Windows.Media.ImageSource SearchImageSource { get; set; }


        /// <summary>
        ///  Добавить папку
        /// </summary>
        System.Windows.Media.ImageSource AddFolderImageSource { get; set; }


        /// <summary>
        ///  Иконка Скрыть дерево.
        /// </summary>
        System.Windows.Media.ImageSource HideTreeImageSource { get; set; }
        /// <summary>
        ///  Иконка Фьючерса
        /// </summary>
        System.Windows.Media.ImageSource FuturamaImageSource { get; set; }
        /// <summary>
        ///  Иконка Открытой папки
        /// </summary>
        System.Windows.Media.ImageSource OpenFolderImageSource { get; set; }
        /// <summary>
        ///  Иконка закрытой папки
        /// </summary>
        System.Windows.Media.ImageSource FolderImageSource { get; set; }
        /// <summary>
        ///  Иконка книги
        /// </summary>
        System.Windows.Media.ImageSource BookImageSource { get; set; }
        /// <summary>
        ///  Иконка фонарика (Объемы работ)
        /// </summary>
        System.Windows.Media.ImageSource ScopeOfWorkImageSource { get; set; }
        /// <summary>
        ///  Иконка документа
        /// </summary>
        System.Windows.Media.ImageSource DocumentImageSource { get; set; }
        /// <summary>
        ///  Иконка документа в строке таблицы
        /// </summary>
        System.Windows.Media.ImageSource DocumentInTableImageSource { get; set; }
        /// <summary>
        /// Иконка перехода домой.
        /// </summary>
        System.Windows.Media.ImageSource GoToHomeImageSource { get; set; }
        /// <summary>
        /// Иконка назад.
        /// </summary>
        System.Windows.Media.ImageSource BackImageSource { get; set; }
        /// <summary>
        /// Иконка Рабочей сметы на главной странице!
        /// </summary>
        System.Windows.Media.ImageSource EstimateImageSource { get; set; }
        /// <summary>
        /// Иконка Свода на главной странице!
        /// </summary>
        System.Windows.Media.ImageSource SummaryImageSource { get; set; }
        /// <summary>
        /// Иконка Объекта на главной странице!
        /// </summary>
        System.Windows.Media.ImageSource ObjectImageSource { get; set; }
        /// <summary>
        /// Иконка Договора на главной странице
        /// </summary>
        System.Windows.Media.ImageSource ContractImageSource { get; set; }
        /// <summary>
        /// Иконка Информации об объекте на главной странице
        /// </summary>
        System.Windows.Media.ImageSource InformImageSource { get; set; }
        /// <summary>
        /// Иконка Информации о площадке на главной странице
        /// </summary>
        System.Windows.Media.ImageSource SiteImageSource { get; set; }
        /// <summary>
        /// Иконка формы в складе на главной странице
        /// </summary>
        System.Windows.Media.ImageSource StoreImageSource { get; set; }
        /// <summary>
        /// Иконка формы автообновления страницы на главной странице
        /// </summary>
        System.Windows.Media.ImageSource AutoUpdateImageSource { get; set; }
        /// <summary>
        /// Иконка добавления сметы
        /// </summary>
        System.Windows.Media.ImageSource AddSmetImageSource { get; set; }
        /// <summary>
        /// Иконка окончания
        /// </summary>
        System.Windows.Media.ImageSource AddEndingImageSource { get; set; }
        /// <summary>
        /// Иконка окончания в строке таблицы
        /// </summary>
        System.Windows.Media.ImageSource EndingInTableImageSource { get; set; }
        /// <summary>
        /// Иконка добавления коэффициента 
        /// </summary>
        System.Windows.Media.ImageSource KoeffImageSource { get; set; }
        /// <summary>
        /// Иконка добавления коэффициента в строке таблицы
        /// </summary>
        System.Windows.Media.ImageSource KoeffInTableImageSource { get; set; }
        /// <summary>
        /// Иконка добавления удорожания
        /// </summary>
        System.Windows.Media.ImageSource TakeDownImageSource { get; set; }
        /// <summary>
        /// Иконка добавления удорожания на строку таблицы
        /// </summary>
        System.Windows.Media.ImageSource TakeDownInTableImageSource { get; set; }
        /// <summary>
        /// Иконка добавления импорта в свод
        /// </summary>
        System.Windows.Media.ImageSource AddEstimateImageSource { get; set; }
        /// <summary>
        /// Иконка добавления экспорта в свод
        /// </summary>
        System.Windows.Media.ImageSource AddReturnImageSource { get; set; }
        /// <summary>
        /// Иконка добавления сметчика в відстеження зміни документа
        /// </summary>
        System.Windows.Media.ImageSource DocumentConnectedImageSource { get; set; }
        /// <summary>
        /// Иконка снятия выделения ячеек
        /// </summary>
        System.Windows.Media.ImageSource UnSelectCellImageSource { get; set; }
        /// <summary>
        /// Иконка выделения ячеек
        /// </summary>
        System.Windows.Media.ImageSource SelectCellImageSource { get; set; }
        /// <summary>
        /// Иконка ширины колонок
        /// </summary>
        System.Windows.Media.ImageSource ColumnWidthImageSource { get; set; }
        /// <summary>
        /// Иконка удаления импорта в свод
        /// </summary>
        System.Windows.Media.ImageSource DocumentEndingImageSource { get; set; }

        /// <summary>
        /// Иконка добавления раздела
        /// </summary>
        System.Windows.Media.ImageSource AddSectionsImageSource { get; set; }
        /// <summary>
        /// Иконка разделы
        /// </summary>
        System.Windows.Media.ImageSource SectionsImageSource { get; set; }
        /// <summary>
        /// Has no description. It sits beside the section icons and is separate from
        /// FolderImageSource and OpenFolderImageSource.
        /// </summary>
        System.Windows.Media.ImageSource BlockFolderImageSource { get; set; }
        /// <summary>
        /// Иконка обозначения сметчиков попавших в сметные листы
        /// </summary>
        System.Windows.Media.ImageSource AddToEstimteListsImageSource { get; set; }

        /// <summary>
        /// Иконка импорта
        /// </summary>
        System.Windows.Media.ImageSource ImportImageSource { get; set; }

        /// <summary>
        /// Иконка экспорта
        /// </summary>
        System.Windows.Media.ImageSource ExportImageSource { get; set; }

        /// <summary>
        /// Иконка кирпича
        /// </summary>
        System.Windows.Media.ImageSource BrickImageSource { get; set; }
        /// <summary>
        /// Иконка кирпича для таблицы
        /// </summary>
        System.Windows.Media.ImageSource BrickInTableImageSource { get; set; }
        /// <summary>
        /// Иконка материала
        /// </summary>
        System.Windows.Media.ImageSource MaterialImageSource { get; set; }
        /// <summary>
        /// Иконка материала для таблицы
        /// </summary>
        System.Windows.Media.ImageSource MaterialInTableImageSource { get; set; }
        /// <summary>
        /// Иконка Машин и механизмов
        /// </summary>
        System.Windows.Media.ImageSource CarsImageSource { get; set; }
        /// <summary>
        /// Иконка Машин и механизмов для таблицы
        /// </summary>
        System.Windows.Media.ImageSource CarsInTableImageSource { get; set; }
        /// <summary>
        /// Иконка материала зависимого ресурса
        /// </summary>
        System.Windows.Media.ImageSource MaterialBasicImageSource { get; set; }
        /// <summary>
        /// Иконка материала зависимого ресурса для таблицы
        /// </summary>
        System.Windows.Media.ImageSource MaterialBasicInTableImageSource { get; set; }
        /// <summary>
        /// Иконка материала свободного ресурса для таблицы
        /// </summary>
        System.Windows.Media.ImageSource MaterialFreestandingInTableImageSource { get; set; }
        /// <summary>
        /// Иконка mt, ms
        /// </summary>
        System.Windows.Media.ImageSource CarsBasicImageSource { get; set; }
        /// <summary>
        /// Иконка mt, ms для таблицы
        /// </summary>
        System.Windows.Media.ImageSource CarsBasicInTableImageSource { get; set; }
        /// <summary>
        /// Иконка mt, ms для таблицы
        /// </summary>
        System.Windows.Media.ImageSource CarsFreestandingInTableImageSource { get; set; }
        /// <summary>
        /// Иконка З/плата
        /// </summary>
        System.Windows.Media.ImageSource MoneyImageSource { get; set; }
        /// <summary>
        /// Иконка З/плата для таблицы
        /// </summary>
        System.Windows.Media.ImageSource MoneyInTableImageSource { get; set; }
        /// <summary>
        /// Иконка Работ.
        /// </summary>
        System.Windows.Media.ImageSource WorkImageSource { get; set; }
        /// <summary>
        /// Иконка Работ для таблицы.
        /// </summary>
        System.Windows.Media.ImageSource WorkInTableImageSource { get; set; }
        /// <summary>
        /// Иконка Word документа.
        /// </summary>
        System.Windows.Media.ImageSource WordDocumentImageSource { get; set; }
        /// <summary>
        /// Иконка excel документа.
        /// </summary>
        System.Windows.Media.ImageSource ExcelDocumentImageSource { get; set; }
        /// <summary>
        /// Иконка газетки.
        /// </summary>
        System.Windows.Media.ImageSource NewspaperImageSource { get; set; }
        /// <summary>
        /// Иконка Энергетики.
        /// </summary>
        System.Windows.Media.ImageSource EnergyImageSource { get; set; }
        /// <summary>
        /// Иконка StopEnergy.
        /// </summary>
        System.Windows.Media.ImageSource StopEnergyImageSource { get; set; }

        /// <summary>
        /// Иконка Индекса.                
        /// </summary>
        System.Windows.Media.ImageSource IndexImageSource { get; set; }
        /// <summary>
        /// Иконка Формулы.        
        /// </summary>
        System.Windows.Media.ImageSource FormulaImageSource { get; set; }

        /// <summary>
        /// Иконка индекса в строке таблицы.       
        /// </summary>
        System.Windows.Media.ImageSource IndexInTableImageSource { get; set; }
              
        /// <summary>
        /// Иконка ресурса
        /// </summary>
        System.Windows.Media.ImageSource ResourceImageSource { get; set; }
        /// <summary>
        ///  Копирование технологической карты (плохой штрих-код)
        /// </summary>
        System.Windows.Media.ImageSource BarcodeImageSource { get; set; }
        /// <summary>
        ///  Изменить % накладных расходов и прибыли
        /// </summary>
        System.Windows.Media.ImageSource PercentImageSource { get; set; }
        /// <summary>
        /// Иконка принять внешнюю цену (копирование)
        /// </summary>
        System.Windows.Media.ImageSource DuplicatePriceImageSource { get; set; }
        /// <summary>
        /// Иконка фиксировтать цену (закрытый замок)
        /// </summary>
        System.Windows.Media.ImageSource FixCostImageSource { get; set; }
        /// <summary>
        /// Иконка отменить фиксацию цены (открытый замок)
        /// </summary>
        System.Windows.Media.ImageSource UnFixCostImageSource { get; set; }

        /// <summary>
        /// Иконка фильтра в ресурсах
        /// </summary>
        System.Windows.Media.ImageSource SupportResourceFilterImageSource { get; set; }

        /// <summary>
        /// Has no description. It is a separate property from GoToReferenceArrowImageSource and
        /// GoToHomeImageSource.
        /// </summary>
        System.Windows.Media.ImageSource GoToSectionImageSource { get; set; }          
        /// <summary>
        /// Иконка Оборудования.
        /// </summary>
        System.Windows.Media.ImageSource EquipmentImageSource { get; set; }

        /// <summary>
        /// Иконка Оборудования для таблицы
        /// </summary>
        System.Windows.Media.ImageSource EquipmentInTableImageSource { get; set; }

        /// <summary>
        /// Иконка Стоимости оборудования для таблицы
        /// </summary>
        System.Windows.Media.ImageSource EquipmentFreestandingInTableImageSource { get; set; }

        /// <summary>
        /// Иконка Сумм для таблиц (буква N)
        /// </summary>
        System.Windows.Media.ImageSource SummImageSource { get; set; }
        /// <summary>
        /// Иконка Суммы для таблицы
        /// </summary>
        System.Windows.Media.ImageSource SummInTableImageSource { get; set; }
        /// <summary>
        /// Иконка Текста для таблиц
        /// </summary>
        System.Windows.Media.ImageSource TextImageSource { get; set; }
         
        /// <summary>
        /// Иконка добавить смета и энергетику
        /// </summary>
        System.Windows.Media.ImageSource AddToEstimateImageSource { get; set; }

        /// <summary>
        /// Used as named; binding paths must match this spelling exactly.
        /// </summary>
        System.Windows.Media.ImageSource RecalcResteImageSource { get; set; }

        /// <summary>
        /// Separate from AddToEstimateImageSource above, whose description covers both estimate and
        /// energy, and from EnergyImageSource.
        /// </summary>
        System.Windows.Media.ImageSource AddEnergyImageSource { get; set; }

        #region Назначение свободных ресурсов 

        /// <summary>
        /// Показать все ресурсы 
        /// </summary>
        System.Windows.Media.ImageSource ShowAllResourcesImageSource { get; set; }

        /// <summary>
        /// Применить 
        /// </summary>
        System.Windows.Media.ImageSource ApplyImageSource { get; set; }
        /// <summary>
        /// Заменяемый рессурс 
        /// </summary>
        System.Windows.Media.ImageSource ReplacedResourceImageSource { get; set; }
        /// <summary>
        /// Заменяющий рессурс 
        /// </summary>
        System.Windows.Media.ImageSource ReplacingResourceImageSource { get; set; }

        #endregion

        #region ArosForms.LocalEstimates.LocalEstimateWindow.CalculateSettingsForms.CalculationSettingsForm
        /// <summary>
        /// Иконка календаря 
        /// </summary>
        System.Windows.Media.ImageSource CalendarImageSource { get; set; }
        /// <summary>
        /// Иконка двери
        /// </summary>
        System.Windows.Media.ImageSource DoorImageSource { get; set; }
        /// <summary>
        /// G1ImageSource to G9ImageSource are nine independent properties in the
        /// calculation-settings region. The contract fixes no order or relation among them.
        /// </summary>
        System.Windows.Media.ImageSource G1ImageSource { get; set; }
        System.Windows.Media.ImageSource G2ImageSource { get; set; }
        System.Windows.Media.ImageSource G3ImageSource { get; set; }
        System.Windows.Media.ImageSource G4ImageSource { get; set; }
        System.Windows.Media.ImageSource G5ImageSource { get; set; }
        System.Windows.Media.ImageSource G6ImageSource { get; set; }
        System.Windows.Media.ImageSource G7ImageSource { get; set; }
        System.Windows.Media.ImageSource G8ImageSource { get; set; }
        System.Windows.Media.ImageSource G9ImageSource { get; set; }
        #endregion

    }
}
