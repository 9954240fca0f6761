using System;
using System.ComponentModel;
using ChartFX.WinForms;
using ChartFX.WinForms.Adornments;

namespace Lanrarex.Ixvario.UI.OverviewDB
{
  /// <summary>
  /// Displays the data for dead chicks.
  /// </summary>
  public class DataDeadCC : DataSuperCC
  {
         /// <summary> 
    /// Required designer variable.
    /// </summary>
    private Container components;

    #region Constructors + destructor
    ///<summary>
    ///Constructor.
    ///</summary>
    public DataDeadCC()
    {
      InitializeComponent();

      	// The view type is set here and the deaths sort combo is shown and wired only in this
      	// subclass, so other data views never show it.
      	Type                             = VIEW_TYPE.DEAD;
      this.comboDeadSort.Visible         = true;
      comboDeadSort.SelectedIndexChanged+=new EventHandler(comboDeadSort_SelectedIndexChanged);
      }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
      }
    #endregion

    #region Designer-generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.Name = "DataDeadCC";
      this.splitter1.Name = "splitter1";
      this.grid1.Name = "grid1";

    }

    #region Event: comboDeadSort_SelectedIndexChanged
    /// <summary>
    /// Every change of sort choice rebuilds the whole deaths chart through fillChart.
    /// </summary>
    private void comboDeadSort_SelectedIndexChanged(object sender, EventArgs e)
    {
      this.fillChart();
      }
    #endregion//Event: comboDeadSort_SelectedIndexChanged

    #endregion
    }
}
