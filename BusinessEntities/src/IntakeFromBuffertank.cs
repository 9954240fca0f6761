/*
 * Holds the settings of one intake program step on top of the ProgramLine base: scales, process
 * controllers, agitator speeds, quantities, pen range, mixture and rest-quantity flags. Values
 * come in through three constructors. An int-based one takes raw stored values, a typed one is
 * used by clone(), and a serialization one hands the filling to SerializationHelper. Both value
 * constructors assign the base members first and then every intake property through its setter, so
 * each value meets the same range or enum rule whichever way it arrives. clone() reads every value
 * back through the checking getters, passes them to the typed constructor, then copies Activity
 * and TypeStr by hand because neither constructor takes them.
 */
#region

using System;
using System.Runtime.Serialization;

#endregion

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities {
    /// <summary>
    /// Step that draws feed from a buffer tank. Each bounded property checks its range in both the
    /// setter and the getter, so a value stored without going through a setter still throws
    /// DataValidatingException when it is read.
    /// </summary>
    [Serializable]
    public class IntakeFromBuffertank : ProgramLine, ISerializable {
        #region Member Variables

        /// <summary>
        /// No initializer, so this starts false. The int constructor maps any nonzero int to true.
        /// </summary>
        private bool isResidueFree;
        /// <summary>
        /// Every int and double field below starts at 0, which is the lower bound of each range
        /// checked in this class, so a parameterless instance reads these members back without
        /// throwing.
        /// </summary>
        private int otherScale = 0;
        /// <summary>
        /// processControllerNo starts at 0, the bottom of its 0 to 199 range.
        /// </summary>
        private int processControllerNo = 0;
        /// <summary>
        /// This default has to be a defined AgitatorSpeed member, or the getter throws on a freshly
        /// built object.
        /// </summary>
        private AgitatorSpeed remoteDigitalAgitatorSpeed = AgitatorSpeed.MIDDLE;
        /// <summary>
        /// The analog speed default of 0 sits at the bottom of its 0 to 100 range, and it is stored
        /// apart from remoteDigitalAgitatorSpeed with nothing here relating the two.
        /// </summary>
        private int remoteAnalogAgitatorSpeed = 0;
        private int intakeAsComponentNo = 0;
        private double intakeQuantity = 0;
        private double acceptableQuantityInKg = 0;
        /// <summary>
        /// The enum defaults here and below (NONE, FOR_PEN, REGULAR_MIX, AMOUNT) are named members,
        /// so Enum.IsDefined accepts them and the getters pass on a fresh object. An initializer
        /// changed to a cast number that is not declared would make its getter throw.
        /// </summary>
        private PREPARATIONTYPE preparation = PREPARATIONTYPE.NONE;
        /// <summary>
        /// Starts at 0, inside the 0 to 100 range its property enforces on every set.
        /// </summary>
        private int intakeInPercentOfDailyQuantity = 0;
        /// <summary>
        /// Starts at 0, and the property accepts only 0 to 4 afterwards.
        /// </summary>
        private int intakeNumber = 0;
        private int maxIntakeAtPen = 0;
        private int firstPenInIntakeCalculation = 0;
        private int mixture = 0;
        private int lastPenInIntakeCalcultion = 0;
        /// <summary>
        /// addQuantity is validated only through Enum.IsDefined, not by any numeric range, like the
        /// other enum fields.
        /// </summary>
        private ADD_QUANTITY addQuantity = ADD_QUANTITY.NONE;
        private double regulationQuantity = 0;
        /// <summary>
        /// intakeType and intakeMix get FOR_PEN and REGULAR_MIX as defaults, which the getters and
        /// clone() return until something sets them.
        /// </summary>
        private INTAKE_TYPE intakeType = INTAKE_TYPE.FOR_PEN;
        private INTAKE_MIX intakeMix = INTAKE_MIX.REGULAR_MIX;

        /// <summary>
        /// The receiver pair mirrors otherScale and processControllerNo, with the same 0 to 5 and 0
        /// to 199 limits enforced by their properties.
        /// </summary>
        private int receiverScale = 0;
        private int receiverProcessControllerNo = 0;
        /// <summary>
        /// The decomposition flags start false. Along with the other bool fields they are the only
        /// members stored without any check.
        /// </summary>
        private bool decompositionOfRestQuantityTank = false;
        private bool decompositionOfRestQuantityPipes = false;
        /// <summary>
        /// This is the only flag that defaults to true. A parameterless instance calculates with
        /// the rest quantity until it is told otherwise.
        /// </summary>
        private bool calculateWithRestQuantity = true;
        /// <summary>
        /// The residue-tank maximum starts at 0 and is held to 0 to 99999.999 like the other
        /// quantities.
        /// </summary>
        private double maxIntakeFromResidueTank = 0;
        private AMOUNT_FROM_RESIDUE_TANK amountTypeFromResidueTank = AMOUNT_FROM_RESIDUE_TANK.AMOUNT;

        private int mixComponent = 0;

        /// <summary>
        /// Unlike the other flags, this one arrives as a bool in both value constructors, so no
        /// int-to-bool conversion is applied to it.
        /// </summary>
        private bool splitFeedingPrPipe = false;

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every field at its initializer. The ProgramLine members stay at whatever the base
        /// class gives them.
        /// </summary>
        public IntakeFromBuffertank() {}

        /// <summary>
        /// Int-based overload for raw stored values. The enum casts never fail by themselves, but
        /// every assignment goes through its validating setter. A value that is out of range, or
        /// not a defined enum member, throws DataValidatingException and the object is never
        /// returned.
        /// </summary>
        public IntakeFromBuffertank(int id, int type, int stepNumber, int scaleId, int digitalAgitatorSpeed,
                                    int analogAgitatorSpeed, int fK_ProgramProcess_Number, int isActive,
                                    int otherScale, int processControllerNo, int remoteDigitalAgitatorSpeed,
                                    int remoteAnalogAgitatorSpeed, int intakeAsComponentNo, double intakeQuantity,
                                    double acceptableQuantityInKg, int preparation, int intakeInPercentOfDailyQuantity,
                                    int intakeNumber, int maxIntakeAtPen, int firstPenInIntakeCalculation, int mixture,
                                    int lastPenInIntakeCalcultion, int addQuantity, double regulationQuantity,
                                    int intakeType, int intakeMix, int isResidueFree, int receiverScale,
                                    int receiverProcessControllerNo, int decompositionOfRestQuantityTank,
                                    int decompositionOfRestQuantityPipes, int calculateWithRestQuantity,
                                    int amountTypeFromResidueTank, double maxIntakeFromResidueTank, int mixComponent,
                                    bool splitFeedingPrPipe) {
            // Base ProgramLine members are assigned first. If a later intake field is rejected,
            // construction stops and nothing is built.
            Id = id;
            // Base members go through ProgramLine's own setters, and this class does not repeat
            // whatever rules those apply. The ProgramLineType cast lets any int through.
            Type = (ProgramLineType)type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            // Only the remote agitator speed is range-checked in this class. The base
            // DigitalAgitatorSpeed and AnalogAgitatorSpeed rules come from ProgramLine.
            DigitalAgitatorSpeed = (AgitatorSpeed)digitalAgitatorSpeed;
            // AnalogAgitatorSpeed is passed on without a cast. Only the remote analog speed gets a
            // 0 to 100 check in this class.
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            // IsActive is passed on as an int unchanged, unlike the intake flags below, which are
            // converted to bool.
            IsActive = isActive;

            // The intake fields follow in a fixed order. Each setter throws
            // DataValidatingException on its own bad value, so the exception names the first
            // rejected property in this order, which is not necessarily the only bad one.
            OtherScale = otherScale;
            ProcessControllerNo = processControllerNo;
            // The cast lets any int through, but the RemoteDigitalAgitatorSpeed setter then
            // rejects values that are not defined in AgitatorSpeed.
            RemoteDigitalAgitatorSpeed = (AgitatorSpeed)remoteDigitalAgitatorSpeed;
            RemoteAnalogAgitatorSpeed = remoteAnalogAgitatorSpeed;
            IntakeAsComponentNo = intakeAsComponentNo;
            // Doubles are checked with inclusive bounds. For example, 0 and 99999.999 pass, while
            // -0.001 and 100000 throw.
            IntakeQuantity = intakeQuantity;
            AcceptableQuantityInKg = acceptableQuantityInKg;
            // This cast, like the ADD_QUANTITY, INTAKE_TYPE, INTAKE_MIX and
            // AMOUNT_FROM_RESIDUE_TANK casts below, lets any int through. The setter's
            // Enum.IsDefined check is what rejects an undeclared number.
            Preparation = (PREPARATIONTYPE)preparation;
            IntakeInPercentOfDailyQuantity = intakeInPercentOfDailyQuantity;
            IntakeNumber = intakeNumber;
            MaxIntakeAtPen = maxIntakeAtPen;
            FirstPenInIntakeCalculation = firstPenInIntakeCalculation;
            Mixture = mixture;
            LastPenInIntakeCalcultion = lastPenInIntakeCalcultion;
            // If addQuantity holds a number not declared in ADD_QUANTITY, the setter throws here
            // after all earlier fields have already been assigned, and the half-filled object is
            // discarded.
            AddQuantity = (ADD_QUANTITY)addQuantity;
            RegulationQuantity = regulationQuantity;
            IntakeType = (INTAKE_TYPE)intakeType;
            IntakeMix = (INTAKE_MIX)intakeMix;

            // Convert.ToBoolean on an int gives false only for 0. For example, 1 and -1 both
            // become true.
            IsResidueFree = Convert.ToBoolean(isResidueFree);

            ReceiverScale = receiverScale;
            ReceiverProcessControllerNo = receiverProcessControllerNo;
            // The same rule applies to the three rest-quantity flags: 0 is false and any other
            // value is true.
            DecompositionOfRestQuantityTank = Convert.ToBoolean(decompositionOfRestQuantityTank);
            DecompositionOfRestQuantityPipes = Convert.ToBoolean(decompositionOfRestQuantityPipes);
            // Passing 0 is the only way this overload turns off the one flag that defaults to
            // true. Any other int, 2 for example, leaves it true.
            CalculateWithRestQuantity = Convert.ToBoolean(calculateWithRestQuantity);
            AmountTypeFromResidueTank = (AMOUNT_FROM_RESIDUE_TANK)amountTypeFromResidueTank;
            // The maximum is checked after its amount type, so an undeclared amount type is
            // reported before a bad maximum.
            MaxIntakeFromResidueTank = maxIntakeFromResidueTank;

            MixComponent = mixComponent;

            // The bool is stored as given, because SplitFeedingPrPipe has no check.
            SplitFeedingPrPipe = splitFeedingPrPipe;
        }


        /// <summary>
        /// Typed overload used by clone(). The values still pass through the same validating
        /// setters, so an undefined enum value cast by the caller is rejected here too.
        /// </summary>
        public IntakeFromBuffertank(int id, ProgramLineType type, int stepNumber, int scaleId,
                                    AgitatorSpeed digitalAgitatorSpeed, int analogAgitatorSpeed,
                                    int fK_ProgramProcess_Number, int isActive, int otherScale, int processControllerNo,
                                    AgitatorSpeed remoteDigitalAgitatorSpeed, int remoteAnalogAgitatorSpeed,
                                    int intakeAsComponentNo, double intakeQuantity, double acceptableQuantityInKg,
                                    PREPARATIONTYPE preparation, int intakeInPercentOfDailyQuantity, int intakeNumber,
                                    int maxIntakeAtPen, int firstPenInIntakeCalculation, int mixture,
                                    int lastPenInIntakeCalcultion, ADD_QUANTITY addQuantity, double regulationQuantity,
                                    INTAKE_TYPE intakeType, INTAKE_MIX intakeMix, bool isResidueFree,
                                    int receiverScale, int receiverProcessControllerNo,
                                    bool decompositionOfRestQuantityTank,
                                    bool decompositionOfRestQuantityPipes, bool calculateWithRestQuantity,
                                    AMOUNT_FROM_RESIDUE_TANK amountTypeFromResidueTank,
                                    double maxIntakeFromResidueTank, int mixComponent, bool splitFeedingPrPipe) {
            // Same assignment order as the int overload, so a rejected value stops construction at
            // the same property in both.
            Id = id;
            Type = type;
            StepNumber = stepNumber;
            ScaleId = scaleId;
            // The speed arrives already typed, but ProgramLine's setter still decides what it
            // accepts.
            DigitalAgitatorSpeed = digitalAgitatorSpeed;
            AnalogAgitatorSpeed = analogAgitatorSpeed;
            FK_ProgramProcess_Number = fK_ProgramProcess_Number;
            // IsActive stays an int in this overload as well. Only the intake flags are bools
            // here.
            IsActive = isActive;

            OtherScale = otherScale;
            ProcessControllerNo = processControllerNo;
            RemoteDigitalAgitatorSpeed = remoteDigitalAgitatorSpeed;
            RemoteAnalogAgitatorSpeed = remoteAnalogAgitatorSpeed;
            IntakeAsComponentNo = intakeAsComponentNo;
            IntakeQuantity = intakeQuantity;
            AcceptableQuantityInKg = acceptableQuantityInKg;
            Preparation = preparation;
            IntakeInPercentOfDailyQuantity = intakeInPercentOfDailyQuantity;
            IntakeNumber = intakeNumber;
            MaxIntakeAtPen = maxIntakeAtPen;
            FirstPenInIntakeCalculation = firstPenInIntakeCalculation;
            Mixture = mixture;
            LastPenInIntakeCalcultion = lastPenInIntakeCalcultion;
            AddQuantity = addQuantity;
            RegulationQuantity = regulationQuantity;
            IntakeType = intakeType;
            IntakeMix = intakeMix;

            // The bools are taken as given. No Convert.ToBoolean step is needed because the types
            // already match.
            IsResidueFree = isResidueFree;

            ReceiverScale = receiverScale;
            ReceiverProcessControllerNo = receiverProcessControllerNo;
            DecompositionOfRestQuantityTank = decompositionOfRestQuantityTank;
            DecompositionOfRestQuantityPipes = decompositionOfRestQuantityPipes;
            CalculateWithRestQuantity = calculateWithRestQuantity;
            AmountTypeFromResidueTank = amountTypeFromResidueTank;
            MaxIntakeFromResidueTank = maxIntakeFromResidueTank;

            MixComponent = mixComponent;

            SplitFeedingPrPipe = splitFeedingPrPipe;
        }

        #endregion

        /// <summary>
        /// Accepts 0 to 99 inclusive, the same range as IntakeAsComponentNo.
        /// </summary>
        public int MixComponent {
            get {
                // The getter repeats the setter's range check. A field filled without the setter,
                // for example during deserialization, fails when it is read rather than when it is
                // stored.
                if (0 > mixComponent || mixComponent > 99)
                    throw new DataValidatingException("\nMixComponent property not between 0 and 99.",
                                                      "IntakeFromBuffertank" + "_" + "MixComponent");
                else return mixComponent;
            }
            // The setter rejects before it stores, so a failed set leaves the previous
            // mixComponent in place. Every checked setter in this class follows the same pattern.
            set {
                if (0 > value || value > 99)
                    throw new DataValidatingException("\nMixComponent set value not between 0 and 99. Value was " +
                                                      value + ".", "IntakeFromBuffertank" + "_" + "MixComponent");
                else mixComponent = value;
            }
        }

        /// <summary>
        /// Enum.IsDefined checks for an exact member match. A flags-style combination of members
        /// would be rejected unless it is itself declared.
        /// </summary>
        public AMOUNT_FROM_RESIDUE_TANK AmountTypeFromResidueTank {
            // The stored field is compared against the declared members on every read, including
            // each read that clone() makes.
            get {
                if (!Enum.IsDefined(typeof(AMOUNT_FROM_RESIDUE_TANK), amountTypeFromResidueTank))
                    throw new DataValidatingException("\namountTypeFromResidueTank property not a valid enum.",
                                                      "IntakeFromBuffertank" + "_" + "amountTypeFromResidueTank");
                else return amountTypeFromResidueTank;
            }
            set {
                // The exception key here uses the lowercase field spelling
                // amountTypeFromResidueTank, where the other members use their property names, so
                // anything matching on the key must use that form.
                if (!Enum.IsDefined(typeof(AMOUNT_FROM_RESIDUE_TANK), value))
                    throw new DataValidatingException("\namountTypeFromResidueTank set value not a valid enum. Value was " + value + ".", "IntakeFromBuffertank" + "_" + "amountTypeFromResidueTank");
                else amountTypeFromResidueTank = value;
            }
        }

        /// <summary>
        /// Upper bound 99999.999 is inclusive. For example, 99999.999 is accepted and 100000
        /// throws.
        /// </summary>
        public double MaxIntakeFromResidueTank {
            get {
                // With an inclusive bound, 99999.999 passes, while 99999.9991 is greater and
                // throws.
                if (0 > maxIntakeFromResidueTank || maxIntakeFromResidueTank > 99999.999)
                    throw new DataValidatingException("\nMaxIntakeFromResidueTank property not between 0 and 99999.999.", "IntakeFromBuffertank" + "_" + "MaxIntakeFromResidueTank");
                else return maxIntakeFromResidueTank;
            }
            set {
                if (0 > value || value > 99999.999)
                    throw new DataValidatingException("\nMaxIntakeFromResidueTank set value not between 0 and 99999.999. Value was " + value + ".", "IntakeFromBuffertank" + "_" + "MaxIntakeFromResidueTank");
                else maxIntakeFromResidueTank = value;
            }
        }


        /// <summary>
        /// Accepts scale numbers 0 to 5, the same range as OtherScale.
        /// </summary>
        public int ReceiverScale {
            get {
                if (0 > receiverScale || receiverScale > 5)
                    throw new DataValidatingException("\nReceiverScale property not between 0 and 5.",
                                                      "IntakeFromBuffertank" + "_" + "ReceiverScale");
                else return receiverScale;
            }
            set {
                // For example, 5 is stored, and 6 throws with a message that includes the rejected
                // value.
                if (0 > value || value > 5)
                    throw new DataValidatingException("\nReceiverScale set value not between 0 and 5. Value was " +
                                                      value + ".", "IntakeFromBuffertank" + "_" + "ReceiverScale");
                else receiverScale = value;
            }
        }

        /// <summary>
        /// Accepts 0 to 199, matching ProcessControllerNo.
        /// </summary>
        public int ReceiverProcessControllerNo {
            get {
                // 199 is the last accepted number, and 200 throws.
                if (0 > receiverProcessControllerNo || receiverProcessControllerNo > 199)
                    throw new DataValidatingException("\nReceiverProcessControllerNo property not between 0 and 199.",
                                                      "IntakeFromBuffertank" + "_" + "ReceiverProcessControllerNo");
                else return receiverProcessControllerNo;
            }
            set {
                if (0 > value || value > 199)
                    throw new DataValidatingException("\nReceiverProcessControllerNo set value not between 0 and 199. Value was " + value + ".", "IntakeFromBuffertank" + "_" + "ReceiverProcessControllerNo");
                else receiverProcessControllerNo = value;
            }
        }

        /// <summary>
        /// The rest-quantity and residue flags have no constraints, so any combination can be
        /// stored.
        /// </summary>
        public bool CalculateWithRestQuantity {
            // Plain accessors with no check. These flags never throw on read or write, and clone()
            // copies them as they are.
            get { return calculateWithRestQuantity; }
            set { calculateWithRestQuantity = value; }
        }

        public bool DecompositionOfRestQuantityTank {
            get { return decompositionOfRestQuantityTank; }
            set { decompositionOfRestQuantityTank = value; }
        }

        public bool DecompositionOfRestQuantityPipes {
            get { return decompositionOfRestQuantityPipes; }
            set { decompositionOfRestQuantityPipes = value; }
        }

        /// <summary>
        /// In the int constructor this value comes from Convert.ToBoolean, so a raw 2 reads back as
        /// true and cannot be recovered as 2.
        /// </summary>
        public bool IsResidueFree {
            get { return isResidueFree; }
            set { isResidueFree = value; }
        }

        /// <summary>
        /// ADD_QUANTITY defaults to NONE, a named member, so this getter passes on a fresh
        /// instance.
        /// </summary>
        public ADD_QUANTITY AddQuantity {
            get {
                if (!Enum.IsDefined(typeof(ADD_QUANTITY), addQuantity))
                    throw new DataValidatingException("\nAddQuantity property not a valid enum.",
                                                      "IntakeFromBuffertank" + "_" + "AddQuantity");
                else return addQuantity;
            }
            set {
                if (!Enum.IsDefined(typeof(ADD_QUANTITY), value))
                    throw new DataValidatingException("\nAddQuantity set value not a valid enum. Value was " + value +
                                                      ".", "IntakeFromBuffertank" + "_" + "AddQuantity");
                else addQuantity = value;
            }
        }

        /// <summary>
        /// Range is 0 to 99999.999 inclusive. The message text writes the bound with a comma as the
        /// decimal separator, but the check uses 99999.999.
        /// </summary>
        public double RegulationQuantity {
            get {
                if (0 > regulationQuantity || regulationQuantity > 99999.999)
                    throw new DataValidatingException("\nRegulationQuantity property not between 0 and 99.999,999.",
                                                      "IntakeFromBuffertank" + "_" + "RegulationQuantity");
                else return regulationQuantity;
            }
            set {
                // For example, setting 100000 throws and the earlier value stays, while 0 is
                // accepted as the lower bound.
                if (0 > value || value > 99999.999)
                    throw new DataValidatingException("\nRegulationQuantity set value not between 0 and 99.999,999. Value was " + value + ".", "IntakeFromBuffertank" + "_" + "RegulationQuantity");
                else regulationQuantity = value;
            }
        }

        /// <summary>
        /// Any member declared in INTAKE_TYPE passes, whatever its number. FOR_PEN is the field
        /// default.
        /// </summary>
        public INTAKE_TYPE IntakeType {
            get {
                if (!Enum.IsDefined(typeof(INTAKE_TYPE), intakeType))
                    throw new DataValidatingException("\nIntakeType property not a valid enum.",
                                                      "IntakeFromBuffertank" + "_" + "IntakeType");
                else return intakeType;
            }
            set {
                if (!Enum.IsDefined(typeof(INTAKE_TYPE), value))
                    throw new DataValidatingException("\nIntakeType set value not a valid enum. Value was " + value +
                                                      ".", "IntakeFromBuffertank" + "_" + "IntakeType");
                else intakeType = value;
            }
        }

        /// <summary>
        /// REGULAR_MIX is the field default, and any declared INTAKE_MIX member is accepted.
        /// </summary>
        public INTAKE_MIX IntakeMix {
            get {
                if (!Enum.IsDefined(typeof(INTAKE_MIX), intakeMix))
                    throw new DataValidatingException("\nIntakeMix property not a valid enum.",
                                                      "IntakeFromBuffertank" + "_" + "IntakeMix");
                else return intakeMix;
            }
            set {
                if (!Enum.IsDefined(typeof(INTAKE_MIX), value))
                    throw new DataValidatingException("\nIntakeMix set value not a valid enum. Value was " + value +
                                                      ".", "IntakeFromBuffertank" + "_" + "IntakeMix");
                else intakeMix = value;
            }
        }

        /// <summary>
        /// Whole percent of the daily quantity, 0 to 100 inclusive. For example, 25 means a
        /// quarter.
        /// </summary>
        public int IntakeInPercentOfDailyQuantity {
            get {
                // The type allows whole numbers only. For example, 100 passes and 101 throws.
                if (0 > intakeInPercentOfDailyQuantity || intakeInPercentOfDailyQuantity > 100)
                    throw new DataValidatingException(
                        "\nIntakeInPercentOfDailyQuantity property not between 0 and 100.",
                        "IntakeFromBuffertank" + "_" + "IntakeInPercentOfDailyQuantity");
                else return intakeInPercentOfDailyQuantity;
            }
            set {
                if (0 > value || value > 100)
                    throw new DataValidatingException(
                        "\nIntakeInPercentOfDailyQuantity set value not between 0 and 100. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "IntakeInPercentOfDailyQuantity");
                else intakeInPercentOfDailyQuantity = value;
            }
        }

        /// <summary>
        /// Only 0 to 4 is accepted. For example, 5 throws.
        /// </summary>
        public int IntakeNumber {
            get {
                if (0 > intakeNumber || intakeNumber > 4)
                    throw new DataValidatingException("\nIntakeNumber property not between 0 and 4.",
                                                      "IntakeFromBuffertank" + "_" + "IntakeNumber");
                else return intakeNumber;
            }
            set {
                if (0 > value || value > 4)
                    throw new DataValidatingException("\nIntakeNumber set value not between 0 and 4. Value was " +
                                                      value + ".", "IntakeFromBuffertank" + "_" + "IntakeNumber");
                else intakeNumber = value;
            }
        }

        /// <summary>
        /// Bound is 0 to 100, the same scale as IntakeInPercentOfDailyQuantity.
        /// </summary>
        public int MaxIntakeAtPen {
            // This property shares the 0 to 100 bound with IntakeInPercentOfDailyQuantity, but
            // neither checks the other. For example, 80 here with 20 there is accepted.
            get {
                if (0 > maxIntakeAtPen || maxIntakeAtPen > 100)
                    throw new DataValidatingException("\nMaxIntakeAtPen property not between 0 and 100.",
                                                      "IntakeFromBuffertank" + "_" + "MaxIntakeAtPen");
                else return maxIntakeAtPen;
            }
            set {
                if (0 > value || value > 100)
                    throw new DataValidatingException("\nMaxIntakeAtPen set value not between 0 and 100. Value was " +
                                                      value + ".", "IntakeFromBuffertank" + "_" + "MaxIntakeAtPen");
                else maxIntakeAtPen = value;
            }
        }

        /// <summary>
        /// Pen number 0 to 999. This class does not check it against LastPenInIntakeCalcultion, so
        /// the first pen may be larger than the last.
        /// </summary>
        public int FirstPenInIntakeCalculation {
            get {
                if (0 > firstPenInIntakeCalculation || firstPenInIntakeCalculation > 999)
                    throw new DataValidatingException(
                        "\nFirstPenInIntakeCalculation property not between 0 and 999.",
                        "IntakeFromBuffertank" + "_" + "FirstPenInIntakeCalculation");
                else return firstPenInIntakeCalculation;
            }
            // For example, 999 is accepted and 1000 throws.
            set {
                if (0 > value || value > 999)
                    throw new DataValidatingException(
                        "\nFirstPenInIntakeCalculation set value not between 0 and 999. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "FirstPenInIntakeCalculation");
                else firstPenInIntakeCalculation = value;
            }
        }

        /// <summary>
        /// Upper bound is 50, lower than the 99 used for the component numbers.
        /// </summary>
        public int Mixture {
            get {
                if (0 > mixture || mixture > 50)
                    throw new DataValidatingException("\nMixture property not between 0 and 50.",
                                                      "IntakeFromBuffertank" + "_" + "Mixture");
                else return mixture;
            }
            // For example, 50 is stored and 51 throws.
            set {
                if (0 > value || value > 50)
                    throw new DataValidatingException("\nMixture set value not between 0 and 50. Value was " + value +
                                                      ".", "IntakeFromBuffertank" + "_" + "Mixture");
                else mixture = value;
            }
        }

        /// <summary>
        /// Name is spelled Calcultion. Serialization and callers use this exact spelling, so
        /// renaming it breaks them.
        /// </summary>
        public int LastPenInIntakeCalcultion {
            get {
                if (0 > lastPenInIntakeCalcultion || lastPenInIntakeCalcultion > 999)
                    throw new DataValidatingException(
                        "\nLastPenInIntakeCalcultion property not between 0 and 999.",
                        "IntakeFromBuffertank" + "_" + "LastPenInIntakeCalcultion");
                else return lastPenInIntakeCalcultion;
            }
            // Same 0 to 999 pen range as FirstPenInIntakeCalculation. A value of 10 here with 500
            // as the first pen still passes.
            set {
                if (0 > value || value > 999)
                    throw new DataValidatingException(
                        "\nLastPenInIntakeCalcultion set value not between 0 and 999. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "LastPenInIntakeCalcultion");
                else lastPenInIntakeCalcultion = value;
            }
        }

        /// <summary>
        /// Accepts 0 to 5, the same range as ReceiverScale.
        /// </summary>
        public int OtherScale {
            get {
                if (0 > otherScale || otherScale > 5)
                    throw new DataValidatingException("\nOtherScale property not between 0 and 5.",
                                                      "IntakeFromBuffertank" + "_" + "OtherScale");
                else return otherScale;
            }
            set {
                if (0 > value || value > 5)
                    throw new DataValidatingException(
                        "\nOtherScale set value not between 0 and 5. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "OtherScale");
                else otherScale = value;
            }
        }

        /// <summary>
        /// Accepts 0 to 199. ReceiverProcessControllerNo has the same range, and the two are never
        /// compared.
        /// </summary>
        public int ProcessControllerNo {
            get {
                if (0 > processControllerNo || processControllerNo > 199)
                    throw new DataValidatingException("\nProcessControllerNo property not between 0 and 199.",
                                                      "IntakeFromBuffertank" + "_" + "ProcessControllerNo");
                else return processControllerNo;
            }
            set {
                if (0 > value || value > 199)
                    throw new DataValidatingException(
                        "\nProcessControllerNo set value not between 0 and 199. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "ProcessControllerNo");
                else processControllerNo = value;
            }
        }

        /// <summary>
        /// Only the exact declared values of AgitatorSpeed pass, both when storing and when reading
        /// back.
        /// </summary>
        public AgitatorSpeed RemoteDigitalAgitatorSpeed {
            get {
                if (!Enum.IsDefined(typeof(AgitatorSpeed), remoteDigitalAgitatorSpeed))
                    throw new DataValidatingException("\nRemoteDigitalAgitatorSpeed property not a valid enum. ",
                                                      "IntakeFromBuffertank" + "_" + "RemoteDigitalAgitatorSpeed");
                else return remoteDigitalAgitatorSpeed;
            }
            set {
                if (!Enum.IsDefined(typeof(AgitatorSpeed), value))
                    throw new DataValidatingException(
                        "\nRemoteDigitalAgitatorSpeed set value not a valid enum. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "RemoteDigitalAgitatorSpeed");
                else remoteDigitalAgitatorSpeed = value;
            }
        }

        /// <summary>
        /// Analog speed is an int from 0 to 100 inclusive, separate from the enum-based digital
        /// speed.
        /// </summary>
        public int RemoteAnalogAgitatorSpeed {
            get {
                if (0 > remoteAnalogAgitatorSpeed || remoteAnalogAgitatorSpeed > 100)
                    throw new DataValidatingException(
                        "\nRemoteAnalogAgitatorSpeed property not between 0 and 100.",
                        "IntakeFromBuffertank" + "_" + "RemoteAnalogAgitatorSpeed");
                else return remoteAnalogAgitatorSpeed;
            }
            // For example, 100 is stored and 101 throws. The range does not depend on
            // RemoteDigitalAgitatorSpeed.
            set {
                if (0 > value || value > 100)
                    throw new DataValidatingException(
                        "\nRemoteAnalogAgitatorSpeed set value not between 0 and 100. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "RemoteAnalogAgitatorSpeed");
                else remoteAnalogAgitatorSpeed = value;
            }
        }

        /// <summary>
        /// Component number 0 to 99. For example, 99 passes and 100 throws.
        /// </summary>
        public int IntakeAsComponentNo {
            get {
                if (0 > intakeAsComponentNo || intakeAsComponentNo > 99)
                    throw new DataValidatingException("\nIntakeAsComponentNo property not between 0 and 99.",
                                                      "IntakeFromBuffertank" + "_" + "IntakeAsComponentNo");
                else return intakeAsComponentNo;
            }
            set {
                if (0 > value || value > 99)
                    throw new DataValidatingException(
                        "\nIntakeAsComponentNo set value not between 0 and 99. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "IntakeAsComponentNo");
                else intakeAsComponentNo = value;
            }
        }

        /// <summary>
        /// Range is 0 to 99999.999 inclusive. AcceptableQuantityInKg and RegulationQuantity use the
        /// same bound.
        /// </summary>
        public double IntakeQuantity {
            get {
                // As with RegulationQuantity, the message writes the bound as 99.999,999, while
                // the comparison uses 99999.999.
                if (0 > intakeQuantity || intakeQuantity > 99999.999)
                    throw new DataValidatingException("\nIntakeQuantity property not between 0 and 99.999,999.",
                                                      "IntakeFromBuffertank" + "_" + "IntakeQuantity");
                else return intakeQuantity;
            }
            set {
                if (0 > value || value > 99999.999)
                    throw new DataValidatingException(
                        "\nIntakeQuantity set value not between 0 and 99.999,999. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "IntakeQuantity");
                else intakeQuantity = value;
            }
        }

        /// <summary>
        /// Kilogram quantity on the same inclusive 0 to 99999.999 scale. For example, 12.5 passes
        /// and -1 throws.
        /// </summary>
        public double AcceptableQuantityInKg {
            get {
                if (0 > acceptableQuantityInKg || acceptableQuantityInKg > 99999.999)
                    throw new DataValidatingException(
                        "\nAcceptableQuantityInKg property not between 0 and 99.999,999.",
                        "IntakeFromBuffertank" + "_" + "AcceptableQuantityInKg");
                else return acceptableQuantityInKg;
            }
            set {
                if (0 > value || value > 99999.999)
                    throw new DataValidatingException(
                        "\nAcceptableQuantityInKg set value not between 0 and 99.999,999. Value was " + value + ".",
                        "IntakeFromBuffertank" + "_" + "AcceptableQuantityInKg");
                else acceptableQuantityInKg = value;
            }
        }

        /// <summary>
        /// Defaults to NONE. An undeclared number that reaches this setter throws, with the value
        /// in the message.
        /// </summary>
        public PREPARATIONTYPE Preparation {
            get {
                if (!Enum.IsDefined(typeof(PREPARATIONTYPE), preparation))
                    throw new DataValidatingException("\nPreparation property not a valid enum.",
                                                      "IntakeFromBuffertank" + "_" + "Preparation");
                else return preparation;
            }
            set {
                if (!Enum.IsDefined(typeof(PREPARATIONTYPE), value))
                    throw new DataValidatingException("\nPreparation set value not a valid enum. Value was " + value +
                                                      ".", "IntakeFromBuffertank" + "_" + "Preparation");
                else preparation = value;
            }
        }

        /// <summary>
        /// This flag is unvalidated and has no range rule.
        /// </summary>
        public bool SplitFeedingPrPipe {
            get { return splitFeedingPrPipe; }
            set { splitFeedingPrPipe = value; }
        }

        /// <summary>
        /// Builds the copy through the public getters and the typed constructor. A stored value
        /// that fails validation therefore throws here instead of being copied, and every value is
        /// checked again on the way in.
        /// </summary>
        public override ProgramLine clone() {
            // The arguments follow the typed constructor's parameter order exactly. Swapping two
            // ints of the same type, such as OtherScale and ProcessControllerNo, would compile and
            // copy the wrong values without any error as long as both stay in range.
            // splitFeedingPrPipe is read from the field, which gives the same result as its
            // unchecked property.
            IntakeFromBuffertank temp = new IntakeFromBuffertank(Id,
                                                                 Type,
                                                                 StepNumber,
                                                                 ScaleId,
                                                                 DigitalAgitatorSpeed,
                                                                 AnalogAgitatorSpeed,
                                                                 FK_ProgramProcess_Number,
                                                                 IsActive,
                                                                 OtherScale,
                                                                 ProcessControllerNo,
                                                                 RemoteDigitalAgitatorSpeed,
                                                                 RemoteAnalogAgitatorSpeed,
                                                                 IntakeAsComponentNo,
                                                                 IntakeQuantity,
                                                                 AcceptableQuantityInKg,
                                                                 Preparation,
                                                                 IntakeInPercentOfDailyQuantity,
                                                                 IntakeNumber,
                                                                 MaxIntakeAtPen,
                                                                 FirstPenInIntakeCalculation,
                                                                 Mixture,
                                                                 LastPenInIntakeCalcultion,
                                                                 AddQuantity,
                                                                 RegulationQuantity,
                                                                 IntakeType,
                                                                 IntakeMix,
                                                                 IsResidueFree,
                                                                 ReceiverScale,
                                                                 ReceiverProcessControllerNo,
                                                                 DecompositionOfRestQuantityTank,
                                                                 DecompositionOfRestQuantityPipes,
                                                                 CalculateWithRestQuantity,
                                                                 AmountTypeFromResidueTank,
                                                                 MaxIntakeFromResidueTank,
                                                                 MixComponent,
                                                                 splitFeedingPrPipe);

            // Activity and TypeStr are not constructor parameters, so they are copied by
            // assignment after construction. Without these lines the copy would keep the base
            // defaults for them.
            temp.Activity = this.Activity;
            temp.TypeStr = this.TypeStr;
            // The result is typed as ProgramLine, so callers that need the intake members must
            // cast it back to IntakeFromBuffertank.
            return temp;
        }


        /// <summary>
        /// Deserialization constructor required by ISerializable. It must stay paired with
        /// GetObjectData so that both sides use the same SerializationHelper.
        /// </summary>
        public IntakeFromBuffertank(SerializationInfo info, StreamingContext context) {
            // C# runs field initializers before this body, so defaults such as MIDDLE and
            // calculateWithRestQuantity true are already in place when SerializationHelper fills
            // the fields. Values written here bypass the setters, so a bad one shows up only when
            // its getter is read.
            SerializationHelper.deserializeObject(info, this);
        }

        /// <summary>
        /// Writes this object through SerializationHelper. Keep it symmetric with the deserializing
        /// constructor above.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            // Because the class implements ISerializable, the formatter calls this rather than
            // copying fields itself. The deserializing constructor above reads the result back.
            SerializationHelper.serializeObject(info, this);
        }
    }
}
