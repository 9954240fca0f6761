/*
 * Hands out one shared DatabaseLock object, created lazily on the first read of Instance.
 */
using System;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	/// <summary>
	/// Thread-safe singleton instance.
	/// </summary>
	public class DatabaseLock
	{
		private static DatabaseLock instance;

		private DatabaseLock()
		{
        }


	    public static DatabaseLock Instance 
		{
		 
		    get 
			{
				
				// The check and the creation both run under syncRoot, so concurrent first reads
				// still create only one instance.
				lock (syncRoot) 
				{
                    if (instance == null) 
					{
						instance = new DatabaseLock();
					}
				}

				return instance;
	        }
	    }

		private static object syncRoot = new Object();
	}
}
