/*
 * Declares the Orientation enum, which has exactly two values, Horizontal and Vertical, in the
 * plant item namespace.
 */
using System.Drawing.Drawing2D;
using System.Resources;
using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
#region ASSEMBLIES	
	using System.Windows.Forms;
#endregion
namespace Lanrarex.Ixvario.UI.PlantItem
{
	public enum Orientation
	{
		Horizontal, Vertical
	}
}
