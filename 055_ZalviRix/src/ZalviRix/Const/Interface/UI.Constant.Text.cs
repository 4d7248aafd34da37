/*
 * Holds the Russian user-interface text of the estimating application as compile-time string
 * constants grouped in nested static classes. It covers message templates, file-dialog filter
 * parts, button and column captions, access-right names, and labels for the configurator's
 * database, group, user and lock pages. Nothing here runs; callers read the constants. Many
 * templates carry numbered placeholders to be filled with string.Format, and others begin with a
 * line break or end with a space so they can be joined onto another constant. Short fragments give
 * one noun in different grammatical cases to fill those placeholders, and the only mutable state
 * is a single static field with no initializer.
 */
namespace ZalviRix.Const.Interface
{
	/// <summary>
	/// Public, so its public constants reach other assemblies while internal ones stay inside this
	/// one. A const value is copied into the calling code at compile time, so changing the text of
	/// a public constant reaches another assembly only after that assembly is rebuilt.
	/// </summary>
	public static class UI
	{
		#region UI.mst...

		internal const string 	mstAccessError = 					/**/ "Ошибка доступа...";

		/// <summary>
		/// The three mstImportAnx texts share the same first line and a single {0} slot for the
		/// file name, and differ only in the description after it. mstImportErrorDescription adds a
		/// second slot {1} for a free-form description.
		/// </summary>
		internal const string 	mstImportAnxNotAnx = 				/**/ "Ошибка импорта файла {0}.\nОписание: Файл не является экспортным файлом программы АРОС-Лидер.";
		internal const string 	mstImportAnxNotHdrVersion = 		/**/ "Ошибка импорта файла {0}.\nОписание: Ваша версия программы устарела и не поддерживает импорт этого файла.";
		internal const string 	mstImportAnxNotType = 				/**/ "Ошибка импорта файла {0}.\nОписание: Файл не содержит данных запрашиваемого типа.";
		internal const string	mstImportErrorDescription = 		/**/ "Ошибка импорта файла {0}.\nОписание: {1}.\nОбратитесь к разработчику...";

		internal const string	mstError = 							/**/ "Ошибка: {0}";

		internal const string 	mstAw2kRbFileDescription = 			/**/ "Нормативный справочник (rb*.mdb)";

		internal const string	mstAuthorization = 					/**/ "Авторизация";

		internal const string	mstBufferCreating = 				/**/ "Создание буфера...";

		/// <summary>
		/// Starts with a line break and has no placeholder, so it is appended to another message
		/// rather than shown alone. For example, formatting mstDatabaseAlterError with a database
		/// name and appending this puts the error on one line and the question on the next.
		/// </summary>
		internal const string	mstContinue = 						/**/ "\nПродолжать?";
		/// <summary>
		/// {0} takes a bare number because the percent sign is already in the text: passing 40
		/// gives "...подготовлено на 40%.".
		/// </summary>
		internal const string	mstControlNotReady = 				/**/ "Элемент не готов к использованию.\nК настоящему моменту использование подготовлено на {0}%.";

		internal const string	mstCreateFileError = 				/**/ "Ошибка создания файла {0}";

		internal const string	mstDatabaseAlterError = 			/**/ "Ошибка при реконструкции базы данных {0}.";
		/// <summary>
		/// Takes two slots, database name then description, and already ends with its own question,
		/// so mstContinue is not appended to it as well. mstDatabaseCompactError below has a single
		/// slot that holds only the description.
		/// </summary>
		internal const string	mstDatabaseCompactErrorContinue = 	/**/ "Ошибка при сжатии базы данных {0}.\nОписание: {1}\nПродолжать?";
		internal const string	mstDatabaseCompactError = 			/**/ "Ошибка при сжатии базы данных.\nОписание: {0}";
		internal const string	mstDatabaseCompactSuccess = 		/**/ "Сжатие базы данных успешно завершено.";
		internal const string	mstDatabaseCompactEndWithErrors = 	/**/ "Сжатие базы данных завершено. В ходе выполнения были ошибки.";
		internal const string	mstDatabaseCreateError = 			/**/ "Ошибка при создании базы данных {0}.\nОписание: {1}";
		internal const string	mstDatabaseCreating = 				/**/ "Создание структуры базы данных.";
		internal const string	mstDatabaseNotConnected = 			/**/ "База данных не подключена. Рекомендуется выполнить конфигурацию системы.";
		internal const string	mstDatabaseOpenError = 				/**/ "Ошибка при подключении к базе данных {0}.\nОписание: {1}";
		internal const string	mstDatabaseOpenCanNot = 			/**/ "Не удалось открыть базу данных {0}";

		internal const string	mstDatabaseRbCheckError = 			/**/ "Ошибка при выборе нормативного справочника.\nОписание: {0}";
		internal const string	mstDatabaseRbEditError = 			/**/ "Ошибка при изменении заголовка нормативного справочника.\nОписание: {0}";
		/// <summary>
		/// Has no placeholder and names the «Главная» tab by its caption. If that caption changes,
		/// this text has to be edited by hand to match.
		/// </summary>
		internal const string	mstDatabaseRbInitError = 			/**/ "ВНИМАНИЕ!!!\nНормативный справочник не выбран.\nВыберите нормативную базу на вкладке «Главная».";
		internal const string	mstDatabaseRbNewError = 			/**/ "Ошибка при создании заголовка нормативного справочника.\nОписание: {0}";
		internal const string	mstDatabaseReadError = 				/**/ "Ошибка при чтении базы данных {0}.\nОписание: {1}";
		internal const string	mstDatabaseSaveError = 				/**/ "Ошибка при записи в базу данных {0}.\nОписание: {1}";

