/*
 * Runs undo/redo commands against a PostgreSQL database one at a time on background tasks, all
 * sharing one connection and one transaction opened in the constructor. Add, Redo and Undo push a
 * PendingCommand onto _taskList and call RunTaskListCommands. That method takes the first entry,
 * records it in _undoRedoCommandList and starts a task; the task then runs the record commands the
 * command queued through AddRecordCommand, inside a savepoint that a failure rolls back to, and its
 * continuation removes the entry, reports a failure and starts the next one. Close commits.
 * _currentCommandIndex marks the last applied command; Undo and Redo move it and queue the matching
 * command. Synchronize waits for the running task, and public
 * operations call it first so the history does not change under a running command.
 */
using Npgsql;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using CaltabexDatabase.Postgresql;
using CaltabexDatabase.Postgresql.Mapping;
using UndoRedoCore;

namespace UndoRedoDatabase
{
    #region structures

    /// <summary>
    /// Pairs a command with the direction it must run in, so the pending list can hold undo and
    /// redo work side by side.
    /// </summary>
    struct PendingCommand
    {
        public IUndoRedoCommand Command { get; private set; }
        public bool IsRedoCommand { get; private set; }

        public PendingCommand(IUndoRedoCommand command, bool isRedoCommand)
            : this()
        {
            Command = command;
            IsRedoCommand = isRedoCommand;
        }

        /// <summary>
        /// Runs Redo when IsRedoCommand is true, otherwise Undo; this is what the background task
        /// executes.
        /// </summary>
        public void RunCommand()
        {
            if (IsRedoCommand)
            {
                Command.Redo();
                return;
            }
            Command.Undo();
        }
    }
    #endregion

    /// <summary>
    /// Реализует список комманд отмены/ возврата на базу данных. Поддерживает выполнение комманд в отдельном потоке.
    /// Добавление команд с точками отмены/ возврата и очисткой следующих команд. Команды отмены/возврата унаследовано от IUndoRedoCommandList
    /// </summary>
    public class UndoRedoDatabaseCommandList : IUndoRedoDatabaseCommandList<NpgsqlTransaction>, IDisposable
    {
        #region private members

        //* True - для Undo/Redo комманд всегда проверяется результат выполнения на завершение операции
        //* False - результат проверяется только в том случае, если между комадными данными существует связь
        private bool _delayCommandExecution = true;
        /// <summary>
        /// History of commands: entries up to _currentCommandIndex are applied, and entries above
        /// it can be redone.
        /// </summary>
        private List<IUndoRedoCommand> _undoRedoCommandList;
        /// <summary>
        /// Emptied with the history; trimming forgets the oldest command without undoing it, so
        /// nothing fills it any more.
        /// </summary>
        private readonly Queue<IUndoRedoCommand> _undoOldCommandList;
        /// <summary>
        /// Commands waiting to run; entries are taken and removed from the front, in the order they
        /// were queued.
        /// </summary>
        private readonly LinkedList<PendingCommand> _taskList;
        /// <summary>
        /// Compared with _currentCommandIndex when trimming; ClearUnconfirmed and trimming set it
        /// to -1.
        /// </summary>
        private int _realCommandIndex = -1;
        private int _currentCommandIndex = -1;

        /// <summary>
        /// Record work queued by the running command through AddRecordCommand.
        /// </summary>
        private readonly Queue<Action> _recordCommands = new Queue<Action>();
        private readonly ChangeRecordData _changeRecordData = new ChangeRecordData();

        /// <summary>
        /// Continuation of the running command; while it is non-null, RunTaskListCommands starts
        /// nothing new and Synchronize waits on it.
        /// </summary>
        private volatile Task _task;
        /// <summary>
        /// Set to the last task that ended canceled or faulted, or whose wait threw.
        /// </summary>
        private volatile Task _onCanceledTask;
        private Task<bool> _onFaultedTask;
        private volatile AggregateException _taskException;

