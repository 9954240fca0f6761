/*
 * Serializable wrapper holding one untyped ArrayList, empty at construction, which callers read or
 * replace as a whole through List.
 */
using System;
using System.Collections;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class BackgroundRefillParamsList
	{
		private ArrayList list = new ArrayList();
        /// <summary>
        /// default constructor
        /// </summary>
		public BackgroundRefillParamsList(){}

        /// <summary>
        /// Array list  reference
        /// </summary>
		public ArrayList List
		{
			get 
			{
				return list;
			}
			set 
			{
				// Stores the reference given, null included.
				list = value;
			}
		}
	}
}
