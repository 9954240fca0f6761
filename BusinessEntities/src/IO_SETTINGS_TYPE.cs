namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// Category of I/O points a settings grid shows or prints. The screen starts on Intake_of_Component,
    /// which is the INTAKE_OF_COMPONENTS category.
    /// </summary>
    public enum IO_SETTINGS_TYPE
    {
        NONE = 0,
        ALL = 1,
        AUGER = 2,
        COMPONENT_EQUIPMENT = 3,
        DF_DELIVERY_OUTLET = 4,
        DF_DELIVERY_PLANT_ONE = 5,
        DF_DELIVERY_PLANT_TWO = 6,
        DF_MIXSILO = 7,
        DF_SECTION = 8,
        DF_SECTIONSILO = 9,
        FEED_VALVE_GROUPS = 10,
        INTAKE_OF_COMPONENTS = 11,
        LIGHT_IN_PIGGERY = 12,
        LIQUID_MINERALS = 13,
        MIXSILO = 14,
        OUTLET = 15,
        PIPE_CIRCUITS_VALVES = 16,
        PREPARATION_OF_COMPONENTS = 17,
        SCALE = 18,
        SECTION_TEMPERATURE = 19,
        SECTION_WATER = 20,
        SILO = 21,
        Intake_of_Component = INTAKE_OF_COMPONENTS
    }
}
