/*
 * Shows a small tool window with a checked list that toggles what a grid displays. It has two
 * modes, picked by the constructor. The column mode lists the columns of a ColumnList by title,
 * with the check showing visibility. The row mode lists each distinct value of one named cell
 * across a DataRowList, with the check showing whether that value's rows are shown. The list is
 * filled once at construction. After that, each mouse or key release in the list applies the
 * selected item's check straight to the grid, so there is no separate apply step.
 */
using System;
using System.Drawing;
using System.Collections; 
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.CheckedListBox;
using Xceed.SmartUI.UIStyle;
using Xceed.Grid;
using Xceed.Grid.Collections;

namespace Lanrarex.Ixvario.UI.Grid 
{ 
        public class CustomizeGridDialog : System.Windows.Forms.Form
        {
            /// <summary>
            /// Holds only the Close button and is docked to the bottom, under the list.
            /// </summary>
            private System.Windows.Forms.Panel panel1;   //bottom panel
            private System.Windows.Forms.Button btnClose;
            private System.Windows.Forms.Panel panel2;
            private Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox clbShowColumn;
            private System.Windows.Forms.Panel panel4;
            private System.ComponentModel.IContainer components;
            private System.Windows.Forms.Panel panel3;
            /// <summary>
            /// Empty means column mode. The row-mode constructor sets it to the field name, and
            /// showHideCheckedListBoxItem tests it to pick the mode.
            /// </summary>
            private string cellFieldName = "";
            /// <summary>
            /// Set only by the column-mode buildListbox. It stays null in row mode.
            /// </summary>
            private ColumnList columnList;
            /// <summary>
            /// Set only by the row-mode buildListbox. It stays null in column mode.
            /// </summary>
            private DataRowList rowList;

            public CustomizeGridDialog(ColumnList lst, string closeBtnText)
            {
                InitializeComponent();     
                btnClose.Text = closeBtnText;                
                clbShowColumn.UIStyle = UIStyle.Office2007Blue;
                // The list is filled before Focus, so the first item can take the keyboard once
                // the form shows.
                buildListbox(lst);                               
                clbShowColumn.Focus();
            }

            public CustomizeGridDialog(DataRowList lst, string fieldName, string closeBtnText)
            {
                InitializeComponent();                                
                btnClose.Text = closeBtnText;                
                clbShowColumn.UIStyle = UIStyle.Office2007Blue;
                buildListbox(lst, fieldName);                                
                clbShowColumn.Focus();
            }