		/// <summary>
		/// Begins with two line breaks, which leave a blank line, and ends with a colon and space
		/// but no slot. The version value is concatenated after it, and the whole piece is appended
		/// after another message as a separate trailing paragraph.
		/// </summary>
		internal const string	mstDatabaseVersion = 				/**/ "\n\nВерсия базы данных: ";

		internal const string	mstDateUndefined = 					/**/ "Дата {0} не определена.";
		/// <summary>
		/// Unlike its neighbours, this is a writable static field with no initializer, so it holds
		/// null until something assigns it and readers must allow for null. It is not readonly, so
		/// any assignment is seen by every reader in the process.
		/// </summary>
		internal static string mstDateUndefined_Estimate;

		internal const string	mstDebugConstructorUnsupport = 		/**/ "Конструктор не поддерживается...";
		internal const string	mstDebugPropertyUnsupport = 		/**/ "Свойство не поддерживается...";

		/// <summary>
		/// mstDelete and mstDeleteError take the object description in {0}, and mstDeleteError also
		/// takes an error description in {1}.
		/// </summary>
		internal const string	mstDelete = 						/**/ "Удалить {0}?";
		internal const string	mstDeleteError = 					/**/ "Ошибка при удалении {0}.\nОписание: {1}";
		/// <summary>
		/// mstDeleteRecord takes a noun then a name. mstDeleteRecords takes a genitive plural noun
		/// then a count, which the *_Genitive_s constants fit: formatting it with
		/// mstRb_name_Genitive_s and 3 gives "Предпринимается попытка удалить следующее число
		/// нормативных справочников: 3." followed by the question line.
		/// </summary>
		internal const string	mstDeleteRecord = 					/**/ "Предпринимается попытка удалить {0} {1}.\nПродолжать?";
		internal const string	mstDeleteRecords = 					/**/ "Предпринимается попытка удалить следующее число {0}: {1}.\nПродолжать?";
		
		internal const string	mstDemoEstimateLoad = 				/**/ "Программа работает в ДЕМО-режиме, поэтому смета не может быть загружена!";
		/// <summary>
		/// Of the two demo-mode texts, only this one is public and so visible to other assemblies.
		/// </summary>
		public const string	mstDemoRecordLoad =							/**/ "Программа работает в ДЕМО-режиме: превышен лимит строк в смете.";

		internal const string	mstDocumentOpenCanNot = 			/**/ "Не удалось открыть документ {0}\nОписание: {1}";
		
		/// <summary>
		/// {0} sits inside escaped double quotes, so the estimate name appears quoted.
		/// mstEstimateReFormat and mstSectionReFormat follow the same pattern.
		/// </summary>
		internal const string	mstEstimateLoading = 				/**/ "Загрузка сметы \"{0}\"";
		internal const string	mstEstimateVersionLoadError = 		/**/ "Смета не может быть загружена, так как создана в более поздней версии АРОС-Лидер.\nРекомендуется обновить версию программы.";
		internal const string	mstEstimateReFormat = 				/**/ "Преобразование сметы \"{0}\"";

		internal const string	mstExport = 						/**/ "Экспорт {0}";
		/// <summary>
		/// These three captions are public. mstExport and mstImport take the same single {0} slot
		/// but stay internal.
		/// </summary>
		public const string	mstExportArps110 =							/**/ "Экспорт {0} в АРПС 1.10";
		public const string	mstImportArps110 =							/**/ "Импорт {0} из АРПС 1.10";
		public const string	mstExportGrand =							/**/ "Экспорт {0} в XML";

		internal const string	mstFileLoading = 					/**/ "Загрузка файла {0}";
		internal const string	mstFileSaving = 					/**/ "Запись файла {0}";
		internal const string	mstFileNotFound = 					/**/ "Файл не найден.";

		internal const string	mstFindComplete = 					/**/ "Поиск завершен.";
		
		internal const string	mstGroupUsersExist = 				/**/ "Удаление группы невозможно, так как она содержит пользователей.\nПредварительно очистите группу от пользователей.";

