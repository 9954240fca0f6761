using System;
using System.ComponentModel;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
	// Summary description for DataPHCC.
	public class DataPHCC : DataSuperCC
	{
		private System.ComponentModel.Container components;

		public DataPHCC() 
		{
			InitializeComponent();
			// Marks this view as pH data; the remaining behaviour is in DataSuperCC.
			this.Type = VIEW_TYPE.PH;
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
			this.Name = "DataPHCC";
		}
	}
}
