namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Text ids of the residue tank intake messages, passed to getConstText as ints.
    /// </summary>
    public enum LANGUAGE_CONSTS
    {
        T_DEF_P_PROGSTEP__INTAKE_AMOUNT_FROM_RESIDUE_TANK_CARRIED_OUT = 0,
        T_DEF_P_PROGSTEP__INTAKE_AMOUNT_FROM_RESIDUE_TANK_NOT_CARRIED_OUT = 1
    }
}