		internal const string	mstImport = 						/**/ "Импорт {0}";
		internal const string	mstImportAw2k = 					/**/ "Импорт файла АРОС-W";
		/// <summary>
		/// Its two slots fit the next two fragments: formatting with mstImportAw2kLoadRb1 and
		/// mstImportAw2kLoadRb2 gives "... нормативный справочник АРОС-W (rb*.mdb)".
		/// </summary>
		internal const string	mstImportAw2kLoad = 				/**/ "... {0} АРОС-W {1}";
		internal const string	mstImportAw2kLoadRb1 = 				/**/ "нормативный справочник";
		internal const string	mstImportAw2kLoadRb2 = 				/**/ "(rb*.mdb)";
		internal const string	mstImportRb = 						/**/ "... нормативные справочники";
		internal const string	mstImportCompleted = 				/**/ "Импорт завершен.";
		/// <summary>
		/// Worded as a yes/no question, whereas mstImportCompleted and mstImportSuccess only
		/// report.
		/// </summary>
		internal const string	mstImportCompleted_NeedPack = 		/**/ "Справочник успешно загружен. Выполнить сжатие базы данных?";
		internal const string	mstImportError = 					/**/ "Ошибка импорта файла {0}.\nОбратитесь к разработчику...";
		/// <summary>
		/// {0} appears five times and is the noun for the kind of item. {1} is the imported item's
		/// name and {2} the existing one's, so three arguments are required; string.Format throws
		/// FormatException if fewer are given. The text lists three answers, for a Yes/No/Cancel
		/// choice where No creates a new item.
		/// </summary>
		internal const string	mstImportIDExists_M = 				/**/ "ВНИМАНИЕ!!!\nИмпортируемый {0} \"{1}\" имеет тот же уникальный номер, что и уже существующий \"{2}\".\nЗаменить существующий {0}?\n\n    \"Да\" - заменить существующий {0},\n    \"Нет\" - создать новый {0},\n    \"Отмена\" - прекратить импорт.";
		/// <summary>
		/// Same three slots as the _M variant, but it lists only Yes and Cancel, so no answer keeps
		/// both items.
		/// </summary>
		internal const string	mstImportIDExists_N = 				/**/ "ВНИМАНИЕ!!!\nИмпортируемый {0} \"{1}\" имеет тот же уникальный номер, что и уже существующий \"{2}\".\nЗаменить существующий {0}?\n\n    \"Да\" - заменить существующий {0},\n    \"Отмена\" - прекратить импорт.";
		/// <summary>
		/// Has no placeholders, and here No stops the import instead of creating a new item as in
		/// the _M variant.
		/// </summary>
		internal const string	mstImportIDExists_Codificator = 	/**/ "ВНИМАНИЕ!!!\nИмпортируемый кодификатор имеет тот же уникальный номер, что и уже существующий.\nЗаменить кодификатор?\n\n    \"Да\" - заменить,\n    \"Нет\" - прекратить импорт.";
		public const string	mstImportSuccess =							/**/ "Импорт успешно завершен.";
		internal const string	mstImportWarning = 					/**/ "Импорт завершен.\nВНИМАНИЕ!!! В процессе импорта были обнаружены ошибки.\nПроверьте - возможны неточности.";

		/// <summary>
		/// {0} and {1} are the lower and upper bounds, and the wording includes both ends: 1 and 99
		/// give "целое число от 1 до 99".
		/// </summary>
		internal const string	mstInvalidInteger = 				/**/ "Необходимо ввести целое число от {0} до {1}.";
		internal const string	mstInvalidValue = 					/**/ "Введено ошибочное значение.";
		/// <summary>
		/// Begins with a line break so it can follow mstInvalidValue, which gives a two-line
		/// message that also says the previous value was restored.
		/// </summary>
		internal const string	mstInvalidValueWasReset = 			/**/ "\nПредыдущее значение было восстановлено.";

		/// <summary>
		/// Captions for the per-line element settings. The _Genitive forms are case variants meant
		/// to go into other templates.
		/// </summary>
		internal const string	mstLiConfig_Ending = 				/**/ "Лимитированные затраты";
		internal const string	mstLiConfig_Index = 				/**/ "Индексы";
		internal const string	mstLiConfig_Text = 					/**/ "Настройка построчных элементов";
		internal const string	mstLiEnding_Genitive = 				/**/ "построчных концовок";
		internal const string	mstLiIndex_Genitive = 				/**/ "индексов";
		/// <summary>
		/// Holds the same text as mstLiIndex_Genitive but is a separate constant, so editing one
		/// leaves the other unchanged.
		/// </summary>
		internal const string	mstLiIndex_GenitiveShort = 			/**/ "индексов";

		/// <summary>
		/// All three lock-refusal texts open with the same sentence. mstLockAlreadyKnown needs two
		/// slots, user name then computer name, while this one and mstLockAlreadyUnknown take none.
		/// </summary>
		internal const string	mstLockAlreadyBegin = 				/**/ "Невозможно открыть документ на редактирование. \nДокумент заблокирован";
		internal const string	mstLockAlreadyFormsClose = 			/**/ "Окна с открытым на редактирование этим документом будут закрыты.";
		internal const string	mstLockAlreadyKnown = 				/**/ "Невозможно открыть документ на редактирование. \nДокумент заблокирован пользователем {0} с компьютера {1}.";
		internal const string	mstLockAlreadyUnknown = 			/**/ "Невозможно открыть документ на редактирование. \nДокумент заблокирован...";
		internal const string	mstLockNoRecord = 					/**/ "Заблокированные документы отсутствуют.";
		internal const string	mstLockErrorNotLocked = 			/**/ "Документ не был открыт на редактирование...";
		internal const string	mstLockErrorUnlock = 				/**/ "Ошибка при разблокировании документа {0}.\nОписание: {1}";
		/// <summary>
		/// The single-document form takes the document in {0}. The plural form takes only a count
		/// and has no noun slot, unlike mstDeleteRecords.
		/// </summary>
		internal const string	mstLockUnlockRecord = 				/**/ "Предпринимается попытка разблокировать документ {0}.\nПродолжать?";
		internal const string	mstLockUnlockRecords = 				/**/ "Предпринимается попытка разблокировать следующее число документов: {0}.\nПродолжать?";

