/*
 * Describes one PC node: its id, IP address, service port, last activity time, node type and
 * status. The id and port start at -1 to mark unset values. The address and time are left at their
 * null and MinValue defaults. Values are set through the full constructor or through the
 * properties. Serialization in both directions is handled by SerializationHelper.
 */
using System;
using System.Runtime.Serialization;

namespace Lanrarex.Ixvario.PDBServer.BusinessEntities
{
	[Serializable]
	public class PCStatus : ISerializable
	{
		/// <summary>
		/// The -1 values here and in the port field mark not set when the parameterless constructor
		/// is used.
		/// </summary>
		private int m_PCId = -1;
		private string m_PCIp;
		private int m_PCServiceInterfacePort = -1;
		/// <summary>
		/// This is DateTime.MinValue until assigned.
		/// </summary>
		private DateTime m_lastActiv;
		private PCTYPE m_pcType;
		private PCSTATUS m_status;
		public PCStatus()
		{
		}
		/// <summary>
		/// Assigns through the properties, so this constructor and later setter calls store values
		/// the same way. No argument is validated; a null IP or a negative port is kept as given.
		/// </summary>
		public PCStatus(int PCId, string PCIp, int PCServiceInterfacePort, DateTime lastActiv, PCTYPE pcType, PCSTATUS status)
		{
			this.PCId = PCId;
			this.PCIp = PCIp;
			this.PCServiceInterfacePort = PCServiceInterfacePort;
			this.LastActiv = lastActiv;
			this.PCType = pcType;
			this.Status = status;
		}
		public int PCId { get => m_PCId; set => m_PCId = value; }
		/// <summary>
		/// This is the IP that RCNode has connected at a given PDB RemoteProcess
		/// </summary>
		public string PCIp { get => m_PCIp; set => m_PCIp = value; }

		public int PCServiceInterfacePort { get => m_PCServiceInterfacePort; set => m_PCServiceInterfacePort = value; }
		public DateTime LastActiv { get => m_lastActiv; set => m_lastActiv = value; }
		public PCTYPE PCType { get => m_pcType; set => m_pcType = value; }
		public PCSTATUS Status { get => m_status; set => m_status = value; }

		#region Public ISerializable Members
		/// <summary>
		/// Field initializers run first, so fields the helper leaves untouched keep their -1
		/// defaults.
		/// </summary>
		public PCStatus(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.deserializeObject(info, this);
		}
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			SerializationHelper.serializeObject(info, this);
		}
		#endregion
	}
}
