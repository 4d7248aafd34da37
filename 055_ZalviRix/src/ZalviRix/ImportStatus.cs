/*
 * Status texts of an import task (ICaltabexImportTask.Status is a string): the importer queues a
 * task as Waited, marks it Started when it becomes the current one and gives it its end status
 * when its task is over.
 */
namespace ZalviRix
{
    public static class ImportStatus
    {
        public const string Waited = "Ожидание";
        public const string Started = "Выполняется";
        public const string Finished = "Завершено";
        public const string Canceled = "Отменено";
        public const string Error = "Ошибка";
    }
}