		internal const string	mstMissing = 						/**/ "отсутствует...";

		internal const string	mstMicrosoftWordOpenCanNot = 		/**/ "Не удалось открыть Microsoft Word.";

		/// <summary>
		/// The adjective "Новый" is fixed in masculine form and {0} appears in quotes after it.
		/// </summary>
		internal const string	mstNewHe = 							/**/ "Новый \"{0}\"";

		internal const string	mstNotSupport = 					/**/ "Операция не поддерживается.";

		internal const string	mstReFormat = 						/**/ "Преобразование формата...";

		internal const string	mstResourceEstimateRights = 		/**/ "Смета не может быть открыта из-за отсутствия прав на работу с ресурсным методом расчета смет.";
		
		internal const string	mstRestruct = 						/**/ "Реструктуризация\nбазы данных...";

		internal const string	mstSectionReFormat = 				/**/ "Преобразование раздела \"{0}\"";
		internal const string	mstSelectFileMdf = 					/**/ "Выберите файл отключенной базы данных Microsoft SQL Server";

		internal const string	mstStringEmpty = 					/**/ "Ввод пустой строки в данном месте недопустим.";
		/// <summary>
		/// Needs five arguments: subject, pronoun, noun in instrumental case, "other", then the
		/// noun again. The Login.Group fragments fit these slots: "Группа", "таким",
		/// "наименованием", "другое", "наименование" give "Группа с таким наименованием уже
		/// существует.\nПопробуйте ввести другое наименование.".
		/// </summary>
		internal const string	mstStringExists2 = 					/**/ "{0} с {1} {2} уже существует.\nПопробуйте ввести {3} {4}.";
		
		internal const string mstUndoError = 						/**/ "Невозможно выполнить операцию из-за произведенных в базе изменений...";

		/// <summary>
		/// Starts with the "|" that WinForms FileDialog.Filter uses between parts, then an
		/// all-files description and pattern, so it has to follow a complete description|pattern
		/// pair. The *FileDescription constants below hold only the description half, with the
		/// pattern shown in brackets for the user. A caller therefore still adds "|" and the
		/// pattern, as in mstAnsFileDescription + "|*.ans" + this suffix.
		/// </summary>
		internal const string mstFilterAllFilesSuffix = 			/**/ "|Все файлы (*.*)|*.*";
		internal const string mstAweFileDescription = 				/**/ "Файлы смет АРОС-W 2000 (*.awe)";
		internal const string mstMdfFileDescription = 				/**/ "Microsoft SQL Server Databases (*.mdf)";
		internal const string mstAnxFileDescription = 				/**/ "Экспортные файлы АРОС-Лидер (*.anx)";
		internal const string mstAnsFileDescription = 				/**/ "Файлы смет АРОС-Лидер (*.ans)";
		internal const string mstArpFileDescription = 				/**/ "Файлы АРПС 1.10 (*.arp,*.txt)";
		internal const string mstXmlFileDescription = 				/**/ "Файлы XML Документы (*.xml)";
		internal const string mstRtfFileDescription = 				/**/ "Текст в формате RTF (*.rtf)";
		internal const string mstDocFileDescription = 				/**/ "Документ MS Word (*.doc)";
		internal const string mstMhtFileDescription = 				/**/ "Веб-архив (*.mht)";
		internal const string mstAnlFileDescriptionE = 				/**/ "Файлы кодификаторов (*.anl)";
		internal const string mstAnlFileDescriptionI = 				/**/ "Файлы кодификаторов (*.aml,*.anl)";

		internal const string mstMicrosoftAccess = 					/**/ "Microsoft Access";
		internal const string mstMicrosoftSQLServer =				/**/ "Microsoft SQL Server";

		/// <summary>
		/// A fixed run of sixteen identical star characters, so its length is the same whatever
		/// actual password it stands for.
		/// </summary>
		internal const string maskPassword = "٭٭٭٭٭٭٭٭٭٭٭٭٭٭٭٭";
		internal const string mstPasswordCurrent = 					/**/ "Текущий пароль";
		internal const string mstPasswordNew = 						/**/ "Новый пароль";
		internal const string mstPasswordConfirm = 					/**/ "Подтверждение";
		/// <summary>
		/// {0} takes the field caption: with mstPasswordCurrent it reads "Текущий пароль введен
		/// неверно." followed by the retry line.
		/// </summary>
		internal const string mstPasswordNotValid = 				/**/ "{0} введен неверно.\nПопробуйте еще раз.";
		internal const string mstPasswordNotConfirm = 				/**/ "Подтверждение должно совпадать с новым паролем.";
		
		internal const string mstPasswordUserDialog = 				/**/ "Пароль для \"{0}\"";
		/// <summary>
		/// Public, unlike the other genitive plural fragments mstRb_name_Genitive_s and
		/// mstCodificator_name_Genitive_s, which fill the same kind of slot in mstDeleteRecords.
		/// </summary>
		public const string mstEstimate_name_Genitive_s = 				/**/ "смет";

