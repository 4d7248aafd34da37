/*
 * Persists named, typed settings in one XML file, with one child element per setting under a
 * Config root. Each setting object registers itself by name with its owning IniFile when
 * constructed, and at once reads its stored element from the file. It keeps its default when the
 * file, the element or a matching enum name is missing. Assigning through Value rewrites the whole
 * file from every registered setting, skipping those that are not mandatory and are null or equal
 * to their default. Nothing touches the disk until the first setting is created or Save is called,
 * and text settings can pass through DaSecurity.Extended routines on the way out and back in.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace FenroTro.DaConfig
{
    /// <summary>
    /// Класс конфигурационного файла.
    /// </summary>
    public class IniFile
    {
        #region поля и константы

        /// <summary>
        /// Коллекция всех конфигурационных значений.
        /// </summary>
        private readonly Dictionary<string, __AbstractConfigItem> values = new Dictionary<string, __AbstractConfigItem>();
        /// <summary>
        /// Константы формата xml-файла.
        /// </summary>
        internal abstract class XmlConst
        {
            /// <summary>
            /// Тег вектора строк.
            /// </summary>
            internal const string xmlItem = "Item";
            /// <summary>
            /// Корневой тег конфигурационного файла.
            /// </summary>
            internal const string xmlConfig = "Config";
        }
        /// <summary>
        /// Список возможных типов конфигурационного параметра.
        /// </summary>
        internal enum ConfigType
        {
            /// <summary>
            /// Selects the branch taken in both SaveItem and LoadValue, so every member needs a
            /// case in both switches; a member missing from one of them would fall through silently
            /// there, writing nothing or leaving the default in place.
            /// </summary>
            Byte,
            Int32,
            UInt32,
            Double,
            /// <summary>
            /// Enum settings are stored as member names rather than numbers, and read back by a
            /// name comparison that ignores case.
            /// </summary>
            Enum,
            Boolean,
            String,
            /// <summary>
            /// A queue of strings, stored as numbered Item children of the setting's own element.
            /// </summary>
            QueueStrings
        }
        /// <summary>
        /// Имя файла конфигурации.
        /// </summary>
        private string file = String.Empty;

        #endregion

        #region конструкторы

        /// <summary>
        /// Конструктор по умолчанию. 
        /// Конфигурационный файл имеет то же имя что и исполняемый, но расширение .config
        /// и находится в папке C:\Documents and Settings\[user]\Application Data\[application_name]\
        /// </summary>
        public IniFile()
        {
            // The executable's full path is passed through DaFile.Extension.Change with an empty
            // extension; the directory part is only removed by the next step.
            String currentApp = DaFile.Extension.Change(Application.ExecutablePath, String.Empty);
            // FileInfo.Name keeps only the final path segment, so where the executable lives plays
            // no part; this one name is used both for the per-user folder and for the file.
            currentApp = new FileInfo(currentApp).Name;
            // SpecialFolder.ApplicationData is the roaming application data folder of the current
            // Windows user, so each user gets a separate settings file.
            String currentAppData = DaFile.Directory.Concatenate(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), currentApp);
            // Called on the folder before the path is stored, since Save later writes the file
            // inside it and XmlTextWriter does not create missing folders.
            DaFile.Directory.Check(currentAppData);
            // E.g. a name Tool gives the file Tool.config inside the Tool folder.
            this.Init(DaFile.Directory.Concatenate(currentAppData, currentApp + ".config"));
        }
        /// <summary>
        /// Производит инициализацию объекта типа <see cref="IniFile"/> путем заданного файла конфигурации
        /// </summary>
        /// <param name="file">Имя файла конфигураци</param>
        public IniFile(String file)
        {
            // The path is taken as given, without any check; a missing file just leaves every
            // setting at its default, and a missing folder shows up only when Save first writes.
            this.Init(file);
        }
        /// <summary>
        /// Вызывается конструкторами и производит инициализацию объекта типа <see cref="IniFile"/>
        /// </summary>
        /// <param name="file">Имя файла конфигураци</param>
        private void Init(String file)
        {
            // Only records the path; no reading happens here, because each setting reads its own
            // element when it is constructed.
            this.file = file;
        }

        #endregion

        #region свойства

        /// <summary>
        /// Имя файла конфигурации.
        /// </summary>
        public String File
        {
            get
            {
                // There is no setter, so one IniFile always reads from and writes to the same
                // file.
                return this.file;
            }
        }

        #endregion
        #region методы

        #region сохранение

        /// <summary>
        /// Сохранить конфигурацию в файл.
        /// Вызывается автоматически при изменении любого параметра конфигурации.
        /// </summary>
        public void Save()
        {
            // Rewrites the whole file from the in-memory values each time; nothing from the
            // existing file is merged, so an element whose setting has not been constructed in
            // this run is dropped on the next save.
            XmlTextWriter writer = null;
            try
            {
                // The file is created or overwritten here, so its old content is gone once this
                // line succeeds; if the folder is missing or the file is locked the exception
                // reaches the caller, which after an assignment to Value is that property setter.
                writer = new XmlTextWriter(this.file, System.Text.Encoding.UTF8);
                // Indentation only keeps the file readable for hand editing.
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                // Load looks values up under exactly this root name, so changing it would make
                // existing files yield only defaults.
                writer.WriteStartElement(XmlConst.xmlConfig);
                // Dictionary keys are unique, so each name is written at most once, holding
                // whichever item was registered under it last.
                foreach (String name in this.values.Keys)
                {
                    __AbstractConfigItem item = this.values[name];
                    // сохраняем не заполненные значения только в том случае когда они обязательны для сохранения
                    if (item.__value != null && !item.__value.Equals(item.Default) || item.Mandatory)
                    {
                        // && binds tighter than ||, so the test is (value not null and not equal
                        // to the default) or mandatory. E.g. an IntConfigItem with default 5 is
                        // skipped while its value is 5, written at 7, and always written if
                        // mandatory. Equals on boxed numbers compares values, but for a Queue it
                        // compares references, so a queue is written only if mandatory or if Value
                        // holds a different Queue object than the default.
                        this.SaveItem(writer, name, item);
                    }
                }
                writer.WriteEndElement();
                // Closes the Config root and the document.
                writer.WriteEndDocument();
            }
            finally
            {
                // Closing in finally releases the file handle even when writing throws, so later
                // Save or Load calls can open the file; the exception itself still propagates.
                if (writer != null)
                {
                    writer.Close();
                    writer = null;
                }
            }
        }
        /// <summary>
        /// Сохранить конфигурацию в файл.
        /// </summary>
        /// <param name="writer">Указатель на поток записи.</param>
        /// <param name="name">Наименование записи в файле.</param>
        /// <param name="item">Указатель на значениеб подлежащее сохранению.</param>
        private void SaveItem(XmlTextWriter writer, String name, __AbstractConfigItem item)
        {
            // Each case casts item to the concrete class matching its Type; every public item
            // class passes its own ConfigType to the base constructor, so these casts match.
            switch (item.Type)
            {
                case ConfigType.Byte:
                    {
                        // XmlConvert writes culture-independent text, so the file reads back the
                        // same whatever the user's regional settings; LoadValue uses the matching
                        // XmlConvert parser for each type.
                        writer.WriteElementString(name, XmlConvert.ToString(((ByteConfigItem)item).Value));
                        break;
                    }
                case ConfigType.Int32:
                    {
                        writer.WriteElementString(name, XmlConvert.ToString(((IntConfigItem)item).Value));
                        break;
                    }
                case ConfigType.UInt32:
                    {
                        writer.WriteElementString(name, XmlConvert.ToString(((UIntConfigItem)item).Value));
                        break;
                    }
                case ConfigType.Double:
                    {
                        // XmlConvert writes a double in a form that parses back to the same value,
                        // with a dot whatever the locale, and writes infinities and NaN as INF,
                        // -INF and NaN.
                        writer.WriteElementString(name, XmlConvert.ToString(((DoubleConfigItem)item).Value));
                        break;
                    }
                case ConfigType.Enum:
                    {
                        // The G format writes the member name, e.g. Mode.Slow becomes Slow; a
                        // value with no defined name is written as its number, and a Flags
                        // combination as comma-separated names.
                        writer.WriteElementString(name, Enum.Format(item.__value.GetType(), item.__value, "G"));
                        break;
                    }
                case ConfigType.Boolean:
                    {
                        // Written as true or false.
                        writer.WriteElementString(name, XmlConvert.ToString(((BooleanConfigItem)item).Value));
                        break;
                    }
                case ConfigType.String:
                    {
                        // s is a local copy of the reference, so the ref call below changes only
                        // the local and never the value held in memory.
                        String s = ((StringConfigItem)item).Value;
                        writer.WriteStartElement(name);
                        if (item.Encrypt)
                        {
                            // The text is replaced in place through the ref parameter before
                            // writing; Value keeps returning the untransformed text.
                            DaSecurity.Extended.EncodeStringStrRus(ref s, true);
                            // EncodeName replaces every character not allowed in an XML name with
                            // an _xHHHH_ escape, e.g. a space becomes _x0020_; LoadValue undoes it
                            // with DecodeName before the reverse DaSecurity call.
                            writer.WriteString(XmlConvert.EncodeName(s));
                        }
                        else
                        {
                            // A CDATA section lets characters such as < and & through without
                            // escaping; a value containing ]]> cannot be written this way and
                            // makes WriteCData throw.
                            writer.WriteCData(s);
                        }
                        writer.WriteEndElement();
                        break;
                    }
                case ConfigType.QueueStrings:
                    {
                        // Entries are saved in the queue's enumeration order, oldest first, e.g. a
                        // queue holding a then b becomes child Item0 with text a followed by child
                        // Item1 with text b.
                        writer.WriteStartElement(name);
                        Queue<String> queue = ((QueueConfigItem)item).Value;
                        int i = 0;
                        foreach (String s in queue)
                        {
                            // The index only makes the child names distinct; loading ignores it
                            // and relies on document order.
                            writer.WriteStartElement(XmlConst.xmlItem + i);
                            // As with plain strings, an entry containing ]]> makes the write
                            // throw.
                            writer.WriteCData(s);
                            writer.WriteEndElement();
                            i++;
                        }
                        writer.WriteEndElement();
                        break;
                    }
            }
        }

        #endregion	

        #region загрузка

        /// <summary>
        /// Загрузить элемент конфигурации
        /// </summary>
        /// <param name="name">Наименование элемента</param>
        /// <param name="item">Элемент конфигурации</param>
        internal void Load(String name, __AbstractConfigItem item)
        {
            // A missing file is the normal first-run case and leaves the item at its default; each
            // call opens and parses the file again, so constructing n settings parses it n times.
            if (System.IO.File.Exists(this.file))
            {
                XPathNavigator navigator = null;
                try
                {
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // With DTDs prohibited and no resolver, a DOCTYPE makes parsing fail instead
                    // of pulling in outside content; that failure is caught below like any other.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    using (XmlReader xmlReader = XmlReader.Create(this.file, settings))
                    {
                        // XPathDocument reads the whole file into memory and the reader is
                        // disposed right after, so the file is not held open while values are
                        // converted.
                        XPathDocument doc = new XPathDocument(xmlReader);
                        navigator = doc.CreateNavigator();
                    }
                }
                catch
                {
                }
                // navigator stays null when the file is malformed, locked or carries a DOCTYPE,
                // because the empty catch swallows the error and the item keeps its default. Only
                // parsing is guarded: a conversion error in LoadValue is not caught.
                if (navigator != null)
                {
                    // The name is used directly as an XPath step, so it must be a valid XML name
                    // for both this query and the writer; e.g. name Width gives /Config/Width.
                    String path = "/" + XmlConst.xmlConfig + "/" + name;
                    XPathNodeIterator target = navigator.Select(path);
                    // If the file holds the same element twice, only the first is used; no match
                    // leaves the default.
                    if (target.MoveNext())
                    {
                        // LoadValue sets the field __value directly instead of going through
                        // Value, so loading never triggers a save.
                        this.LoadValue(target.Current, item);
                    }
                }
            }
        }
        /// <summary>
        /// Загрузить значение элемента конфигурации
        /// </summary>
        /// <param name="reader">'Читатель' текущего элемента</param>
        /// <param name="item">Элемент конфигурации</param>
        private void LoadValue(XPathNavigator reader, __AbstractConfigItem item)
        {
            // An element's Value is its concatenated text content, CDATA included; this is what
            // the scalar cases parse.
            String value = reader.Value;
            switch (item.Type)
            {
                // The XmlConvert parsers throw FormatException or OverflowException on bad text,
                // e.g. 300 for a Byte, and nothing here or in Load catches it, so the exception
                // leaves the item's constructor.
                case ConfigType.Byte:
                    {
                        item.__value = XmlConvert.ToByte(value);
                        break;
                    }
                case ConfigType.Int32:
                    {
                        item.__value = XmlConvert.ToInt32(value);
                        break;
                    }
                case ConfigType.UInt32:
                    {
                        item.__value = XmlConvert.ToUInt32(value);
                        break;
                    }
                case ConfigType.Double:
                    {
                        // Accepts the forms Save writes, including INF, -INF and NaN.
                        item.__value = XmlConvert.ToDouble(value);
                        break;
                    }
                case ConfigType.Enum:
                    {
                        // The enum type comes from the default, so T of EnumConfigItem must be an
                        // enum type; otherwise Enum.GetValues throws ArgumentException once a
                        // stored element is found.
                        Type t = item.Default.GetType();
                        Array arr = Enum.GetValues(t);
                        int count = arr.Length;
                        if (count > 0)
                        {
                            int i = 0;
                            Boolean check = false;
                            // Both sides are upper-cased, so the match ignores case: e.g. stored
                            // slow matches member Slow.
                            String textValue = value.ToUpper();
                            // Stops at the first matching member; if none matches, __value keeps
                            // the default. A stored number or a comma-separated Flags combination
                            // never equals a single member's name, so such values also fall back
                            // to the default.
                            while (i < count && !check)
                            {
                                Object val = arr.GetValue(i);
                                check = Enum.Format(t, val, "G").ToUpper().Equals(textValue);
                                if (check)
                                {
                                    item.__value = val;
                                }
                                i++;
                            }
                        }
                        break;
                    }
                case ConfigType.Boolean:
                    {
                        // XmlConvert.ToBoolean accepts true, false, 1 and 0, with surrounding
                        // whitespace; anything else throws.
                        item.__value = XmlConvert.ToBoolean(value);
                        break;
                    }
                case ConfigType.String:
                    {
                        String val = value;
                        // The order is the reverse of SaveItem: the name escaping is undone first,
                        // then the DaSecurity call is applied to the result.
                        if (item.Encrypt)
                        {
                            val = XmlConvert.DecodeName(val);
                            DaSecurity.Extended.DecodeStringStrRus(ref val, true);
                            item.__value = val;
                        }
                        else
                        {
                            // Written raw as CDATA, so read back as it stands.
                            item.__value = val;
                        }
                        break;
                    }
                case ConfigType.QueueStrings:
                    {
                        // The stored entries replace the default in a Queue of their own, so Save
                        // no longer takes the loaded queue for the default and drops it.
                        item.__value = new Queue<String>();
                        Boolean cmp = reader.MoveToFirstChild();
                        while (cmp)
                        {
                            // Any child whose name starts with Item is taken, whatever follows, so
                            // the resulting order comes from the document and not from the number
                            // in the name.
                            if (reader.Name.IndexOf(XmlConst.xmlItem) == 0)
                            {
                                ((Queue<String>)item.__value).Enqueue(reader.Value);
                            }
                            // MoveToNext moves among siblings only, so content nested inside an
                            // Item child is never visited as a separate entry.
                            cmp = reader.MoveToNext();
                        }
                        break;
                    }
            }
        }

        #endregion

        #endregion

        #region подсобные классы

        /// <summary>
        /// Неконтроллируемая основа класса конфигурационных параметров.
        /// Ничего не знает про типы, все параметры хранит как object.
        /// </summary>
        public abstract class __AbstractConfigItem
        {
            /// <summary>
            /// Указатель на экземпляр <see cref="IniFile"/>.
            /// </summary>
            private readonly IniFile owner;
            /// <summary>
            /// Значение конфигурации по умолчанию.
            /// </summary>
            private readonly Object _default;
            /// <summary>
            /// Непосредственное значение конфигурационного параметра.
            /// </summary>
            internal Object __value;
            /// <summary>
            /// Обязательно ли будет сохранен параметр в конфигурационном файле.
            /// </summary>
            private readonly Boolean mandatory;
            /// <summary>
            /// Возвращает значение, указывающее необходимость шифрования значения конфигурационного параметра типа <see cref="T:System.String"/>.
            /// </summary>
            private readonly Boolean encrypt;
            /// <summary>
            /// Тип конфигурационного параметра
            /// </summary>
            private readonly ConfigType type = ConfigType.String;
            /// <summary>
            /// Конструктор установки типа значений в параметра.
            /// </summary>
            /// <param name="owner">Хранилище конфигурационных параметров</param>
            /// <param name="name">Имя конфигурационного параметра</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="type">Тип конфигурационного параметра</param>
            /// <param name="mandatory">Обязательно ли сохранить параметр в конфигурационном файле</param>
            /// <param name="encrypt">Обязательно ли шифровать значение</param>
            internal __AbstractConfigItem(IniFile owner, String name, Object _default, ConfigType type, Boolean mandatory, Boolean encrypt)
            {
                this.owner = owner;
                this._default = _default;
                // __value starts as the default so that an absent element, file or enum name
                // leaves it there; all fields are set before Load runs, because Load reads Type,
                // Encrypt and Default from this object.
                __value = _default;
                this.type = type;
                this.mandatory = mandatory;
                this.encrypt = encrypt;
                // A null owner gives a detached item: it is never registered, loaded or saved, and
                // Value works purely in memory.
                if (owner != null)
                {
                    // The indexer replaces any item already registered under this name, so only
                    // the latest one with that name is saved.
                    owner.values[name] = this;
                    // The stored value is read only here, at construction; later hand edits to the
                    // file are not seen by this object.
                    owner.Load(name, this);
                }
            }
            /// <summary>
            /// Вызывается автоматически при изменении любого параметра конфигурации
            /// и вызывает метод <see cref="IniFile.Save"/>
            /// </summary>
            private void Save()
            {
                // A detached item has nothing to write.
                if (this.owner != null)
                {
                    // Writes every registered item, not just this one.
                    this.owner.Save();
                }
            }
            /// <summary>
            /// Защищенное значение конфигурации <see cref="__value" /> указывающее на последнее установленное значение.
            /// </summary>
            protected Object __Value
            {
                get
                {
                    return __value;
                }
                set
                {
                    // This compares object references: each assignment of a number, Boolean or
                    // enum boxes a new object, so even an equal value counts as a change and
                    // rewrites the file. Only assigning the very same reference again is skipped.
                    // Changing a Queue held in Value, e.g. by Enqueue, never calls this setter and
                    // so never saves.
                    if (this.__value != value)
                    {
                        // The field is updated before saving so that Save writes the new value; if
                        // Save throws, the new value still stays in memory.
                        this.__value = value;
                        this.Save();
                    }
                }
            }
            /// <summary>
            /// Возвращает значение, указывающее необходимость шифрования значения конфигурационного параметра типа <see cref="T:System.String"/>.
            /// </summary>
            internal Boolean Encrypt
            {
                get
                {
                    // Set only at construction; only StringConfigItem can pass true, and only the
                    // String cases of SaveItem and LoadValue read it.
                    return this.encrypt;
                }
            }
            /// <summary>
            /// Возвращает значение, указывающее необходимость обязательного сохранения значения конфигурационного параметра.
            /// </summary>
            internal Boolean Mandatory
            {
                get
                {
                    // Lets Save write the item even when its value is null or equal to its
                    // default.
                    return this.mandatory;
                }
            }
            /// <summary>
            /// Возвращает тип конфигурационного параметра.
            /// </summary>
            internal ConfigType Type
            {
                get
                {
                    // The field initializer String is always replaced by the constructor argument.
                    return type;
                }
            }
            /// <summary>
            /// Возвращает значение по умолчанию конфигурационного параметра.
            /// </summary>
            internal Object Default
            {
                get
                {
                    // Kept apart from __value so Save can tell whether the current value differs
                    // from it, and so LoadValue can take the enum type from it.
                    return _default;
                }
            }
        }
        /// <summary>
        /// Обобщенная контроллируемая основа для классов конфигурационных параметров.
        /// Контроллирует явные параметры за счет <see cref="__AbstractConfigItem" />.
        /// </summary>
        /// <typeparam name="T">Тип конфигурационного значения</typeparam>
        public abstract class _AbstractConfigItem<T> : __AbstractConfigItem
        {
            /// <summary>
            /// Конструктор установки типа значений в параметра <see cref="_AbstractConfigItem&lt;T&gt;" />.
            /// </summary>
            /// <param name="owner">Хранилище конфигурационных параметров</param>
            /// <param name="name">Имя конфигурационного параметра</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="type">Тип конфигурационного параметра</param>
            /// <param name="mandatory">Обязательно ли сохранить параметр в конфигурационном файле</param>
            /// <param name="encrypt">Обязательно ли шифровать значение</param>
            internal _AbstractConfigItem(IniFile owner, String name, T _default, ConfigType type, Boolean mandatory, Boolean encrypt)
                : base(owner, name, _default, type, mandatory, encrypt)
            {
            }
            /// <summary>
            /// Возвращает или устанавливает значение конфигурационного параметра <see cref="P:_AbstractConfigItem&lt;T&gt;.Value" />.
            /// </summary>
            public T Value
            {
                set
                {
                    // Goes through __Value so that an assignment can trigger a save of the whole
                    // file.
                    base.__Value = value;
                }
                get
                {
                    // Through the public classes, __value only ever holds a T, either given by the
                    // caller or produced by the LoadValue case that matches the item's ConfigType,
                    // so this cast matches.
                    return (T)base.__Value;
                }
            }

        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа byte.
        /// </summary>
        public class ByteConfigItem : _AbstractConfigItem<Byte>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public ByteConfigItem(IniFile owner, String name, Byte _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public ByteConfigItem(IniFile owner, String name, Byte _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.Byte, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа int.
        /// </summary>
        public class IntConfigItem : _AbstractConfigItem<Int32>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public IntConfigItem(IniFile owner, String name, Int32 _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public IntConfigItem(IniFile owner, String name, Int32 _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.Int32, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа unsigned int.
        /// </summary>
        public class UIntConfigItem : _AbstractConfigItem<UInt32>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public UIntConfigItem(IniFile owner, String name, UInt32 _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public UIntConfigItem(IniFile owner, String name, UInt32 _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.UInt32, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа double.
        /// </summary>
        public class DoubleConfigItem : _AbstractConfigItem<Double>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной)
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public DoubleConfigItem(IniFile owner, String name, Double _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public DoubleConfigItem(IniFile owner, String name, Double _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.Double, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа enum.
        /// Биты перечисления будут записываться в файл конфигурации в обычном текстовом формате.
        /// </summary>
        public class EnumConfigItem<T> : _AbstractConfigItem<T>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public EnumConfigItem(IniFile owner, String name, T _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public EnumConfigItem(IniFile owner, String name, T _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.Enum, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа Boolean.
        /// </summary>
        public class BooleanConfigItem : _AbstractConfigItem<Boolean>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public BooleanConfigItem(IniFile owner, String name, Boolean _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public BooleanConfigItem(IniFile owner, String name, Boolean _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.Boolean, mandatory, false)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа string.
        /// </summary>
        public class StringConfigItem : _AbstractConfigItem<String>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public StringConfigItem(IniFile owner, String name, String _default)
                : this(owner, name, _default, false, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            /// <param name="encrypt">
            /// <para>Обычно строки сохраняются в открытом виде, что позволяет просто их изменять при необходимости. В конструкторе существует возможность задавать нужно ли шифровать параметр.</para>
            /// <para>Если параметр не шифруется - то можно задать любую текстовую строку. Если параметр будет зашифрован - то его нельзя будет будет задать вручную, тогда будет использоваться непосредственно метод 'Save'.</para>
            /// </param>
            public StringConfigItem(IniFile owner, String name, String _default, Boolean mandatory, Boolean encrypt)
                : base(owner, name, _default, ConfigType.String, mandatory, encrypt)
            {
            }
        }
        /// <summary>
        /// Контролируемый конфигурационный параметр типа <see cref="T:System.Collections.Generic.Queue`1"/> .
        /// </summary>
        public class QueueConfigItem : _AbstractConfigItem<Queue<String>>
        {
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. Данные будут записанны в случае, если <paramref name="mandatory"/> = <see langword="true" /> или <paramref name="_default" /> != <paramref name="_value" /> (<paramref name="_value" /> задается переменной).
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            public QueueConfigItem(IniFile owner, String name, Queue<String> _default)
                : this(owner, name, _default, false)
            {
            }
            /// <summary>
            /// Используется для сохранения переменных в конфигурационном файле. 
            /// </summary>
            /// <param name="owner">Основной класс настроек</param>
            /// <param name="name">Имя переменной</param>
            /// <param name="_default">Значение по умолчанию</param>
            /// <param name="mandatory">
            /// <para>Конфигурационные параметры могут быть в одном из двух состояний: <see langword="false" /> или <see langword="true" />.</para>
            /// <para>В случае если конфигурационный параметр во время сохранения настроек будет находится в состоянии <see langword="false" /> (по умолчанию) - он буден выводиться только в случае если <paramref name="_value" /> != <paramref name="_default" />.</para>
            /// <para>Если значение конфигурационного параметра при сохранении будет находится в состоянии <see langword="true" /> (обязательный параметр) - он будет выводиться в том случае, если он задан, даже если <paramref name="_value" />  &lt;&gt; <paramref name="_default" />.</para>
            /// </param>
            public QueueConfigItem(IniFile owner, String name, Queue<String> _default, Boolean mandatory)
                : base(owner, name, _default, ConfigType.QueueStrings, mandatory, false)
            {
            }
        }

        #endregion
    }
}
