/*
 * Describes how each channel is configured: six relays with a type and a mode each, five analog
 * outputs, two temperature inputs, one humidity input, two further analog inputs and three digital
 * inputs. Every setter stores the value and sets the inherited Changed flag. No setter raises a
 * list event, although the item holds a list link and an InvokeListChanged method like the other
 * entities. SerializationHelper handles both directions of serialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>Serializable wrapper class for IO entity.</summary>
	[Serializable]
	public class V_IO : V_Changed, ISerializable {
	#region Collection members and contructors
		/// <summary>
		/// Back-reference to the owning list. It is NonSerialized, so it is null after
		/// deserialization. No setter here reads it.
		/// </summary>
		[NonSerialized()]
		public System.Collections.IList m_list = null;

		public V_IO() : base() {
		}

		/// <summary>
		/// The field initializers below run before this body, so the defaults are in place before
		/// storeCurrentValue, SerializationHelper and restoreCurrentValue run in that order.
		/// </summary>
		public V_IO(SerializationInfo info, StreamingContext context) {
			storeCurrentValue(info, context);
			SerializationHelper.deserializeObject(info, this);
			restoreCurrentValue();
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context) {
			SerializationHelper.serializeObject(info, this);
		}

		protected virtual void InvokeListChanged(ListChangedEventArgs e) {
			// The cast requires m_list to be a V_IOList_Adv; any other IList throws
			// InvalidCastException.
			if (m_list != null) ((V_IOList_Adv)m_list).InvokeOnListChanged(e);
		}

	#endregion Collection members and contructors

        /// <summary>
        /// Channels start unassigned. Each relay type is NONE with mode NORM_CLOSED, and every
        /// analog and digital channel is NONE.
        /// </summary>
        private RELAY_TYPE relayType1 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode1 = RELAY_MODE.NORM_CLOSED;
        private RELAY_TYPE relayType2 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode2 = RELAY_MODE.NORM_CLOSED;
        private RELAY_TYPE relayType3 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode3 = RELAY_MODE.NORM_CLOSED;
        private RELAY_TYPE relayType4 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode4 = RELAY_MODE.NORM_CLOSED;
        private RELAY_TYPE relayType5 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode5 = RELAY_MODE.NORM_CLOSED;
        private RELAY_TYPE relayType6 = RELAY_TYPE.NONE;
        private RELAY_MODE relayMode6 = RELAY_MODE.NORM_CLOSED;
        /// <summary>
        /// All five analog outputs share one enum, ANALOG_OUTPUT_TYPE.
        /// </summary>
        private ANALOG_OUTPUT_TYPE analogOutput1 = ANALOG_OUTPUT_TYPE.NONE;
        private ANALOG_OUTPUT_TYPE analogOutput2 = ANALOG_OUTPUT_TYPE.NONE;
        private ANALOG_OUTPUT_TYPE analogOutput3 = ANALOG_OUTPUT_TYPE.NONE;
        private ANALOG_OUTPUT_TYPE analogOutput4 = ANALOG_OUTPUT_TYPE.NONE;
        private ANALOG_OUTPUT_TYPE analogOutput5 = ANALOG_OUTPUT_TYPE.NONE;
        /// <summary>
        /// Inputs use a separate enum for each kind: two temperature inputs, a single humidity
        /// input and generic analog inputs numbered 2 and 3.
        /// </summary>
        private ANALOG_INPUT_TEMPERATURE analogInputTemperature1 = ANALOG_INPUT_TEMPERATURE.NONE;
        private ANALOG_INPUT_TEMPERATURE analogInputTemperature2 = ANALOG_INPUT_TEMPERATURE.NONE;
        private ANALOG_INPUT_HUMIDITY analogInputHumidity = ANALOG_INPUT_HUMIDITY.NONE;
        private ANALOG_INPUT analogInput2 = ANALOG_INPUT.NONE;
        private ANALOG_INPUT analogInput3 = ANALOG_INPUT.NONE;
        private DIGITAL_INPUT digitalInput1 = DIGITAL_INPUT.NONE;
        private DIGITAL_INPUT digitalInput2 = DIGITAL_INPUT.NONE;
        private DIGITAL_INPUT digitalInput3 = DIGITAL_INPUT.NONE;

        /// <summary>
        /// Each relay is a type/mode pair set independently, so changing the type leaves the mode
        /// as it was.
        /// </summary>
        public RELAY_TYPE RelayType1 { get { return relayType1; } 
            set { 
                relayType1 = value; 
                Changed = true; 
            }
        }

        /// <summary>
        /// Setters assign without comparing to the current value, so writing the same mode again
        /// still sets Changed.
        /// </summary>
        public RELAY_MODE RelayMode1 { get { return relayMode1; } 
            set { 
                relayMode1 = value; 
                Changed = true; 
            }
        }

        public RELAY_TYPE RelayType2 { get { return relayType2; } 
            set { 
                relayType2 = value; 
                Changed = true; 
            }
        }

        public RELAY_MODE RelayMode2 { get { return relayMode2; } 
            set { 
                relayMode2 = value; 
                Changed = true; 
            }
        }

        public RELAY_TYPE RelayType3 { get { return relayType3; } 
            set { 
                relayType3 = value; 
                Changed = true; 
            }
        }

        public RELAY_MODE RelayMode3 { get { return relayMode3; } 
            set { 
                relayMode3 = value; 
                Changed = true; 
            }
        }

        public RELAY_TYPE RelayType4 { get { return relayType4; } 
            set { 
                relayType4 = value; 
                Changed = true; 
            }
        }

        public RELAY_MODE RelayMode4 { get { return relayMode4; } 
            set { 
                relayMode4 = value; 
                Changed = true; 
            }
        }

        public RELAY_TYPE RelayType5 { get { return relayType5; } 
            set { 
                relayType5 = value; 
                Changed = true; 
            }
        }

        public RELAY_MODE RelayMode5 { get { return relayMode5; } 
            set { 
                relayMode5 = value; 
                Changed = true; 
            }
        }

        public RELAY_TYPE RelayType6 { get { return relayType6; } 
            set { 
                relayType6 = value; 
                Changed = true; 
            }
        }

        public RELAY_MODE RelayMode6 { get { return relayMode6; } 
            set { 
                relayMode6 = value; 
                Changed = true; 
            }
        }

        /// <summary>
        /// Analog output setters follow the same pattern. They do no check across outputs, so two
        /// outputs may hold the same type.
        /// </summary>
        public ANALOG_OUTPUT_TYPE AnalogOutput1 { 
            get { return analogOutput1; } 
            set { 
                analogOutput1 = value; 
                Changed = true; 
            }
        }

        public ANALOG_OUTPUT_TYPE AnalogOutput2 { get { return analogOutput2; } 
            set { 
                analogOutput2 = value; 
                Changed = true; 
            }
        }

        public ANALOG_OUTPUT_TYPE AnalogOutput3 { get { return analogOutput3; } 
            set { 
                analogOutput3 = value; 
                Changed = true; 
            }
        }

        public ANALOG_OUTPUT_TYPE AnalogOutput4 { 
            get { return analogOutput4; } 
            set { 
                analogOutput4 = value; 
                Changed = true; 
            }
        }

        public ANALOG_OUTPUT_TYPE AnalogOutput5 { 
            get { return analogOutput5; } 
            set { 
                analogOutput5 = value; 
                Changed = true; 
            }
        }

        /// <summary>
        /// Temperature input setters only mark Changed; editing them raises no ListChanged event.
        /// </summary>
        public ANALOG_INPUT_TEMPERATURE AnalogInputTemperature1 { 
            get { return analogInputTemperature1; } 
            set { 
                analogInputTemperature1 = value; 
                Changed = true; 
            }
        }

        public ANALOG_INPUT_TEMPERATURE AnalogInputTemperature2 { 
            get { return analogInputTemperature2; } 
            set { 
                analogInputTemperature2 = value; 
                Changed = true; 
            }
        }

        public ANALOG_INPUT_HUMIDITY AnalogInputHumidity { 
            get { return analogInputHumidity; } 
            set { 
                analogInputHumidity = value; 
                Changed = true; 
            }
        }

        public ANALOG_INPUT AnalogInput2 { 
            get { return analogInput2; } 
            set { 
                analogInput2 = value; 
                Changed = true; 
            }
        }

        public ANALOG_INPUT AnalogInput3 { 
            get { return analogInput3; } 
            set { 
                analogInput3 = value; 
                Changed = true; 
            }
        }

        /// <summary>
        /// Digital input setters, like all others here, touch only their own field and Changed.
        /// </summary>
        public DIGITAL_INPUT DigitalInput1 { get { return digitalInput1; } 
            set { 
                digitalInput1 = value; 
                Changed = true; 
            }
        }

        public DIGITAL_INPUT DigitalInput2 { get { return digitalInput2; } 
            set { 
                digitalInput2 = value; 
                Changed = true; 
            }
        }

        /// <summary>
        /// Last channel. Any new channel needs its own field and a setter that sets Changed, or
        /// edits to it will not be flagged.
        /// </summary>
        public DIGITAL_INPUT DigitalInput3 { get { return digitalInput3; } 
            set { 
                digitalInput3 = value; 
                Changed = true; 
            }
        }
	}
}