		internal const string mstRb_Name = 							/**/ "Нормативный справочник";
		internal const string mstRb_LiIndex = 						/**/ "Построчные индексы";
		/// <summary>
		/// A two-line prompt ending in a colon, with no slot.
		/// </summary>
		internal const string mstRb_LiIndex_DateNeed = 				/**/ "Для импорта построчных индексов необходимо задать\nдату начала действия их схем:";
		/// <summary>
		/// Case forms of one noun, for filling template slots. Nominative and accusative hold
		/// identical text here but are separate constants, so each call site picks a case and an
		/// edit to one form leaves the others unchanged.
		/// </summary>
		internal const string mstRb_name = 							/**/ "нормативный справочник";
		internal const string mstRb_name_Accusative = 				/**/ "нормативный справочник";
		internal const string mstRb_name_Genitive = 				/**/ "нормативного справочника";
		internal const string mstRb_name_Genitive_s = 				/**/ "нормативных справочников";
		internal const string mstRb_root = 							/**/ "сборник";
		internal const string mstRb_root_Genitive = 				/**/ "сборника";
		internal const string mstRbDirNoRecord = 					/**/ "Нормативные справочники отсутствуют.";
		internal const string mstRZoneUndefined = 					/**/ "Зона не определена.";
		/// <summary>
		/// {0} takes the line code and appears in quotes.
		/// </summary>
		internal const string mstRbToEstimateCodificatorUnknownLine = 	/**/ "Строка с кодом \"{0}\" не может быть занесена в смету из кодификатора.";
		internal const string mstTP = 								/**/ "Техническая часть";
		internal const string mstTP_Genitive = 						/**/ "технической части";

		internal const string mstCodificator_name_Genitive_s = 		/**/ "кодификаторов";

		/// <summary>
		/// Ends with a space so text can be appended directly. mstDeleteRecord and
		/// mstLockUnlockRecord spell the same words out literally instead of using this constant,
		/// so changing it does not change them.
		/// </summary>
		internal const string mstTryPre = 							/**/ "Предпринимается попытка ";

		internal const string mstKeyNotExist = 						/**/ "Отсутствует ключ защиты!";

		/// <summary>
		/// Parenthesised captions for special entries in a list: the current item, no item, and any
		/// item.
		/// </summary>
		internal static class Brackets
		{
			internal const string mstCurrent = 						/**/ "(текущий)";
			internal const string mstNone = 						/**/ "(нет)";
			internal const string mstAny = 							/**/ "(любой)";
		}

		/// <summary>
		/// Access-right names. The same texts are repeated in Configurator.Login.Group.Rights,
		/// which lacks AdministrationLock, SuaCalcMode and DefVed. The two sets are independent
		/// constants, so keeping them matching means editing both.
		/// </summary>
		internal static class RightStrings
		{
			internal const string Administration = 					/**/ "Администрирование";
			internal const string ReferenceBook = 					/**/ "Нормативные справочники";
			internal const string TypeBook = 						/**/ "Типовые справочники";
			internal const string Estimate = 						/**/ "Локальные сметы";
			internal const string Objects = 						/**/ "Объектные и сводные сметы";
			internal const string AdministrationLogin = 			/**/ "Пользователи и группы";
			internal const string AdministrationLock = 				/**/ "Блокировки";
			internal const string Select = 							/**/ "Просмотр";
			internal const string Update = 							/**/ "Изменение";
			internal const string Export = 							/**/ "Экспорт";
			internal const string Configurator = 					/**/ "Изменение списка нормативных справочников";
			internal const string EstimateSelect = 					/**/ "Работа со сметами других пользователей";
			internal const string EstimateUpdate = 					/**/ "Редактирование смет";
			internal const string EstimatePrint = 					/**/ "Печать смет";
			internal const string EstimateResource = 				/**/ "Ресурсный метод расчета смет";
			internal const string EstimateRepairRequestForm = 		/**/ "Дефектная ведомость";
			internal const string EstimatePrintExtra2 = 			/**/ "Печать дополнительных форм отчетности";
			internal const string EstimatePrintElectro = 			/**/ "доп. Электроэнергия";
            internal const string SuaCalcMode = /**/ "Пусконаладка";
            internal const string DefVed = /**/ "АРОС-Инвест";
			internal const string ObjectsEnabled = 					/**/ "Включено";
		}

		/// <summary>
		/// The class is public, but only EnterQuantity is public inside it; ColumnsVisible is
		/// internal.
		/// </summary>
		public static class Text
		{
            internal const string ColumnsVisible = /**/ "Показывать колонки...";
			public const string EnterQuantity = /**/ "Введите количество...";
		}

