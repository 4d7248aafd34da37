/*
 * Holds one fixed set of default shortcuts. Each entry pairs a key or mouse action with modifier
 * keys and a description for one command. The static constructor builds every entry once, before
 * any property is first read, and the private setters keep them from being replaced from outside
 * afterwards. Callers read the static properties to find which gesture belongs to a command;
 * commands that share a key are told apart only by their modifiers.
 */
using System;
using System.Windows.Input;

namespace ElneBex
{
    /// <summary>
    /// Устанавливает значения по умолчанию для всех возможных сочетаний клавиш
    /// </summary>
    public static class KnownInputGestureInfos
    {
        /// <summary>
        /// Every one of these properties is assigned exactly once, in the static constructor, with
        /// a newly constructed object, so none is null when read.
        /// </summary>
        public static InputGestureInfo CreateItem { get; private set; }
        public static InputGestureInfo CreateFolder { get; private set; }
        public static InputGestureInfo Print { get; private set; }
        public static InputGestureInfo Find { get; private set; }
        public static InputGestureInfo Edit { get; private set; }
        public static InputGestureInfo Double { get; private set; }
        public static InputGestureInfo Delete { get; private set; }
        public static InputGestureInfo Undo { get; private set; }
        public static InputGestureInfo Redo { get; private set; }
        public static InputGestureInfo Copy { get; private set; }
        public static InputGestureInfo Paste { get; private set; }
        public static InputGestureInfo Refresh { get; private set; }
        public static InputGestureInfo MarkOne { get; private set; }
        public static InputGestureInfo MarkAll { get; private set; }
        public static InputGestureInfo UnMarkAll { get; private set; }
        public static InputGestureInfo MarkInvertAll { get; private set; }
        public static InputGestureInfo SaveItem { get; private set; }
        public static InputGestureInfo LoadItem { get; private set; }
        public static InputGestureInfo MarkCellInCompositeEstimate { get; private set; }
        public static InputGestureInfo AlgoritmsEstimate { get; private set; }
        public static InputGestureInfo AddToEstimate { get; private set; }
        public static InputGestureInfo BoldFont { get; private set; }
        public static InputGestureInfo SelectBase { get; private set; }
        public static InputGestureInfo MoveLineDown { get; private set; }
        public static InputGestureInfo MoveLineUp { get; private set; }
        public static InputGestureInfo CommentUnComment { get; private set; }
        public static InputGestureInfo FixUnFix { get; private set; }
        public static InputGestureInfo FixCostUnFixCost { get; private set; }
        public static InputGestureInfo GoToLetterR { get; private set; }
        public static InputGestureInfo GoToLetterE { get; private set; }
        public static InputGestureInfo GoToNormativeBase { get; private set; }
        public static InputGestureInfo GoToCodificatorBase { get; private set; }

