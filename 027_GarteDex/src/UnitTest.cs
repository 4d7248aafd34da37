/*
 * A manual test harness that exercises an estimate system end to end. It loads estimates,
 * sections, prices and acts from the database, edits them, saves them, reloads them, imports a
 * normative price base, converts estimates to and from an exchange file, and prints them. Most
 * methods time their work with a Stopwatch and report the result to the console or to a log. That
 * log is kept in _textMessage: AddNewTextMessage appends to it, and ShowTextMessage shows it in a
 * modal OutputMessageBox. Callers pass the estimate returned by TestLoad or TestSaveEstimateBulk
 * into the other methods. Many steps use First or Last, so the data must contain the expected
 * sections, prices and records, or an InvalidOperationException is thrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using ArosCommon.Print;
using ArosCompute.NetConverters.ToAros.Rb;
using ArosCore.Classes.Acts;
using ArosCore.Classes.Acts.Interfaces;
using ArosCore.Classes.Acts.SaveIndependently;
using ArosCore.Classes.Undo;
using ArosCore.Interfaces.Fields;
using ArosCore.Interfaces.Records;
using ArosCore.Interfaces.Records.Resources;
using CaltabexDatabase.Postgresql.Estimate.Load;
using BrisaZo;
using BrisaZo.TypeWork;
using BrisaZo.TypeWork.AutoUpdateModels.RidistribAutoUpdateModels;
using BrisaZo.TypeWork.AutoUpdateModels.SumifsAutoUpdateModels;
using BrisaZo.TypeWork.AutoUpdateModels.SumifsAutoUpdateModels.ModelsFabric;
using BrisaZo.TypeWork.Converters;
using BrisaZo.TypeWork.MakeFields.Builder;
using BrisaZo.TypeWork.MakeFields.ItemsBuilder;
using BrisaZo.TypeWork.New.Records;
using BrisaZo.TypeWork.New.Records.BasicClasses;
using BrisaZo.TypeWork.New.Records.TwoCateoryRecordModels;
using BrisaZo.TypeWork.New.Records.TwoCateoryRecordModels.BasicJobsWithSizesAndOwners;
using BrisaZo.TypeWork.New.Records.TwoCateoryRecordModels.Empty;
using BrisaZo.TypeWork.New.Sections;
using BrisaZo.TypeWork.Rb;
using BrisaZo.TypeWork.Windows;
using BrisaZo.Undo;
using BrisaZo.Undo.Adders;
using BrisaZo.Undo.CommandModels;
using BrisaZo.Undo.SingleCommandModels;
using BrisaZo.Undo.TwoCommandModels;
using DraneRioEngine;
using DraneRioEngine.DraneRio;
using DraneRioEngine.DraneRio.BasePrint;
using DraneRioEngine.DraneRio.BasePrint.Tables;
using DraneRioEngine.DraneRio.Blanks;
using DraneRioEngine.DraneRio.Estimate_80020;
using DraneRioEngine.DraneRio.Estimate_80020.Tables;
using DraneRioEngine.DraneRio.FastReport;
using DraneRioEngine.DraneRio.StimulPrint;
using LanreMex.WorkArosConverter.Normatives.Catalog;
using LanreMex.WorkArosConverter.Normatives.NormativeBaseWork;
using LanreMex.WorkArosConverter.Records.ResourceFactory.ResourceInfoes;
using EvtaVo.Rb.Public.R_PATH;
using LanlaVioAros;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using Npgsql;
using RecordGenerators;
using RecordGenerators.Helpers;
using RecordGenerators.SubSectionNames;
using UndoRedoCore;
using HighlightSections = DraneRioEngine.DraneRio.Estimate_80020.Parts.HighlightSections;

namespace GarteDex
{
    [TestClass]
    public partial class UnitTest
    {
        /// <summary>
        /// Set once in the constructor.
        /// </summary>
        private int _skip;
        /// <summary>
        /// Log built up by AddNewTextMessage and shown by ShowTextMessage. It starts as null, and
        /// concatenating onto null yields the new text, so the first entry begins with a line
        /// break. TestCreateSectionMini replaces the whole log instead of appending to it.
        /// </summary>
        private string _textMessage;
        /// <summary>
        /// Decides whether Test2 opens its dialog; only MessageBoxMode.Show does.
        /// </summary>
        public MessageBoxMode CurrentMessageBoxMode;

        /// <summary>
        /// NoInlining keeps each method a separate stack frame, so MethodBase.GetCurrentMethod and
        /// timings refer to the method itself and not to a caller it was inlined into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UnitTest(MessageBoxMode currentMessageBoxMode = MessageBoxMode.Delay)
        {
            // Writes the id of the constructing thread, which shows whether later calls run on the
            // same thread.
            Console.WriteLine( "Thread.CurrentThread.ManagedThreadId:" );
            Console.WriteLine( Thread.CurrentThread.ManagedThreadId );

            CurrentMessageBoxMode = currentMessageBoxMode;
           
            _skip = 1;
            // The first log entry, so the log is never empty once an instance exists.
            AddNewTextMessage( "unitTest constructor" );

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowTextMessage()
        {
            var messageBox = new OutputMessageBox();
            messageBox.Message = _textMessage;
            messageBox.ShowDialog();
            Console.WriteLine( _textMessage );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddNewTextMessage( string textMessage, MethodBase currentMethod=null )
        {
            if ( currentMethod is null )
            {
                currentMethod = new StackFrame( 1 ).GetMethod();
            }


            _textMessage += Environment.NewLine + currentMethod + Environment.NewLine + "message: " + textMessage;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Test2()
        {
            // Passing true forces a full collection before reading the total, so the figure counts
            // only live objects.
            var mem = GC.GetTotalMemory( true );

            var messageBox = new OutputMessageBox();
            messageBox.Message = "Памяти выделено: " + mem;
            // In any other mode the box is built but never shown.
            if ( CurrentMessageBoxMode == MessageBoxMode.Show )
            {
                messageBox.ShowDialog();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestClean()
        {
            // Reads the total without collecting, then collects and waits for finalizers, and
            // reads it again.
            var mem = GC.GetTotalMemory( false );

            GC.Collect();
            GC.WaitForPendingFinalizers();
            // Divides the difference in bytes by 1048576, the number of bytes in a mebibyte. For
            // example, a drop of 2097152 bytes prints -2. A collection usually frees memory, so
            // the value is often negative.
            var memUsed = Convert.ToDouble( GC.GetTotalMemory( false ) - mem ) / 1048576d;

            Console.WriteLine( "Используемая память: " );
            Console.WriteLine( memUsed );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public List<SectionInfo> GenerateRecursivelySectionInfos(int sectionSize, int subSectionCount, int maxLevel)
        {
            var list = new List<SectionInfo>();

            // The new empty list is passed in as the accumulator for the recursive generator,
            // which returns the filled result.
            return SubSectionGenerator.GenerateSubSectionInfoRecursively( sectionSize, subSectionCount, maxLevel,list );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InitNormativeBase()
        {
            Console.WriteLine( "Logging on..." );
            // Logs in before any reading, so the loader runs as a logged-in user.
            LanlaVioAros.UserLogin.UserLoginZero();

            Console.WriteLine( "Starting read rb...." );

            var watch = new Stopwatch();
            watch.Start();

            string firstPartFilePath = "D:\\Developer\\Aros\\All project files\\C#-projects\\REPOSIT\\PROJECTS\\ARPDLL\\Питер\\БД_Питер\\ЯДРО\\ara1$40.db";

            // The read result is stored in str, but the loader below is given
            // NormBaseWork.normativeBase rather than that value.
            var str = LanreMex.WorkArosConverter.Normatives.NormativeBaseWork.NormBaseReader.
                NormativeBaseReader.ReadNormativeBase( firstPartFilePath );

            EstimateNormativeBaseInfo res=null;

            try
            {
                res = BrisaZo.TypeWork.Windows.NormativeBaseRedactor.
                    Loader.LoadingNormativeBase( NormBaseWork.normativeBase , "");
            }
            catch ( Exception ex )
            {
                // Any load failure is rethrown as NotImplementedException. Only the outer and
                // inner messages are carried over, not the original exception object.
                throw new NotImplementedException( ex.Message + Environment.NewLine + ex.InnerException?.Message );
            }

            // The elapsed time covers the file read and the load, but not the job loop below.
            watch.Stop();

            Console.WriteLine( watch.ElapsedMilliseconds );

            Console.WriteLine( "Reading is finished!" );

            // Clears the unrecognized-owner info before the counts and the loop, so
            // UnrecognizedInfos read at the end reflects only what happens from here on.
            EstimateJobOwnerUnrecognizedInfo.ClearInfo();

            var countJ = NormativeBaseOwner.EstimateJobsOwner.Count;
            var countM = NormativeBaseOwner.EstimateMechanismsOwner.Count;
            var countW = NormativeBaseOwner.EstimateWorkersOwner.Count;

            var normUnique=NormativeBaseOwner.EstimateJobsUnique;
            
            // Each unique job gets a sequential number, used for both KJOB and KOD_JOB, and its
            // own Guid. For example, the third job gets 3, and its Guid is the start Guid advanced
            // twice by Next.
            uint num = 1;
            var ArosGuid = Guid.Parse( "552d0f6a-25b8-446f-b631-88c54c9e4bf9" );
            foreach ( var job in normUnique )
            {
                // Every field except the owner, the key numbers and the Guid gets a fixed
                // placeholder value. The owner comes from the job's Class11StandartRefbook.
                var dan = new SUA_Job
                {
                    COST = 0,
                    Evtavo_ArosGUID_Job = ArosGuid,
                    DELETED = 0,
                    KJOB = num,
                    KOD_JOB = (uint) num,
                    DATE_PRICE = DateTime.Now,
                    NAME_JOB = "текст",
                    NORM_COST = 0,
                    NORM_SALARY = 0,
                    NORM_SIZE = "",
                    NORM_TIME = 0,
                    NORM_WORKERS = 0,
                    OWNER = job.Class11StandartRefbook,
                    RATE_AMOUNT = 0,
                    REMAKE_COST = 0,
                    REMAKE_RATE = 0,
                    REMAKE_TIME = 0,
                    SALARY = 0,
                    SUACODE_RATE = 0,
                    SUA_AUX_WORKERS = "",
                    SUA_AUX_WORKERS_COUNT = "",
                    SUA_COMMENT_BASE = "",
                    SUA_IS_BASE = "",
                    SUA_MACH = "",
                    SUA_RATE_ACCOUNT = "",
                    TAX = 0,
                    TIME = 0,
                    UNIT_COST = 0,
                    USER_PRICE = "LanlaVio",
                    VAT = 0
                };
                // Advancing after each use keeps the Guids distinct across the loop.
                ArosGuid = ArosGuid.Next();
                num++;
            }

            var listInfo2 = EstimateJobOwnerUnrecognizedInfo.UnrecognizedInfos;

            var dH = DeterminationOfHaulingUnit.GenerateList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateSection TestCreateSection(System.Collections.Generic.IEnumerable<Item> priceList, SectionInfo sectionInfo)
        {
            // The section-creation time is read from sectionInfo after creation, so
            // CreateLocalEstimateSection is expected to record it there.
            var estimateSection = DataCreator.CreateLocalEstimateSection( priceList, sectionInfo );
            AddNewTextMessage( "Section creation time is:" + sectionInfo.TestTimeConstruct );
            return estimateSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateSection TestCreateSectionMini(System.Collections.Generic.IEnumerable<Item> priceList,
            SectionInfo sectionInfo)
        {
            // Times only the section creation, then replaces the log with just that number and
            // shows it in a modal box.
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            var estimateSection = DataCreator.CreateLocalEstimateSection( priceList, sectionInfo );
            stopWatch.Stop();
            _textMessage = stopWatch.ElapsedMilliseconds.ToString();

            Console.WriteLine(_textMessage );
            var messageBox = new OutputMessageBox();
            messageBox.Message = _textMessage;
            messageBox.ShowDialog();
            return estimateSection;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void BeginTransactionManually(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.CommandType = CommandType.Text;

                command.CommandText = "START TRANSACTION;";
                // Reuses the connection timeout as the command timeout.
                command.CommandTimeout = connection.ConnectionTimeout;
                command.Connection = connection;

                command.ExecuteNonQuery();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void CommitTransactionManually(NpgsqlConnection connection)
        {
            using (var command = new NpgsqlCommand())
            {
                command.CommandType = CommandType.Text;

                command.CommandText = "COMMIT;";
                command.CommandTimeout = connection.ConnectionTimeout;
                command.Connection = connection;
                command.ExecuteNonQuery();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateLocal TestSaveEstimateBulk(IEstimateLocal estimate)
        {
            var converterFrom = new LanreMex.WorkArosConverter.Records.Rb.ToDbTransaction.EstimateToDbTransactionConverterZero();
            var converterTo =
                                new LanreMex.WorkArosConverter.Records.Rb.FromDbTransaction.EstimateRbFromDbTransactionConverter();

            var powerTransactionToAro = new LanreMex.WorkArosConverter.Records.Rb.ToDbTransaction.PriceToDbTransactionConverterZero();
            var powerTransactionFromAro =
                                new LanreMex.WorkArosConverter.Records.Rb.FromDbTransaction.PriceRbFromDbTransactionConverter();

           
            var secFirst = estimate.GetSections().First();
              // Sets the objects value on the first job of the first section, so the save has a
              // record-level change to write.
              secFirst.GetJobs().First().SetObjectsZero(2);
            var secLast = estimate.GetSections().Last();
            // Writes the same text into the first ending value of both the first and last
            // top-level sections. When there is only one section, both lines write to the same
            // record.
            secFirst.GetEndingValues().First().Text = "Test 2";
            secLast.GetEndingValues().First().Text = "Test 2";

            var secChildFirst = secFirst.GetChildSections().First();
            var secChildFirst2 = secFirst.GetSections().First();
            var secChildLast = secLast.GetSections().Last();


            var price =secChildFirst.GetPrices().First();
            var priceComplex =secChildFirst.GetPrices().Last();
            var mechanism=price.GetMachines().First();
            var mechanismComplex=priceComplex.GetMachines().First();

            var linesMech=mechanism.GetEndingLines();

            var linesMech2 = mechanismComplex.TrafficLines;

            // Traffic lines of the last price's first machine get the text "Mech". The worker's
            // ending lines below get "Worker", so each kind can be told apart after reload.
            foreach ( var traf in linesMech2 )
            {
                traf.Text = "Mech";
            }

            var worker= price.GetWorkers().First();


            var lines=worker.GetEndingLines();

            foreach (var traf in lines)
            {
                traf.Text = "Worker";
            }


            // Reads the comment of every mechanism in every price of the last child section of the
            // last section.
            foreach (var secChildLastPrice in secChildLast.GetPrices())
            {
                var priceMechanisms = secChildLastPrice.GetMechanisms();

                foreach (var priceMechanism in priceMechanisms)
                {
                    var mechanismComment = priceMechanism.Comment;
                }
            }

            estimate.TestPerformance =
                ArosCore.TestPerformance.EqualAilerons;

            // Negating the flag means every run saves a changed value, whatever was stored before.
            estimate.IsUsedSalaryRecruitment =
                !estimate.IsUsedSalaryRecruitment;

            estimate.Comment = "Test";

            // A new act is added with its status set, so the same save also writes a new work act.
            var act = new ArosCore.Classes.Acts.SaveIndependently.EstimateActSaveIndependently()
            {
                ActStatus=EstimateActStatus.RemarksAreRemoved,

            };

            estimate.WorkActs.Add( act );

            // Only Save is inside the timing; the reopen and close that follow are not.
            var stopWatch = new Stopwatch();
            stopWatch.Start();
            // The true argument is passed to Save together with the two converter pairs created
            // above.
            estimate.Save( true, converterFrom,converterTo ,powerTransactionToAro,powerTransactionFromAro);
            stopWatch.Stop();
            estimate.Reopen();
            estimate.Close();

            Console.WriteLine( "Выделено памяти:" );
            Console.WriteLine( stopWatch.ElapsedMilliseconds );

            return estimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateMaterialInMemory(IEstimateLocal estimate,Action<IEstimateMaterial> updateMaterial)
        {
            // Picks the first section at level 2, the second price in it (Skip(1)) and that
            // price's first material at level 2. Each must exist, or First throws.
            var section = estimate.GetSections().First(s => s.Level == 2);
            var price = section.GetPrices().Skip(1).First();
            var material =price
                .GetMaterials().First(m => m.Level == 2);

            material.Text = "1";

            // The caller's edit runs after the material's text has been set to "1".
            updateMaterial( material );

            foreach ( var index in section.Indexes )
            {
                if ( index.IsSituationalOrUseful )
                {
                    // The mode method is called twice in a row on each situational or useful
                    // index. If each call flips the mode, the index ends in its starting state
                    // after both transitions have run.
                    index.SetOrUnsetIsDependableNotReferencedIncomeCoefficientMode();
                    index.SetOrUnsetIsDependableNotReferencedIncomeCoefficientMode();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestUndoRedoCommandListForAllRecords(IEstimateLocal estimateLocal)
        {
            // For every top-level section, sets undo/redo command lists for the section's indexes,
            // charges, winter rises and ending lines. It then does the same for each price's
            // materials, machines and workers.
            var sections = estimateLocal.GetSections();

            foreach ( var section in sections )
            {
                TestSetUndoRedoCommandListForAllIndexesInSection(estimateLocal, section);

                TestSetUndoRedoCommandListForAllChargesInSection(estimateLocal, section);

                TestSetUndoRedoCommandListForAllRiseInWinterInSection(estimateLocal, section);

                TestSetUndoRedoCommandListForAllEndingLinesInSection(estimateLocal, section);

                foreach ( var price in section.GetPrices() )
                {
                    var materials = price
                        .GetMaterials();

                    TestSetUndoRedoCommandListForAllIndexesInMaterials(estimateLocal, materials);

                    TestSetUndoRedoCommandListForAllChargesInMaterials(estimateLocal, materials);

                    TestSetUndoRedoCommandListForAllRiseInWinterInMaterials(estimateLocal, materials);

                    TestSetUndoRedoCommandListForAllEndingLinesInMaterials(estimateLocal, materials);

                    TestSetUndoRedoCommandListForAllStatisticalLinesInMaterials(estimateLocal, materials);

                    var machines = price.GetMachines();
                    TestSetUndoRedoCommandListForAllIndexesInMechanisms(estimateLocal, machines);

                    TestSetUndoRedoCommandListForAllChargesInMechanisms(estimateLocal, machines);

                    TestSetUndoRedoCommandListForAllRiseInWinterInMechanisms(estimateLocal, machines);

                    TestSetUndoRedoCommandListForAllEndingLinesInMechanisms(estimateLocal, machines);

                    TestSetUndoRedoCommandListForAllStatisticalLinesInMechanisms(estimateLocal, machines);

                    var works = price.GetWorkers();

                    // Workers go through the main-job helper and then through the same mechanism
                    // helpers used for machines.
                    TestSetUndoRedoCommandListForAllMainJobRecords(estimateLocal, works);

                    TestSetUndoRedoCommandListForAllIndexesInMechanisms(estimateLocal, works);

                    TestSetUndoRedoCommandListForAllChargesInMechanisms(estimateLocal, works);

                    TestSetUndoRedoCommandListForAllRiseInWinterInMechanisms(estimateLocal, works);

                    TestSetUndoRedoCommandListForAllEndingLinesInMechanisms(estimateLocal, works);

                    TestSetUndoRedoCommandListForAllStatisticalLinesInMechanisms(estimateLocal, works);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IEstimateRecord CopyRecord(IEstimateRecord record)
        {
            return DataCreator.CopyRecord( record );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateLocal TestLoad(Guid id = new Guid())
        {

            AddNewTextMessage( "unitTest TestLoad" );
            if (id ==new Guid())
            {
                // Without an id, the first estimate from TestEstimateGetter.GetEstimates(1, 1) is
                // used.
                id = TestEstimateGetter.GetEstimates( 1, 1 ).First();
            }

            var estimate = BrisaZo.DataRestore.CreateLocalEstimateFrom(id );
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // Configure mode is set before any section or price is read.
            estimate.OpenEstimateMode = OpenEstimateMode.Configure;

            var countSections = estimate.SubSections.Count;

            foreach (var section in estimate.GetAllSections())
            {
                // The count is taken four times, from Prices, GetPrices, the traffic-parent prices
                // and the complex mechanisms of all prices. Each count enumerates a different view
                // of the section.
                var priceCount = section.Prices.Count;

                priceCount = section.GetPrices().Count;
                priceCount = section.GetPrices().Count(p => p.IsLineTrafficParentPrice);
                priceCount = section.GetPrices().SelectMany(p => p.GetComplexMechanisms()).Count();
                foreach (var price in section.Prices)
                {
                    // Only prices without a parent price read their id, job, workers and agreement
                    // price, and get their objects set.
                    if (price.ParentPrice == null)
                    {
                        var id2 = price.ID;
                        var job = price.Job;
                        var workers = price.GetWorkers();

                        price.SetObjectsZero(2);

                        var str = price.PriceFromAgreement;
                    }

                    // Every price, child or not, is enabled before it is loaded. Each Load call is
                    // timed on its own and logged.
                    price.EnabledObjectsZero();

                    AddNewTextMessage( "id2:" );

                    var loadWatch = new Stopwatch();
                    loadWatch.Start();
                    price.Load();
                    loadWatch.Stop();

                    AddNewTextMessage( "Process time:" );

                    AddNewTextMessage( loadWatch.ElapsedMilliseconds.ToString() );
                }
            }

            // The 100 ms sleep falls inside the overall timing, so the reported total is at least
            // 100 ms.
            Thread.Sleep(100);
            stopWatch.Stop();
            var result = stopWatch.ElapsedMilliseconds;

            AddNewTextMessage( result.ToString() );

            return estimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateActRecord TestInsertActs(IEstimateLocal estimate)
        {
            var act = new EstimateActSaveIndependently();
            act.ActStatus = EstimateActStatus.RemarksAreRemoved;
            estimate.WorkActs.Add(act);
            // Update is called after the act is added, before the act is read back.
            estimate.Update();

            // Reads back the newly added work act by its id.
            var actR = BrisaZo.DataRestore.CreateSimpleLocalEstimateActFrom(estimate,act.ID);

            // Flips the active flag and renames the reloaded act, then saves those changes with
            // Update.
            actR.TestActive = !actR.TestActive;
            actR.TestFullName = "renamed";
            actR.Update();

            if (act != null)
            {
                Console.WriteLine("Insert Act is successfully");
            }


            // Returns the act built in memory, not the reloaded copy.
            return act;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestLoadActs(IEstimateLocal estimate, Guid actId)
        {
            // Loads the act by id under the given estimate, then loads every price of every
            // section. The time for all of it is logged and shown.
            var act = BrisaZo.DataRestore.CreateSimpleLocalEstimateActFrom(estimate,actId );
            var stopWatch = new Stopwatch();
            stopWatch.Start();

            foreach (var section in act.GetSections())
            {
                var priceCount = section.Prices.Count;

                foreach (var price in section.Prices)
                {
                    price.Load();
                }
            }

            stopWatch.Stop();
            var result = stopWatch.ElapsedMilliseconds;

            AddNewTextMessage(result.ToString());

            ShowTextMessage();
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestLoadAllActSumsOfQuantityAndRestCost(Guid estimateId, Guid actId)
        {

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // ToList runs the query once, so the count and the sum use the same rows. The timing
            // covers the query, the count and the sum.
            var sums = BrisaZo.DataRestore.CreateListLocalEstimateSectionQuantityRestCostSumOfActFrom(estimateId,actId ).ToList();

            Console.WriteLine("Rows "+sums.Count);

            var summ = sums.Sum(s => s.ActQuantity);
            stopWatch.Stop();
            var result = stopWatch.ElapsedMilliseconds;

            AddNewTextMessage(result.ToString());

            ShowTextMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestLoadAllActMainMaterialsSumsOfQuantityAndRestCost(Guid estimateId, Guid actId)
        {

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // Same pattern as the section sums, but over the act's main-material sums.
            var sums = BrisaZo.DataRestore.CreateListLocalActMaterialSumOfQuantityAndRestCostFrom(estimateId, actId).ToList();

            Console.WriteLine("Rows " + sums.Count);

            var summ = sums.Sum(s => s.ActQuantity);
            stopWatch.Stop();
            var result = stopWatch.ElapsedMilliseconds;

            AddNewTextMessage(result.ToString());

            ShowTextMessage();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private EstimateJobType EstimateJobTypeConverter(SUA_Workers old)
        {
            return default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestRB(IEnumerable<Item> all, IEstimateSection section)
        {
            // Builds three generators and reads each at the section's level.
            var gen1 = SubSectionGenerators.GenerateSubSections(  );
            var gen2 = DataGenerator.GeneratePricesFromSubSections( section.Level );
            var gen3 = DataGenerator.GenerateChildSectionsFromSubSections( section.Level );

            var categoryNames = new List<RelativeCategoryName>();


            // Category names are collected only for work sections. Other sections leave the list
            // empty.
            if (section.IsWorkSection())
            {
                foreach (var relativeCategory in RelativeCategoryGenerator.GenerateRelativeCategories())
                {
                    categoryNames.Add(relativeCategory.GetValue(section.Level));
                }
            }




            var generators = $@"Toolkit {gen1.GetValue(section.Level)} Equipments {gen2.GetValue(section.Level)} Organization {gen3.GetValue(section.Level)};";

            // Position Count + 1 puts the comment after the existing ones. For example, with three
            // comments it gets position 4.
            section.AddComment(generators, section.CommentItems.Count + 1);
            // The records are saved before the section is converted.
            section.SaveRecords();

            var result = ArosCore.Estimate.Converters.RbConverter.Converter.CreateSectionFromRb(all, section);
            AddNewTextMessage("Section creation time is:" + result.SectionInfo.TestTimeConstruct);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TestRBMini(IEnumerable<Item> all, IEstimateSection section)
        {
           
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateLocal TestLiderConverter(string file, bool compare = false)
        {
            // The written copy goes in the same directory as the source file, with "Local_" before
            // the name. For example, "a.xml" is written as "Local_a.xml".
            var directory = @"D:\Developer\Aros\! C#\ARPDLLTest\AROSSCLIENT\Материалы\";
            var path = Path.Combine(directory, file);
            var writeFilePath =  Path.Combine(directory, "Local_"+file);
            // Writes a generated test estimate to the exchange format, then parses both the
            // written copy and the original file.
            var testEstimate = TestEstimateForReading.Generate();

            var result = ArosCompute.NetConverters.FromAros.Lider.Converter.SaveToLiderXML(testEstimate.Estimate, writeFilePath);

            //Сравнить недостающие объекты

            var immediateResult = ArosCompute.NetConverters.ToAros.Lider.Converter.CreateEstimateFromLiderFromFile(writeFilePath);
            var backResult = ArosCompute.NetConverters.ToAros.Lider.Converter.CreateEstimateFromLiderFromFile(path);

            if (compare)
            {
                // With compare set, the estimate is loaded from the database by the test
                // estimate's id, and the two parsed results are compared with each other.
                var loc = BrisaZo.DataRestore.CreateLocalEstimateFrom(testEstimate.ID);
                ArosCompute.NetConverters.ToAros.Lider.Comparator.Compare(immediateResult, backResult);
            }

            return result;
        }

        

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEstimateLocal TestBulkLiderConverter()
        {
            // The option is built from an empty string and provides the folder to read. Only the
            // first parsed estimate is saved, so an empty folder makes First throw.
            var option = new TestForOption("");

            var path =
                option.FolderPath;

            var result = ArosCompute.NetConverters.ToAros.Lider.Converter.CreateEstimatesFromLiderFromFile(path);

            option.SaveTestResult(result.First());

            return option.LocalEstimate;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerable<LocalEstimateInfo> TestLoadEstimateList()
        {
            // The stopwatch surrounds only the list call.
            var watch = new Stopwatch();
            watch.Start();


            var zero = BrisaZo.DataRestore.CreateListLocalEstimateZero();

            watch.Stop();
            var result = watch.ElapsedMilliseconds;
            return zero;


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void TestPrintEngine(IEstimateLocal estimateLocal,string templateName, TemplateType templateType)
        {
            // Paints the first section's handle before the rest of the test runs.
            new DraneRioEngine.Site_1().PaintSection(estimateLocal.GetSections().First().Handle);
            var converter = new LanreMex.WorkArosConverter.Records.Rb.FromDbTransaction.EstimateRbFromDbTransactionConverter();
            var convPrice = converter.GetModelConverter( typeof( TwoCategoryPrice ) );

            // Takes the child found for size 0.21f. It must have a comment with order number 1, or
            // First throws.
            var se = estimateLocal.GetChildBySize( 0.21f );

            var testCommentItem = se.CommentItems.First( i => i.OrderNumber == 1 );

            // Adds a comment at position 1 and then deletes it, so the item list goes through an
            // insert and a delete.
            testCommentItem = se.AddComment("Тестовый комментарий к расценке", 1);

            testCommentItem.Delete();


            // Builds tree-level options for the template name and type, then calls Div. The
            // Estimate of the result is what gets printed.
            var linkedEstimate = new TreeLevelHelper(estimateLocal, templateName, templateType).InitTreeLevelOptions()
                .Div();

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // Only printing is timed.
            DraneRioEngine.DraneRioer.Print(linkedEstimate.Estimate);

            stopWatch.Stop();
            Console.WriteLine( "Протокол обсчитан за:" );
            Console.WriteLine( stopWatch.ElapsedMilliseconds );

            Console.WriteLine("Recalcer test");
            Console.WriteLine("Notice is finished");
        }
    }
}