		/// <summary>
		/// Public class that mixes public and internal captions. Several keys share text yet are
		/// separate constants: ActionAdd and Insert, Replace and Replase, and Close here and
		/// Configurator.Buttons.TurnOff.
		/// </summary>
		public static class Buttons
		{
			public const string Action = /**/ "Действие";
			public const string ApplyAll = 							/**/ "Применить ко всем";
			public const string NewLine = 							/**/ "Новая строка";
			public const string Replace = 							/**/ "Заменить";
			public const string ReplacePrice = 						/**/ "Заменить цену";		
			public const string ActionAdd = 						/**/ "Добавить";
			/// <summary>
			/// Captions for the choices under ActionAdd: add the resource as a separate line, as
			/// the main resource, or as an auxiliary resource.
			/// </summary>
			public const string ActionAdd_ResourceBasOut = 			/**/ "Отдельной строкой";
			public const string ActionAdd_ResourceBasIn = 			/**/ "Основной ресурс";
			public const string ActionAdd_ResourceAux = 			/**/ "Вспомогательный ресурс";
			internal const string ActiveW = 						/**/ "Сделать активной";
			internal const string All = 							/**/ "Все";
			internal const string Auto = 							/**/ "Автоматически";
			internal const string Break = 							/**/ "Прервать";
			internal const string Cancel = 							/**/ "Отмена";
			internal const string Check = 							/**/ "Выбрать";
			internal const string Columns = 						/**/ "Колонки";
			internal const string ColumnsWidth = 					/**/ "Ширина колонок";
			internal const string Continue = 						/**/ "Продолжить";
			public const string Close = 							/**/ "Закрыть";
			public const string CloseDict = 						/**/ "Закрыть справочник";
			internal const string Delete = 							/**/ "Удалить";
			internal const string Deselect = 						/**/ "Снять";
			internal const string Export = 							/**/ "Выгрузить";
			internal const string Extra = 							/**/ "Дополнительно";
			internal const string Fix = 							/**/ "Сохранить размеры";
			public const string FormatName = 						/**/ "Вывод наименования";
			internal const string GoOn = 							/**/ "Перейти";
			public const string InEstimate = 						/**/ "В смету";
			internal const string Insert = 							/**/ "Добавить";
			internal const string Inverse = 						/**/ "Инвертировать";
			internal const string JetCompact = 						/**/ "Сжать и восстановить базу данных.";
			internal const string Backup = 							/**/ "Восстановить базу данных из резервной копии";
			internal const string Li = 								/**/ "Построчные элементы";
			internal const string Load = 							/**/ "Загрузить";
			internal const string LoadOptions = 					/**/ "Опции загрузки";
			internal const string OK = 								/**/ "OK";
			internal const string Options = 							/**/ "Настройка";
			internal const string Properties = 						/**/ "Свойства";
			internal const string Refresh = 						/**/ "Обновить";
			internal const string Replase = 						/**/ "Заменить";
			internal const string Security = 						/**/ "Защита";
			internal const string Select = 							/**/ "Выделение";
			internal const string View = 							/**/ "Вид";
			internal const string Unlock = 							/**/ "Снять блокировку";
			internal const string Uncheck = 						/**/ "Снять выбор";
			internal const string UserChange = 						/**/ "Сменить пользователя";
		}
		
		/// <summary>
		/// Column headers, in which Extra and Options hold the same text. LiEnding, LiIndex, Tp and
		/// the *Path entries are lower case and read as list items, not as headers.
		/// </summary>
		internal static class Columns
		{
			internal const string Computer = 						/**/ "Компьютер";
			internal const string Date = 							/**/ "Дата";
			internal const string Description = 					/**/ "Описание";
			internal const string Extra = 							/**/ "Дополнительно";
			internal const string FileSource = 						/**/ "Имя файла-источника";
			internal const string ImportDo = 						/**/ "Импортировать";
			internal const string Label = 							/**/ "Номер";
			internal const string LiEnding = 						/**/ "построчные концовки";
			internal const string LiIndex = 						/**/ "построчные индексы";
			internal const string Name = 							/**/ "Наименование";
			internal const string Options = 						/**/ "Дополнительно";
			internal const string Prefix = 							/**/ "Префикс";
			internal const string RefTypeSystem = 					/**/ "Тип справочника";
			internal const string Region = 							/**/ "Регион";
			internal const string Scheme = 							/**/ "Схема";
			internal const string Specimen = 						/**/ "Образец";
			internal const string Time = 							/**/ "Время";
			internal const string Tp = 								/**/ "технические части";
			internal const string User = 							/**/ "Пользователь";
			// Сборники
			internal const string RPath = 							/**/ "сборники расценок";
			internal const string XPath = 							/**/ "сборники машин и механизмов";
			internal const string MPath = 							/**/ "сборники материалов";
			internal const string CPath = 							/**/ "кодификаторы";
			
			/// <summary>
			/// Captions for the search options. And and Or choose whether all words or any word
			/// must match, the ByField_* entries pick the field searched, the Like_* entries pick
			/// whole, leading or any-part matching, and the Extra_* toggles limit the search to the
			/// current collection, allow the query to be interrupted, and show the price.
			/// </summary>
			internal static class Find
			{
				internal const string And = 						/**/ "Искать все слова";
				internal const string ByField = 					/**/ "Искать по ...";
				internal const string ByField_Code = 				/**/ "по коду";
				internal const string ByField_Name = 				/**/ "по наименованию";
				internal const string ByField_Fullname = 			/**/ "по полному наименованию";
				internal const string ByField_Shortname = 			/**/ "по короткому наименованию";
				internal const string ByField_ResourceM = 			/**/ "в ресурсах (материалах)";
				internal const string ByField_ResourceX = 			/**/ "в ресурсах (механизмах)";
				internal const string Extra_Root = 					/**/ "Только в текущем сборнике";
				internal const string Extra_Break = 				/**/ "Возможность прервать запрос";
				internal const string Extra_Price = 				/**/ "Показать цену";
				internal const string Like = 						/**/ "Совпадение";
				internal const string Like_Equals = 				/**/ "целиком";
				internal const string Like_Left = 					/**/ "с начала";
				internal const string Like_Like = 					/**/ "с любой частью";
				internal const string Or = 							/**/ "Искать любое слово";
				internal const string Start = 						/**/ "Поиск";
			}
		}
		
