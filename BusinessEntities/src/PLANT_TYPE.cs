namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PLANT_TYPE values, stored as ints; keep the numbers when adding members. A name the screens
    /// use for one of the login tree's plant kinds (LIQUID_FEEDING = SINGLEPATH, LIQUID_MINERALS,
    /// DRY_FEEDING, MILL, VENTILATION; FarmOverviewCC.cs) takes that kind's value; the comment above it says where
    /// the code shows it. ToString() gives one of the names of a value, found by a binary search over
    /// all members: names no code uses stay where dropping them would change the name it gives.
    /// </summary>
    public enum PLANT_TYPE
    {
        ALTFOR = 0,
        APM = 1,
        Animal = 2,
        BALL_MILL = 3,
        BIOFILT = 4,
        BIO_GYLLEBASE_PLANT = 5,
        BIO_PLANT = 6,
        Biolab = 8,
        CCC_H = 9,
        CHEESE = 10,
        CHINA = 11,
        CIBUS = 12,
        COMPONENT_HANDLING = 13,
        CONFIGURATION_PLANT = 15,
        ColdMix = 16,
        Confectionery_plant_type = 17,
        DAIRY = 18,
        DATAMON = 19,
        DBMS_FINDFEED = 20,
        DEFAULT = 21,
        DELIVERY_PLANT = 22,
        // I/O shows the DF section, section silo, mix silo, delivery outlet and delivery plant tasks
        // (InputOutputCC.Setup.cs:412).
        DF1 = DRY_FEEDING,
        // The overview weight goes to lblDFScaleActual_Value (StartForm.KeysAndFormEvents.cs:399).
        DFM = DRY_FEEDING,
        DF_ON_LINE = 26,
        DF_PLANT = 27,
        DKRON = 28,
        DROP = 29,
        // Scales gives help on the DF group boxes (ScalesCC.Setup.cs:166).
        DRY_FEED = DRY_FEEDING,
        DRY_FEEDING = 31,
        // The plant picture is drawn by drawDryFeedPlant (StartForm.PlantPicture.cs:66).
        DRY_INGREDIENTS = DRY_FEEDING,
        DUAL = 33,
        Diagonalmixer = 34,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        Digestion = SINGLEPATH,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        Drop_Release = LIQUID_MINERALS,
        Dry_Feed_Plant = 39,
        DustFree = 40,
        FARM = 41,
        FARM_BATCH = 42,
        FARM_SILO = 43,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        FARROWROOM = DRY_FEEDING,
        FEED = 45,
        FEEDLOT = 46,
        FINISHER = 47,
        Feed = 48,
        Feed_plant_type = 49,
        GRAIN = 50,
        GRANULA = 51,
        // No code uses this name; ToString() gives it for MILL.
        GROUPCONTROLLER = MILL,
        HATCHERY = 53,
        HJA_PLANT = 54,
        HORSE_FARM = 56,
        HT = 57,
        HUSK = 58,
        HYDROPONIK = 59,
        // Events without scale, program process and step, as the printer gives them for LIQUID_MINERALS
        // (AdvancedPrinter.FillForPrint.cs:966), and the weight titled for two scales, the mineral scale and tank
        // (LogEvents.cs:773, 802).
        IxvaRio_BATCH = LIQUID_MINERALS,
        IxvaRio_SILO = 62,
        KO0 = 63,
        // No code uses this name; it stays because dropping it changes the names ToString() gives.
        KO1 = SINGLEPATH,
        KRIBDE = 65,
        LANLENEX = 66,
        LARGE_PC_CONTROL = 67,
        LIGHT_PLANT = 68,
        // Print > Input-Output lists the liquid minerals and scale tasks (PrintEntityDialog.cs:559), the
        // tasks the I/O screen shows for LIQUIDMINERALS.
        LIQUIDMINERAL = LIQUID_MINERALS,
        // I/O opens IO_SETTINGS_TYPE.LIQUID_MINERALS and shows only the liquid minerals and scale tasks
        // (InputOutputCC.Setup.cs:53, 461).
        LIQUIDMINERALS = LIQUID_MINERALS,
        // The plant picture draws liquid feeding plants under this name (see LIQUID_FEEDING).
        LIQUID_FEED = SINGLEPATH,
        // The login tree files liquid feeding plants under this name; the plant server reports them as SINGLEPATH.
        LIQUID_FEEDING = SINGLEPATH,
        LIQUID_MEAL_PLANT = 73,
        LIQUID_MINERALS = 74,
        // Manual operation shows the liquid minerals box gbLM and the scale number, and no mill or agitator box
        // (ManuelCC.SetupAndComboHelpers.cs:57); Components reloads the mineral silos after a silo change (retriveLMSilo reads
        // getAllMineralSilos: ComponentCC.cs:2043, EntityHolder.DataSource.cs:16).
        LM = LIQUID_MINERALS,
        LMMODE = 77,
        Liquid_plant_type = 78,
        MACOTA = 79,
        MASTER = 81,
        MEDIUM_MIT = 83,
        MEDIUM_PC_CONTROL = 84,
        MILK_PLANT = 85,
        MILL = 86,
        MILLER = 87,
        // Scales reads the scale from cbScaleNo_Mill, the selector of pnlMill (ScalesCC.ServerUpdatesAndRights.cs:21).
        MILL_PLANT = MILL,
        MIR = 89,
        MMC_F = 91,
        MM_PLANT = 93,
        MULTIPLE_FARM_GANTRY_ONLY = 94,
        MULTIPLE_FARM_GANTRY_ONLY_CONTROL_ROOM = 95,
        // Scales loads the scale chosen in cbScaleNo_Mill, the selector of pnlMill (ScalesCC.CheckBoxesScaleLoadAndPaint.cs:473).
        Mill = MILL,
        Mixfarm = 99,
        // No code uses this name; ToString() gives it for VENTILATION.
        NIR = VENTILATION,
        OIL = 101,
        Obsaza = 103,
        PHAR_FORMULATION = 108,
        PIGS = 109,
        // No code uses this name; ToString() gives it for SINGLEPATH.
        PLAN = SINGLEPATH,
        // Program steps of the dry feeding (GUI_Message.ProgramLineTypes.cs:140), whose editors work on delivery plants.
        PLANT_DRYFEED = DRY_FEEDING,
        Prefarm = 116,
        Premix_plant_type = 117,
        REPHRASE = 119,
        RM_M4 = 120,
        ROD_MILL = 121,
        SALTONG = 122,
        SAMPLING = 123,
        SEPERATTANKE = 125,
        SILO = 126,
        SINGLEPATH = 127,
        SINGLEPATH_V10 = 128,
        SINGLEPATH_V9 = 129,
        SLAUGHTER = 130,
        SMALL_A_FORCE_PLC = 132,
        SMALL_A_TRiLOGI_PLC = 133,
        SOWPLANT = 134,
        SOW_FARM = 135,
        STARTFORM = 136,
        SWINE = 137,
        SYNCHROTRON = 138,
        TWOPATH = 139,
        // No code uses this name; ToString() gives it for LIQUID_MINERALS.
        TYPE_ANIMAL_FEED = LIQUID_MINERALS,
        TYPE_LIQUID = 144,
        VENTILATION = 146,
        VIRK_DK_PLANT = 147,
        WEIGHT = 148,
        WEMP_MULTICENTER = 149,
        WITHOUT_PH = 150,
        bulkreception = 151,
        dair_farm_plant = 152,
        // Only under this name does the ventilation timer read the room count and refresh the shown V_ screen, the
        // room grid and the alarm notice, and a centre button save the grid settings (StartForm.Ventilation.cs:128, 241, 312).
        eIpo = VENTILATION,
        f001 = 154,
        feed_production_unit = 155,
        feeding_prep_plant = 156,
        hedge_manufacturing_plant = 157,
        mill = 158
    }
}