        private volatile int _attemptsNumber;
        /// <summary>
        /// While non-null, Synchronize returns false at once; CompleteRunningCommand clears it
        /// after a successful run.
        /// </summary>
        private volatile IUndoRedoCommand _currentRuningCommand;
        private volatile bool _currentRuningIsRedoCommand;
        /// <summary>
        /// Its token is passed to every started task, and Close cancels it.
        /// </summary>
        private volatile CancellationTokenSource _cancellationTokenSource;

        private readonly string _connectionString;
        private volatile NpgsqlConnection _connection;
        private volatile NpgsqlTransaction _transaction;

        #endregion
        
        #region constructor

        /// <summary>
        /// The connection is opened before BeginTransaction, since a transaction can only start on
        /// an open connection; every command later works inside this one transaction.
        /// </summary>
        public UndoRedoDatabaseCommandList(string connectionString)
        {
            _connectionString = connectionString;
            _connection = new NpgsqlConnection(connectionString);
            OpenConnection();
            _transaction = _connection.BeginTransaction();

            _undoRedoCommandList = new List<IUndoRedoCommand>();
            _undoOldCommandList = new Queue<IUndoRedoCommand>();
            _taskList = new LinkedList<PendingCommand>();
            _cancellationTokenSource = new CancellationTokenSource();
        }

        /// <summary>
        /// Opens only a closed connection, so repeated calls reuse one that is already open. A broken
        /// connection is closed and opened again; its transaction was lost with it, so the commands
        /// go on in a new one.
        /// </summary>
        private void OpenConnection()
        {
            if (_connection.State == System.Data.ConnectionState.Broken)
                _connection.Close();
            if (_connection.State == System.Data.ConnectionState.Closed)
            {
                _connection.Open();
                if (_transaction != null)
                    _transaction = _connection.BeginTransaction();
            }
        }

        /// <summary>
        /// Reopens the connection if it was closed before handing it out.
        /// </summary>
        public NpgsqlConnection GetConnection()
        {
            OpenConnection();
            return _connection;
        }

        /// <summary>
        /// Commands wrap this shared transaction in their own sessions, so their changes belong to
        /// it; a broken connection is opened again first.
        /// </summary>
        public NpgsqlTransaction GetTransaction()
        {
            OpenConnection();
            return _transaction;
        }

        public CancellationToken GetCancellationToken()
        {
            return _cancellationTokenSource.Token;
        }

        public ChangeRecordData ChangeRecordData
        {
            get { return _changeRecordData; }
        }

        public void AddRecordCommand(Action recordCommand)
        {
            lock (_recordCommands)
                _recordCommands.Enqueue(recordCommand);
        }

        /// <summary>
        /// Runs the queued record work in order, including work queued by that work, in a session
        /// on this list's transaction; what a failure leaves queued is dropped.
        /// </summary>
        void RunRecordCommands()
        {
            try
            {
                using (new CnpDatabaseSession(new Salepoint(_transaction)))
                {
                    while (true)
                    {
                        Action recordCommand;
                        lock (_recordCommands)
                        {
                            if (_recordCommands.Count == 0)
                                return;
                            recordCommand = _recordCommands.Dequeue();
                        }
                        recordCommand();
                    }
                }
            }
            finally
            {
                lock (_recordCommands)
                    _recordCommands.Clear();
            }
        }

        public void Dispose()
        {
            Close();
        }

