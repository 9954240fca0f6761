/*
 * Provides a base user control for screens. Subclasses call doInheritedWork from their
 * constructors to set up the screen: it clears the shared delivery plant numbers, applies the
 * user's permissions, loads and applies translated texts, writes the window title and attaches the
 * help file. The permission level is an int property on the logged-in user, found by reflection
 * under "P_" plus the control name. The screen's Tag then picks the rules that
 * applyPermissionOnForm applies as it walks the control tree, enabling or disabling controls or
 * making grids read-only. Translation fills hashLanguage, keyed by ToString plus
 * languageAppendToFormName, and setupLanguage applies it depth-first before rebuilding the title.
 * Changed entities go to the client object holder on thread-pool threads, and most methods report
 * failures through one log-and-message-box pattern instead of throwing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Lanrarex.Ixvario.PDBServer.BusinessEntities;
using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.ExplorerTaskPane;

namespace Lanrarex.Ixvario.UI.Data
{
    /// <summary>
    /// The super control that every control uses.
    /// </summary>
    public class SuperCC : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Indicates is readonly.
        /// </summary>
        protected bool isReadOnly = false;

        /// <summary>
        /// Stores hashLanguage text indexed by control name
        /// </summary>
        protected Hashtable hashLanguage = new Hashtable();

        /// <summary>
        /// Create clientObjectHolder to make access to various data
        /// </summary>
        protected static ClientObjectHolder oh = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance;

        /// <summary>
        /// Various entities
        /// </summary>
        protected EntityHolder entityHolder;

        /// <summary>
        /// The entities.
        /// </summary>
        protected EntityType[] entities = new Lanrarex.Ixvario.PDBServer.BusinessEntities.EntityType[0];

        /// <summary>
        /// Get instance of clientobject holder
        /// </summary>
        public ClientObjectHolder coh = Lanrarex.Ixvario.UI.Util.ClientObjectHolder.Instance;

        /// <summary>
        /// Get instance of gui deligate holder
        /// </summary>
        protected GuiDelegates guiDelegate = Lanrarex.Ixvario.UI.Util.GuiDelegates.Instance;

        /// <summary>
        /// Used to determine which tags from grid to forward up.
        /// </summary>
        protected System.Collections.ArrayList allowedKeyPress = new ArrayList();

        /// <summary>
        /// Used to set as true on forced tags and append language search string.
        /// </summary>
        protected string languageAppendToFormName = "";

        /// <summary>
        /// The help provider.
        /// </summary>
        protected System.Windows.Forms.HelpProvider helpProvider1;

        /// <summary>
        /// ASCII constants
        /// </summary>
        protected char ASCII_0 = (char)48;

        /// <summary>
        /// The ascii_1.
        /// </summary>
        protected char ASCII_1 = (char)49;

        /// <summary>
        /// The ascii_2.
        /// </summary>
        protected char ASCII_2 = (char)50;

        /// <summary>
        /// The ascii_3.
        /// </summary>
        protected char ASCII_3 = (char)51;

        /// <summary>
        /// The ascii_4.
        /// </summary>
        protected char ASCII_4 = (char)52;

        /// <summary>
        /// The ascii_5.
        /// </summary>
        protected char ASCII_5 = (char)53;

        /// <summary>
        /// The ascii_6.
        /// </summary>
        protected char ASCII_6 = (char)54;

        /// <summary>
        /// The ascii_7.
        /// </summary>
        protected char ASCII_7 = (char)55;

        /// <summary>
        /// The ascii_8.
        /// </summary>
        protected char ASCII_8 = (char)56;

        /// <summary>
        /// The ascii_9.
        /// </summary>
        protected char ASCII_9 = (char)57;

        /// <summary>
        /// The ascii_space.
        /// </summary>
        protected char ASCII_SPACE = (char)32;

        /// <summary>
        /// The ascii_backspace.
        /// </summary>
        protected char ASCII_BACKSPACE = (char)8;

        /// <summary>
        /// The ascii_horizontal_tab.
        /// </summary>
        protected char ASCII_HORIZONTAL_TAB = (char)9;

        /// <summary>
        /// The ascii_line_feed.
        /// </summary>
        protected char ASCII_LINE_FEED = (char)10;

        /// <summary>
        /// The ascii_vertical_tab.
        /// </summary>
        protected char ASCII_VERTICAL_TAB = (char)11;

        /// <summary>
        /// The ascii_form_feed.
        /// </summary>
        protected char ASCII_FORM_FEED = (char)12;

        /// <summary>
        /// The ascii_carriage_return.
        /// </summary>
        protected char ASCII_CARRIAGE_RETURN = (char)13;

        /// <summary>
        /// The ascii_shift_out.
        /// </summary>
        protected char ASCII_SHIFT_OUT = (char)14;

        /// <summary>
        /// The ascii_shift_in.
        /// </summary>
        protected char ASCII_SHIFT_IN = (char)15;

        /// <summary>
        /// The ascii_escape.
        /// </summary>
        protected char ASCII_ESCAPE = (char)27;

        /// <summary>
        /// The ascii_plus.
        /// </summary>
        protected char ASCII_PLUS = '+';

        /// <summary>
        /// The ascii_minus.
        /// </summary>
        protected char ASCII_MINUS = '-';

        /// <summary>
        /// The ascii_comma.
        /// </summary>
        protected char ASCII_COMMA = ',';

        /// <summary>
        /// The ascii_dot.
        /// </summary>
        protected char ASCII_DOT = '.';

        /// <summary>
        /// The ascii_del.
        /// </summary>
        protected char ASCII_DEL = (char)127;

        /// <summary>
        /// Used for indicating in event KeyDown / KeyUp how to treat text.
        /// </summary>
        protected int selectedGridRowIndex = -1;

        /// <summary>
        /// Used for indicating in event KeyDown / KeyUp how to treat text.
        /// </summary>
        protected string selectedGridCellFieldName = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="SuperCC"/> class.
        /// </summary>
        public SuperCC()
        {
            // Required for Windows.Forms Class Composition Designer support
            InitializeComponent();

            // set allowed keys for KeyDown event
            this.allowedKeyPress.Add(ASCII_0);
            // Char entries and Keys entries are stored boxed, so a lookup with Contains only
            // matches a value of the same type: '0' (48) never equals Keys.D0 (48). The list
            // therefore holds both kinds, for KeyPress chars and for KeyDown/KeyUp key codes.
            this.allowedKeyPress.Add(ASCII_1);
            // Digits 2 to 9 follow, so the char entries cover every digit that a KeyPress event
            // can deliver as KeyChar.
            this.allowedKeyPress.Add(ASCII_2);
            this.allowedKeyPress.Add(ASCII_3);
            this.allowedKeyPress.Add(ASCII_4);
            this.allowedKeyPress.Add(ASCII_5);
            this.allowedKeyPress.Add(ASCII_6);
            this.allowedKeyPress.Add(ASCII_7);
            this.allowedKeyPress.Add(ASCII_8);
            this.allowedKeyPress.Add(ASCII_9);
            // Control characters come next: backspace 8, tab 9, vertical tab 11, carriage return
            // 13, line feed 10, shift out 14, shift in 15, escape 27 and DEL 127. Editing
            // keystrokes that arrive as KeyPress chars are therefore found alongside the digits.
            this.allowedKeyPress.Add(ASCII_BACKSPACE);
            this.allowedKeyPress.Add(ASCII_HORIZONTAL_TAB);
            this.allowedKeyPress.Add(ASCII_VERTICAL_TAB);
            this.allowedKeyPress.Add(ASCII_CARRIAGE_RETURN);
            this.allowedKeyPress.Add(ASCII_LINE_FEED);
            this.allowedKeyPress.Add(ASCII_SHIFT_OUT);
            this.allowedKeyPress.Add(ASCII_SHIFT_IN);
            this.allowedKeyPress.Add(ASCII_ESCAPE);
            this.allowedKeyPress.Add(ASCII_DEL);
            // Comma and dot are both listed, so either decimal separator matches. Plus, minus and
            // space have constants above but are never added, so a lookup for those chars finds
            // nothing.
            this.allowedKeyPress.Add(ASCII_COMMA);
            this.allowedKeyPress.Add(ASCII_DOT);

            // Top-row digit key codes, matching KeyEventArgs.KeyCode in KeyDown/KeyUp.
            this.allowedKeyPress.Add(Keys.D0);
            // Example: pressing 5 on the top row gives KeyCode Keys.D5, which matches the entry
            // here, while the KeyPress for the same key gives KeyChar '5', which matches ASCII_5
            // above.
            this.allowedKeyPress.Add(Keys.D1);
            this.allowedKeyPress.Add(Keys.D2);
            this.allowedKeyPress.Add(Keys.D3);
            this.allowedKeyPress.Add(Keys.D4);
            this.allowedKeyPress.Add(Keys.D5);
            this.allowedKeyPress.Add(Keys.D6);
            this.allowedKeyPress.Add(Keys.D7);
            this.allowedKeyPress.Add(Keys.D8);
            this.allowedKeyPress.Add(Keys.D9);

            // Numeric keypad digits give different key codes from the top row, so they are listed
            // separately.
            this.allowedKeyPress.Add(Keys.NumPad0);
            // NumPad0 to NumPad9 are key codes 96 to 105. In KeyPress the same keys arrive as the
            // chars '0' to '9', which the ASCII entries already cover.
            this.allowedKeyPress.Add(Keys.NumPad1);
            this.allowedKeyPress.Add(Keys.NumPad2);
            this.allowedKeyPress.Add(Keys.NumPad3);
            this.allowedKeyPress.Add(Keys.NumPad4);
            this.allowedKeyPress.Add(Keys.NumPad5);
            this.allowedKeyPress.Add(Keys.NumPad6);
            this.allowedKeyPress.Add(Keys.NumPad7);
            this.allowedKeyPress.Add(Keys.NumPad8);
            this.allowedKeyPress.Add(Keys.NumPad9);

            // Editing and navigation keys that should still reach the grid while a numeric cell is
            // edited.
            this.allowedKeyPress.Add(Keys.Return);
            // Keys.Enter has the same value as Keys.Return, so a lookup with Keys.Enter also
            // matches here.
            this.allowedKeyPress.Add(Keys.Return);
            this.allowedKeyPress.Add(Keys.Escape);
            // Keys.Back shares the number 8 with ASCII_BACKSPACE but is stored as a Keys value, so
            // it only matches KeyCode lookups. Delete is key code 46.
            this.allowedKeyPress.Add(Keys.Delete);
            this.allowedKeyPress.Add(Keys.Back);
            this.allowedKeyPress.Add(Keys.NumLock);
            this.allowedKeyPress.Add(Keys.Tab);
            // Keys.Shift is the modifier flag found in KeyData or Modifiers, while Keys.ShiftKey
            // is the key code reported in KeyCode when Shift itself is pressed. Both are listed so
            // that either kind of lookup matches.
            this.allowedKeyPress.Add(Keys.Shift);
            this.allowedKeyPress.Add(Keys.ShiftKey);

            // Setup helpfile
            this.setupHelpProvider();

            // Set cursor to default
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">The disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed child components are released only on an explicit Dispose, not from the
            // finalizer path.
            if (disposing)
            {
                // InitializeComponent here never assigns components, so it can still be null at
                // this point. The check avoids calling Dispose on null.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base call must always run so the control's window handle and the remaining
            // UserControl resources are released.
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Name = "SuperCC";
            this.Size = new System.Drawing.Size(800, 800);
        }

        #endregion

        #region DoInheritWork

        /// <summary>
        /// Placed in the constructer of each control to set it up
        /// </summary>
        protected void doInheritedWork()
        {
            // Sets up the control and also writes the window title. Use the bool overload when the
            // title should stay as it is.
            this.doInheritedWork(true);
        }

        /// <summary>
        /// Does the inherited work.
        /// </summary>
        /// <param name="setTitle">The set title.</param>
        protected void doInheritedWork(bool setTitle)
        {
            // Any failure during setup is reported to the user and swallowed, so the control still
            // opens half set up rather than failing to construct.
            try
            {
                // EntityHolder is a shared singleton, so clearing DeliveryPlantNumbers here
                // affects every screen that reads it, not only this one.
                this.entityHolder = EntityHolder.Instance;
                // If Instance or Clear throws, permissions, language and help setup are all
                // skipped, and the handler below reports the error. setupPermissions and
                // doInheritedWorkHelper catch their own errors. setupHelpProvider has no handler
                // of its own, so its failures also reach the handler below.
                this.entityHolder.DeliveryPlantNumbers.Clear();

                // setup Permissions - has to be first of the doInheritedWork methods
                this.setupPermissions();

                // Runs after setupPermissions, so texts are translated on controls that are
                // already enabled or locked. Translation changes only Text, never Enabled.
                this.doInheritedWorkHelper(setTitle);
                // Also called from the constructor. It runs again here because HelpFileStr may
                // only be known once the user has logged in.
                this.setupHelpProvider();
            }
            catch (Exception ex)
            {
                // A catch variable is never null. The two DataValidatingException checks route
                // validation errors, whether thrown directly or wrapped once, to the translated
                // message. Every other exception is logged and shown raw.
                if (ex != null && ex is DataValidatingException)
                {
                    // The whole exception is passed on here, and in the wrapped case below too,
                    // not its InnerException. Finding and translating the validation error is left
                    // to GUI_Message.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    // The log gets the stack trace while the user sees only the message text.
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    // The message box is modal. The setup steps that had not yet run in the try
                    // stay skipped once the user closes it.
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// helper method
        /// </summary>
        /// <param name="setTitle">The set title.</param>
        private void doInheritedWorkHelper(bool setTitle)
        {
            // updateLanguage wraps its whole body in its own handler, so an exception reaches this
            // handler only if it escapes that handler.
            try
            {
                // Kept behind its own try so that a language failure is reported separately from a
                // permission failure in the caller.
                this.updateLanguage(setTitle);
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #endregion

        /// <summary>
        /// LanguageAppendToFormName to be overrided in dialoges where needed
        /// </summary>
        /// <value>The language append to form name.</value>
        public string LanguageAppendToFormName
        {
            // Set this before doInheritedWork runs. Both the language table lookup and the title
            // key read it only during setup.
            get { return languageAppendToFormName; }
            // The setter only stores the value and re-translates nothing. A null value passes
            // every != "" test, and string concatenation treats null as empty. In that case the
            // table key becomes ToString() alone and the suffixed control key becomes the plain
            // control Name.
            set { languageAppendToFormName = value; }
        }

        /// <summary>
        /// Setups the help provider.
        /// </summary>
        private void setupHelpProvider()
        {
            // With no help file configured, F1 on this control does nothing, because no
            // HelpNamespace is set.
            if (coh.HelpFileStr != "")
            {
                // HelpFileStr is read from the shared holder each time this runs, so the later
                // call from doInheritedWork picks up a path that was set after construction.
                helpProvider1.HelpNamespace = coh.HelpFileStr;
                // Help is attached to this control as a whole and opens by topic. Child controls
                // get no separate help keys here.
                helpProvider1.SetShowHelp(this, true);
                helpProvider1.SetHelpNavigator(this, HelpNavigator.Topic);
            }
        }

        /// <summary>
        /// Updates the language.
        /// </summary>
        /// <param name="setTitleBar">if set to <c>true</c> [set title bar].</param>
        private void updateLanguage(bool setTitleBar)
        {
            // Both the table reload and setupLanguage run inside this handler. The base
            // setupLanguage catches its own errors, so failures here normally come from fetching
            // or merging the language tables.
            try
            {
                // Without a logged-in user the table is not reloaded. Any texts already in
                // hashLanguage are still applied by setupLanguage below.
                if (coh.getUser() != null && this.hashLanguage != null)
                {
                    // There are two paths. With a suffix, the suffixed table is tried first and
                    // the plain table is the fallback. Without a suffix, the plain table is loaded
                    // and, on DEFAULT plants only, topped up from V_SuperCC. The suffix path never
                    // merges the V_SuperCC texts.
                    if (languageAppendToFormName != "")
                    {
                        // The table key is this.ToString() plus the suffix. A subclass that
                        // overrides ToString therefore changes which texts it loads.
                        this.hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.ToString() + languageAppendToFormName);

                        // Hack to make languageAppendToFormName works
                        if (this.hashLanguage.Count == 0)
                        {
                            // When no texts exist under the suffixed name, the dialog falls back
                            // to the plain screen texts, so a suffix never leaves the screen
                            // untranslated.
                            this.hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.ToString());
                        }
                    }
                    else
                    {
                        // The suffix is empty here, so this is just the screen's own key.
                        this.hashLanguage = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, this.ToString() + languageAppendToFormName);

                        // Only for DEFAULT plant type, shared V_SuperCC texts fill gaps. A
                        // screen's own entry for the same key always wins.
                        if (coh.Plant_type == PLANT_TYPE.DEFAULT)
                        {
                            // Example: screen table {btnClose: "Close screen"} and V_SuperCC table
                            // {btnClose: "Close", btnPrint: "Print"}. The merge gives {btnClose:
                            // "Close screen", btnPrint: "Print"}, so only the missing btnPrint is
                            // added.
                            Hashtable v_supercc = ClientObjectHolder.Instance.getLanguage(ClientObjectHolder.Instance.getUser().Language, "V_SuperCC");
                            foreach (string key in v_supercc.Keys)
                            {
                                // Only hashLanguage is written in this loop, while the loop
                                // iterates v_supercc.Keys. The collection being enumerated is
                                // never modified, so the foreach does not fail.
                                if (!this.hashLanguage.ContainsKey(key))
                                {
                                    this.hashLanguage[key] = v_supercc[key];
                                }
                            }
                        }
                    }
                }

                // Runs even when no user is logged in, using whatever table is already loaded.
                this.setupLanguage(this, setTitleBar);
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Recursive method for setting form texts according to language
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="setTitleBar">if set to <c>true</c> [set title bar].</param>
        protected virtual void setupLanguage(Control container, bool setTitleBar)
        {
            // Each recursive call has its own try. A failure inside one child's subtree is
            // reported there, and this loop then goes on with that child's remaining siblings. A
            // failure at this level itself ends the loop for the rest of this container's
            // children.
            try
            {
                // Locks on the control object itself. This only serializes against other code
                // locking the same control and does not make WinForms access thread-safe.
                lock (container)
                {
                    // Visits every direct child and then recurses at the end of each iteration, so
                    // the whole control tree is translated depth-first.
                    foreach (Control control in container.Controls)
                    {
                        // The table is tested for each child, but the recursion below runs outside
                        // this test. Children are therefore still visited when hashLanguage is
                        // null, only without any text changes.
                        if (control != null && this.hashLanguage != null)
                        {
                            // see if anything with control.name plus _PLANT_TYPE
                            // - if appended with plant_type then use this version - if not use only error code (feks amacota messagers)
                            if (this.hashLanguage.ContainsKey(control.Name + "_" + coh.Plant_type))
                            {
                                // Text lookup order: "Name_PLANTTYPE" first, then the plain
                                // "Name". For example, for btnSave on SOWPLANT the key
                                // "btnSave_SOWPLANT" beats "btnSave".
                                control.Text = (string)this.hashLanguage[control.Name + "_" + coh.Plant_type];
                            }
                            else if (this.hashLanguage.ContainsKey(control.Name))
                            {
                                // The (string) cast throws on a value that is not a string, which
                                // ends this container's loop through the handler. A null value
                                // assigned to Text shows as an empty caption in WinForms.
                                control.Text = (string)this.hashLanguage[control.Name];
                            }

                            // Task pane items are not Controls, so the recursion below would not
                            // reach them. They are translated through their item keys instead.
                            if (control is SmartExplorerTaskPane)
                            {
                                // The pane's own Text has already been set above like any other
                                // control. Its items are handled separately here, and the
                                // recursion below still visits the pane's child Controls.
                                this.setupSmartExplorerTaskLanguage((SmartExplorerTaskPane)control);
                            }

                            // if languageAppendToFormName use this for texts
                            if (languageAppendToFormName != "" && this.hashLanguage.ContainsKey(control.Name + languageAppendToFormName))
                            {
                                // Applied last, so a "Name + suffix" text overrides both the
                                // plant-type text and the plain text.
                                control.Text = (string)this.hashLanguage[control.Name + languageAppendToFormName];
                            }
                        }

                        // Recurses even when the control itself had no text entry, because its
                        // children may have one.
                        this.setupLanguage(control, setTitleBar);
                    }

                    // The title code runs in every recursive call, leaf controls included, because
                    // each child is itself passed in as a container. With setTitleBar true, a
                    // screen of 20 controls therefore has its title assigned about 21 times.
                    if (this.hashLanguage != null)
                    {
                        // Only the outermost call's flag matters in practice. The same flag is
                        // passed down, so the title is rewritten once per container visited, each
                        // time to the same value.
                        if (setTitleBar)
                        {
                            // A title is only built when the table has an entry for the screen
                            // itself. Otherwise the title falls back to the bare version string
                            // below.
                            if (this.hashLanguage.ContainsKey(this.ToString() + languageAppendToFormName))
                            {
                                // Each branch differs only in which constant text names the plant
                                // type. A Plant_type matched by none of the branches leaves the
                                // title as it was.
                                if (coh.Plant_type == PLANT_TYPE.REPHRASE)
                                {
                                    // Title format: "ObdeNix v.<version> - <farm> - <plant type
                                    // text> - <pc> - <screen text>". For example: "ObdeNix
                                    // v.4.2.0.0 - 1021 - Sow plant - 7 - Sections".
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_REPHRASEPLANT, coh.getUser().Language) + " - " + GetPcName() + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName];
                                }
                                else if (coh.Plant_type == PLANT_TYPE.SOWPLANT)
                                {
                                    // SOWPLANT uses the sow plant text in the same position as the
                                    // other plant types.
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_SOWPLANT, coh.getUser().Language) + " - " + GetPcName() + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName];
                                }
                                else if (coh.Plant_type == PLANT_TYPE.MACOTA)
                                {
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_MACOTA, coh.getUser().Language) + " - " + GetPcName() + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName];
                                }
                                else if (coh.Plant_type == PLANT_TYPE.SLAUGHTER)
                                {
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_SLAUGHTER, coh.getUser().Language) + " - " + GetPcName() + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName];
                                }
                                else if (coh.Plant_type == PLANT_TYPE.DEFAULT)
                                {
                                    // The DEFAULT plant type is titled with the compound plant
                                    // text.
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_COMPOUND, coh.getUser().Language) + " - " + GetPcName() + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName];
                                }
                                else if (coh.Plant_type == PLANT_TYPE.STARTFORM && this.TopLevelControl != null)
                                {
                                    // The start form title leaves out the farm and PC parts.
                                    this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_STARTFORM, coh.getUser().Language) + " - " + this.hashLanguage[this.ToString() + LanguageAppendToFormName + LanguageAppendToFormName];
                                }
                            }
                            else if (this.TopLevelControl != null)
                            {
                                // Reached when the screen has no title text of its own. Version
                                // only, with no farm or PC part.
                                this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure in this call ends translation of this container's remaining children.
                // If it happens before the title code, it also skips the title write for this
                // call. Parent levels carry on with their next children.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Get text for position 3 in status bar
        /// </summary>
        /// <returns>The PC name.</returns>
        private string GetPcName()
        {
            // With a PC name, the result is "PC_ID - PcName" (for example "7 - Mixer"). Without
            // one, it is PC_ID alone ("7").
            string result = "";
            if (coh.PcName.Trim() != "")
            {
                // result starts empty, so this builds PC_ID, the separator and the name in that
                // order.
                result = result + coh.PC_ID + " - " + coh.PcName;
            }
            else
            {
                result = coh.PC_ID.ToString();
            }

            return result;
        }

        /// <summary>
        /// Get text for position 2 in status bar
        /// </summary>
        /// <returns>Returns a farm text / farm number depending on pc is added to db</returns>
        private string GetFarmName()
        {
            string result = "";
            // Uses PcName, not FarmName, to decide: a PC with a name shows the farm name,
            // otherwise the numeric FARM_ID is shown.
            if (coh.PcName.Trim() != "")
            {
                result = coh.FarmName;
            }
            else
            {
                // FARM_ID is shown as its plain number when the PC has no name in the holder.
                result = coh.FARM_ID.ToString();
            }

            return result;
        }

        /// <summary>
        /// Ses the language for a smart explorer task pane
        /// </summary>
        /// <param name="smartExplorerTaskPane">The SmartExplorerTaskPane control to set language for</param>
        public void setupSmartExplorerTaskLanguage(SmartExplorerTaskPane smartExplorerTaskPane)
        {
            SmartItemCollection smartItemCollection;
            try
            {
                // This method is public and can be called directly. setupLanguage calls it only
                // after checking that hashLanguage is not null. A direct call while the table is
                // null throws on the first lookup and is reported below.
                lock (smartExplorerTaskPane)
                {
                    if (smartExplorerTaskPane.Items != null)
                    {
                        smartItemCollection = smartExplorerTaskPane.Items;

                        // Only the first visible item and its direct children are translated.
                        // Deeper levels and other top-level items keep their designer text.
                        if (smartItemCollection.FirstVisibleItem != null)
                        {
                            // set first item text
                            if (smartItemCollection.FirstVisibleItem.Key != null && this.hashLanguage.ContainsKey(smartItemCollection.FirstVisibleItem.Key))
                            {
                                // A value that is not a string makes the cast throw, which skips
                                // the child items and the repaint and goes to the handler below.
                                smartItemCollection.FirstVisibleItem.Text = (string)this.hashLanguage[smartItemCollection.FirstVisibleItem.Key];
                            }

                            if (smartItemCollection.FirstVisibleItem.Items != null)
                            {
                                // set rest of items text
                                foreach (Xceed.SmartUI.SmartItem item in smartItemCollection.FirstVisibleItem.Items)
                                {
                                    // A child item with a null Key makes Hashtable.ContainsKey
                                    // throw. That ends the loop and goes to the handler below, so
                                    // the following items keep their old text.
                                    if (this.hashLanguage.ContainsKey(item.Key))
                                    {
                                        item.Text = (string)this.hashLanguage[item.Key];
                                    }
                                }
                            }
                        }
                    }
                }

                // Forces a repaint of the pane and its children, since changing item text may not
                // redraw by itself.
                smartExplorerTaskPane.Invalidate(true);
            }
            catch (Exception ex)
            {
                // This method returns normally after reporting, so a failing pane does not stop
                // setupLanguage from translating the pane's siblings.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// helper to get form controls in order to find language error
        /// </summary>
        /// <returns>All Controls Reference</returns>
        private Hashtable getFormControlsForLanguage()
        {
            Hashtable result = null;

            // getSubControls catches its own errors and returns whatever it has collected, so a
            // partial tree comes back rather than null. Example: panel1 holding btnOk and lblName
            // gives {panel1: {btnOk: {}, lblName: {}}}.
            try
            {
                // Result is a nested table: each control name maps to a table of its children's
                // names, and so on down. A leaf maps to an empty table.
                result = this.getSubControls(this, new Hashtable());
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    // Reached only if an error escapes getSubControls' own handler. The method
                    // then returns null.
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// Helper for getFormControlsForLanguage
        /// </summary>
        /// <param name="container">The control container.</param>
        /// <param name="found">The found.</param>
        /// <returns>
        /// Hashtable with controls
        /// </returns>
        private Hashtable getSubControls(System.Windows.Forms.Control container, Hashtable found)
        {
            try
            {
                // Each level holds its container's lock while it walks the children, so at the
                // deepest point one lock is held for each ancestor.
                lock (container)
                {
                    foreach (Control control in container.Controls)
                    {
                        // A control whose Name is empty passes this check and is stored under the
                        // empty key, so several unnamed siblings share one entry.
                        if (control != null && control.Name != null)
                        {
                            // Controls with the same Name under one parent overwrite each other,
                            // so only the last one is kept.
                            found[control.Name] = this.getSubControls(control, new Hashtable());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Recursive calls handle their own errors. A failing subtree therefore yields a
                // partial table for that child, and this loop still goes on to visit its siblings.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            // found is returned even after an error, holding the entries added before the failure.
            return found;
        }

        /// <summary>
        /// Get grid contect language
        /// </summary>
        /// <returns>ArrayList</returns>
        protected System.Collections.ArrayList getGridContextLanguage()
        {
            // The list is created before the try, so after a failure the caller gets the entries
            // added so far. A consumer that reads by position must cope with fewer than six
            // entries.
            System.Collections.ArrayList result = new ArrayList();

            try
            {
                // Order matters to the caller: group-by box, hide chooser, show chooser, sort
                // descending, ungroup, then sort ascending. The entries are read by position.
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDGROUPBYBOX, ClientObjectHolder.Instance.getUser().Language).ToString());
                // Each entry reads the user's Language afresh from the singleton. ToString is
                // applied to each getConstText result, so a null text throws and cuts the list
                // short at that position.
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDHIDEFIELDCHOOSER, ClientObjectHolder.Instance.getUser().Language).ToString());
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDSHOWFIELDCHOOSER, ClientObjectHolder.Instance.getUser().Language).ToString());
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDSORTDESCENDING, ClientObjectHolder.Instance.getUser().Language).ToString());
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDUNGROUP, ClientObjectHolder.Instance.getUser().Language).ToString());

                // Final positions: 0 group-by box, 1 hide field chooser, 2 show field chooser, 3
                // sort descending, 4 ungroup, 5 sort ascending.
                result.Add(coh.getConstText(CLIENT_LANGUAGE.GRIDSORTASCENDING, ClientObjectHolder.Instance.getUser().Language).ToString());
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            return result;
        }

        /// <summary>
        /// Function that placed in the constructer of each control to set it up
        /// </summary>
        private void setupFormName()
        {
            try
            {
                // Resets any wait cursor left on the control.
                if (this.Cursor != null)
                {
                    // Cursors.Default is the standard arrow cursor. Assigning it replaces any
                    // cursor a subclass set earlier.
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Controls permissions based on how the form is tagged
        /// </summary>
        protected void setupPermissions()
        {
            try
            {
                // If no user is logged in cancel
                if (coh.getUser() != null)
                {
                    UserData ud = coh.getUser();
                    if (ud != null)
                    {
                        // find which property to check against
                        System.Reflection.PropertyInfo[] pia = ud.GetType().GetProperties();

                        // Form with same name
                        string objectName = "P_" + this.Name.ToLower();
                        // The permission property is "P_" plus the lower-cased control Name. For
                        // example, Name "SectionCC" looks up UserData.P_sectioncc. A missing
                        // property leaves every control as designed.
                        System.Reflection.PropertyInfo prop = ud.GetType().GetProperty(objectName);
                        // The Name decides how much access the user has, while
                        // applyPermissionOnForm uses Tag to decide which controls that access
                        // affects. A screen therefore needs a matching Name and a matching Tag. -1
                        // is only an initial value, because every test on it sits inside the prop
                        // != null block, after it is overwritten.
                        int propValue = -1;

                        // Traced values: 0 calls applyPermissionOnForm not at all, so every
                        // control keeps its designer state. 1 walks the tree with read-only
                        // rights. 2, 3 or -5 all walk it with read/write rights.
                        if (prop != null)
                        {
                            // The property must be an int. Any other type makes the unboxing cast
                            // throw, and the error is reported through the catch below.
                            propValue = (int)prop.GetValue(ud, null);

                            // if permission type =0 = no permission at all
                            if (propValue != 0)
                            {
                                // 1 means read only. Every other non-zero value, not only 2, is
                                // treated as read/write.
                                if (propValue == 1)
                                {
                                    // permission type = 1, user has read only access
                                    this.applyPermissionOnForm(this, false);
                                }
                                else
                                {
                                    // permission type = 2, user has read / write access
                                    this.applyPermissionOnForm(this, true);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Reflection errors and the int cast end up here. Errors inside
                // applyPermissionOnForm are handled within that method and do not reach this
                // handler.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// applyPermissionOnForm helper
        /// </summary>
        /// <param name="container">The control container.</param>
        /// <param name="hasReadWriteAccess">if set to <c>true</c> if user has readwrite access.</param>
        private void applyPermissionOnForm(Control container, bool hasReadWriteAccess)
        {
            try
            {
                // The walk covers direct children only. For each child, the case decides Enabled
                // and whether to recurse with read or write rights. A branch that does not
                // recurse, such as the grid and selector cases, leaves that control's own subtree
                // untouched.
                if (container != null)
                {
                    lock (container)
                    {
                        foreach (Control control in container.Controls)
                        {
                            // Tag matching is exact and case-sensitive after Trim. For example, a
                            // Tag of "P_SectionCC" matches no case, and nothing on the screen
                            // changes.
                            if (control != null)
                            {
                                // The switch uses this screen's Tag, not the container's Tag, so
                                // every nested level applies the same screen's rules. A null Tag
                                // throws and is reported by the catch. A Tag with no matching case
                                // changes nothing.
                                switch (this.Tag.ToString().Trim())
                                {
                                    // These dialogs are left as designed, whatever the user's
                                    // rights.
                                    case "P_newbatchdialog":
                                        break;
                                    case "P_newsetpointdialog":
                                        break;
                                    case "P_resetalarmdialog":
                                        break;
                                    case "P_translatordialog":
                                        break;
                                    case "P_customizegriddialog":
                                        break;
                                    case "P_taskschedulecc":
                                        // Read-only users keep panel1 and btnClose usable so they
                                        // can still navigate and close the screen. Everything else
                                        // is disabled, together with its whole subtree.
                                        if (hasReadWriteAccess)
                                        {
                                            // Write access re-enables every control in the
                                            // subtree, which overrides any Enabled = false set in
                                            // the designer on nested controls.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "panel1" || control.Name == "btnClose")
                                        {
                                            // Names are matched at every depth, because the
                                            // recursion comes back to this same case. For example,
                                            // panel1 is enabled and recursed with false; inside
                                            // it, btnClose is enabled again and any other child is
                                            // disabled.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            // Disabling a parent already greys out its children in
                                            // WinForms. The recursion also clears each child's own
                                            // Enabled flag, so the children stay disabled even if
                                            // the parent is later enabled on its own.
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_taringofsectioncc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "cbSection")
                                        {
                                            // cbSection is enabled without recursing, so its own
                                            // children keep their current state.
                                            control.Enabled = true;
                                        }
                                        else if (control.Name == "btnClose" || control.Name == "panel1" || control.Name == "cbScaleNo" || control.Name == "groupBox1")
                                        {
                                            // Read-only users keep these four controls and
                                            // everything that passes the name tests inside them.
                                            // Any other control nested in them is disabled.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_feedingvalvecc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                // Grids are made read only rather than disabled and
                                                // are not recursed into. A control named grid1 that
                                                // is not this Grid type falls back to being enabled
                                                // or disabled.
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    // A grid1 of another type is handled like an
                                                    // ordinary container with write rights.
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            // For read-only users the other controls stay enabled,
                                            // but their children are processed with read-only
                                            // rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_inputoutputcc":
                                        if (hasReadWriteAccess)
                                        {
                                            // These nine task grids are the only controls switched
                                            // between read-only and editable on this screen. Any
                                            // other control stays enabled, and only the rights
                                            // passed to its subtree follow the user's access.
                                            if (control.Name == "gridTaskComponentEquip" ||
                                                control.Name == "gridTaskPrepOfComp" ||
                                                control.Name == "gridTaskIntakeOfComp" ||
                                                control.Name == "gridTaskFeedingvalve" ||
                                                control.Name == "gridTaskLight" ||
                                                control.Name == "gridTaskPipeCircuits" ||
                                                control.Name == "gridTaskScales" ||
                                                control.Name == "gridTaskSilo" ||
                                                control.Name == "gridTaskLiquidMinerals")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "gridTaskComponentEquip" ||
                                                 control.Name == "gridTaskPrepOfComp" ||
                                                 control.Name == "gridTaskIntakeOfComp" ||
                                                 control.Name == "gridTaskFeedingvalve" ||
                                                 control.Name == "gridTaskLight" ||
                                                 control.Name == "gridTaskPipeCircuits" ||
                                                 control.Name == "gridTaskScales" ||
                                                 control.Name == "gridTaskSilo" ||
                                                 control.Name == "gridTaskLiquidMinerals")
                                        {
                                            // This is the same list of nine names as the
                                            // write-access branch. Keep the two lists in step when
                                            // adding a task grid.
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            // Non-grid controls stay enabled for read-only users,
                                            // and their contents are checked with read-only
                                            // rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_plantsetupcc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" || control.Name == "panel2")
                                        {
                                            // Only btnClose and panel2 stay usable. Inside panel2
                                            // the same test runs again, so only a btnClose or
                                            // panel2 nested there stays enabled and the rest is
                                            // disabled.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_taringofscalecc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" ||
                                                 control.Name == "panel1" ||
                                                 control.Name == "cbScaleNo" ||
                                                 control.Name == "groupBox1" ||
                                                 control.Name == "pnlTop")
                                        {
                                            // This is the same kept set as the section taring
                                            // screen with pnlTop added, except that cbSection has
                                            // no special case here.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_backupcc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" || control.Name == "panel1")
                                        {
                                            // Read-only users keep only btnClose and panel1, the
                                            // same as on the clock screen below.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_clockcc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" || control.Name == "panel1")
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_componentcc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    // When grid1 is not the Grid type, it is treated as
                                                    // a container and recursed with write rights.
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            // Read-only users keep every control apart from grid1
                                            // enabled, and only its subtree gets read-only rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_curvescc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "cbCurveNo")
                                        {
                                            // cbCurveNo is enabled without recursion, so read-only
                                            // users can still change the selection while its own
                                            // children keep their state.
                                            control.Enabled = true;
                                        }
                                        else if (control.Name == "panel1" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel4" ||
                                                 control.Name == "panel5" ||
                                                 control.Name == "gbTop" ||
                                                 control.Name == "pnlTop" ||
                                                 control.Name == "groupBox2" ||
                                                 control.Name == "btnClose")
                                        {
                                            // These layout containers stay enabled and are
                                            // recursed with read-only rights, so their contents
                                            // meet the same name tests.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_logevents":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                // Here the grid is read only even for users with
                                                // write access.
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                // When grid1 is not the Grid type, read-only users
                                                // keep it enabled here, while most screens disable
                                                // such a control.
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_logorders":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                // The orders grid becomes editable with write
                                                // access, while the event log grid above stays
                                                // read-only.
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                // A grid1 of another type stays enabled for
                                                // read-only users, as on the event log screen.
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_logprogramprocess":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                // The grid stays read-only even with write access,
                                                // as on the event log screen.
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                                }
                                                else
                                                {
                                                    // A grid1 of another type stays enabled and is
                                                    // recursed with read-only rights.
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, false);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_manuelcc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" ||
                                                 control.Name == "pnlFunctions" ||
                                                 control.Name == "pictureBoxToolTip" ||
                                                 control.Name == "cbScaleNo" ||
                                                 control.Name == "gbScaleNo" ||
                                                 control.Name == "pnlScaleNo" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel3" ||
                                                 control.Name == "panel4")
                                        {
                                            // For read-only users these controls stay enabled and
                                            // are recursed with read-only rights. Any control not
                                            // named here is disabled, both at this level and
                                            // inside them.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_mixescc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "cbMixes")
                                        {
                                            // cbMixes is enabled without recursion, so read-only
                                            // users can still change the selection.
                                            control.Enabled = true;
                                        }
                                        else if (control.Name == "groupBox1" ||
                                                 control.Name == "pnlTop" ||
                                                 control.Name == "chbShowComponentInUse" ||
                                                 control.Name == "chbShowProcent" ||
                                                 control.Name == "groupBox3" ||
                                                 control.Name == "btnClose" ||
                                                 control.Name == "panel1" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel4" ||
                                                 control.Name == "panel6" ||
                                                 control.Name == "panel7")
                                        {
                                            // The two checkboxes stay usable alongside the
                                            // containers. Recursing into a control with no
                                            // children does nothing.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_pencc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else if (control.Name == "btnGoToSection")
                                            {
                                                // The button opening the section screen follows the
                                                // user's section rights (1 or 2), not the rights for
                                                // this screen.
                                                if (coh.getUser().P_sectioncc == 1 || coh.getUser().P_sectioncc == 2)
                                                {
                                                    // The button is enabled with write rights for its
                                                    // children, following the section rights rather than
                                                    // this screen's rights.
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                                else
                                                {
                                                    control.Enabled = false;
                                                    this.applyPermissionOnForm(control, false);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "btnGoToSection")
                                        {
                                            // Read-only users of this screen get the same
                                            // section-rights test for this button.
                                            if (coh.getUser().P_sectioncc == 1 || coh.getUser().P_sectioncc == 2)
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "btnAddSow" || control.Name == "btnDeleteSow" || control.Name == "btnSowInfo")
                                        {
                                            // For read-only users the add, delete and sow info
                                            // buttons are always disabled. The other controls stay
                                            // enabled, apart from grid1, which is made read-only.
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            // Controls not named above stay enabled but pass
                                            // read-only rights down to their children.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_pipescc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            // Non-grid controls stay enabled for read-only users,
                                            // and their contents are checked with read-only
                                            // rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_programprocessescc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "multiColumnCombo1")
                                        {
                                            // multiColumnCombo1 is enabled without recursion, so
                                            // read-only users can still change the selection.
                                            control.Enabled = true;
                                        }
                                        else if (control.Name == "groupBox2" ||
                                                 control.Name == "btnClose" ||
                                                 control.Name == "grid1" ||
                                                 control.Name == "panel1" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel3" ||
                                                 control.Name == "panel4" ||
                                                 control.Name == "panel5")
                                        {
                                            // These containers stay enabled and are recursed with
                                            // read-only rights, so their inner controls face the
                                            // same name tests.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_referencescc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            // Controls other than grid1 stay enabled, and their
                                            // contents get read-only rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_scalecontentscc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1")
                                            {
                                                // Scale contents stay read-only even for users with
                                                // write access.
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_scalescc":
                                        if (hasReadWriteAccess)
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, true);
                                        }
                                        else if (control.Name == "btnClose" ||
                                                 control.Name == "panel1" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel3" ||
                                                 control.Name == "panel4" ||
                                                 control.Name == "panel7" ||
                                                 control.Name == "cbScaleNo" ||
                                                 control.Name == "pnlLiquidFeedingTopLeft" ||
                                                 control.Name == "pnlLiquidFeedingTop1")
                                        {
                                            // The numbered panels, the scale selector and the two
                                            // liquid-feeding top panels stay enabled for read-only
                                            // users, and their contents are checked with read-only
                                            // rights.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_sectioncc":
                                        // On this screen grid1 must be the Grid type. Both grid
                                        // branches cast without a type test, so any other type
                                        // throws, and the handler below stops the remaining
                                        // children at this level.
                                        if (hasReadWriteAccess)
                                        {
                                            // The fields for bulk changes on the grid are disabled
                                            // even with write access, but their children still get
                                            // write rights.
                                            if (control.Name == "grid1")
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                            }// the fields used for bulk changes on the grid
                                            else if (control.Name == "txtSumNitrogen" ||
                                                     control.Name == "txtSumWeight" ||
                                                     control.Name == "txtSumBig" ||
                                                     control.Name == "txtSumSmall" ||
                                                     control.Name == "txtFeedingAmount")
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1")
                                        {
                                            ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                        }
                                        else if (control.Name == "panel1" ||
                                                 control.Name == "panel2" ||
                                                 control.Name == "panel3" ||
                                                 control.Name == "btnClose" ||
                                                 control.Name == "cbSection" ||
                                                 control.Name == "groupBox1" ||
                                                 control.Name == "pnlTop")
                                        {
                                            // Here cbSection is recursed into with read-only
                                            // rights, whereas on the section taring screen it is
                                            // enabled without recursion.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_silocc":
                                        if (hasReadWriteAccess)
                                        {
                                            // btnCreatebatch shares the grid branch. Being no
                                            // Grid, it is enabled or disabled and recursed, while
                                            // gridSilo is switched between read-only and editable
                                            // instead.
                                            if (control.Name == "btnCreatebatch" || control.Name == "gridSilo")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "btnCreatebatch" || control.Name == "gridSilo")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_generelsettingscc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "grid1" || control.Name == "grid2")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "grid1" || control.Name == "grid2")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                control.Enabled = false;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else if (control.Name == "cbMixes" ||
                                                 control.Name == "txtPC_ID" ||
                                                 control.Name == "groupBox1" ||
                                                 control.Name == "pnlTop" ||
                                                 control.Name == "panel3" ||
                                                 control.Name == "panel1")
                                        {
                                            // For read-only users these containers are disabled
                                            // together with their whole subtree.
                                            control.Enabled = false;
                                            this.applyPermissionOnForm(control, false);
                                        }
                                        else
                                        {
                                            // Controls not named here stay enabled for read-only
                                            // users. Most other screens disable the controls they
                                            // do not name.
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_lm_containerbatchcc":
                                        if (hasReadWriteAccess)
                                        {
                                            if (control.Name == "gridScaleContainerBatch" || control.Name == "gridTankContainerBatch")
                                            {
                                                if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                                {
                                                    ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = false;
                                                }
                                                else
                                                {
                                                    control.Enabled = true;
                                                    this.applyPermissionOnForm(control, true);
                                                }
                                            }
                                            else
                                            {
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, true);
                                            }
                                        }
                                        else if (control.Name == "gridScaleContainerBatch" || control.Name == "gridTankContainerBatch")
                                        {
                                            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
                                            {
                                                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = true;
                                            }
                                            else
                                            {
                                                // A non-Grid control with one of these names stays
                                                // enabled for read-only users.
                                                control.Enabled = true;
                                                this.applyPermissionOnForm(control, false);
                                            }
                                        }
                                        else
                                        {
                                            control.Enabled = true;
                                            this.applyPermissionOnForm(control, false);
                                        }

                                        break;
                                    case "P_sectionsilocc":
                                        // These screens share one rule set: grids follow the
                                        // access flag, layout containers and navigation controls
                                        // stay enabled, and everything else follows the access
                                        // flag.
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                    case "P_backgroundrefillparamscc":
                                        // Each of these cases hands every child to
                                        // permissionHelper. permissionHelper recurses back here,
                                        // so the whole tree follows the same rules.
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                    case "P_deliveryplantoutletcc":
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                    case "P_df_mixsilocc":
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                    case "P_feedhoppercc":
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                    case "P_taringoffeedhoppercc":
                                        this.permissionHelper(control, hasReadWriteAccess);
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An error on one child ends this level's loop only. Ancestors go on with their
                // next children, because each recursive call has its own handler.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// helper method
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="hasReadWriteAccess">if set to <c>true</c> [has read write access].</param>
        private void permissionHelper(Control control, bool hasReadWriteAccess)
        {
            // Grids are not recursed into. Example: with write access the grid gets
            // _SetGridReadOnly = false; with read-only access it gets true.
            if (control is Lanrarex.Ixvario.UI.Grid.Grid)
            {
                ((Lanrarex.Ixvario.UI.Grid.Grid)control)._SetGridReadOnly = !hasReadWriteAccess ? true : false;
            }
            else if (control is Panel || control is GroupBox || control.Name == "btnClose" || control.Name == "cbDeliveryPlantId" || control.Name == "numericUpDownTo" || control.Name == "numericUpDownFrom")
            {
                // Panels, group boxes and these named controls stay enabled and pass the same
                // access flag down, so their contents are judged one by one.
                control.Enabled = true;
                this.applyPermissionOnForm(control, hasReadWriteAccess);
            }
            else
            {
                // Note that this recursion re-enters the tag switch, so a control's children are
                // also routed through permissionHelper.
                control.Enabled = hasReadWriteAccess;
                this.applyPermissionOnForm(control, hasReadWriteAccess);
            }
        }

        /// <summary>
        /// Shows a message if the user only has read access to the control named by the tag.
        /// </summary>
        private void displayMessageBoxIfReadonlyUser()
        {
            try
            {
                // A screen with no Tag never shows the notice.
                if (this.Tag != null)
                {
                    UserData ud = coh.getUser();
                    if (ud != null)
                    {
                        PropertyInfo[] pia = ud.GetType().GetProperties();
                        // Uses the Tag text as the property name directly, unlike
                        // setupPermissions, which builds "P_" plus Name. The two agree only when
                        // Tag equals "P_" plus the lower-cased Name.
                        PropertyInfo prop = ud.GetType().GetProperty(this.Tag.ToString().Trim());

                        if (prop != null)
                        {
                            int propValue = -1;
                            propValue = (int)prop.GetValue(ud, null);

                            // Only value 1 (read only) shows the notice. 0 and 2 show nothing.
                            if (propValue == 1)
                            {
                                // The notice text is a shared constant text in the user's
                                // language. The message box caption is left empty.
                                string text = coh.getConstText(CLIENT_LANGUAGE.READERROR_NO_WRITE_PERMISSION, coh.getUser().Language);
                                MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A cast or reflection error here is reported, and then OnVisibleChanged goes on
                // to subscribeToEntity.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Raises the <see cref="E:System.Windows.Forms.Control.VisibleChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> containing the event data.</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call comes first, so handlers attached to VisibleChanged run before the
            // checks below.
            base.OnVisibleChanged(e);
            // Nothing runs until the start form has loaded. Visibility changes during startup are
            // therefore ignored.
            if (coh.StartFormIsLoaded)
            {
                try
                {
                    if (this != null && this.Visible)
                    {
                        // Shown every time the screen becomes visible, not only the first time.
                        this.displayMessageBoxIfReadonlyUser();
                        this.subscribeToEntity();
                    }
                    else if (this.TopLevelControl != null && coh.getUser() != null)
                    {
                        // When hidden, help is detached and focus released so that the next
                        // visible screen owns F1 and input.
                        helpProvider1.ResetShowHelp(this);
                        // ResetShowHelp clears the stored setting, and SetShowHelp(false) then
                        // turns help off explicitly. F1 on the hidden control no longer opens the
                        // file set in setupHelpProvider.
                        helpProvider1.SetShowHelp(this, false);
                        // Setting ActiveControl to null removes focus from whichever child of this
                        // control had it.
                        this.ActiveControl = null;

                        // Title without the screen part, because no screen is shown. STARTFORM
                        // drops the PC part as well.
                        if (coh.Plant_type == PLANT_TYPE.REPHRASE)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_REPHRASEPLANT, coh.getUser().Language) + " - " + GetPcName();
                        }
                        else if (coh.Plant_type == PLANT_TYPE.SOWPLANT)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_SOWPLANT, coh.getUser().Language) + " - " + GetPcName();
                        }
                        else if (coh.Plant_type == PLANT_TYPE.MACOTA)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_MACOTA, coh.getUser().Language) + " - " + GetPcName();
                        }
                        else if (coh.Plant_type == PLANT_TYPE.SLAUGHTER)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_SLAUGHTER, coh.getUser().Language) + " - " + GetPcName();
                        }
                        else if (coh.Plant_type == PLANT_TYPE.DEFAULT)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_COMPOUND, coh.getUser().Language) + " - " + GetPcName();
                        }
                        else if (coh.Plant_type == PLANT_TYPE.STARTFORM)
                        {
                            this.TopLevelControl.Text = "ObdeNix v." + System.Windows.Forms.Application.ProductVersion + " - " + GetFarmName() + " - " + coh.getConstText(CLIENT_LANGUAGE.SHOWPLANT_STARTFORM, coh.getUser().Language);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures in the read-only notice are handled inside that method. Errors from
                    // writing the title while hidden land here.
                    if (ex != null && ex is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                    {
                        GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                    }
                    else
                    {
                        GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                        MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the old combo value.
        /// </summary>
        /// <param name="combo">The combo.</param>
        /// <param name="oldValue">The old value.</param>
        protected void setOldComboValue(MultiColumnCombo combo, object oldValue)
        {
            try
            {
                // A null oldValue leaves the combo unchanged.
                if (oldValue != null)
                {
                    // DataSource must be an ArrayList of DictionaryEntry. Any other source throws
                    // here and is reported by the catch.
                    ArrayList a = (ArrayList)combo.DataSource;
                    // When DataSource is null, the cast gives a null list, a.SyncRoot then throws,
                    // and the handler below reports it.
                    int count = 0;

                    // i and obj are declared outside the try so the finally can see whether the
                    // lock was taken and on which object. The effect is the same as a lock
                    // statement on SyncRoot.
                    bool i = false;
                    object obj = null;
                    try
                    {
                        // The ref-bool overload of Monitor.Enter sets i only once the lock is
                        // held, so the finally releases the lock only if it was actually taken.
                        Monitor.Enter(obj = a.SyncRoot, ref i);
                        // If no key matches, the loop ends without touching combo.Value.
                        for (count = 0; count < a.Count; count++)
                        {
                            DictionaryEntry de = (DictionaryEntry)a[count];

                            // Keys are compared as strings, so 5 and "5" match. The first match
                            // wins, and the combo is set to the entry's Value, not its Key.
                            if (de.Key.ToString() == oldValue.ToString())
                            {
                                // The entry is read again through combo.DataSource instead of
                                // using de. Both give the same Value for this index while the lock
                                // is held.
                                combo.Value = ((DictionaryEntry)((ArrayList)combo.DataSource)[count]).Value;
                                break;
                            }
                        }
                    }
                    finally
                    {
                        if (i)
                        {
                            Monitor.Exit(obj);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// check if user asks for changed info, if he does then subscribe
        /// </summary>
        private void subscribeToEntity()
        {
        }

        /// <summary>
        /// Unsubscribes user from user data changes
        /// </summary>
        protected void unsubscribeFromEntity()
        {
        }

        /// <summary>
        /// subscripes from a user entity coming from server
        /// </summary>
        /// <param name="entityType">is the package to subscribe to</param>
        private void subscripeToEntity(EntityType[] entityType)
        {
        }

        /// <summary>
        /// unsubscripe from user entity from the server
        /// </summary>
        /// <param name="entityType">is the package to unsubscribe from</param>
        private void unsubscripeFromEntity(EntityType[] entityType)
        {
        }

        /// <summary>
        /// Sends informations about a entity changed by user
        /// </summary>
        /// <param name="entityType">is the type of object</param>
        /// <param name="entity">is the object</param>
        /// <param name="changeType">indicates if it has new status (update, new, delete)</param>
        protected void sendChangedUserData(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                // A null entity is ignored silently and nothing is sent.
                if (entity != null)
                {
                    // BeginInvoke queues the send and returns at once, so the calling UI thread
                    // carries on while the send runs.
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate sceAsyncDelegate = new Lanrarex.Ixvario.UI.Util.AsyncDelegateWorker.sendChangedEntityAsyncDelegate(this.sendChangedUserDataHelper);
                    // Runs sendChangedUserDataHelper on a thread-pool thread. The delegate is
                    // passed as the state so the callback can call EndInvoke on it.
                    sceAsyncDelegate.BeginInvoke(entityType, entity, changeType, new System.AsyncCallback(this.sendChangedUserDataCallbackMethod), sceAsyncDelegate);
                }
            }
            catch (Exception ex)
            {
                // Errors caught here come from creating or starting the delegate, not from the
                // send itself.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the changed user data callback method.
        /// </summary>
        /// <param name="ar">The ar.</param>
        private void sendChangedUserDataCallbackMethod(IAsyncResult ar)
        {
            try
            {
                // AsyncState is the delegate that sendChangedUserData passed to BeginInvoke.
                // Without it, EndInvoke cannot be called.
                if (ar != null && ar.AsyncState != null)
                {
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate sceAsyncDelegate = (AsyncDelegateWorker.sendChangedEntityAsyncDelegate)ar.AsyncState;
                    // EndInvoke completes the asynchronous call and rethrows any exception that
                    // escaped the worker, so it surfaces in the catch here.
                    sceAsyncDelegate.EndInvoke(ar);
                }
            }
            catch (Exception ex)
            {
                // This callback runs on the worker thread, so the logging and message box here
                // happen off the UI thread.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the async changed curve.
        /// </summary>
        /// <param name="entityType">Type of the entity.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="changeType">Type of the change.</param>
        protected void sendAsyncChangedCurve(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                // A null entity sends nothing, as in sendChangedUserData.
                if (entity != null)
                {
                    AsyncDelegateWorker.sendChangedEntityAsyncDelegate sceAsyncDelegate = new Lanrarex.Ixvario.UI.Util.AsyncDelegateWorker.sendChangedEntityAsyncDelegate(this.sendChangedCurveHelper);
                    // Fire and forget: no callback and no state, so EndInvoke is never called for
                    // this send.
                    sceAsyncDelegate.BeginInvoke(entityType, entity, changeType, null, null);
                }
            }
            catch (Exception ex)
            {
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the changed user data helper.
        /// </summary>
        /// <param name="entityType">The entity type.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="changeType">The change type.</param>
        private void sendChangedUserDataHelper(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                if (entity != null)
                {
                    // Runs on the worker thread. Failures are caught here, so they normally do not
                    // reach the callback's EndInvoke.
                    oh.sendChangedUserData(entityType, entity, changeType);
                }
            }
            catch (Exception ex)
            {
                // This handler also runs on the worker thread. It reports the error and returns,
                // so the callback's EndInvoke then completes without an exception.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Sends the changed curve helper.
        /// </summary>
        /// <param name="entityType">The entity type.</param>
        /// <param name="entity">The entity.</param>
        /// <param name="changeType">The change type.</param>
        private void sendChangedCurveHelper(EntityType entityType, object entity, Status changeType)
        {
            try
            {
                if (entity != null)
                {
                    // The static oh is used here, while most other code uses the coh field. Both
                    // are taken from ClientObjectHolder.Instance.
                    oh.sendAsyncChangedCurve(entityType, entity, changeType);
                }
            }
            catch (Exception ex)
            {
                // This runs on a thread-pool thread. With no callback registered, this handler is
                // the only place a failed curve send is reported.
                if (ex != null && ex is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else if (ex != null && ex.InnerException != null && ex.InnerException is DataValidatingException)
                {
                    GUI_Message.Instance.showDataValidatingExceptionTranslated(ex);
                }
                else
                {
                    GUI_Logger.Instance.logMessage("Message: " + ex.Message + "\nStackTrace: " + ex.StackTrace);
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Cleans up.
        /// </summary>
        protected void cleanUp()
        {
        }

        /// <summary>
        /// Method to override to create print
        /// </summary>
        /// <param name="setDataInGrid">if set to <c>true</c> [set data in grid].</param>
        /// <param name="preview">print preview</param>
        public virtual void print(bool preview, bool setDataInGrid)
        {
            // Default for screens without printing. Subclasses override this to print.
            MessageBox.Show("Mangler implementation");
        }
    }
}
