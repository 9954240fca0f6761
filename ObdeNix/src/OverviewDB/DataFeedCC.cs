/*
 * Shows a feed view built on DataSuperCC. The constructor marks the view as FEED, makes the
 * inherited type and sort combo boxes visible and subscribes to their selection changes. Both
 * handlers end by calling fillChart, so the chart is rebuilt from whatever the two combos
 * currently hold.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

namespace Lanrarex.Ixvario.UI.OverviewDB 
{
	public class DataFeedCC : DataSuperCC
	{
        private System.ComponentModel.Container components = null;
  
        /// <summary>
        /// Constructor
        /// </summary>
        public DataFeedCC() 
		{
			InitializeComponent();

            Type = VIEW_TYPE.FEED; 

            comboType.Visible = true; 
            comboType.SelectedIndexChanged += new System.EventHandler(this.comboType_SelectedIndexChanged);
            
			comboSort.Visible = true;
            comboSort.SelectedIndexChanged += new System.EventHandler(this.comboSort_SelectedIndexChanged);
        }
		
        protected override void Dispose( bool disposing ) 
		{
			if( disposing ) 
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		
        #region Source contorl

		private void InitializeComponent() 
		{
            this.SuspendLayout();
            // 
            // splitter1
            // 
            this.splitter1.Name = "splitter1";
            // 
            // grid1
            // 
            this.grid1.Name = "grid1";
            // 
            // DataFeedCC
            // 
            this.Name = "DataFeedCC";
            this.Load += new System.EventHandler(this.DataFeedCC_Load);
            this.ResumeLayout(false);
        }
		#endregion

        private void DataFeedCC_Load(object sender, System.EventArgs e) 
		{
		}

        private void comboType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The caption is looked up under a key made of the type, an underscore and the
            // selected value. Appending an empty string turns a null lookup into an empty caption.
            this.Text = hashLanguage[type + "_" + comboType.SelectedValue] + "";

            fillChart(); 			
		}

		private void comboSort_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            fillChart(); 			
		}
	} // class DataFeedCC
} // namespace Lanrarex.Ixvario.UI.OverviewDB 
