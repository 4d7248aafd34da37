using System;
using System.Text;
using Npgsql;

namespace LanreNia.Interfaces
{
    /// <summary>
    /// Интерфейс построителей SQL-команд
    /// </summary>
    public interface ISqlStringBuilder
    {
        /// <summary>
        /// Максимального количество строк (команд), которое можно выполнить
        /// с момента инициализации построителя SQL-команд
        /// </summary>
        int MaxRowsCount { get; }

        /// <summary>
        /// Построитель SQL-команд
        /// </summary>
        StringBuilder SqlString { get; }

        /// <summary>
        /// Количество строк (команд) SQL, с момента вызова
        /// метода <seealso cref="InitStringBuilder"/>
        /// </summary>
        int RowsCount { get; }

        /// <summary>
        /// Общее количество строк (команд) SQL, которые были добавлены
        /// для выполнения, независимо от момента вызова метода
        /// <seealso cref="InitStringBuilder"/>.
        /// </summary>
        int TotalRowsCount { get; }

        /// <summary>
        /// Истина, если выполнение наполнения построителя SQL-команд
        /// задержано
        /// </summary>
        bool DelayExecute { get; set; }

        /// <summary>
        /// Метод инициализации построителя SQL-команд
        /// </summary>
        /// <param name="beginInitString">Функция, добавляющая SQL-код
        /// в начале наполнения SQL-построителя</param>
        /// <param name="connection">Соединение с базой данных</param>
        /// <param name="endInitString">Функция, добавляющая SQL-код
        /// в конце наполнения SQL-построителя</param>
        void InitStringBuilder(Func<string> beginInitString,
                               NpgsqlConnection connection,
                               Func<string> endInitString = null);

        /// <summary>
        /// Метод, увеличивающий счётчик наполнения построителя SQL-команд
        /// </summary>
        void IncrementRowsCount();

        /// <summary>
        /// Метод запрашивает у построителя SQL-команд - нужно ли
        /// выполнять проверку наличия команд на выполнение
        /// и превышения их максимально допустимого количества
        /// </summary>
        /// <returns>Число, которое возвращает метод ExecuteNonQuery</returns>
        int AskExecuteNonQuery();
    }
}