        /// <summary>
        /// The runtime runs this once, on first access to any member of the class; if it threw,
        /// every later access would fail with a TypeInitializationException.
        /// </summary>
        static KnownInputGestureInfos()
        {
            // Ctrl+N and Ctrl+Shift+N share the N key, so the Shift modifier alone decides between
            // creating an item and creating a folder.
            CreateItem = new InputGestureInfo(Key.N, ModifierKeys.Control, "Создать элемент");
            CreateFolder = new InputGestureInfo(Key.N, ModifierKeys.Control | ModifierKeys.Shift, "Создать папку");
            Print = new InputGestureInfo(Key.P, ModifierKeys.Control, "Печатать объект");
            Find = new InputGestureInfo(Key.F, ModifierKeys.Control, "Поиск");
            Edit = new InputGestureInfo(Key.R, ModifierKeys.Control, "Редактировать");
            Double = new InputGestureInfo(Key.D, ModifierKeys.Control, "Дублировать");
            // ModifierKeys.None makes the bare key the whole gesture; Delete, F5, Space, Insert,
            // F3 and F4 are set up this way.
            Delete = new InputGestureInfo(Key.Delete, ModifierKeys.None, "Удалить");
            Undo = new InputGestureInfo(Key.Z, ModifierKeys.Control, "Отменить");
            Redo = new InputGestureInfo(Key.Y, ModifierKeys.Control, "Повторить");
            Refresh = new InputGestureInfo(Key.F5, ModifierKeys.None, "Обновить");
            MarkOne = new InputGestureInfo(Key.Space, ModifierKeys.None, "Отмечать/не отмечать");
            // Ctrl+A marks everything, while Alt+A below reuses the same key for
            // AlgoritmsEstimate. F, R and C are split the same way, each serving one Ctrl command
            // and one Alt command.
            MarkAll = new InputGestureInfo(Key.A, ModifierKeys.Control, "Отметить все");
            // Inverting uses Ctrl+Shift+I, while clearing the marks uses plain Ctrl+U.
            MarkInvertAll = new InputGestureInfo(Key.I, ModifierKeys.Control | ModifierKeys.Shift, "Инвертировать отметки");
            UnMarkAll = new InputGestureInfo(Key.U, ModifierKeys.Control, "Снять отметки со всех элементов");
            SaveItem = new InputGestureInfo(Key.S, ModifierKeys.Control, "Сохранить");
            LoadItem = new InputGestureInfo(Key.O, ModifierKeys.Control, "Загрузить");
            // This is the only mouse gesture: Alt plus a left click, which the description ties to
            // linking objects from different calculations. It uses the InputGestureInfo
            // constructor that takes a MouseAction instead of a Key.
            MarkCellInCompositeEstimate = new InputGestureInfo(MouseAction.LeftClick, ModifierKeys.Alt, "Привязать объекты с разных расчетов");
            AlgoritmsEstimate = new InputGestureInfo(Key.A, ModifierKeys.Alt, "Для алгоритмического расчета.");
            Copy = new InputGestureInfo(Key.C, ModifierKeys.Control, "Скопировать");
            Paste = new InputGestureInfo(Key.V, ModifierKeys.Control, "Вставить");
            AddToEstimate = new InputGestureInfo(Key.Insert, ModifierKeys.None, "Добавить выбранные объекты в сводный локальный сметный расчет");
            BoldFont = new InputGestureInfo(Key.B, ModifierKeys.Control, "Выдиление строки/строк жирным");
            // Key.Return with Control means Ctrl+Enter opens the reference book.
            SelectBase = new InputGestureInfo(Key.Return, ModifierKeys.Control, "Вызов справочника");
            // Ctrl+Down and Ctrl+Up form a pair that moves the current row one step in either
            // direction.
            MoveLineDown = new InputGestureInfo(Key.Down, ModifierKeys.Control, "Перемещение строки вниз");
            MoveLineUp = new InputGestureInfo(Key.Up, ModifierKeys.Control, "Перемещение строки вверх");
            CommentUnComment = new InputGestureInfo(Key.K, ModifierKeys.Alt, "Комментировать/раскомментировать");
            // Alt+F toggles fixing and differs from Ctrl+F (Find) only by its modifier. Alt+C on
            // the next line does the same against Ctrl+C (Copy).
            FixUnFix = new InputGestureInfo(Key.F, ModifierKeys.Alt, "Зафиксировать/расфиксировать");
            FixCostUnFixCost = new InputGestureInfo(Key.C, ModifierKeys.Alt, "Зафиксировать/расфиксировать стоимость");
            // Alt+R and Alt+E jump to a section or to a local calculation; Ctrl+R is already taken
            // by Edit.
            GoToLetterR = new InputGestureInfo(Key.R, ModifierKeys.Alt, "Перейти к разделу");
            GoToLetterE = new InputGestureInfo(Key.E, ModifierKeys.Alt, "Перейти к локальному расчету");
            // F3 and F4 open the normative and codificator reference books directly, without
            // modifiers.
            GoToNormativeBase = new InputGestureInfo(Key.F3, ModifierKeys.None, "Перейти к справочнику нормативов");
            GoToCodificatorBase = new InputGestureInfo(Key.F4, ModifierKeys.None, "Перейти к справочнику кодификаторов");
        }
    }
}
