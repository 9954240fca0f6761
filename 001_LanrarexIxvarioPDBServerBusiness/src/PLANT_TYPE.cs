namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
    /// <summary>
    /// PLANT_TYPE values, stored as ints; keep the numbers when adding members. A name the screens
    /// use for one of the login tree's plant kinds (LIQUID_FEEDING = SINGLEPATH, LIQUID_MINERALS,
    /// DRY_FEEDING, MILL, VENTILATION; FarmOverviewCC.cs) takes that kind's value; the comment above it says where
    /// the code shows it. ToString() gives one of the names of a value.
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
        // Print > Input-Output lists the DF section, section silo, delivery and DF mix silo tasks, and mix silos
        // print under DF_MixSiloCC (PrintEntityDialog.cs:273, 512).
        BIRD_FARM = DRY_FEEDING,
        Biolab = 8,
        CCC_H = 9,
        CHEESE = 10,
        CHINA = 11,
        CIBUS = 12,
        COMPONENT_HANDLING = 13,
        // Pipe circuits build their liquid feeding columns and From/To range under this name
        // (PipesCC.buildGrid); its saveGridSettings stores the same pipe settings for every plant
        // that is not a mill or delivery plant, as the "compound plant".
        COMPOUND = SINGLEPATH,
        CONFIGURATION_PLANT = 15,
        ColdMix = 16,
        Confectionery_plant_type = 17,
        DAIRY = 18,
        DATAMON = 19,
        DBMS_FINDFEED = 20,
        DEFAULT = 21,
        DELIVERY_PLANT = 22,
        // Remote scales fed through a pipe (PipeId, LocalScaleId, AfterflowInKg: GenerelSettingsCC.cs:352,
        // AdvancedPrinter.FillForPrint.cs:515) and events printed with program process and step (AdvancedPrinter.FillForPrint.cs:958).
        DE_PLANT = SINGLEPATH,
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
        // Scales loads the scale chosen in cbScaleNo (ScalesCC.CheckBoxesScaleLoadAndPaint.cs:428), the selector of the liquid feeding panel
        // (panel2 in pnlLiquidFeedingTopLeft: ScalesCC.InitializeComponent.cs:426, ScalesCC.Designer.cs:1085, 1103).
        Digestion = SINGLEPATH,
        // Scales loads scale 1 with no selector (ScalesCC.CheckBoxesScaleLoadAndPaint.cs:419), as in MC's case of its own (463): the two kinds whose
        // Scales panel has none, pnlDF and pnlLiquidMineralsTop1 (the only selectors, cbScaleNo and cbScaleNo_Mill, are in
        // the liquid feeding and mill panels: ScalesCC.InitializeComponent.cs:426, ScalesCC.Designer.cs:368).
        Digestion_SWB = DRY_FEEDING,
        // Plant picture tooltips on 475..595 x 120..220 and 244..394 (StartForm.LineStatusAndTooltips.cs:580), the scale and
        // tank the LIQUID_MINERALS picture draws (StartForm.PlantPicture.cs:1755).
        Drop_Release = LIQUID_MINERALS,
        // Plant picture tooltips on the upper and lower mixer 485..585 x 245..345 (StartForm.LineStatusAndTooltips.cs:653), the
        // containers the LIQUID_MIX picture draws.
        DryAdition_1Mill_2Mixer = MILL,
        Dry_Feed_Plant = 39,
        DustFree = 40,
        FARM = 41,
        FARM_BATCH = 42,
        FARM_SILO = 43,
        // Pens keeps the pen's mix silo (PenCC.cs:591); mix silos feed the dry feeding pens (P_df_mixsilocc in
        // UserDataCC.cs:518, the mix silo selector of PULP in ManuelCC.SetupAndComboHelpers.cs:335).
        FARROWROOM = DRY_FEEDING,
        FEED = 45,
        FEEDLOT = 46,
        FINISHER = 47,
        Feed = 48,
        Feed_plant_type = 49,
        GRAIN = 50,
        GRANULA = 51,
        // I/O shows the outlet, auger and mix silo tasks (InputOutputCC.Setup.cs:481), the list Print > Input-Output
        // gives MILL (PrintEntityDialog.cs:547).
        GROUPCONTROLLER = MILL,
        HATCHERY = 53,
        HJA_PLANT = 54,
        // Events printed without scale, program process and step (AdvancedPrinter.FillForPrint.cs:966): the mineral plant
        // has no program steps (no case in GUI_Message.ProgramLineTypes.cs:137, no P_programprocessescc for SCALE); remote scales without
        // pipe (GenerelSettingsCC.cs:347).
        HJB_PLANT = LIQUID_MINERALS,
        HORSE_FARM = 56,
        HT = 57,
        HUSK = 58,
        HYDROPONIK = 59,
        // I/O shows the feeding valve, stable light, pipe circuit, section temperature and water tasks
        // (InputOutputCC.Setup.cs:439): the pipes, valves and sections of liquid feeding; Print > Input-Output lists them for OUTLET_FARM.
        IS2IO = SINGLEPATH,
        // Events without scale, program process and step, as HJB_PLANT prints them, and the weight titled for
        // two scales, the mineral scale and tank (LogEvents.cs:773, 802).
        IxvaRio_BATCH = LIQUID_MINERALS,
        IxvaRio_SILO = 62,
        KO0 = 63,
        // Manual operation shows agitator speed, component and pen, pipe and scale number and hides the dry feeding,
        // mill and mineral boxes (ManuelCC.SetupAndComboHelpers.cs:45).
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
        // The plant picture fills the mix silos from MPViewDelivery and draws the mill (StartForm.PlantPicture.cs:2006).
        LIQUID_MIX = MILL,
        // Manual operation shows the liquid minerals box gbLM and the scale number, and no mill or agitator box
        // (ManuelCC.SetupAndComboHelpers.cs:57); Components reloads the mineral silos after a silo change (retriveLMSilo reads
        // getAllMineralSilos: ComponentCC.cs:2043, EntityHolder.DataSource.cs:16).
        LM = LIQUID_MINERALS,
        LMMODE = 77,
        Liquid_plant_type = 78,
        MACOTA = 79,
        // Manual operation shows the mill box (ManuelCC.SetupAndComboHelpers.cs:68).
        MASHCAR = MILL,
        MASTER = 81,
        // Scales loads scale 1 with no selector (ScalesCC.CheckBoxesScaleLoadAndPaint.cs:463), as the mineral plant's pnlLiquidMineralsTop1 has
        // none; Digestion_SWB's case beside it is the dry feeding plant's (see there).
        MC = LIQUID_MINERALS,
        MEDIUM_MIT = 83,
        MEDIUM_PC_CONTROL = 84,
        MILK_PLANT = 85,
        MILL = 86,
        MILLER = 87,
        // Scales reads the scale from cbScaleNo_Mill, the selector of pnlMill (ScalesCC.ServerUpdatesAndRights.cs:21).
        MILL_PLANT = MILL,
        MIR = 89,
        // Users offers the pen, pipe, section, curve, feeding valve and program process screens and none of dry
        // feeding or the mill (UserDataCC.cs:535).
        MIXER = SINGLEPATH,
        MMC_F = 91,
        // The overview weight goes to lbl_LM_Scale_value (StartForm.KeysAndFormEvents.cs:407), shown in grams beside the
        // mineral scale (StartForm.Designer.Part3.cs:945).
        MMC_G = LIQUID_MINERALS,
        MM_PLANT = 93,
        MULTIPLE_FARM_GANTRY_ONLY = 94,
        MULTIPLE_FARM_GANTRY_ONLY_CONTROL_ROOM = 95,
        // Scales loads the scale chosen in cbScaleNo_Mill, the selector of pnlMill (ScalesCC.CheckBoxesScaleLoadAndPaint.cs:473).
        Mill = MILL,
        // Spjæld shows the outlets' disc position DF_DiscPosition (Mill_OutletCC.cs:425): the outlets Manual operation
        // offers the dry feeding plant (cbDFOutletId from M_MP_OutletList_Adv under PULP: ManuelCC.SetupAndComboHelpers.cs:348, ManuelCC.DistributionAndScaleCombos.cs:35).
        Mill_jigging = DRY_FEEDING,
        // Spjæld shows the outlets' emptying time and type (Mill_OutletCC.cs:357); only the mill's Users list offers
        // the screen (P_mill_outlet, UserDataCC.cs:566).
        Mill_thinbed = MILL,
        Mixfarm = 99,
        // The prints of the V_ screens: only under this name does the printer put in the title the print
        // dialog builds for a ventilation plant's screen, centre and room, and show the rows' enum cells
        // as text (AdvancedPrinter.cs:89, 320; PrintEntityDialog.cs:230-232, 1849-1852).
        NIR = VENTILATION,
        OIL = 101,
        // Print > Input-Output lists the tasks the I/O screen shows for IS2IO (PrintEntityDialog.cs:533,
        // InputOutputCC.Setup.cs:439).
        OUTLET_FARM = SINGLEPATH,
        Obsaza = 103,
        // Taring of scale works on scale 1 with no selector and takes out the mill power group (TaringOfScaleCC.cs:991,
        // 1168, 1323): only the dry feeding plant has no scale number in Manual operation (PULP: ManuelCC.SetupAndComboHelpers.cs:30-41),
        // and its Scales panel pnlDF has no mill power.
        Operations = DRY_FEEDING,
        // Taring of scale offers the scale selector and keeps the mill power group (TaringOfScaleCC.cs:1182, 1329), as
        // the mill panel of Scales has both (cbScaleNo_Mill, txtActualMillPower_Mill: ScalesCC.Designer.cs:368,
        // ScalesCC.InitializeComponentPart2.cs:485); PC3 is the liquid feeding plant's layout.
        Operations_FRIENDLY = MILL,
        // Taring of scale keeps the mill group and refreshes the settings of the chosen scale (TaringOfScaleCC.cs:1153,
        // 2245): each liquid feeding tank has a mill (txtMillBoostLimit in the liquid feeding panel of Scales) and its own
        // ScaleSettings (startup package, EntityHolder.StartupPackage.cs:41).
        PC3 = SINGLEPATH,
        // Taring of scale offers the scale selector and hides the mill power group (TaringOfScaleCC.cs:1135, 1207): the
        // mineral plant has a scale number and no mill in Manual operation (LM: ManuelCC.SetupAndComboHelpers.cs:57), and its Scales panel
        // pnlLiquidMineralsTop1 no mill power.
        PC4 = LIQUID_MINERALS,
        PHAR_FORMULATION = 108,
        PIGS = 109,
        // Pens keeps the sow, distribution, summation and deviation columns and the full valve state list
        // (PenCC.cs:477, 643); FARROWROOM is the layout with the pen's mix silo.
        PLAN = SINGLEPATH,
        // Program steps of the dry feeding (GUI_Message.ProgramLineTypes.cs:140), whose editors work on delivery plants.
        PLANT_DRYFEED = DRY_FEEDING,
        // Program steps of feed distribution, water dosage, tank emptying, residue-free feeding and batch change
        // on a pipe (GUI_Message.ProgramLineTypes.cs:164), whose editors work on pens, pipes and feeding valves.
        PLANT_MIXING = SINGLEPATH,
        // Program steps on mix silos and outlets (GUI_Message.ProgramLineTypes.cs:196), the MP_Mixsilo and MP_Outlet that
        // Mill_Silo and Mill_OutletCC edit (P_mill_silo, P_mill_outlet for MILL in UserDataCC.cs:559).
        PLANT_MIXPOINT = MILL,
        // Components keeps the component group that liquid feeding's mix intake doses by (GUI_Message.ProgramLineTypes.cs:164,
        // GUI_Message.ActivityColumnText.cs:66) and gives each tank's equipment its mill speed and the logic I/O of the
        // component equipment the I/O screen lists for IS2IO (ComponentCC.cs:642, 1129; InputOutputCC.Setup.cs:439).
        PROCESS_PLUS = SINGLEPATH,
        // Manual operation shows drive unit, feed hopper and dry feed weight and builds the feed hopper, delivery
        // plant, section silo and mix silo selectors (ManuelCC.SetupAndComboHelpers.cs:30, 335).
        PULP = DRY_FEEDING,
        Prefarm = 116,
        Premix_plant_type = 117,
        // Plant picture tooltips on the mixing tank 475..595 x 220..360 (StartForm.LineStatusAndTooltips.cs:221), the tank the
        // LIQUID_FEED picture draws (StartForm.PlantPicture.cs:76).
        Pressed_Diet_2_Mixer = SINGLEPATH,
        REPHRASE = 119,
        RM_M4 = 120,
        ROD_MILL = 121,
        SALTONG = 122,
        SAMPLING = 123,
        // Users offers components, scales, taring, silos, the LM container batch and I/O, and no pens, pipes,
        // sections or program processes (UserDataCC.cs:548).
        SCALE = LIQUID_MINERALS,
        SEPERATTANKE = 125,
        SILO = 126,
        SINGLEPATH = 127,
        SINGLEPATH_V10 = 128,
        SINGLEPATH_V9 = 129,
        SLAUGHTER = 130,
        // Scales focuses cbScaleNo_Mill, the selector of pnlMill (ScalesCC.Setup.cs:128).
        SLUSH = MILL,
        SMALL_A_FORCE_PLC = 132,
        SMALL_A_TRiLOGI_PLC = 133,
        SOWPLANT = 134,
        SOW_FARM = 135,
        STARTFORM = 136,
        SWINE = 137,
        SYNCHROTRON = 138,
        TWOPATH = 139,
        // Scales shows the liquid minerals panel pnlLiquidMineralsTop1 (ScalesCC.PanelsButtonsAndTextEvents.cs:59).
        TYPE_ANIMAL_FEED = LIQUID_MINERALS,
        // Scales selects the active scale in cbScaleNo_Mill, the selector of pnlMill (ScalesCC.FieldsAndScaleSelector.cs:189, 275).
        TYPE_DRY_MIX = MILL,
        // Scales shows the mill panel pnlMill (ScalesCC.PanelsButtonsAndTextEvents.cs:69).
        TYPE_GRAIN = MILL,
        // Scales shows the dry feeding panel pnlDF (ScalesCC.PanelsButtonsAndTextEvents.cs:23).
        TYPE_GROUNDNUT = DRY_FEEDING,
        TYPE_LIQUID = 144,
        // Scales shows the liquid feeding panels pnlLiquidFeedingTop1/2 (ScalesCC.PanelsButtonsAndTextEvents.cs:49).
        TYPE_MILASSES_OR_2_LIQUIDS = SINGLEPATH,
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
