/*
 * Holds one alarm of a process controller: its id, status, text, hard or soft type and the id of
 * the controller it belongs to. The parameterless constructor leaves every field at its default:
 * ids 0, null text, status Active and type HardAlarm, the first member of each enum.
 */
using System;
using Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.Misc;

namespace Lanrarex.Ixvario.ObdeNixOnlinePda.SharedComponents.BusinessEntities
{
	/// <summary>
	/// Summary description for Alarm.
	/// </summary>
	[Serializable]
	public class Alarm
	{
		private int id;
		private AlarmStatus alarmStatus;
		private String alarmText;
		private AlarmType alarmType;
		private int processControllerId;

		/// <summary>
		/// Copies each argument into its field without checks, so a null alarmText stays null.
		/// </summary>
		public Alarm(int id, AlarmStatus alarmStatus, String alarmText,AlarmType alarmType, int processControllerId)
		{
			this.id = id;
			this.alarmStatus = alarmStatus;
			this.alarmText = alarmText;
			this.alarmType = alarmType;
			this.processControllerId = processControllerId;
		}

		public Alarm(){}
		public int Id
		{
			get
			{
				return id;
			}
			set
			{
				id = value;
			}
		}
		public AlarmStatus AlarmStatus
		{
			get
			{
				return alarmStatus;
			}
			set
			{
				alarmStatus = value;
			}
		}
		public String AlarmText
		{
			get
			{
				return alarmText;
			}
			set
			{
				alarmText = value;
			}
		}
		public int ProcessControllerId
		{
			get
			{
				return processControllerId;
			}
			set
			{
				processControllerId = value;
			}
		}
		public AlarmType AlarmType
		{
			get
			{
				return alarmType;
			}
			set
			{
				alarmType = value;
			}
		}

	}
}
