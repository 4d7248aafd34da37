// 028 in the program: the window creator opens the codificator's dock window over the program's
// database (tables made by 009) and selects the one already open.
using System;
using System.Collections.Generic;
using System.Linq;
using ArosLeader.ViewModel;
using BelsaTia.ViewModel;
using ElneRa;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;
using Npgsql;
using VellaTix.Architecture;
using Xunit;
using ConnectionCovers = Codificator13.ViewModel.Commands.Logic.ConnectionCovers;

namespace Enterprise.Tests
{
    /// <summary>
    /// Checks that the dock window creator opens the codificator reference window only once and
    /// that its data reads from PostgreSQL. The test builds schema t028_dock with the structure
    /// RbIndTurbo.PrepareCreation(1) makes, adds one region and one row, points
    /// ConnectionCovers.ConnectionString at it, then asks the creator for the window twice. Root
    /// stands in for the dock host and records the windows it is given, so the test can count what
    /// the creator added. The xUnit collection keeps it apart from tests that change the shared
    /// connection settings.
    /// </summary>
    [Collection("SQLTools.Connection")]
    public class CodificatorDockTests
    {
        /// <summary>The dock host: keeps the windows handed to it.</summary>
        private class Root : IVmDockRootWindow
        {
            /// <summary>
            /// AddDocument ignores isSelected and appends here, and Documents and both GetDocuments
            /// overloads read the same list, so a window the creator added is visible to its later
            /// lookups.
            /// </summary>
            public readonly List<IVmDockWindow> Windows = new List<IVmDockWindow>();
            public void AddDocument(IVmDockWindow dockWindow, bool isSelected = true) => Windows.Add(dockWindow);
            public IEnumerable<IVmDockWindow> Documents => Windows;
            public IEnumerable<T> GetDocuments<T>() => Windows.OfType<T>();
            public IEnumerable<T> GetDocuments<T>(Func<T, bool> filter) => Windows.OfType<T>().Where(filter);
            /// <summary>
            /// The remaining members return null or true or do nothing; the test needs no parent,
            /// drag buffer, dock manager or estimates.
            /// </summary>
            public IVmDockRootWindow Parent => null;
            public ZalviRix.ICaltabexDragable DragBuffer => null;
            public DockManagerViewModel DockManagerViewModel => null;
            public IVmDockWindowCreator DockWindowCreator => null;
            public bool CanUserSplitHorizontal => true;
            public bool CanUserSplitVertical => true;
            public bool CanUserFloatCommand => true;
            public bool PriceReferenceSelectedAndUserCanOpen => true;
            public bool MachineReferenceSelectedAndUserCanOpen => true;
            public bool MaterialReferenceSelectedAndUserCanOpen => true;
            public ILastOpenedEstimatesInfo LastOpenedEstimates => null;
            public void OpenEstimate(Guid id, Guid? folderId, bool isReadOnly, bool isTurbo, Guid? idAct, ArosCommon.IWaitDialog dialog) { }
            public IVmLocalEstimate FindByEstimateId(Guid id) => null;
            public ElneRa.Interfaces.IVM_Layer CreateLayer(ArosCore.Interfaces.Records.IEstimateLocal estimate) => null;
        }

        [Fact]
        public void TheCreatorOpensTheCodificatorOverTheProgramsTablesOnce()
        {
            // SearchPath puts t028_dock into every connection opened with this string, including
            // those opened later through ConnectionCovers.
            var pg = new NpgsqlConnectionStringBuilder(Environment.GetEnvironmentVariable("ENTERPRISE_TEST_PG")
                ?? "Host=localhost;Port=5432;Username=enterprise;Password=enterprise;Database=enterprise_test") { SearchPath = "t028_dock" };
            using (var cover = ConnectionCover.Open(DatabaseType.PostgreSql, pg.ConnectionString))
            {
                // Recreating the schema discards rows from an earlier run before the structure is
                // built in it.
                cover.Execute("DROP SCHEMA IF EXISTS t028_dock CASCADE; CREATE SCHEMA t028_dock; SET search_path TO t028_dock");
                cover.CreateStructure(RbIndTurbo.PrepareCreation(1));
                // The c_path_list row names its region by the text 'Москва', the same text as the
                // region row, not by its id.
                cover.Execute($"INSERT INTO ref_region_list (id, name) VALUES ('{Guid.NewGuid()}', 'Москва');" +
                    $"INSERT INTO c_path_list (id, code, name, year, region) VALUES ('{Guid.NewGuid()}', '01', 'Здания', 2020, 'Москва')");
            }
            // Set after the setup cover is disposed; the window's codificator reads through this
            // static string.
            ConnectionCovers.ConnectionString = pg.ConnectionString;
            var root = new Root();
            var creator = new DockWindowCreator(root);

            // The second call must return the same instance and add nothing, so root keeps exactly
            // one window.
            var window = (VmDockCodificatorReference)creator.CreateCodificatorReference();
            Assert.Same(window, creator.CreateCodificatorReference());
            Assert.Same(window, root.Windows.Single());

            // Loading the top level is expected to give the single region as its only item.
            window.Codificator.Data.JustLoad();
            Assert.Equal("Москва", window.Codificator.Data.Items.Single().Name);
            window.Close();
        }
    }
}