        /// <summary>
        /// Cancels the shared token so tasks that have not started yet are skipped, then waits for
        /// the running one; any exception is discarded so the finally block still commits the work
        /// of the commands and closes the connection.
        /// </summary>
        public void Close()
        {
            try
            {
                if (_cancellationTokenSource != null)
                {
                    _cancellationTokenSource.Cancel();
                    Synchronize();
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                if (_connection != null)
                {
                    try
                    {
                        // A transaction that is still open (its Connection is null once it has
                        // ended) keeps what the commands did.
                        if (_connection.State == System.Data.ConnectionState.Open && _transaction.Connection != null)
                            _transaction.Commit();
                    }
                    finally
                    {
                        _connection.Close();
                        // Setting it to null makes a second Close skip the connection.
                        _connection = null;
                    }
                }
            }
        }

        #endregion

        #region public members

        public bool DelayCommandExecution
        {
            get { return _delayCommandExecution; }
            set { _delayCommandExecution = value; }
        }

        /// <summary>
        /// Attaches the command so it uses the shared transaction, then queues it for redo without
        /// trimming redo entries; when it runs, the history slot after the current index is
        /// overwritten or appended.
        /// </summary>
        public void Add(IUndoRedoDatabaseCommand<NpgsqlTransaction> undoRedoCommand)
        {
            undoRedoCommand.SetDatabaseCommandList(this);
            using (CancellationTokenSource currentCts = new CancellationTokenSource())
            {
                PendingCommand newPendingCommand = new PendingCommand(undoRedoCommand, isRedoCommand: true);
                // Under the lock the continuation takes, so a running command's cleanup does not
                // change the pending list at the same time.
                lock (this)
                {
                    _taskList.AddLast(newPendingCommand);
                }

                //метод запуска и остановки задачи по выполнению незавершенных команд
                RunTaskListCommands();
            }
        }

        /// <summary>
        /// Очищает неподтвержденные команды,
        /// очищает не подтвержденные успешно процессом комманды (социально активные комманды)
        /// </summary>
        public void ClearUnconfirmed()
        {
            // Empties the history and sets both indices to -1, the position before the first
            // command; entries already in _taskList are left untouched.
            _undoRedoCommandList.Clear();
            _undoOldCommandList.Clear();

            _currentCommandIndex = -1;
            _realCommandIndex = -1;
        }

        /// <summary>
        /// Может повторить последнюю комманду
        /// </summary>
        public bool CanRedo()
        {
            // Example: with 4 commands and index 1, entries 2 and 3 can be redone, so this is
            // true; at index 3 it is false.
            return _currentCommandIndex < _undoRedoCommandList.Count - 1;
        }

        /// <summary>
        /// Может отменить последнюю комманду
        /// </summary>
        public bool CanUndo()
        {
            // -1 means no applied command is left to undo.
            return _currentCommandIndex > -1;
        }

        /// <summary>
        /// Runs the command directly on the calling thread, choosing the direction the same way as
        /// PendingCommand.RunCommand.
        /// </summary>
        void RunSingleThreadCommand(PendingCommand currentPendingCommand)
        {
            //выполним отдельно команду (не в отдельном потоке)
            if (currentPendingCommand.IsRedoCommand)
            {
                currentPendingCommand.Command.Redo();
            }
            else
            {
                currentPendingCommand.Command.Undo();
            }
        }

        /// <summary>
        /// Waits until Synchronize succeeds, then redoes every remaining command one at a time,
        /// waiting after each one so they never overlap.
        /// </summary>
        public void ExecuteAllCommands()
        {
            while (!Synchronize()) ;
            while (CanRedo())
            {
                Redo();
                while (!Synchronize()) ;
            }
        }

        /// <summary>
        /// Returns false only when the running command has not finished; returns true even when
        /// there was nothing to redo.
        /// </summary>
        public bool Redo()
        {
            if (!Synchronize())
                return false;
            if (CanRedo())
            {
                // The index moves before the command is queued, so ExecuteRedo picks the command
                // at the new position.
                _currentCommandIndex++;
                ExecuteRedo();
            }
            return true;
        }

        /// <summary>
        /// Queues a redo of the command at the current index; that command is already in the
        /// history, so RegisterNextUniqueCommand does not insert it again.
        /// </summary>
        void ExecuteRedo()
        {
            using (CancellationTokenSource currentCts = new CancellationTokenSource())
            {
                PendingCommand newPendingCommand = new PendingCommand(_undoRedoCommandList[_currentCommandIndex], isRedoCommand: true);
                _taskList.AddLast(newPendingCommand);

                //метод запуска и остановки задачи по выполнению незавершенных команд
                RunTaskListCommands();
            }
        }

        /// <summary>
        /// Отменяет последюю команду
        /// </summary>
        public bool Undo()
        {
            // Same contract as Redo: false while a command is still running, true otherwise.
            if (!Synchronize())
                return false;
            if (CanUndo())
            {
                // After the decrement, the command being undone sits at _currentCommandIndex + 1;
                // for example, index 2 becomes 1 and the command at 2 is undone.
                _currentCommandIndex--;
                ExecuteUndo();
            }
            return true;
        }
        /// <summary>
        /// Если есть команды за текущей командой (комманды отмены), то все эти комманды будут очищены
        /// Комманда будет сохранена в списке комманд и синхронизирована с базой данных
        /// </summary>
        public bool AddWithRedo(IUndoRedoDatabaseCommand<NpgsqlTransaction> undoRedoCommand)
        {
            // Unlike Add with clear, this refuses to add while the previous command has not
            // finished.
            if (!Synchronize())
                return false;

            Add(undoRedoCommand, true);
            return true;
        }

        /// <summary>
        /// Если есть комманды за текущей командой (комманды отмены), то все эти комманды будут очищены
        /// </summary>
        public void Add(IUndoRedoDatabaseCommand<NpgsqlTransaction> undoRedoCommand, bool clear)
        {
            // The result is ignored, so the command is added even if the wait failed.
            Synchronize();

            var count = 0;
            if (clear)
            {
                // Drops every entry after the current one; for example, 5 commands at index 2 lose
                // two entries, and the event reports -2.
                while(_currentCommandIndex < _undoRedoCommandList.Count - 1)
                {
                    _undoRedoCommandList.RemoveAt(_undoRedoCommandList.Count - 1);
                    count++;
                }
                if (count > 0)
                    OnCommandAddedEvent(-count);
            }
            
            // Must be set before queueing so the command runs in this list's transaction.
            undoRedoCommand.SetDatabaseCommandList(this);

            using (CancellationTokenSource currentCts = new CancellationTokenSource())
            {
                PendingCommand newPendingCommand = new PendingCommand(undoRedoCommand, isRedoCommand: true);
                _taskList.AddLast(newPendingCommand);

                //метод запуска и остановки задачи по выполнению незавершенных команд
                RunTaskListCommands();
            }
        }

        /// <summary>
        /// Same reset as ClearUnconfirmed: the history and the failed-undo queue are emptied and
        /// both indices set to -1.
        /// </summary>
        public void RemoveAllActCommands()
        {
            _undoRedoCommandList.Clear();
            _undoOldCommandList.Clear();

            _currentCommandIndex = -1;
            _realCommandIndex = -1;
        }

        #endregion

        #region events

        public event CommandListChangedEventHandler CommandAddedEvent;
        void OnCommandAddedEvent(int count)
        {
            // Copied to a local so that a handler removed on another thread between the check and
            // the call cannot lead to a null call.
            var addEvent = CommandAddedEvent;
            if (addEvent != null)
                addEvent(count);
        }

        public event CommandListChangedEventHandler BeforeCommandListChangedEvent;
        void OnBeforeCommandListChangedEvent(int count)
        {
            var beforeCommandListChangedEvent = BeforeCommandListChangedEvent;
            if (beforeCommandListChangedEvent != null)
                beforeCommandListChangedEvent(count);
        }

        public event CommandListChangedEventHandler AfterCommandListChangedEvent;
        void OnAfterCommandListChangedEvent(int count)
        {
            var afterCommandListChangedEvent = AfterCommandListChangedEvent;
            if (afterCommandListChangedEvent != null)
                afterCommandListChangedEvent(count);
        }

        public event ExecuteCommandEventHandler BeforeCommandExecutedEvent;
        void OnBeforeCommandExecutedEvent(int count)
        {
            var beforeCommandExecutedEvent = BeforeCommandExecutedEvent;
            if (beforeCommandExecutedEvent != null)
                beforeCommandExecutedEvent(count);
        }
        public event ExecuteCommandEventHandler AfterCommandExecutedEvent;
        public event AllCommandsExecutedEventHandler AllCommandsExecutedEvent;

        void OnAfterCommandExecutedEvent(int count)
        {
            var afterCommandExecutedEvent = AfterCommandExecutedEvent;
            if (afterCommandExecutedEvent != null)
                afterCommandExecutedEvent(count);
        }

        public event UndoRedoCommandExceptionEventHandler UndoRedoCommandExceptionEvent;

        /// <summary>
        /// Passes the failed command, its direction, the exception and the attempt count to
        /// subscribers.
        /// </summary>
        void OnUndoRedoCommandExceptionEvent(IUndoRedoCommand command, bool isRedoCommand, AggregateException taskException, int attemptsNumber)
        {
            var undoRedoCommandExceptionEvent = UndoRedoCommandExceptionEvent;
            if (undoRedoCommandExceptionEvent != null)
                undoRedoCommandExceptionEvent(command, isRedoCommand, taskException, attemptsNumber);
        }
        #endregion

        #region private members

        /// <summary>
        /// Reads the count without locking; callers hold the lock on this when consistency matters.
        /// </summary>
        private int CommandCountUnsafe()
        {
            return _undoRedoCommandList.Count;
        }

        /// <summary>
        /// Текущее количество комманд с потоко-безопасным выполнением
        /// </summary>
        private int SafeCommandCount()
        {
            // Locks on this, the same monitor the task continuation holds, so the count is not
            // read in the middle of an update.
            lock (this)
            {
                return CommandCountUnsafe();
            }
        }

        /// <summary>
        /// Отменяет последнюю комманду с уже выполненными задачами и удаляет все комманды выполнения, которые были созданы в задачах, но еще не выполнились (они были очищены)
        /// </summary>
        void ExecuteUndo()
        {
            // Removes every pending entry, so commands queued but not yet started are discarded
            // before the undo runs.
            var taskFindResult = _taskList.Last;
            while (taskFindResult != null)
            {
                _taskList.Remove(taskFindResult);
                taskFindResult = _taskList.Last;
            };
            
            using (CancellationTokenSource currentCts = new CancellationTokenSource())
            {
                // Undo has already decremented the index, so +1 points at the command being
                // undone.
                PendingCommand newPendingCommand = new PendingCommand(_undoRedoCommandList[_currentCommandIndex + 1], isRedoCommand: false);
                _taskList.AddLast(newPendingCommand);

                //метод запуска и остановки задачи по выполнению незавершенных команд
                RunTaskListCommands();
            }
        }

        /// <summary>
        /// Добавим в список комманд. Проверяем только уникальные и не добавляем команды, которые уже были отменены
        /// </summary>
        void RegisterNextUniqueCommand(PendingCommand currentPendingCommand)
        {
            // A redo of a command already in the history must not register it twice; Contains uses
            // the command's equality.
            var command = currentPendingCommand.Command;
            if (_undoRedoCommandList.Contains(command))
                return;

            RegisterNextCommand(currentPendingCommand);
        }

        /// <summary>
        /// Добавим в список комманд
        /// </summary>
        void RegisterNextCommand(PendingCommand currentPendingCommand)
        {
            // Plain pass-through; no lock is taken here.
            RegisterNextCommandUnsafe(currentPendingCommand);
        }

        /// <summary>
        /// Добавим в список комманд
        /// </summary>
        void RegisterNextCommandUnsafe(PendingCommand currentPendingCommand)
        {
            //вернет команду
            var command = currentPendingCommand.Command;
                
            //следующая команда после текущей команды
            var nextCommandIndex = _currentCommandIndex + 1;

            // The next slot may be at most one past the end; a larger gap means the index and the
            // list are out of step.
            Trace.Assert(nextCommandIndex <= _undoRedoCommandList.Count, "commandId should be < commandIndex");

            // Appends at the end; otherwise overwrites the redo entry in that slot.
            if (nextCommandIndex == _undoRedoCommandList.Count)
            {
                //добавим в конец комманд
                _undoRedoCommandList.Add(command);
            }
            else
            {
                _undoRedoCommandList[nextCommandIndex] = command;
            }
            _currentCommandIndex = nextCommandIndex;

            // Trims once the history holds 21 commands and the current index is more than 20 past
            // _realCommandIndex; for example, index 20 with a real index of -1 gives 21 > 20.
            if ((_currentCommandIndex - _realCommandIndex > 20) && _undoRedoCommandList.Count == 21)
            {
                // The oldest command leaves the history; its change stays in the database.
                _undoRedoCommandList.RemoveAt(0);

                _realCommandIndex = -1;
                // After the removal 20 commands remain, so the index becomes 19 and points at the
                // newest one.
                _currentCommandIndex = _undoRedoCommandList.Count - 1;
            }
        }

        /// <summary>
        /// Выполнение следующей комманды
        /// </summary>
        void RunNextCommandUnsafe()
        {
            // First is null on an empty list; RunTaskListCommands starts nothing then.
            var currentPendingCommand = _taskList.First.Value;

            // Registering before the task starts means the history and the index already reflect
            // the command while it runs.
            RegisterNextUniqueCommand(currentPendingCommand);

            // Captured so the task uses the token source that is current at start time.
            var currentCts = _cancellationTokenSource;
            var newTask = Task.Factory.StartNew(() =>
            {
                // A failed command is rolled back to this savepoint, so the shared transaction
                // stays usable for the next commands and reads.
                var transaction = GetTransaction();
                transaction.Save("command");
                try
                {
                    currentPendingCommand.RunCommand();
                    RunRecordCommands();
                }
                catch
                {
                    if (_connection.State == System.Data.ConnectionState.Open)
                        transaction.Rollback("command");
                    throw;
                }
                transaction.Release("command");
            }, currentCts.Token);

            // The continuation updates the lists under the same lock as SafeCommandCount, so
            // history reads and the pending-list cleanup do not interleave; the events are raised
            // after the lock is left.
            _task = newTask.ContinueWith((parentTask) =>
            {
                AggregateException failure = null;
                int commandCount;
                bool result;
                lock (this)
                {
                    try
                    {
                        // Wait rethrows a fault or cancellation of the command as an
                        // AggregateException, handled below.
                        parentTask.Wait();
                    }
                    catch (AggregateException taskException)
                    {
                        failure = _taskException = taskException;
                        _onCanceledTask = parentTask;
                        // The command's work was rolled back, so the history goes back to where it
                        // stood: a failed redo leaves it with the commands after it, a failed undo
                        // leaves the command applied.
                        if (currentPendingCommand.IsRedoCommand)
                        {
                            _undoRedoCommandList.RemoveRange(_currentCommandIndex, _undoRedoCommandList.Count - _currentCommandIndex);
                            _currentCommandIndex--;
                        }
                        else
                            _currentCommandIndex++;
                    }
                    // Removes the first pending entry, the one that just ran.
                    ClearCommandUnsafe();
                    commandCount = CommandCountUnsafe();
                    // The continuation yields true only when the command succeeded and nothing is
                    // left to run; otherwise it yields false.
                    result = failure == null && _taskList.Count <= 0;
                }

                try
                {
                    if (failure == null)
                    {
                        OnBeforeCommandExecutedEvent(commandCount);
                        OnAfterCommandExecutedEvent(commandCount);
                    }
                    else
                        OnUndoRedoCommandExceptionEvent(currentPendingCommand.Command, currentPendingCommand.IsRedoCommand, failure, _attemptsNumber);
                }
                finally
                {
                    // This run is over, so the next pending entry can start.
                    lock (this)
                    {
                        _task = null;
                        RunTaskListCommands();
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// Очищаем команды в очереди
        /// </summary>
        private void ClearCommandUnsafe()
        {
            // выполненной комманды должна быть первая комманда в списке параметров
            if (_taskList.Count > 0)
                _taskList.RemoveFirst();
        }

        /// <summary>
        /// Очищаем текущую комманду в очереди и запускаем выполнение следующей комманды
        /// Нельзя отчищать комманду, если была произведена Task.Factory.StartNew какой либо другой комманды
        /// </summary>
        void ClearAndRunNextCommandUnsafe()
        {
            // Order matters: the finished entry must be removed before RunNextCommandUnsafe takes
            // the new last entry.
            ClearCommandUnsafe();
            RunNextCommandUnsafe();
        }

        /// <summary>
        /// метод запуска и остановки задачи по выполнению незавершенных команд
        /// </summary>
        public void RunTaskListCommands()
        {
            // Only one command chain runs at a time; while _task is set, the entry just queued
            // waits. The lock keeps a finishing run from clearing _task before it is set.
            lock (this)
            {
                if (_task != null || _taskList.Count == 0)
                    return;

                // The attempt counter restarts for each new chain and is passed to exception handlers.
                _attemptsNumber = 0;

                RunNextCommandUnsafe();
            }

        }

        public bool Synchronize(bool throwOnException = true)
        {
            // Saved so the finally block can tell whether an Undo or Redo moved the index during
            // the wait.
            var commandIndex = _currentCommandIndex;

            OnBeforeCommandListChangedEvent(_undoRedoCommandList.Count);

            Task taskObj = null;
            try
            {
                // A command still being completed makes callers back off, and they must retry.
                if (_currentRuningCommand != null)
                {
                    return false;
                }

                // Waits until no command is running or pending: each run sets _task to the next one.
                while (true)
                {
                    lock (this)
                        taskObj = _task;
                    if (taskObj == null)
                        break;
                    //Wait for any active task running command
                    taskObj.Wait();
                }

                return true;

            }
            catch (AggregateException taskException)
            {
                // A failed command is recorded, _task is cleared so new work can start, and
                // subscribers are told; the method then returns false.
                _onCanceledTask = taskObj;
                _task = null;

                //command executed, but have an error
                OnUndoRedoCommandExceptionEvent(null, false, taskException, _attemptsNumber);
            }
            catch (Exception)
            {
                // Other exceptions also clear _task but propagate to the caller.
                _task = null;
                
                throw;
            }
            finally
            {
                var countResult = SafeCommandCount();

                // If the index moved and nothing is running, restarts the pending list instead of
                // raising the after-change event.
                if (commandIndex != _currentCommandIndex && _task == null)
                {
                    //пользователь выполнил Undo/Redo при выполнении RunTaskListCommands
                    RunTaskListCommands();
                }
                else
                {
                    OnAfterCommandListChangedEvent(countResult);
                }
            }
            return false;
        }

        /// <summary>
        /// On failure it only reports and leaves all state as it is; on success it appends the
        /// command and clears _currentRuningCommand and _task so new work can start.
        /// </summary>
        void CompleteRunningCommand(Task parentTask)
        {
            if (parentTask.IsCanceled || parentTask.IsFaulted)
            {
                OnUndoRedoCommandExceptionEvent(_currentRuningCommand, _currentRuningIsRedoCommand, _taskException, _attemptsNumber);
                return;
            }
            lock (this)
            {
                _undoRedoCommandList.Add(_currentRuningCommand);
            }
            OnCommandAddedEvent(SafeCommandCount());
            _currentRuningCommand = null;
            _task = null;
            OnAfterCommandExecutedEvent(SafeCommandCount());
        }

        bool CompleteRedoTask(Task parentTask)
        {
            try
            {
                parentTask.Wait();
                OnBeforeCommandExecutedEvent(SafeCommandCount());
                // Requires a slot at _currentCommandIndex + 1; the command is written there and
                // the index advanced before completion.
                _undoRedoCommandList[_currentCommandIndex + 1] = _currentRuningCommand;
                _currentCommandIndex++;
                CompleteRunningCommand(parentTask);
            }
            catch (AggregateException taskException)
            {
                _taskException = taskException;
                _onCanceledTask = parentTask;
                // True only if the wait succeeds and the command at the current index has the same
                // type as the running one.
                if (Synchronize(false) && _currentRuningCommand != null)
                    return _undoRedoCommandList[_currentCommandIndex].CommandType() == _currentRuningCommand.CommandType();
            }
            return false;
        }
        #endregion
    }
}
