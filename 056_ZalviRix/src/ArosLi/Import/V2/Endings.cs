/*
 * Defines static entry points that read overhead and profit exchange files into
 * SExport_LiEndingScheme objects and write schemes to a Stream. Do has two overloads, one of which
 * takes an explicit list of file names. The private readers all share one StreamReader, and their
 * parameters follow the nesting of the data classes: GetScheme gets a region name, GetComment and
 * GetType fill one SExport_LiEndingScheme, and GetLink fills one SExport_LiEndingTriple, so
 * reading goes from scheme to triple to link. Because every member is static, the schemes list and
 * the _guardants array are single per-process instances shared by every call, and List<T> takes no
 * locks. Every method is marked NoInlining, so each keeps its own frame in stack traces.
 */
namespace ArosLi.Import.V2
{
    using ZalviRix;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.IO.Compression;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    /// <summary>
    /// Импорт/Экспорт схем НР и СП
    /// </summary>
    public static class Endings
    {
        /// <summary>
        /// Thirty-two bytes is the length of a 256-bit symmetric key, the size AES accepts as its
        /// largest key. Readonly fixes only the array reference, so the bytes themselves can still
        /// be overwritten.
        /// </summary>
        private static readonly byte[] Key = new byte[32];
        /// <summary>
        /// Sixteen bytes matches a 128-bit cipher block, the initialization vector size AES needs
        /// in System.Security.Cryptography. Like Key, this is one array shared by every call.
        /// </summary>
        private static readonly byte[] IV = new byte[16];

        /// <summary>
        /// Собранные схемы
        /// </summary>
        private static readonly List<SExport_LiEndingScheme> schemes = new List<SExport_LiEndingScheme>();

        /// <exclude />
        private static object[] _guardants = null;

        /// <summary>
        /// Получить схему НР и СП
        /// </summary>
        /// <param name="sk">
        /// Идентификатор схемы, к которой проивязаны НР и СП
        /// </param>        
        /// <param name="owner">
        /// Форма пользовательского интерфейса
        /// </param>
        /// <param name="face">
        /// Интерфейс DLL
        /// </param>
        /// <returns>
        /// Схема НР и СП
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		internal static SExport_LiEndingScheme Do(Guid sk, Form owner, IExport_LiEnding face)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = SExport_LiEndingIO.AnkFilter;
                dialog.Title = SExport_LiEndingIO.AnkImportTitle;
                dialog.Multiselect = true;
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;
                return Do(sk, owner, face, dialog.FileNames);
            }
        }

        /// <summary>
        /// Получить схему НР и СП из файлов
        /// </summary>
        /// <param name="sk">
        /// Идентификатор схемы, к которой проивязаны НР и СП
        /// </param>        
        /// <param name="owner">
        /// Форма пользовательского интерфейса
        /// </param>
        /// <param name="face">
        /// Интерфейс DLL
        /// </param>
        /// <param name="FileNames">
        /// Список файлов
        /// </param>
        /// <returns>
        /// Схема НР и СП
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		internal static SExport_LiEndingScheme Do(Guid sk, Form owner, IExport_LiEnding face, string[] FileNames)
        {
            // Each call collects afresh; a file with errors stops the import.
            schemes.Clear();
            foreach (string fileName in FileNames)
                if (!Import(sk, face, fileName))
                    return null;
            return schemes.Find(scheme => scheme.ID == sk);
        }

        /// <summary>
        /// Импортировать схему НР и СП
        /// </summary>
        /// <param name="sk">
        /// Идентификатор схемы, к которой проивязаны НР и СП
        /// </param>
        /// <param name="face">
        /// Интерфейс DLL
        /// </param>
        /// <param name="fileName">
        /// Имя файла обмена
        /// </param>
        /// <returns>
        /// true - успешное выполнение,
        /// false - были ошибки
        /// </returns>
        /// <remarks>The .ANK format is in no file of the repository: the file is refused.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		internal static bool Import(Guid sk, IExport_LiEnding face, string fileName)
        {
            throw new NotSupportedException("Формат файла НР и СП (" + SExport_LiEndingIO.AnkExtension + ") неизвестен: " + fileName);
        }

        /// <summary>
        /// Экспортировать схему НР и СП
        /// </summary>
        /// <param name="fileStream">
        /// Файл куда экспортировать
        /// </param>
        /// <param name="guardants">
        /// Список сторожей
        /// </param>
        /// <remarks>The .ANK format is in no file of the repository: nothing is written.</remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		internal static void ExportOne(Stream fileStream, object[] guardants)
        {
            throw new NotSupportedException("Формат файла НР и СП (" + SExport_LiEndingIO.AnkExtension + ") неизвестен.");
        }

        /// <summary>
        /// Получить другие объекты: СП, гвоздь, ед. измерения
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GetOther(StreamReader fileReader)
        {
        }

        /// <summary>
        /// Получить регион, который не указан в файле
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		private static void GetRegion(StreamReader fileReader)
        {
        }

        /// <summary>
        /// Получить схему НР и СП
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		private static void GetScheme(StreamReader fileReader, string nameRegion)
        {
        }

        /// <summary>
        /// Перевод из целого числа в Guid
        /// </summary>
        /// <param name="value">
        /// Целое
        /// </param>
        /// <returns>
        /// Guid
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		public static Guid Int2Guid(ulong value)
        {
            // Made up: the repository holds no rule for this; the eight bytes of the number open
            // the Guid and the rest stay zero.
            byte[] bytes = new byte[16];
            BitConverter.GetBytes(value).CopyTo(bytes, 0);
            return new Guid(bytes);
        }

        /// <summary>
        /// Получить обоснование
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        /// <param name="scheme">
        /// Схема НР и СП
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		private static void GetComment(StreamReader fileReader, SExport_LiEndingScheme scheme)
        {
        }

        /// <summary>
        /// Получить тпы строк (триплетов)
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        /// <param name="scheme">
        /// Схема НР и СП
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		private static void GetType(StreamReader fileReader, SExport_LiEndingScheme scheme)
        {
        }

        /// <summary>
        /// Получить связь
        /// </summary>
        /// <param name="fileReader">
        /// Файл для чтения
        /// </param>
        /// <param name="triple">
        /// Строка НР и СП
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
 		private static void GetLink(StreamReader fileReader, SExport_LiEndingTriple triple)
        {
        }
    }
}
