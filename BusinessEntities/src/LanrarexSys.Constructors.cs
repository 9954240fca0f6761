using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  /// <summary>
  /// Constructors of the system settings record. The two backup dates arrive as Ticks.
  /// </summary>
  public partial class LanrarexSys
  {
    public LanrarexSys()
    {
    }

    /// <summary>
    /// Takes the values in the order clone() passes them; each goes through its property.
    /// </summary>
    public LanrarexSys(int guiDebug, String dbBackupPathAuto, String dbBackupPathManual,
      int dbBackupAtMidnight, int dbNumberOfDayToStoreBackup, int dBBackupMultiFilesManual,
      int dBBackupMultiFilesAuto, long dbLastBackupAuto, long dbLastBackupManual, int dbMajorVersion,
      int dbMinorVersion, int dbBuildNumber, int dbRevision)
    {
      GuiDebug = guiDebug;
      DbBackupPathAuto = dbBackupPathAuto;
      DbBackupPathManual = dbBackupPathManual;
      DbBackupAtMidnight = dbBackupAtMidnight;
      DbNumberOfDayToStoreBackup = dbNumberOfDayToStoreBackup;
      DBBackupMultiFilesManual = dBBackupMultiFilesManual;
      DBBackupMultiFilesAuto = dBBackupMultiFilesAuto;
      DbLastBackupAuto = new DateTime(dbLastBackupAuto);
      DbLastBackupManual = new DateTime(dbLastBackupManual);
      DbMajorVersion = dbMajorVersion;
      DbMinorVersion = dbMinorVersion;
      DbBuildNumber = dbBuildNumber;
      DbRevision = dbRevision;
    }

    public LanrarexSys(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.deserializeObject(info, this);
    }
  }
}
