/*
 * A serializable record that links an Id, a PhysicIO_TID and a HeavyThreadPhysicIO_TId to a
 * HARDWIRE_ALLOCATION_TYPE, and validates every field on both read and write. Negative integers or
 * an enum value with no defined member throw DataValidatingException, tagged with a key naming the
 * property. Constructors and clone go through the properties, so the same checks apply everywhere.
 * Serialization is handed to SerializationHelper in both directions.
 */
using System;
using System.Runtime.Serialization;


namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
  [Serializable]
  public class IsHeavyThreaded : ISerializable
  {
    public IsHeavyThreaded() { }

    /// <summary>
    /// Each argument goes through its property setter, so the first invalid value throws and no
    /// instance is returned.
    /// </summary>
    public IsHeavyThreaded(int dbId, int dbPhysicIO_TID, int dbHeavyThreadPhysicIO_TId, HARDWIRE_ALLOCATION_TYPE dbAllocType)
    {
      Id = dbId;
      PhysicIO_TID = dbPhysicIO_TID;
      HeavyThreadPhysicIO_TId = dbHeavyThreadPhysicIO_TId;
      AllocType = dbAllocType;
    }

    /// <summary>
    /// The plain cast accepts any int, so the AllocType setter is what rejects a number with no
    /// matching HARDWIRE_ALLOCATION_TYPE member.
    /// </summary>
    public IsHeavyThreaded(int dbId, int dbPhysicIO_TID, int dbHeavyThreadPhysicIO_TId, int dbAllocType)
    {
      Id = dbId;
      PhysicIO_TID = dbPhysicIO_TID;
      HeavyThreadPhysicIO_TId = dbHeavyThreadPhysicIO_TId;
      AllocType = (HARDWIRE_ALLOCATION_TYPE)dbAllocType;
    }

    /// <summary>
    /// Has no initializer, so until it is assigned it holds the enum's zero value.
    /// </summary>
    private HARDWIRE_ALLOCATION_TYPE allocType;
    public int Id
    {
      get
      {
        // The getter repeats the setter's check, so a negative value that reached the field
        // without the setter is still rejected when read.
        if (0 > id) throw new DataValidatingException("\nId property less than 0.", "IsHeavyThreaded_Id");
        return this.id;
      }
      set
      {
        if (0 > value) throw new DataValidatingException("\nId set value less than 0. Value was " + value + ".", "IsHeavyThreaded_Id");
        this.id = value;
      }
    }
    public int PhysicIO_TID
    {
      get
      {
        if (0 > physicIO_TID) throw new DataValidatingException("\nPhysicIO_TID property less than 0.", "IsHeavyThreaded_PhysicIO_TID");
        return this.physicIO_TID;
      }
      set
      {
        if (0 > value) throw new DataValidatingException("\nPhysicIO_TID set value less than 0. Value was " + value + ".", "IsHeavyThreaded_PhysicIO_TID");
        this.physicIO_TID = value;
      }
    }
    public int HeavyThreadPhysicIO_TId
    {
      get
      {
        if (0 > heavyThreadPhysicIO_TId) throw new DataValidatingException("\nHeavyThreadPhysicIO_TId property less than 0.", "IsHeavyThreaded_HeavyThreadPhysicIO_TId");
        return this.heavyThreadPhysicIO_TId;
      }
      set
      {
        if (0 > value) throw new DataValidatingException("\nHeavyThreadPhysicIO_TId set value less than 0. Value was " + value + ".", "IsHeavyThreaded_HeavyThreadPhysicIO_TId");
        this.heavyThreadPhysicIO_TId = value;
      }
    }
    public HARDWIRE_ALLOCATION_TYPE AllocType
    {
      get
      {
        // Enum.IsDefined fails for any number that matches no declared member, including
        // combinations of flag values.
        if (!System.Enum.IsDefined(typeof(HARDWIRE_ALLOCATION_TYPE), allocType)) throw new DataValidatingException("\nAllocType property not a valid enum.", "IsHeavyThreaded_AllocType");
        return this.allocType;
      }
      set
      {
        if (!System.Enum.IsDefined(typeof(HARDWIRE_ALLOCATION_TYPE), value)) throw new DataValidatingException("\nAllocType set value not a valid enum. Value was " + value + ".", "IsHeavyThreaded_AllocType");
        this.allocType = value;
      }
    }
    /// <summary>
    /// Zero passes the non-negative checks, so a default-constructed instance reads back 0 for
    /// these three fields.
    /// </summary>
    private int id = 0;
    private int physicIO_TID = 0;
    private int heavyThreadPhysicIO_TId = 0;

    public IsHeavyThreaded clone()
    {
      // Reads through the getters, so an invalid stored value throws here instead of being copied
      // into the new object.
      IsHeavyThreaded outIsHeavyThreaded = new IsHeavyThreaded(this.Id, this.PhysicIO_TID, this.HeavyThreadPhysicIO_TId, this.AllocType);
      return (outIsHeavyThreaded);
    }

  #region ISerializable Members
    public IsHeavyThreaded(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.deserializeObject(info, this);
    }

    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      SerializationHelper.serializeObject(info, this);
    }
  #endregion
  }
}