		/// <summary>
		/// Several nested classes reuse names that exist elsewhere in UI. Inside Configurator, an
		/// unqualified Buttons resolves to Configurator.Buttons, not UI.Buttons, and inside Lock,
		/// Columns resolves to Lock.Columns, not UI.Columns.
		/// </summary>
		internal static class Configurator
		{
			internal const string Title = 							/**/ "Конфигуратор АРОС-Лидер";

			internal static class Buttons
			{
				internal const string TurnOff = 					/**/ "Закрыть";
				/// <summary>
				/// Contains a line break, so the caption shows on two lines.
				/// </summary>
				internal const string Run = 						/**/ "Начать работу\nс АРОС-Лидер";
			}
			
			internal static class Database
			{
				internal const string NodeTitle = 					/**/ "База данных";

				internal static class Categories
				{
					internal const string Type =						/**/ "";
					internal const string Parameters =					/**/ "";
					internal const string Connect =						/**/ "";
				}

				/// <summary>
				/// Distinct from the Categories.Type constant, because that constant lives in the
				/// nested Categories class.
				/// </summary>
				internal static class Type
				{
					internal const string Name =						/**/ "Тип";
				}

				internal static class Parameters
				{
					/// <summary>
					/// Captions and help texts for the two directories used with the Access
					/// variant: one for estimates and one for reference books.
					/// </summary>
					internal static class Access
					{
						internal const string Directory =				/**/ "Каталог смет";
						internal const string DirectoryDescription =	/**/ "Выберите каталог, в котором находится или будет находиться база данных АРОС-Лидер, работающая под управлением Microsoft Access.";
						internal const string DirectoryRb =				/**/ "Каталог нормативов";
						internal const string DirectoryRbDescription =	/**/ "Выберите каталог, в котором находится или будут находиться нормативные справочники АРОС-Лидер.";
					}

					internal static class SQL
					{
						/// <summary>
						/// Unlike the Russian captions around them, these are kept in English and
						/// spelled like SqlClient connection-string keywords.
						/// </summary>
						internal const string Server =					/**/ "Server";
						internal const string IntegratedSecurity =		/**/ "Integrated Security";
						internal const string UserID =					/**/ "User";
						internal const string Password =				/**/ "Password";
						/// <summary>
						/// A constant with the same name as the enclosing Database class. Inside
						/// SQL and its nested classes, an unqualified Database means this string,
						/// not the class.
						/// </summary>
						internal const string Database =				/**/ "Database";

						internal static class Expanded
						{
							internal const string NodeTitle =					/**/ "Дополнительно";
							internal const string ApplicationName =				/**/ "Application Name";
							internal const string AttachDBFilename =			/**/ "AttachDBFilename";
							internal const string ConnectionTimeout =			/**/ "Connection Timeout";
							internal const string CurrentLanguage =				/**/ "Current Language";
							internal const string Encrypt =						/**/ "Encrypt";
							internal const string NetworkLibrary =				/**/ "Network Library";
							internal const string PacketSize =					/**/ "Packet Size";
							internal const string PersistSecurityInfo =			/**/ "Persist Security Info";
							internal const string WorkstationID =				/**/ "Workstation ID";

							/// <summary>
							/// Keyword-style names for the pooling options, placed under their own
							/// node title.
							/// </summary>
							internal static class ConnectionPooling
							{
								internal const string NodeTitle =				/**/ "Connection Pooling";
								internal const string ConnectionLifetime =		/**/ "Connection Lifetime";
								internal const string ConnectionReset =			/**/ "Connection Reset";
								internal const string Enlist =					/**/ "Enlist";
								internal const string MaxPoolSize =				/**/ "Max Pool Size";
								internal const string MinPoolSize =				/**/ "Min Pool Size";
								internal const string Pooling =					/**/ "Pooling";
							}
						}
					}
					/// <summary>
					/// Caption and help text for a shared directory that holds the document
					/// reference files.
					/// </summary>
					internal static class Documents
					{
						internal const string Directory =					/**/ "Общий каталог для справочника документов";
						internal const string DirectoryDescription =		/**/ "Выберите общедоступный каталог, в котором находятся или будут находиться документы справочника АРОС-Информ";
					}
				}
				
				/// <summary>
				/// Connection status captions keyed by colour, from not connected (Red) through
				/// connecting (Yellow) to connected (Green).
				/// </summary>
				internal static class Connect
				{
					internal const string Name =						/**/ "Статус";
					internal const string Red =							/**/ "Не подключена";
					internal const string Yellow =						/**/ "Подключается...";
					internal const string Green =						/**/ "Подключена";

					/// <summary>
					/// These are named by colour like the status captions above, but they hold
					/// action verbs, disconnect and connect, rather than states.
					/// </summary>
					internal static class Menu
					{
						internal const string Red =						/**/ "Отключить";
						internal const string Green =					/**/ "Подключить";
					}
				}

			}

			/// <summary>
			/// Title and column header for the reference-book node of the configurator tree.
			/// </summary>
			internal static class DatabaseRb
			{
				internal const string NodeTitle =						/**/ "Нормативные справочники";

