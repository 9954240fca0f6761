/*
 * Copies room-indexed values from one source room to one or more target rooms. The constructor
 * captions two ten-item option lists (radio buttons for the single source, check boxes for the
 * targets), hides rooms beyond the configured count, and preselects source room 1 and the caller's
 * target room. On Copy, the checked nodes become a 1-based source number and a list of "RoomN"
 * names. Values are then copied between RoomN properties of each HorizontalList object when
 * MultiSelect is set and that list is non-empty. Otherwise a freshly fetched source list is copied
 * onto ToList, element by element. The caller must set HorizontalList or ToList before Copy is
 * pressed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Reflection;


using Lanrarex.Ixvario.UI.Util;
using Lanrarex.Ixvario.UI.Grid;
using Xceed.Grid;
using Xceed.SmartUI;

using BEntity = Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Xceed.SmartUI.Controls.OptionList;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;

namespace Lanrarex.Ixvario.UI.Dialog {

    public class V_CopyRoomDataDialog : SuperDialog {
        private System.Windows.Forms.Label lblFrom;
        protected System.Windows.Forms.Button btnCopy;
        protected System.Windows.Forms.Button btnClose;
        private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionListFrom;
        private Xceed.SmartUI.Controls.OptionList.SmartOptionList optionListTo;
        private System.ComponentModel.IContainer components;
        private Xceed.SmartUI.Controls.ToolBar.TextBoxTool textBoxTool1;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode1;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode2;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode3;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode4;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode5;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode6;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode7;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode8;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode9;
        private Xceed.SmartUI.Controls.OptionList.RadioButtonNode radioButtonNode10;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode1;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode2;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode3;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode4;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode5;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode6;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode7;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode8;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode9;
        private Xceed.SmartUI.Controls.OptionList.CheckBoxNode checkBoxNode10;
        private System.Windows.Forms.Label lblTo;
        private GridHorizontalViewObjectList_Adv horizontalList;
        /// <summary>
        /// Overwritten by each single-target Copy with the fetched source objects, so a value set
        /// through FromList beforehand is replaced.
        /// </summary>
        private IList fromList;
        /// <summary>
        /// Receives the copied values in single-target mode; element n gets every property of
        /// source element n.
        /// </summary>
        private IList toList;
        private bool multiSelect = false;

        public GridHorizontalViewObjectList_Adv HorizontalList {
            get { return horizontalList; }
            set { horizontalList = value; }
        }
        public IList FromList {
            get { return fromList; }
            set { fromList = value; }
        }
        public IList ToList {
            get { return toList; }
            set { toList = value; }
        }
        public bool MultiSelect {
            get { return multiSelect; }
            set { multiSelect = value; }
        
        }
        /// <summary>
        /// roomNumber is 1-based and must lie between 1 and 10, because it indexes the target check
        /// boxes directly.
        /// </summary>
        public V_CopyRoomDataDialog(Hashtable htLanguageRooms, bool multiSelect, int roomNumber) {
            InitializeComponent();
            helpProvider1.SetHelpKeyword(this, "Kopier.htm");

            doInheritedWork();
            // Hashtable returns null for a missing key, and appending an empty string turns that
            // into an empty caption instead of a null Text.
            radioButtonNode1.Text = htLanguageRooms["Room1"] + "";
            radioButtonNode2.Text = htLanguageRooms["Room2"] + "";
            radioButtonNode3.Text = htLanguageRooms["Room3"] + "";
            radioButtonNode4.Text = htLanguageRooms["Room4"] + "";
            radioButtonNode5.Text = htLanguageRooms["Room5"] + "";
            radioButtonNode6.Text = htLanguageRooms["Room6"] + "";
            radioButtonNode7.Text = htLanguageRooms["Room7"] + "";
            radioButtonNode8.Text = htLanguageRooms["Room8"] + "";
            radioButtonNode9.Text = htLanguageRooms["Room9"] + "";
            radioButtonNode10.Text = htLanguageRooms["Room10"] + "";

            checkBoxNode1.Text = htLanguageRooms["Room1"] + "";
            checkBoxNode2.Text = htLanguageRooms["Room2"] + "";
            checkBoxNode3.Text = htLanguageRooms["Room3"] + "";
            checkBoxNode4.Text = htLanguageRooms["Room4"] + "";
            checkBoxNode5.Text = htLanguageRooms["Room5"] + "";
            checkBoxNode6.Text = htLanguageRooms["Room6"] + "";
            checkBoxNode7.Text = htLanguageRooms["Room7"] + "";
            checkBoxNode8.Text = htLanguageRooms["Room8"] + "";
            checkBoxNode9.Text = htLanguageRooms["Room9"] + "";
            checkBoxNode10.Text = htLanguageRooms["Room10"] + "";

            // Items from index coh.VentilationRoomCount up to 9 are hidden in both lists; a count
            // of 4 leaves Room1 to Room4 visible, while 10 or more hides nothing.
            for (int n = coh.VentilationRoomCount; n < 10; n++) {
                optionListFrom.Items[n].Visible = false;
                optionListTo.Items[n].Visible = false;
            }
            // Source defaults to room 1 and the target to the caller's room, so Copy works without
            // the user touching either list.
            radioButtonNode1.Checked = true;
            ((CheckBoxNode)optionListTo.Items[roomNumber-1]).Checked=true;

            // With multi-select off the target list is locked, so the preselected roomNumber is
            // the only target.
            if (!multiSelect) {
                optionListTo.Enabled = false;
            }
            // The parameter shadows the field, so it has to be stored explicitly here for
            // btnCopy_Click to read.
            this.multiSelect = multiSelect;

        }

        /// <summary>
        /// The order of the AddRange calls fixes each node's Index, which btnCopy_Click relies on:
        /// the item at index n stands for room n+1.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.lblFrom = new System.Windows.Forms.Label();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.optionListFrom = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
            this.radioButtonNode1 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode1");
            this.radioButtonNode2 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode2");
            this.radioButtonNode3 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode3");
            this.radioButtonNode4 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode4");
            this.radioButtonNode5 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode5");
            this.radioButtonNode6 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode6");
            this.radioButtonNode7 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode7");
            this.radioButtonNode8 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode8");
            this.radioButtonNode9 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode9");
            this.radioButtonNode10 = new Xceed.SmartUI.Controls.OptionList.RadioButtonNode("radioButtonNode10");
            this.optionListTo = new Xceed.SmartUI.Controls.OptionList.SmartOptionList(this.components);
            this.checkBoxNode1 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode1");
            this.checkBoxNode2 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode2");
            this.checkBoxNode3 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode3");
            this.checkBoxNode4 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode4");
            this.checkBoxNode5 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode5");
            this.checkBoxNode6 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode6");
            this.checkBoxNode7 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode7");
            this.checkBoxNode8 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode8");
            this.checkBoxNode9 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode9");
            this.checkBoxNode10 = new Xceed.SmartUI.Controls.OptionList.CheckBoxNode("checkBoxNode10");
            this.textBoxTool1 = new Xceed.SmartUI.Controls.ToolBar.TextBoxTool("name");
            ((System.ComponentModel.ISupportInitialize)(this.optionListFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionListTo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(16, 24);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.TabIndex = 1;
            this.lblFrom.Text = "lblFrom";
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(208, 24);
            this.lblTo.Name = "lblTo";
            this.lblTo.TabIndex = 2;
            this.lblTo.Text = "lblTo";
            // 
            // btnCopy
            // 
            this.btnCopy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnCopy.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnCopy.Location = new System.Drawing.Point(208, 232);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.TabIndex = 4;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Location = new System.Drawing.Point(300, 232);
            this.btnClose.Name = "btnClose";
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // optionListFrom
            // 
            this.optionListFrom.Items.AddRange(new object[] {
            this.radioButtonNode1,
            this.radioButtonNode2,
            this.radioButtonNode3,
            this.radioButtonNode4,
            this.radioButtonNode5,
            this.radioButtonNode6,
            this.radioButtonNode7,
            this.radioButtonNode8,
            this.radioButtonNode9,
            this.radioButtonNode10});
            this.optionListFrom.Location = new System.Drawing.Point(16, 48);
            this.optionListFrom.Name = "optionListFrom";
            this.optionListFrom.Size = new System.Drawing.Size(168, 168);
            this.optionListFrom.TabIndex = 6;
            this.optionListFrom.Text = "optionListFrom";
            // 
            // radioButtonNode1
            // 
            this.radioButtonNode1.Grouped = true;
            this.radioButtonNode1.Text = "radioButtonNode1";
            // 
            // radioButtonNode2
            // 
            this.radioButtonNode2.Grouped = true;
            this.radioButtonNode2.Text = "radioButtonNode2";
            // 
            // radioButtonNode3
            // 
            this.radioButtonNode3.Grouped = true;
            this.radioButtonNode3.Text = "radioButtonNode3";
            // 
            // radioButtonNode4
            // 
            this.radioButtonNode4.Grouped = true;
            this.radioButtonNode4.Text = "radioButtonNode4";
            // 
            // radioButtonNode5
            // 
            this.radioButtonNode5.Grouped = true;
            this.radioButtonNode5.Text = "radioButtonNode5";
            // 
            // radioButtonNode6
            // 
            this.radioButtonNode6.Grouped = true;
            this.radioButtonNode6.Text = "radioButtonNode6";
            // 
            // radioButtonNode7
            // 
            this.radioButtonNode7.Grouped = true;
            this.radioButtonNode7.Text = "radioButtonNode7";
            // 
            // radioButtonNode8
            // 
            this.radioButtonNode8.Grouped = true;
            this.radioButtonNode8.Text = "radioButtonNode8";
            // 
            // radioButtonNode9
            // 
            this.radioButtonNode9.Grouped = true;
            this.radioButtonNode9.Text = "radioButtonNode9";
            // 
            // radioButtonNode10
            // 
            this.radioButtonNode10.Grouped = true;
            this.radioButtonNode10.Text = "radioButtonNode10";
            // 
            // optionListTo
            // 
            this.optionListTo.Items.AddRange(new object[] {
            this.checkBoxNode1,
            this.checkBoxNode2,
            this.checkBoxNode3,
            this.checkBoxNode4,
            this.checkBoxNode5,
            this.checkBoxNode6,
            this.checkBoxNode7,
            this.checkBoxNode8,
            this.checkBoxNode9,
            this.checkBoxNode10});
            this.optionListTo.Location = new System.Drawing.Point(208, 48);
            this.optionListTo.Name = "optionListTo";
            this.optionListTo.Size = new System.Drawing.Size(168, 168);
            this.optionListTo.TabIndex = 7;
            this.optionListTo.Text = "optionListTo";
            // 
            // checkBoxNode1
            // 
            this.checkBoxNode1.Text = "checkBoxNode1";
            // 
            // checkBoxNode2
            // 
            this.checkBoxNode2.Text = "checkBoxNode2";
            // 
            // checkBoxNode3
            // 
            this.checkBoxNode3.Text = "checkBoxNode3";
            // 
            // checkBoxNode4
            // 
            this.checkBoxNode4.Text = "checkBoxNode4";
            // 
            // checkBoxNode5
            // 
            this.checkBoxNode5.Text = "checkBoxNode5";
            // 
            // checkBoxNode6
            // 
            this.checkBoxNode6.Text = "checkBoxNode6";
            // 
            // checkBoxNode7
            // 
            this.checkBoxNode7.Text = "checkBoxNode7";
            // 
            // checkBoxNode8
            // 
            this.checkBoxNode8.Text = "checkBoxNode8";
            // 
            // checkBoxNode9
            // 
            this.checkBoxNode9.Text = "checkBoxNode9";
            // 
            // checkBoxNode10
            // 
            this.checkBoxNode10.Text = "checkBoxNode10";
            // 
            // textBoxTool1
            // 
            this.textBoxTool1.Text = "name";
            // 
            // V_CopyRoomDataDialog
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(394, 272);
            this.Controls.Add(this.optionListTo);
            this.Controls.Add(this.optionListFrom);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.helpProvider1.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "V_CopyRoomDataDialog";
            this.helpProvider1.SetShowHelp(this, true);
            this.Text = "V_CopyRoomDataDialog";
            ((System.ComponentModel.ISupportInitialize)(this.optionListFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optionListTo)).EndInit();
            this.ResumeLayout(false);

        }
        
        private void btnCopy_Click(object sender, EventArgs e) {
            try {
                ArrayList toRoomList = new ArrayList();
                int fromRoom=1;

                // Takes the first checked radio node and adds one to its zero-based Index, so the
                // third node gives room 3; if none is checked, the default of 1 stays.
                foreach (RadioButtonNode radioButtonNode in optionListFrom.Items) {
                    if (radioButtonNode.Checked) {
                        fromRoom = radioButtonNode.Index+1;
                        break;
                    }
                }

                int toRoom=0;
                // Every check box is visited, hidden ones included, and each checked one adds its
                // property name; node index 3 adds "Room4".
                foreach (CheckBoxNode checkBoxNode in optionListTo.Items) {
                    toRoom = checkBoxNode.Index+1;
                    if (checkBoxNode.Checked) {
                        toRoomList.Add("Room"+toRoom);
                    }
                }
                // With no target checked, nothing is copied and the dialog stays open without a
                // message.
                if (toRoomList.Count > 0) {
                    if (multiSelect && horizontalList!=null && horizontalList.Count>0) {
                        #region kopieëren van rooms naar de andere rooms
                        // Property metadata is read from the first item's type only, and those
                        // properties are applied to every entity in the list.
                        Type horizontalListEntity = (horizontalList.getItemAtIndex(0)).GetType();
                        PropertyInfo[] horizontalListPropertyInfos = horizontalListEntity.GetProperties();
                        object currentFromObject;
                        foreach (object horizontalEntity in horizontalList) {
                            // For each entity, the source room's value is read once and written to
                            // every property named among the targets. With source Room2 and
                            // targets Room1 and Room4, that entity's Room1 and Room4 both take its
                            // Room2 value, and a checked source room just gets its own value back.
                            currentFromObject = horizontalListEntity.GetProperty("Room" + fromRoom).GetValue(horizontalEntity,null);
                            foreach (PropertyInfo propertyInfo in horizontalListPropertyInfos) {
                                if (toRoomList.Contains(propertyInfo.Name)) {
                                    propertyInfo.SetValue(horizontalEntity,currentFromObject,null);
                                }
                            }
                        }
                        #endregion
                    }
                    else {
                        #region kopieëren van vanuit de ventilatielist.
                        // Source objects are fetched for coh.CurrentVentilationCenter and the
                        // source room, passed as a byte; fromRoom is at most 10, so the parse
                        // fits. The call result's EntityObject is then cast to IList.
                        fromList = ((IList)coh.getVentilationEntityList(toList,coh.CurrentVentilationCenter,Byte.Parse(fromRoom.ToString())).EntityObject);
                        if (fromList != null && fromList.Count > 0) {
                            if (toList != null && toList.Count > 0) {
                                Type fromListEntity = (fromList[0]).GetType();
                                PropertyInfo[] fromLisPropertyInfos = fromListEntity.GetProperties();
                                object currentFromObject = null;
                                object currentToObject=null;
                                // Objects are paired by position, so both lists must be in the
                                // same order. ToList must hold at least fromList.Count items of a
                                // type carrying every public property of the first source element.
                                for (int n=0;n<fromList.Count;n++) {
                                    currentFromObject=fromList[n];
                                    currentToObject=toList[n];
                                    foreach (PropertyInfo propertyInfo in fromLisPropertyInfos) {
                                        propertyInfo.SetValue(currentToObject,propertyInfo.GetValue(currentFromObject,null),null);
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }

            }
            catch (Exception exception) {
                // A DataValidatingException, whether thrown directly or wrapped as the inner
                // exception, is shown as a translated validation message; the outer exception is
                // passed in both cases.
                if (exception != null && exception is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else if (exception != null && exception.InnerException != null && exception.InnerException is DataValidatingException) {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(exception);
                }
                else {
                    // Any other failure is logged with its message and stack trace and shown in an
                    // error box, and the dialog stays open.
                    GUI_Logger.Instance.logMessage("Message: " + exception.Message + "\nStackTrace: " + exception.StackTrace);
                    MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Only closes the dialog; values already written by Copy stay on the objects.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e) {
            Close();
        }
    }
}
