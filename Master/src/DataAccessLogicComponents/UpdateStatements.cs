/*
 * Saves one setup setting by running the insert-or-update command from CustomDataAccess as a
 * one-command transaction.
 */
using System;
using System.Collections;

namespace Master.DataAccessLogicComponents
{
	public class UpdateStatements
	{
		public UpdateStatements()
		{
		}
		
		public bool updateSetup(OverviewModel.Misc.SETTING_TYPE settingType, string strVal, int intVal)
		{
			// Gives true on success; a failure comes back as the exception rethrown by
			// transaction_Command.
			ArrayList arrayListOfQueries = new ArrayList();
			arrayListOfQueries.Add(CustomDataAccess.Instance.updateSetup(settingType,strVal, intVal));
			
			try
			{
				if(!Connection.Instance.transaction_Command(arrayListOfQueries))
					return false; //transaction failed
			}
			catch(Exception exp)
			{
				throw exp;
			}
			return true;
		}

	}
}