				internal static class Columns
				{
					internal const string Name =						/**/ "Наименование";
				}
			}

			internal static class Login
			{
				internal const string NodeTitle =						/**/ "Пользователи и группы";

				/// <summary>
				/// NodeTitleOne, NameInstrumentalSuch, NameInstrumental, NameOther and NameLower
				/// supply the five slots of mstStringExists2 for a duplicate group name.
				/// NodeTitleGenitive holds the accusative "группу".
				/// </summary>
				internal static class Group
				{
					internal const string NodeTitle =					/**/ "Группы";
					internal const string NodeTitleGenitive =			/**/ "группу";
					internal const string NodeTitleOne =				/**/ "Группа";
					internal const string Name =						/**/ "Наименование";
					internal const string NameInstrumentalSuch =		/**/ "таким";
					internal const string NameInstrumental =			/**/ "наименованием";
					internal const string NameOther =					/**/ "другое";
					internal const string NameLower =					/**/ "наименование";
					internal const string WindowsDomainUser = 			/**/ "связать с Windows";
					internal const string WindowsDomain =				/**/ "Домен";
					internal const string WindowsUser =					/**/ "Пользователь";

					/// <summary>
					/// Repeats the texts of UI.RightStrings minus three entries, as separate
					/// constants.
					/// </summary>
					internal static class Rights
					{
						internal const string Administration =			/**/ "Администрирование";
						internal const string ReferenceBook =			/**/ "Нормативные справочники";
						internal const string TypeBook =				/**/ "Типовые справочники";
						internal const string Estimate =				/**/ "Локальные сметы";
						internal const string Objects =					/**/ "Объектные и сводные сметы";
						internal const string AdministrationLogin =		/**/ "Пользователи и группы";
						internal const string Select = 					/**/ "Просмотр";
						internal const string Update = 					/**/ "Изменение";
						internal const string Export = 					/**/ "Экспорт";
						internal const string Configurator = 			/**/ "Изменение списка нормативных справочников";
						internal const string EstimateSelect =			/**/ "Работа со сметами других пользователей";
						internal const string EstimateUpdate =			/**/ "Редактирование смет";
						internal const string EstimatePrint =			/**/ "Печать смет";
						internal const string EstimateResource =		/**/ "Ресурсный метод расчета смет";
						internal const string EstimateRepairRequestForm = 	/**/ "Дефектная ведомость";
						internal const string EstimatePrintExtra2 =		/**/ "Печать дополнительных форм отчетности";
						internal const string EstimatePrintElectro =	/**/ "доп. Электроэнергия";
						internal const string ObjectsEnabled = 			/**/ "Включено";
					}
				}

				/// <summary>
				/// The Nick* fragments mirror the Name* fragments of Group and give the masculine
				/// forms that fit "логин". NodeTitleOneWithWin and the Win* fragments cover a user
				/// tied to a Windows account.
				/// </summary>
				internal static class User
				{
					internal const string NodeTitle =					/**/ "Пользователи";
					internal const string NodeTitleGenitive =			/**/ "пользователя";
					internal const string NodeTitleOne =				/**/ "Пользователь";
					internal const string Nick =						/**/ "Логин";
					internal const string NickInstrumentalSuch =		/**/ "таким";
					internal const string NickInstrumental =			/**/ "логином";
					internal const string NickOther =					/**/ "другой";
					internal const string NickLower =					/**/ "логин";
					internal const string Pass =						/**/ "Пароль";
					internal const string Fio = 						/**/ "Полное имя";
					internal const string Post =						/**/ "Должность";
					
					internal const string NodeTitleOneWithWin =			/**/ "Пользователь, связанный";
					internal const string WinInstrumentalSuch = 		/**/ "учетной записью";
					internal const string WinOther =					/**/ "другую";
					internal const string WinLower =					/**/ "учетную запись Windows";
				}
			}

			/// <summary>
			/// Title and column headers for the lock list, with node titles by estimate kind.
			/// </summary>
			internal static class Lock
			{
				internal const string NodeTitle =						/**/ "Блокировки";

				internal static class Columns
				{
					internal const string Label =						/**/ "Номер сметы";
					internal const string Name =						/**/ "Наименование сметы";
					internal const string WhoUser =						/**/ "Имя пользователя";
					internal const string WhoMachine =					/**/ "Имя компьютера";
					internal const string WhenLock =					/**/ "Время и дата блокировки";
					/// <summary>
					/// A .NET custom date-time format: H is the 24-hour hour without a leading zero, mm the
					/// minutes, d the day without a leading zero, and MM and yy the two-digit month
					/// and year. A time of 9:05 on day 3 of month 3 in a year ending in 15 renders
					/// as "9:05 3.03.15".
					/// </summary>
					internal const string WhenLockFormat =				/**/ "H:mm d.MM.yy";
				}
												
				/// <summary>
				/// Three node titles that split the locked documents into local, object and summary
				/// estimates.
				/// </summary>
				internal static class Estimate
				{
					internal const string NodeTitleL =					/**/ "Локальные сметы";
					internal const string NodeTitleO =					/**/ "Объектные сметы";
					internal const string NodeTitleC =					/**/ "Сводные сметы";
				}
				#endregion
			}
		}
	}
}
