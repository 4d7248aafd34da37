/*
 * Names the tables a search can run against; Find2 stores the chosen member as its target table.
 */
namespace xArosFind
{
    public static class Types
    {
        public enum Tables
        {
            /// <summary>
            /// NULL comes first, so it has the value 0 and is what an unassigned Tables field
            /// holds.
            /// </summary>
            NULL,
            C_PATH,
            R_PATH,
            X_PATH,
            M_PATH,

            REF_SECTION,            // Разделы

            REF_KOEFF_COMMON,       // Коэффициенты
            REF_KOEFF_DISMANTLING,  // Коэффициенты демонтажа
            REF_ENDING,             // Окончания
            REF_KIND,               // Виды документов

            F_PATH,                 // Прочие пути

            REF_FIRM_CUSTOMER,      // Фирма заказчик
            REF_FIRM_CONTRACTOR,      // Фирма подрядчик
            REF_STAFF,              // Физические лица
            REF_DOC,                // Реквизиты

            S_PATH,                 // Пути паспортов объектов

            S_OBJECT,               // Объекты стройки
            S_COMPOSITE,            // Сводные сметы

            REF_INFORM,             // Список смотрелок
            REF_INFORM_USER,        // Права пользователей на просмотр отдельных смотрелок

            AGREEMENT,              // Договоры и контракты

            LI_INDEX_ITEM_2,        // Индексы

            /// <summary>
            /// Being last, this member shifts no earlier member's numeric value; a member inserted
            /// above it would renumber every member after that point.
            /// </summary>
            C_PATH_NEW_FORMAT
        }
    }
}
