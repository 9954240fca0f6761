using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using System.Reflection;



namespace Lanrarex.Ixvario.UI.Data
{
	public partial class ProgramProcessesCC:SuperCC
	{
		/// <summary>
		/// Editor controls whose names do not follow the rule in getLinePropertyName, mapped to the
		/// property of the program line they edit.
		/// </summary>
		private static readonly Hashtable irregularControlProperties = new Hashtable();

		static ProgramProcessesCC()
		{
			irregularControlProperties["cbScaleNo"] = "ScaleId";
			irregularControlProperties["cbScaleNoResidueFreeIntake"] = "ScaleId";
			irregularControlProperties["cbShoveScaleNoResidueFreeIntake"] = "OtherScale";
			irregularControlProperties["txtLirstPenInIntakeCalculationMixIntake"] = "LastPenInIntakeCalcultion";
			irregularControlProperties["txtLirstPenInIntakeCalculationOrderMixture"] = "LastPenInIntakeCalcultion";
			irregularControlProperties["txtLastPenInIntakeCalculationIntakeFromBuffertank"] = "LastPenInIntakeCalcultion";
			irregularControlProperties["txtPercentofdailyquantityIntakeFromBuffertank"] = "IntakeInPercentOfDailyQuantity";
			irregularControlProperties["cbAddQuantityMixIntakeIntakeFromBuffertank"] = "AddQuantity";
			irregularControlProperties["txtRegulationQuantityMixIntakeIntakeFromBuffertank"] = "RegulationQuantity";
			irregularControlProperties["cbIntakeMixMixIntakeIntakeFromBuffertank"] = "IntakeMix";
			irregularControlProperties["cbMixMixIntakeIntakeFromBuffertank"] = "Mixture";
			irregularControlProperties["cbMixMixIntake"] = "Mixture";
			irregularControlProperties["cbMixOrderMixture"] = "Mixture";
			irregularControlProperties["cbMixResidueFreeIntake"] = "Mixture";
			irregularControlProperties["cbMixChangeBatchOnPipe"] = "MixId";
			irregularControlProperties["txtMixComponentIntakeFromBufferTank"] = "MixComponent";
			irregularControlProperties["txtLogicalIdWaitForIn"] = "LogicalId";
			irregularControlProperties["txtLogicalStateWaitForIn"] = "LogicalState";
			irregularControlProperties["txtMixingTimeInMinutsMixing"] = "MixingTime";
			irregularControlProperties["txtPauseMinutsPause"] = "PauseTimeInMinutes";
			irregularControlProperties["txtBuffertankRemotePcIdResidueFreeFeeding"] = "BuffertankPcid";
			irregularControlProperties["txtFeedingBuffertankIdResidueFreeFeeding"] = "FeedingTankBuffertankId";
			irregularControlProperties["txtShoveBuffertankIdResidueFreeFeeding"] = "ShoveTankBuffertankId";
			irregularControlProperties["txtToPenSetValveStatus"] = "ToPenNo";
			irregularControlProperties["txtFromPenSetValveStatus"] = "FromPenNo";
		}

		/// <summary>
		/// The property of the program line that an editor control edits. Controls are named
		/// prefix + property + step type, e.g. txtReceiverTankPcidMP_TransferMix edits
		/// ReceiverTankPcid of an MP_TransferMix line; the match ignores case. Names that do not
		/// follow the rule are looked up in irregularControlProperties.
		/// </summary>
		private string getLinePropertyName(string controlName, ProgramLine programLine)
		{
			if (irregularControlProperties.ContainsKey(controlName))
				return (string)irregularControlProperties[controlName];

			string name = controlName;
			foreach (string prefix in new string[] { "txt", "cmb", "cb" })
			{
				if (name.StartsWith(prefix))
				{
					name = name.Substring(prefix.Length);
					break;
				}
			}
			string typeName = programLine.GetType().Name;
			if (name.ToLower().EndsWith(typeName.ToLower()))
				name = name.Substring(0, name.Length - typeName.Length);
			return programLine.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase).Name;
		}

		/// <summary>
		/// Called by the step editors when a drop-down changed: the choice is written into the
		/// current step and sent to the server.
		/// </summary>
		public void validateCombo(object sender, System.EventArgs e)
		{
			int programProcessNo = getProgramProcessNo();
			if (programProcessNo == -1)
				return;
			ProgramLine programLine = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo];
			comboHelper(sender, programProcessNo, getLinePropertyName(((Control)sender).Name, programLine), getActiveProgramLineUI());
		}

		/// <summary>
		/// Applies the drop-down choice to one program line by reflection on propertyName, sends it
		/// to the server, and on failure puts the line and the combo back to the value held before.
		/// </summary>
		private void comboHelper(Object combo,int programProcessNo,string propertyName,Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine programProcessControl)
		{
			ProgramLine programLine = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo];
			System.Type programProcessType = programLine.GetType();
			// Read before the change so a rejected save can restore the line and the combo.
			object oldValue = programProcessType.GetProperty(propertyName).GetValue(programLine,null);

			ArrayList al = (ArrayList)((MultiColumnCombo)combo).DataSource;
			lock(al.SyncRoot)
			{
				// Matches by displayed text, so the first entry with that text wins; if none
				// matches, nothing is changed or sent.
				foreach(DictionaryEntry de in al)
					if(((MultiColumnCombo)combo).Text == de.Value.ToString())
					{
						// Int properties need the key converted, since SetValue does not convert a
						// boxed key of another type.
						if(programProcessType.GetProperty(propertyName).PropertyType == typeof(int))
							programProcessType.GetProperty(propertyName).SetValue(programLine,Convert.ToInt32(de.Key),null);
						else
							programProcessType.GetProperty(propertyName).SetValue(programLine,de.Key,null);

						Result result = coh.sendChangedEntity(EntityType.PROGRAM_LINE, 
							entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo],Status.CHANGED);
						if(result.Succeed)
						{
							// The server reply replaces the whole program process, not just this
							// line.
							entityHolder.M_ProgramProcess = (ProgramProcess)result.EntityObject;
							setActivityValue(programProcessControl,programProcessNo);
						}
						else
						{
							programProcessType.GetProperty(propertyName).SetValue(programLine,oldValue,null);
							setOldComboValue((MultiColumnCombo)combo,oldValue);
							MessageBox.Show(GUI_Message.Instance.getTranslatedErrorCode(result), "", MessageBoxButtons.OK, 
								MessageBoxIcon.Hand);
						}
						break;
					}
			}
		}
	}
}
