// Stands in for the missing GarreLia library: the connection to the regional registry base
// (CALTABEXReg). That base and its engine are not here, so the connection never opens (Open and the
// creation steps answer false) and it has no database behind it.
using System.Data;
using System.IO;
using EvtaVo.Data;
using FenroTro.DaData;
using FenroTro.DaData.Engine.Enums;

namespace GarreLia.Common.Connections.CALTABEXReg
{
    public class CoverCALTABEXReg : ICaltabexConnection
    {
        public void CaltabexInitialize(bool background = false) { }
        public bool Connected => false;
        public IDbConnection Mug => null;
        public IConnectionCover Cover => null;
        public DatabaseType Type => DatabaseType.PostgreSql;
        public CaltabexConnectionType CaltabexConnectionType => CaltabexConnectionType.RbReg;
        public string DefaultFile2 => null;
        public string DirectoryForAccess => null;
        public string DatabaseDescriptionInGenitive => "региональной базы";
        public int DatabaseVersion => 0;
        public int DatabaseVersionB => 0;
        public string TableForCreationCheck => null;
        public string TableForAlterVersion => null;
        public string TableForAlterVersionB => null;
        public int StructureCreateVersion { get; set; }
        public string Prefix { get; set; }
        public IDatabaseStructure DatabaseStructure => null;
        public string Suffix => null;
        public string FullPath => null;
        public bool Indexed_OnlyExclusive { get; set; }
        public void CaltabexFinalize() { }
        public void Close() { }
        public bool Open() => false;
        public bool Open(string fileTemp2, bool needAlter) => false;
        public bool CreateFile(string file) => false;
        public bool CreateDatabase() => false;
        public bool CreateDatabase(string file) => false;
        public bool AlterVersion() => false;
        public bool AfterCreation() => false;
        public bool AfterCreationCommit() => false;
        public void DoAlterVersion(ref int curVersion) { }
        public void DoAfterCreation() { }
        public void DoAfterCreationCommit() { }
        public void Indexed_BeforeFalse() { }
        public void Indexed_AfterTrue() { }
        public void VerificationIntegre() { }
        public void DataArchitect_Prepare(int version) { }
        public void DataArchitect_Release() { }
        public MemoryStream SaveStructureCreateVersion() => new MemoryStream();
        public void ResetStructureCreateVersion(MemoryStream m) { }
        public AlterVersionLocker DoAlterVersionThreading_Before() => null;
        public void DoAlterVersionThreading_Enter(AlterVersionLocker locker) { }
        public void DoAlterVersionThreading_After(AlterVersionLocker locker) { }
        public ICaltabexConnection Clone() => new CoverCALTABEXReg();
    }
}
