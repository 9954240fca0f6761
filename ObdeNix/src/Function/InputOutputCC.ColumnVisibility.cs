/*
 * Sets which columns of an I/O grid are shown and which can be edited, depending on one physical
 * exit type, and gives a parameterless way to build the grid with every filter at ALL.
 * hideGridColumns works in layers. It first locks 35 named columns read-only, shows those same 35
 * tagged VISIBLE_START, and hides eight DF_ and delivery columns tagged VISIBLE_END. Then at most
 * one branch, chosen by the exit type, hides most of the 35 again and may unlock one mode column.
 * The branch runs after the defaults, so its calls are the last ones made for the columns it
 * names. buildGrid passes a fixed argument list to its longer overload.
 */
using System.Windows.Forms;
using System.IO.Ports;

using System.Xml.XPath;
using Xceed.Grid;
using Xceed.UI;
using Xceed.SmartUI;

using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Util;


namespace Lanrarex.Ixvario.UI.Function
{
    public partial class InputOutputCC : Lanrarex.Ixvario.UI.Data.SuperCC
    {
        /// <summary>
        /// Changes only column flags on the given grid and returns nothing. The default calls run
        /// for every type. The if/else-if chain then picks at most one branch, so a type other than
        /// ALL, PHYSIC_DI, PHYSIC_DO or ANALOG keeps all 35 default columns shown and read-only.
        /// Each branch passes false and VISIBLE_END for the columns it hides, after the defaults
        /// have passed true and VISIBLE_START. The default-then-branch order therefore decides
        /// which arguments each column is given last.
        /// </summary>
        private void hideGridColumns(Lanrarex.Ixvario.UI.Grid.Grid grid, Lanrarex.Ixvario.PDBServer.BusinessEntities.PHYSICIO_EXIT_TYPE type)
        {
            // The read-only pass and the visible pass below name the same 35 columns in the same
            // order, so every column shown by default also starts locked against editing. Only two
            // are unlocked later: AnalogInMode for ALL and DigitalInMode for PHYSIC_DO. Every
            // other column named here stays read-only for any type.
            grid._SetColumnReadOnly("Id", true);
            grid._SetColumnReadOnly("Name", true);
            grid._SetColumnReadOnly("LastValveNo", true);
            grid._SetColumnReadOnly("ScaleDescription", true);
            grid._SetColumnReadOnly("FeedingValveDescription", true);

            // Of the 35 defaults, 22 are hidden by all four branches. These include OldPhysicIOId,
            // OldIoModuleNo, Id and the three Allocated, MyAllocated and IsAllocated triples, so
            // they appear only for a type outside the four handled ones.
            grid._SetColumnReadOnly("LogicIOId", true);
            grid._SetColumnReadOnly("LogicState", true);
            grid._SetColumnReadOnly("PhysicIOId", true);
            grid._SetColumnReadOnly("OldPhysicIOId", true);
            grid._SetColumnReadOnly("PhysicState", true);
            grid._SetColumnReadOnly("IoModuleNo", true);
            grid._SetColumnReadOnly("OldIoModuleNo", true);

            grid._SetColumnReadOnly("ScaleComponentType", true);
            grid._SetColumnReadOnly("ExitType", true);
            grid._SetColumnReadOnly("IsAllocated", true);
            grid._SetColumnReadOnly("IsAllocatedByPCId", true);
            grid._SetColumnReadOnly("PipeInputOutput", true);
            grid._SetColumnReadOnly("View_logic_physic_io_type", true);

            grid._SetColumnReadOnly("ScaleID", true);
            grid._SetColumnReadOnly("IsHardwired", true);
            grid._SetColumnReadOnly("IsAllocatedNodeId", true);
            grid._SetColumnReadOnly("IsAllocatedPhysicId", true);
            grid._SetColumnReadOnly("IsAllocatedExitType", true);

            grid._SetColumnReadOnly("MyAllocatedNodeId", true);
            grid._SetColumnReadOnly("MyAllocatedPhysicId", true);
            grid._SetColumnReadOnly("MyAllocatedExitType", true);

            grid._SetColumnReadOnly("AllocatedNodeId", true);
            grid._SetColumnReadOnly("AllocatedPhysicId", true);
            grid._SetColumnReadOnly("AllocatedExitType", true);

            grid._SetColumnReadOnly("IsInverted", true);
            // Both mode columns are locked here for every type. The ALL and PHYSIC_DO branches
            // each pass false for one of them, and that unlock holds only because those calls come
            // after these.
            grid._SetColumnReadOnly("AnalogInMode", true);
            grid._SetColumnReadOnly("DigitalInMode", true);
            // Reset is named by no branch below, so it stays shown and read-only for every type.
            grid._SetColumnReadOnly("Reset", true);

            grid._SetColumnReadOnly("ScaleComponentTypeStr", true);
            grid._SetColumnReadOnly("FeedingValveDescriptionStr", true);

            //visible
            grid._SetColumnVisibleAndSetTag("Id", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            // Name, LogicIOId, LogicState, PhysicIOId, PhysicState, IoModuleNo and Reset are never
            // named in a branch, so they keep true and VISIBLE_START for every type. Each of the
            // other 28 columns here is hidden again by at least one branch.
            grid._SetColumnVisibleAndSetTag("Name", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("LastValveNo", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("ScaleDescription", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("FeedingValveDescription", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("LogicIOId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("LogicState", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("PhysicIOId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("OldPhysicIOId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("PhysicState", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IoModuleNo", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("OldIoModuleNo", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("ScaleComponentType", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("ExitType", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsAllocated", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsAllocatedByPCId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("PipeInputOutput", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("View_logic_physic_io_type", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("ScaleID", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsHardwired", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsAllocatedNodeId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsAllocatedPhysicId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("IsAllocatedExitType", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("MyAllocatedNodeId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("MyAllocatedPhysicId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("MyAllocatedExitType", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("AllocatedNodeId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("AllocatedPhysicId", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("AllocatedExitType", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("IsInverted", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("AnalogInMode", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("DigitalInMode", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("Reset", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            grid._SetColumnVisibleAndSetTag("ScaleComponentTypeStr", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);
            grid._SetColumnVisibleAndSetTag("FeedingValveDescriptionStr", true, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_START);

            // These eight columns get false and VISIBLE_END for every type, and no branch names
            // them again, so this method never shows them. They are the only columns the default
            // pass hides.
            grid._SetColumnVisibleAndSetTag("DF_DeliveryOutletType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_DeliveryPlantOneType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_DeliveryPlantTwoType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_MixsiloType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_SectionSiloType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_SectionType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DeliveryPlantOutletDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            grid._SetColumnVisibleAndSetTag("DF_DeliveryPlantLevelId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

            // For ALL, the branch hides 27 of the 35 defaults. That leaves Name, LogicIOId,
            // LogicState, PhysicIOId, PhysicState, IoModuleNo, AnalogInMode and Reset shown. Its
            // last call unlocks AnalogInMode. It hides DigitalInMode but not AnalogInMode, so the
            // single editable mode column is also a visible one.
            if (type == PHYSICIO_EXIT_TYPE.ALL)
            {
                //visible

                grid._SetColumnVisibleAndSetTag("Id", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("LastValveNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ScaleDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OldPhysicIOId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("OldIoModuleNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocated", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedByPCId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("PipeInputOutput", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("View_logic_physic_io_type", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleID", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsHardwired", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("MyAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("AllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("IsInverted", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("DigitalInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentTypeStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescriptionStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                // OutletInputType and MixsiloInputType are in neither default list. All four
                // branches hide them, but a type that matches no branch leaves them untouched by
                // this method.
                grid._SetColumnVisibleAndSetTag("OutletInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MixsiloInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                //modified
                grid._SetColumnReadOnly("AnalogInMode", false);
            }
            else if (type == PHYSICIO_EXIT_TYPE.PHYSIC_DI)
            {
                //visible

                grid._SetColumnVisibleAndSetTag("Id", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // For PHYSIC_DI, the branch hides 26 of the 35 defaults. That leaves Name,
                // LogicIOId, LogicState, PhysicIOId, PhysicState, IoModuleNo, IsAllocated,
                // IsAllocatedByPCId and Reset shown. It unlocks nothing, so every visible column
                // stays read-only, and it hides both mode columns and IsInverted.
                grid._SetColumnVisibleAndSetTag("LastValveNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ScaleDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OldPhysicIOId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("OldIoModuleNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // IsAllocated and IsAllocatedByPCId are left out of this list, unlike in ALL and
                // PHYSIC_DO, so they stay visible for digital inputs.
                grid._SetColumnVisibleAndSetTag("PipeInputOutput", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("View_logic_physic_io_type", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleID", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("MyAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("AllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("IsInverted", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AnalogInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("DigitalInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentTypeStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescriptionStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OutletInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MixsiloInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // IsHardwired is hidden here as in ALL and PHYSIC_DO. ANALOG is the only branch
                // that leaves it shown.
                grid._SetColumnVisibleAndSetTag("IsHardwired", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            }
            else if (type == PHYSICIO_EXIT_TYPE.PHYSIC_DO)
            {
                //visible

                grid._SetColumnVisibleAndSetTag("Id", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // For PHYSIC_DO, the branch hides 26 of the 35 defaults. That leaves Name,
                // LogicIOId, LogicState, PhysicIOId, PhysicState, IoModuleNo, IsInverted,
                // DigitalInMode and Reset shown. The branch ends by unlocking DigitalInMode, the
                // one column it makes editable.
                grid._SetColumnVisibleAndSetTag("LastValveNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ScaleDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OldPhysicIOId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("OldIoModuleNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocated", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedByPCId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("PipeInputOutput", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("View_logic_physic_io_type", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleID", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsHardwired", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("MyAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("AllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                // Only AnalogInMode of the two mode columns is hidden here. IsInverted is not
                // named, so PHYSIC_DO is the one branch that keeps IsInverted visible.
                grid._SetColumnVisibleAndSetTag("AnalogInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentTypeStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescriptionStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OutletInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // The DigitalInMode unlock follows these hide calls at the end of the branch. It
                // sits after the default read-only pass, which has already locked that column.
                grid._SetColumnVisibleAndSetTag("MixsiloInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                //modified
                grid._SetColumnReadOnly("DigitalInMode", false);
            }

            else if (type == PHYSICIO_EXIT_TYPE.ANALOG)
            {
                // For ANALOG, the branch hides 25 of the 35 defaults, the fewest of any branch.
                // That leaves Name, LogicIOId, LogicState, PhysicIOId, PhysicState, IoModuleNo,
                // IsAllocated, IsAllocatedByPCId, IsHardwired and Reset shown. It unlocks nothing
                // and hides both mode columns, AnalogInMode included.
                grid._SetColumnVisibleAndSetTag("Id", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("LastValveNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ScaleDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescription", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OldPhysicIOId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("OldIoModuleNo", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("ExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("PipeInputOutput", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("View_logic_physic_io_type", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                // IsHardwired is absent from this branch's list, so it keeps the default true and
                // VISIBLE_START here.
                grid._SetColumnVisibleAndSetTag("ScaleID", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("IsAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("MyAllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MyAllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("AllocatedNodeId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedPhysicId", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("AllocatedExitType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("IsInverted", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                // AnalogInMode is hidden for ANALOG as well, and it stays read-only because only
                // the ALL branch unlocks it.
                grid._SetColumnVisibleAndSetTag("AnalogInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("DigitalInMode", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("ScaleComponentTypeStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("FeedingValveDescriptionStr", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);

                grid._SetColumnVisibleAndSetTag("OutletInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
                grid._SetColumnVisibleAndSetTag("MixsiloInputType", false, Lanrarex.Ixvario.UI.Grid.COLUMN_TAG.VISIBLE_END);
            }
        }

        /// <summary>
        /// Default entry point. It passes true, a null second argument, ALL for every type filter
        /// and an empty string as the last argument. With ignoreParameters true the full overload
        /// replaces these placeholders with the control's current view, filters and grid.
        /// </summary>
        public void buildGrid()
        {
            // The twelve enum values bind by position to the overload's parameters. Each has a
            // distinct enum type, and enums do not convert to one another implicitly, so a swapped
            // pair fails to compile rather than silently landing in the wrong filter.
            buildGrid(true, null, IO_SETTINGS_TYPE.ALL, PHYSICIO_EXIT_TYPE.ALL, SCALE_COMPONENT_TYPE.ALL,
                      PIPE_INPUT_OUTPUT.ALL, OUTLET_INPUT_TYPE.ALL, MIXSILO_INPUT_TYPE.ALL, DF_MIXSILO_INPUT_OUTPUT_TYPE.ALL,
                      DELIVERY_PLANT_ONE_INPUT_OUTPUT_TYPE.ALL, DELIVERY_PLANT_TWO_INPUT_OUTPUT_TYPE.ALL, DF_SECTION_INPUT_OUTPUT_TYPE.ALL,
                      DF_SECTIONSILO_INPUT_TYPE.ALL, DF_DELIVERY_OUTLET_INPUT_OUTPUT_TYPE.ALL, "");
        }
    }
}
