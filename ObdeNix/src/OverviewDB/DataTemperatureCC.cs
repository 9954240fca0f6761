/*
 * Temperature view of overview data: the constructor names the inherited splitter and grid and
 * sets Type to VIEW_TYPE.TEMPERATURE, and Dispose releases the component container before the
 * base.
 */
using System;
using System.ComponentModel;
using Lanrarex.Ixvario.UI.PlantItem;
using Lanrarex.Ixvario.UI.Util;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	// Summary description for DataTemperatureCC.
	public class DataTemperatureCC : DataSuperCC
	{
		private System.ComponentModel.Container components;

		public DataTemperatureCC() 
		{
			InitializeComponent();
			this.Type = VIEW_TYPE.TEMPERATURE;
		}

		protected override void Dispose(bool disposing) 
		{
			if (disposing) 
			{
				if(components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() 
		{
			this.splitter1.Name = "splitter1";
			this.grid1.Name = "grid1";
			this.Name = "DataTemperatureCC";
			this.Load += new EventHandler(SectionTemperatureCC_Load);
		}

		/// <summary>
		/// Attached in InitializeComponent; it does nothing.
		/// </summary>
		private void SectionTemperatureCC_Load(object sender, EventArgs e)
		{
			
		}
	}
}
