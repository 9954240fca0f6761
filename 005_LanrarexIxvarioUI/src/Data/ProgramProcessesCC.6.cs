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
		/// Applies the drop-down choice to one program line by reflection on propertyName, sends it
		/// to the server, and on failure puts the combo back to the value the line held before.
		/// </summary>
		private void comboHelper(Object combo,int programProcessNo,string propertyName,Lanrarex.Ixvario.UI.ProgramLines.SuperProgramLine programProcessControl)
		{
			ProgramLine programLine = (ProgramLine)entityHolder.M_ProgramProcess.ProgramLineHT[programProcessNo];
			System.Type programProcessType = programLine.GetType();
			// Read before the change so a rejected save can restore the combo.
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
