using System;
using System.ComponentModel;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	// Summary description for DataWaterCC.
	public class DataWaterCC : DataSuperCC
	{
		private System.ComponentModel.Container components;

		public DataWaterCC() 
		{
			InitializeComponent();
			// Marks this view as water data; the remaining behaviour is in DataSuperCC.
			this.Type = VIEW_TYPE.WATER;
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
			this.Name = "DataWaterCC";
		}
	}
}
