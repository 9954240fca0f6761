/*
 * Holds validated system settings: a GUI debug flag, automatic and manual backup paths, backup
 * on/off flags, a backup retention count in days, the times of the last automatic and manual
 * backups, and a four-part database version. Every int property checks its range in both the
 * getter and the setter and throws DataValidatingException with a key of the form "LanrarexSys_"
 * plus the property name. The two path properties strip single quotes when set and are never
 * checked when read. clone builds a copy from the getters, so validation runs again, and
 * GetObjectData hands serialization of the object to SerializationHelper.
 */
using System;
using System.Runtime.Serialization;




namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{

  [Serializable]
  public partial class LanrarexSys : ISerializable
  {

    /// <summary>
    /// System settings for the GUI debug flag, database backups and the database version. The int
    /// flags hold 0 or 1.
    /// </summary>
    private int guiDebug;
    /// <summary>
    /// Both path fields hold text that has already had its single quotes removed when it was stored
    /// through a property setter.
    /// </summary>
    private string dbBackupPathAuto;
    private string dbBackupPathManuel;
    private int dbBackupAtMidnight;
    private int dbBackupMultiFilesManual;
    private int dbBackupMultiFilesAuto;
    private int dbNumberOfDayToStoreBackup;
    /// <summary>
    /// Until they are set, these DateTime fields keep the default value, DateTime.MinValue, which
    /// is midnight and so passes the Hour and Minute checks.
    /// </summary>
    private DateTime dbLastBackupAuto;
    private DateTime dbLastBackupManual;
    /// <summary>
    /// The four version parts are separate fields, and their properties each limit them to 0
    /// through 999.
    /// </summary>
    private int dbMajorVersion;
    private int dbMinorVersion;
    private int dbBuildNumber;
    private int dbRevision;



    /// <summary>
    /// The getter checks the field again, so a value that reached the field without passing through
    /// this setter fails when it is read rather than when it is stored.
    /// </summary>
    public int GuiDebug
    {
      get
      {
        // Example: if the field holds 2, then 0 > 2 is false and 2 > 1 is true, so the read
        // throws. The getter's message leaves out the value, while the setter's message includes
        // it.
        if (0 > guiDebug || guiDebug > 1)
          throw new DataValidatingException("\nGuiDebug set value not between 0 and 1.", "LanrarexSys_GuiDebug");
        return guiDebug;
      }
      set
      {
        if (0 > value || value > 1)
          throw new DataValidatingException("\nGuiDebug set value not between 0 and 1. Value was " + value + ".", "LanrarexSys_GuiDebug");
        guiDebug = value;
      }
    }
		
		
    /// <summary>
    /// The path is returned without any check and may be null.
    /// </summary>
    public String DbBackupPathAuto
    {
      get
      {
        return dbBackupPathAuto;
      }
      set
      {
        // Single quotes are stripped from the path. Calling Replace on a null value throws
        // NullReferenceException.
        value = value.Replace("'", "");
        // Example: the value C:\bk'up is stored as C:\bkup. Every quote is removed, not just the
        // first.
        dbBackupPathAuto = value;
      }
    }
		
		/// <summary>
		/// Like the automatic path, this getter returns the stored field without any check, and it
		/// can return null before a value has been set.
		/// </summary>
		public String DbBackupPathManual
    {
      get
      {
        return dbBackupPathManuel;
      }
      set
      {
        // Same quote stripping as DbBackupPathAuto. The stored field is spelled
        // dbBackupPathManuel.
        value = value.Replace("'", "");      
        dbBackupPathManuel = value;
      }
    }
		
    /// <summary>
    /// 1 turns on the backup at midnight and 0 turns it off. Any other value throws.
    /// </summary>
    public int DbBackupAtMidnight
    {
      get
      {
        // The getter applies the same 0 to 1 check as the setter to the stored field.
        if (0 > dbBackupAtMidnight || dbBackupAtMidnight > 1)
          throw new DataValidatingException("\nDbBackupAtMidnight set value not between 0 and 1.", "LanrarexSys_DbBackupAtMidnight");
        return dbBackupAtMidnight;
      }
      set
      {
        if (0 > value || value > 1)
          throw new DataValidatingException("\nDbBackupAtMidnight set value not between 0 and 1. Value was " + value + ".", "LanrarexSys_DbBackupAtMidnight");
        dbBackupAtMidnight = value;
      }
    }

    /// <summary>
    /// The flag accepts only 0 and 1. The error text spells the name in lowercase, unlike the
    /// getter.
    /// </summary>
    public int DBBackupMultiFilesManual
    {
      get
      {
        if (0 > dbBackupMultiFilesManual || dbBackupMultiFilesManual > 1)
          throw new DataValidatingException("\nDBBackupMultiFilesManual set value not between 0 and 1.", "LanrarexSys_DBBackupMultiFilesManual");
        return dbBackupMultiFilesManual;
      }
      set
      {
        if (0 > value || value > 1)
          throw new DataValidatingException("\ndbBackupMultiFilesManual set value not between 0 and 1. Value was " + value + ".", "LanrarexSys_dbBackupMultiFilesManual");
        dbBackupMultiFilesManual = value;
      }
    }
		
    /// <summary>
    /// This follows the same 0 or 1 pattern as the manual flag, and the setter's error key also
    /// begins with a lowercase d.
    /// </summary>
    public int DBBackupMultiFilesAuto
    {
      get
      {
        if (0 > dbBackupMultiFilesAuto || dbBackupMultiFilesAuto > 1)
          throw new DataValidatingException("\nDBBackupMultiFilesAuto set value not between 0 and 1.", "LanrarexSys_DBBackupMultiFilesAuto");
        return dbBackupMultiFilesAuto;
      }
      set
      {
        if (0 > value || value > 1)
          throw new DataValidatingException("\ndbBackupMultiFilesAuto set value not between 0 and 1. Value was " + value + ".", "LanrarexSys_dbBackupMultiFilesAuto");
        dbBackupMultiFilesAuto = value;
      }
    }
		
    /// <summary>
    /// Backups are kept for 0 to 30 days.
    /// </summary>
    public int DbNumberOfDayToStoreBackup
    {
      get
      {
        // Example: 30 passes because 30 > 30 is false. 31 throws, and so does -1. A value of 0 is
        // accepted.
        if (0 > dbNumberOfDayToStoreBackup || dbNumberOfDayToStoreBackup > 30)
          throw new DataValidatingException("\nDbNumberOfDayToStoreBackup set value not between 0 and 30.", "LanrarexSys_DbNumberOfDayToStoreBackup");
        return dbNumberOfDayToStoreBackup;
      }
      set
      {
        if (0 > value || value > 30)
          throw new DataValidatingException("\nDbNumberOfDayToStoreBackup set value not between 0 and 30. Value was " + value + ".", "LanrarexSys_DbNumberOfDayToStoreBackup");
        dbNumberOfDayToStoreBackup = value;
      }
    }
		
    /// <summary>
    /// Checked in the same way as TransferId.TimeStamp.
    /// </summary>
    public DateTime DbLastBackupAuto
    {
      get
      {
        // The check looks only at the Hour and Minute components. The date part of the value is
        // not checked at all.
        if (0 > dbLastBackupAuto.Hour || dbLastBackupAuto.Hour > 23
          || 0 > dbLastBackupAuto.Minute || dbLastBackupAuto.Minute > 59)
          throw new DataValidatingException("\ndbLastBackupAuto property not a valid DateTime objekt.", "LanrarexSys_DbLastBackupAuto");
        return dbLastBackupAuto;
      }
      set
      {
        if (0 > value.Hour || value.Hour > 23
          || 0 > value.Minute || value.Minute > 59)
          throw new DataValidatingException("\ndbLastBackupAuto set value not a valid DateTime objekt.", "LanrarexSys_DbLastBackupAuto");
        dbLastBackupAuto = value;
      }
    }

    /// <summary>
    /// The error key and message spell the name DbLastBackupManuel. Any code that matches on the
    /// key has to use that spelling.
    /// </summary>
    public DateTime DbLastBackupManual
    {
      get
      {
        if (0 > dbLastBackupManual.Hour || dbLastBackupManual.Hour > 23
          || 0 > dbLastBackupManual.Minute || dbLastBackupManual.Minute > 59)
          throw new DataValidatingException("\nLanrarexSys_DbLastBackupManuel property not a valid DateTime objekt.", "LanrarexSys_DbLastBackupManuel");
        return dbLastBackupManual;
      }
      set
      {
        if (0 > value.Hour || value.Hour > 23
          || 0 > value.Minute || value.Minute > 59)
          throw new DataValidatingException("\nLanrarexSys_DbLastBackupManuel set value not a valid DateTime objekt.", "LanrarexSys_DbLastBackupManuel");
        dbLastBackupManual = value;
      }
    }

    /// <summary>
    /// Example: 1000 throws because 1000 &gt; 999, while 999 and 0 are both accepted. The same
    /// limits apply to the minor version, build number and revision.
    /// </summary>
    public int DbMajorVersion
    {
      get
      {
        if (0 > dbMajorVersion || dbMajorVersion > 999)
          throw new DataValidatingException("\nDbMajorVersion set value not between 0 and 999.", "LanrarexSys_DbMajorVersion");
        return dbMajorVersion;
      }
      set
      {
        if (0 > value || value > 999)
          throw new DataValidatingException("\nDbMajorVersion set value not between 0 and 999. Value was " + value + ".", "LanrarexSys_DbMajorVersion");
        dbMajorVersion = value;
      }
    }

    public int DbMinorVersion
    {
      get
      {
        if (0 > dbMinorVersion || dbMinorVersion > 999)
          throw new DataValidatingException("\nDbMinorVersion set value not between 0 and 999.", "LanrarexSys_DbMinorVersion");
        return dbMinorVersion;
      }
      set
      {
        if (0 > value || value > 999)
          throw new DataValidatingException("\nDbMinorVersion set value not between 0 and 999. Value was " + value + ".", "LanrarexSys_DbMinorVersion");
        dbMinorVersion = value;
      }
    }

    public int DbBuildNumber
    {
      get
      {
        if (0 > dbBuildNumber || dbBuildNumber > 999)
          throw new DataValidatingException("\nDbBuildNumber set value not between 0 and 999.", "LanrarexSys_DbBuildNumber");
        return dbBuildNumber;
      }
      set
      {
        if (0 > value || value > 999)
          throw new DataValidatingException("\nDbBuildNumber set value not between 0 and 999. Value was " + value + ".", "LanrarexSys_DbBuildNumber");
        dbBuildNumber = value;
      }
    }

    /// <summary>
    /// DbRevision is the last of the four version parts, and it uses the same 0 to 999 check as the
    /// other three.
    /// </summary>
    public int DbRevision
    {
      get
      {
        if (0 > dbRevision || dbRevision > 999)
          throw new DataValidatingException("\nDbRevision set value not between 0 and 999.", "LanrarexSys_DbRevision");
        return dbRevision;
      }
      set
      {
        if (0 > value || value > 999)
          throw new DataValidatingException("\nDbRevision set value not between 0 and 999. Value was " + value + ".", "LanrarexSys_DbRevision");
        dbRevision = value;
      }
    }

    #region Clone
    /// <summary>
    /// The copy comes from the constructor and not from a field-by-field copy, so any rules that
    /// constructor enforces also apply to the clone. Path strings are shared by reference, which
    /// does no harm because strings are immutable.
    /// </summary>
    public LanrarexSys clone()
    {
      // The arguments are positional: the day count comes before the two multi-file flags, and
      // both dates are passed as Ticks. Reordering them would swap values without any compile
      // error when the types match. Every getter validates, so invalid state throws here.
      LanrarexSys clone = new LanrarexSys(this.GuiDebug, this.DbBackupPathAuto, this.DbBackupPathManual, this.DbBackupAtMidnight, this.DbNumberOfDayToStoreBackup,
        this.DBBackupMultiFilesManual, this.DBBackupMultiFilesAuto,
        this.DbLastBackupAuto.Ticks, this.DbLastBackupManual.Ticks, this.DbMajorVersion, this.DbMinorVersion, this.DbBuildNumber, this.DbRevision);
      // Because the arguments pass through the getters, the clone holds exactly the values that
      // passed validation, and no fields are read directly.
      return clone;
    }
    #endregion

    #region Serialization
    //Used to serialize the objekt.
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      // Serialization of all fields is left to SerializationHelper.
      SerializationHelper.serializeObject(info, this);
    }
    #endregion

  }
}