            private void buildListbox(DataRowList list, string fieldName)
            {
                bool goodItem;
                // Holds raw cell values, which Contains compares with Equals. For example, an int
                // 1 and a string "1" count as two entries even though both are listed as "1".
                ArrayList alreadyAdded = new ArrayList(); //track what items have been added
                try
                {
                    cellFieldName = fieldName;
                    rowList = list;
                    // Suspends redraw while the items are rebuilt. The finally block resumes it
                    // even if building throws.
                    clbShowColumn.SuspendUpdate();
                    clbShowColumn.Items.Clear();
                    // The array has at least 400 slots. An item goes in the slot of its row index,
                    // so skipped and duplicate rows leave null slots, and those nulls are passed
                    // to AddRange as they are.
                    CheckedListBoxItem[] cbItems = new CheckedListBoxItem[Math.Max(400, rowList.Count)];
                    for (int i = 0; i < rowList.Count; i++)
                    {
                        goodItem = true;
                        if (rowList[i].Tag == null)                        
                            goodItem = true;
                        // The tag is compared as a string, so a tag holding the enum member and
                        // one holding its name both exclude the row.
                        if (((rowList[i].Tag != null) && (rowList[i].Tag.ToString() == COLUMN_TAG.DO_NOT_SHOW_COLUMN.ToString())))
                            goodItem = false;
                        if ((goodItem) && (!alreadyAdded.Contains(rowList[i].Cells[cellFieldName].Value)))
                        {
                            // A null cell value is listed as an empty string.
                            CheckedListBoxItem item = new CheckedListBoxItem(Convert.ToString(rowList[i].Cells[cellFieldName].Value));                                
                            // The initial check comes from the cell's own Visible flag, taken from
                            // the first row that has this value.
                            if (rowList[i].Cells[cellFieldName].Visible)
                                item.Checked = true;
                            else
                                item.Checked = false;
                            cbItems[i] = item;
                            alreadyAdded.Add(rowList[i].Cells[cellFieldName].Value);
                        }                        
                    }
                    clbShowColumn.Items.AddRange(cbItems);
                }
                catch (Exception e)
                {
                    // Logs the message and stack, then rethrows with the original stack intact.
                    GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
                finally 
                {
                    clbShowColumn.ResumeUpdate();
                }
            }
                     
            private void buildListbox(ColumnList list)
            {                             
                try
                {
                    columnList = list;
                    clbShowColumn.SuspendUpdate();
                    clbShowColumn.Items.Clear();                            
                    // Items are stored at the column's VisibleIndex rather than at its position in
                    // the list. This makes the checked list follow the grid's display order, and
                    // any slot no column fills stays null.
                    CheckedListBoxItem[] cbItems = new CheckedListBoxItem[Math.Max(400, columnList.Count)];
                    for (int i = 0; i < columnList.Count; i++)
                    {
                        bool goodItem = true;
                        if (columnList[i].Tag == null)
                            goodItem = true;
                        // Columns whose tag reads as DO_NOT_SHOW_COLUMN never appear, so the user
                        // cannot toggle them.
                        if (((columnList[i].Tag != null) && (columnList[i].Tag.ToString() == COLUMN_TAG.DO_NOT_SHOW_COLUMN.ToString())))                        
                            goodItem = false;
                        if (goodItem)
                        {                               
                            CheckedListBoxItem item;
                            if (columnList[i].Visible)                                
                            {
                                item = new CheckedListBoxItem(columnList[i].Title);
                                // The key is the column's visible index as text. Toggling does not
                                // use it, because it matches columns by title.
                                item.Key = columnList[i].VisibleIndex.ToString();                                                           
                                item.Checked = true;                                
                                cbItems[columnList[i].VisibleIndex] = item;
                                // Every listed column is left-aligned, whether it is visible or
                                // hidden. Unchecking a column later undoes this with
                                // ResetHorizontalAlignment.
                                columnList[i].HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;                                                           
                            }
                            else
                            {
                                item = new CheckedListBoxItem(columnList[i].Title);
                                item.Key = columnList[i].VisibleIndex.ToString();                                                          
                                item.Checked = false;
                                cbItems[columnList[i].VisibleIndex] = item;
                                columnList[i].HorizontalAlignment = Xceed.Grid.HorizontalAlignment.Left;                                                                                           
                            }                                                      
                        }
                    }                    
                    clbShowColumn.Items.AddRange(cbItems);
                }
                catch (Exception e)
                {
                    GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                    throw;
                }
                finally  
                {
                    clbShowColumn.ResumeUpdate();
                }                    
            }
            
            /// <summary>
            /// Applies the check state of the list's selected item, not of the item under the
            /// pointer. It relies on the item being selected by the time MouseUp or KeyUp fires.
            /// </summary>
            private void showHideCheckedListBoxItem()
            {
                // A non-empty cellFieldName means the dialog was built from rows. Otherwise it
                // falls through to column mode.
                if (cellFieldName != "")    //rowList
                {
                    if (rowList != null)
                    {
                        try
                        {
                            CheckedListBoxItem cbItem = (CheckedListBoxItem)clbShowColumn.SelectedItem;
                            if (cbItem != null)
                            {
                                for (int i = 0; i < rowList.Count; i++)
                                {                                    
                                    // Rows are matched by the text of their cell, so every row
                                    // whose value prints like the item changes together. A null
                                    // cell prints as an empty string and matches an empty item.
                                    if (Convert.ToString(rowList[i].Cells[cellFieldName].Value).Equals(cbItem.Text))
                                        if (!cbItem.Checked)
                                            rowList[i].Visible = false;
                                        else
                                            rowList[i].Visible = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                            throw;
                        }
                    }                    
                }
                else if (columnList != null)  //columnList
                {
                    try
                    {
                        CheckedListBoxItem cbItem = (CheckedListBoxItem)clbShowColumn.SelectedItem;
                        if (cbItem != null)
                        {
                            for (int i = 0; i < columnList.Count; i++)
                            {
                                // The title is trimmed before the comparison but the item text is
                                // not. Only the first matching column changes, because of the
                                // break.
                                if (columnList[i].Title.Trim().Equals(cbItem.Text))
                                {
                                    if (!cbItem.Checked)
                                    {
                                        columnList[i].Visible = false;
                                        // Hiding resets the alignment that buildListbox set to
                                        // Left. Showing again does not set Left back.
                                        columnList[i].ResetHorizontalAlignment();
                                    }
                                    else
                                        columnList[i].Visible = true;
                                    break;
                                }
                            }
                        }                        
                    }
                    catch (Exception e)
                    {
                        GridLogger.Instance.logMessage("Message: " + e.Message + "\nStackTrace: " + e.StackTrace);
                        throw;
                    }
                }                
            }

            /// <summary>
             /// Clean up any resources being used.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                // The components container is disposed only on an explicit Dispose, not from the
                // finalizer path.
                if (disposing)
                {
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }

            #region Windows Form Designer generated code
            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.panel1 = new System.Windows.Forms.Panel();
                this.btnClose = new System.Windows.Forms.Button();
                this.panel2 = new System.Windows.Forms.Panel();
                this.clbShowColumn = new Xceed.SmartUI.Controls.CheckedListBox.SmartCheckedListBox(this.components);
                this.panel4 = new System.Windows.Forms.Panel();
                this.panel3 = new System.Windows.Forms.Panel();
                this.panel1.SuspendLayout();
                this.panel2.SuspendLayout();
                this.panel4.SuspendLayout();
                this.panel3.SuspendLayout();
                this.SuspendLayout();
                // 
                // panel1
                // 
                this.panel1.BackColor = System.Drawing.Color.WhiteSmoke;
                this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.panel1.Controls.Add(this.btnClose);
                this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
                this.panel1.Location = new System.Drawing.Point(0, 200);
                this.panel1.Name = "panel1";
                this.panel1.Size = new System.Drawing.Size(474, 48);
                this.panel1.TabIndex = 1;
                // 
                // btnClose
                // 
                this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
                this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.btnClose.Location = new System.Drawing.Point(10, 12);
                this.btnClose.Name = "btnClose";
                this.btnClose.TabIndex = 2;
                this.btnClose.Text = "Close";
                this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
                // 
                // panel2
                // 
                this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
                this.panel2.Controls.Add(this.clbShowColumn);
                this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel2.Location = new System.Drawing.Point(0, 0);
                this.panel2.Name = "panel2";
                this.panel2.Size = new System.Drawing.Size(474, 200);
                this.panel2.TabIndex = 0;
                // 
                // clbShowColumn
                //                
                this.clbShowColumn.Dock = DockStyle.Fill;                
                this.clbShowColumn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
                this.clbShowColumn.Location = new System.Drawing.Point(0, 0);
                this.clbShowColumn.Name = "clbShowColumn";
                this.clbShowColumn.Size = new System.Drawing.Size(474, 200);
                this.clbShowColumn.TabIndex = 0;                
                this.clbShowColumn.Text = "clbShowColumn";
                this.clbShowColumn.MouseEnter += new System.EventHandler(this.clbShowColumn_MouseEnter);
                this.clbShowColumn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.clbShowColumn_MouseUp);
                this.clbShowColumn.KeyUp += new System.Windows.Forms.KeyEventHandler(this.clbShowColumn_KeyUp);
                // 
                // panel4
                // 
                this.panel4.BackColor = System.Drawing.Color.WhiteSmoke;
                this.panel4.Controls.Add(this.panel3);
                this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel4.Location = new System.Drawing.Point(0, 0);
                this.panel4.Name = "panel4";
                this.panel4.Size = new System.Drawing.Size(474, 200);
                this.panel4.TabIndex = 0;
                // 
                // panel3
                // 
                this.panel3.BackColor = System.Drawing.Color.WhiteSmoke;
                this.panel3.Controls.Add(this.panel2);
                this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
                this.panel3.Location = new System.Drawing.Point(0, 0);
                this.panel3.Name = "panel3";
                this.panel3.Size = new System.Drawing.Size(474, 200);
                this.panel3.TabIndex = 0;
                // 
                // CustomizeGridDialog
                // 
                this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
                this.BackColor = System.Drawing.Color.WhiteSmoke;
                this.CancelButton = this.btnClose;
                this.ClientSize = new System.Drawing.Size(474, 248);
                this.Controls.Add(this.panel4);
                this.Controls.Add(this.panel1);
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
                this.KeyPreview = true;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "CustomizeGridDialog";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.panel1.ResumeLayout(false);
                this.panel2.ResumeLayout(false);
                this.panel4.ResumeLayout(false);
                this.panel3.ResumeLayout(false);
                this.ResumeLayout(false);
            }

            #endregion

            /// <summary>
            /// btnClose also has DialogResult Cancel and is the form's CancelButton, so Escape
            /// closes the dialog as well.
            /// </summary>
            private void btnClose_Click(object sender, System.EventArgs e)
            {
                this.Close();
            }
           
            /// <summary>
            /// Moves keyboard focus to the list whenever the pointer enters it.
            /// </summary>
            private void clbShowColumn_MouseEnter(object sender, System.EventArgs e)
            {
                if (clbShowColumn != null)
                    clbShowColumn.Focus();
            }

            /// <summary>
            /// Key release, for example Space on the selected item, applies the change in the same
            /// way a click does.
            /// </summary>
            private void clbShowColumn_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
            {
                try
                {
                    showHideCheckedListBoxItem();
                }
                catch (Exception exeption)
                {
                    GridLogger.Instance.logMessage("Message: " + exeption.Message + "\nStackTrace: " + exeption.StackTrace);
                    throw;
                }
            }
            
            private void clbShowColumn_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
            {
                try
                {
                    showHideCheckedListBoxItem();
                }
                catch (Exception exeption)
                {
                    GridLogger.Instance.logMessage("Message: " + exeption.Message + "\nStackTrace: " + exeption.StackTrace);
                    throw;
                }
            }
        }
}
