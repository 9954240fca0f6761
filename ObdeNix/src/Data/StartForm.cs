/*
 * Starts the program. Main sets the Xceed license keys, attaches application-wide thread handlers,
 * applies launch options to the GUI_Logger flags and shows a splash screen. It then checks a fixed
 * list of library files one after another: each must sit next to the executable, and some must
 * also match an expected version string. A single ok flag carries the result through the chain, so
 * the first failure shows one stop message and skips every check after it. Some libraries are
 * loaded with Assembly.LoadFile and compared by assembly version, others are compared by the
 * four-part file version read with FileVersionInfo, and the rest only need to exist. When every
 * check passes, a Genuine TCP remoting channel is registered and StartForm.Instance runs as the
 * main window; otherwise the splash screen is closed and Main returns.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;

using Lanrarex.Ixvario.UI.Grid;
using Lanrarex.Ixvario.UI.Util;

using Lanrarex.Ixvario.UI.Data;

using Lanrarex.Ixvario;

namespace Lanrarex.Ixvario.UI.Data
{
	//*********************************************************************
	// Lanrarex.Ixvario.UI.Data.StartForm
	//
	// Description:	- ObdeNix startup form.
	//
	// Notes:
	//
	// Calls:
	//*********************************************************************

    public partial class StartForm : System.Windows.Forms.Form
    {
        //*************************************************************
        // Method:		Main
        //
        // Description:	- Startup procedure
        //
        // Inputs:		- Optional parameter argument at startup
        //                ex: ObdeNix.exe log
        //
        //                  Turns on logging of messages to a log file
        //              
        //
        // Returns:		- 
        //*************************************************************
        [STAThread]
        static void Main(string[] args)
        {
        	// Any exception during startup, including one from loading a library or from the main
        	// window's message loop, is caught below. Only its stack trace goes to the console, so
        	// the program closes without showing the user a message.
        	try
        	{

				//** This is bad and violates O-L rule, but easiest as there is no main form class
				Xceed.Grid.Licenser.LicenseKey = "<XCEED_GRID_LICENSE_KEY>";
	            // The Xceed license keys are set before any Xceed type is used, including the grid
	            // license call and the main window further down.
	            Xceed.SmartUI.Licenser.LicenseKey = "<XCEED_SMARTUI_LICENSE_KEY>";
                // The Editors key is set with the Grid and SmartUI keys, but no Editors library
                // file is checked below. The Xceed files that are verified are Grid, UI and the
                // three SmartUI files.
                Xceed.Editors.Licenser.LicenseKey   = "<XCEED_EDITORS_LICENSE_KEY>";

                
                // ok starts true and can only change to false. Once any check sets it to false,
                // every later if (ok) block is skipped and the final branch closes the splash
                // instead of opening the main window. Example: if CustomControlCL.dll is missing,
                // FarmAgentConnection.dll and every later file are never looked at, and the user
                // sees only that one message.
                bool ok = true;
                // The handlers are attached before Application.Run so that they are in place for
                // the whole life of the main window.
                Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
                // Windows Forms raises ThreadException for an exception that is not caught on a
                // thread running a message loop, and raises ThreadExit when such a thread is about
                // to end.
                Application.ThreadExit += new EventHandler(Application_ThreadExit);

                // See if command line args were used
                if (args.Length > 0)
                {
                    // Each argument is tested on its own, so LOG and CHANNEL can appear in any
                    // order or together. Repeating an option just sets the same flag again.
                    foreach (string s in args)
                    {
                        // Options are matched after trimming and upper-casing, so "log", " Log "
                        // and "LOG" all count. Options that are not recognised are ignored, and an
                        // empty argument list leaves both logging flags as they were.
                        if (s.Trim().ToUpper().Equals("LOG"))
                        {
                            // The flag is set on the object returned by GUI_Logger.Instance before
                            // the splash appears and before any library check runs.
                            Util.GUI_Logger.Instance.LogToFile = true;

                        }
                        else if (s.Trim().ToUpper().Equals("CHANNEL"))
                        {
                            // CHANNEL only turns on channel logging. It does not turn on file
                            // logging by itself.
                            Util.GUI_Logger.Instance.ChannelLogger = true;
                        }
                    }                   
                }
           
                //Enable splash
                SplashScreen.ShowSplashScreen();
                
                // The console line names GuiLog.txt under the startup folder. It only reports that
                // path and does not write to the file itself.
                Util.GUI_Logger.Instance.LogToFile = true;
                // LOG is forced on here whatever the launch options were, so the "LOG" option
                // above has no effect on file logging and only "CHANNEL" changes behaviour.
                Console.WriteLine("* Log is on - Logging to " + Application.StartupPath + "\\GuiLog.txt * ");

                //*************************************************
                // Check to make sure all the right assemblies
                // exist.
                //*************************************************
                Application.EnableVisualStyles();
                // DoEvents lets the splash screen paint before the library checks run. Without it
                // the splash can stay blank while the checks are in progress.
                Application.DoEvents();
                

                //GenuineChannels version check
                //-----------------------------------
                Environment.CurrentDirectory = Application.StartupPath;
                // The current directory was just set to the executable's folder, so every check
                // looks for libraries beside the executable, not in the folder the program was
                // started from. File.Exists also returns false when the path cannot be read, so an
                // access problem is reported as "not found".
                bool exists = File.Exists(Environment.CurrentDirectory + @"\GenuineChannels.dll");
                // This first check has no ok guard because ok is always true at this point.
                if (!exists)
                {
                    // This message is modal, so startup waits here until the user dismisses it.
                    MessageBox.Show("GenuineChannels.dll not found. \nThis program will now close",
                                    "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                    // Setting ok to false here makes every later if (ok) block skip, so no other
                    // library is examined.
                    ok = false;
                }
                else
                {
                    FileVersionInfo myFileVersionInfo;                    
                    // The file version info is read here but never used. Only the assembly version
                    // below decides whether the check passes.
                    myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\GenuineChannels.dll");             
                    
                    // The Assembly and AssemblyName locals are scoped to this else block, so each
                    // later block can declare the same names again without a clash.
                    System.Reflection.Assembly myAssembly;
                    System.Reflection.AssemblyName myAssemblyName;
                    // Assembly.LoadFile loads the library into the running process and it stays
                    // there until the process exits. Each versioned library checked this way is
                    // already loaded before the main window opens.
                    myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\GenuineChannels.dll");
                    // GetName returns the identity of the loaded assembly. Its Version is the
                    // assembly version, which is a separate value from the file version that
                    // FileVersionInfo reads.
                    myAssemblyName = myAssembly.GetName();
                    
                    if (myAssemblyName.Version.ToString() != StartForm.Genuine_Channels_Version)
                    {
                        // The message names the folder that was searched and the version that is
                        // required. After the user dismisses it, startup only continues to the
                        // closing branch.
                        MessageBox.Show("Wrong version of GenuineChannels.dll found in " + 
                                Environment.CurrentDirectory + 
                                "\n Please upgrade to version: " + Genuine_Channels_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                                    
                        // From here on every remaining check is skipped and the main window is not
                        // opened.
                        ok = false;
                    }
                }
                //-----------------------------------
                
                //ICSharpCode.SharpZipLib.dll dll version is not checked
                //-----------------------------------
                if (ok)
                {
                    // SharpZipLib is only checked for presence. Any version passes.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ICSharpCode.SharpZipLib.dll");
                    // exists is reused from the GenuineChannels check and is overwritten before it
                    // is read, so no earlier result carries over.
                    if (!exists)
                    {
                        // Every "not found" message follows the same pattern: the file name, a
                        // note that the program will close, and a Stop icon with a single OK
                        // button.
                        MessageBox.Show("ICSharpCode.SharpZipLib.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // A missing SharpZipLib stops the chain the same way a wrong version
                        // elsewhere does. There is no warning-only outcome in this method.
                        ok = false;

                    }           
                }
                //-----------------------------------
                
                //CustomControlCL.dll
                if (ok)
                {
                    // CustomControlCL, FarmAgentConnection, FarmAgentInterface,
                    // FarmDatabase.SharedClasses, ComInterfaces and SoftwareFX.ZLib.Compressor are
                    // checked the same way, for presence only.
                    exists = File.Exists(Environment.CurrentDirectory + @"\CustomControlCL.dll");
                    // The check is only for presence, so a file of any version, or any file with
                    // this name, passes.
                    if (!exists)
                    {
                        MessageBox.Show("CustomControlCL.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // Once ok is false, the later Xceed and ChartFX license or version checks
                        // are never reached.
                        ok = false;

                    }           
                }
                //-----------------------------------
                
                //FarmAgentConnection.dll
                if (ok)
                {
                    // Like the other presence-only checks, this resolves the name against the
                    // startup folder fixed earlier in Main.
                    exists = File.Exists(Environment.CurrentDirectory + @"\FarmAgentConnection.dll");
                    if (!exists)
                    {
                        MessageBox.Show("FarmAgentConnection.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // The same ok flag decides the final branch, so a failure here also ends
                        // with the splash closed and no main window.
                        ok = false;

                    }           
                }
                //-----------------------------------
                //FarmAgentInterface.dll
                if (ok)
                {
                    // This file is only checked for presence; nothing about its contents is
                    // verified.
                    exists = File.Exists(Environment.CurrentDirectory + @"\FarmAgentInterface.dll");
                    if (!exists)
                    {
                        MessageBox.Show("FarmAgentInterface.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // No further libraries are looked at after this failure.
                        ok = false;

                    }           
                }
                //-----------------------------------
                //BusinessEntities.dll
                if (ok)
                {
                    // BusinessEntities is the one library whose version is read but not enforced.
                    exists = File.Exists(Environment.CurrentDirectory + @"\BusinessEntities.dll");
                    if (!exists)
                    {
                        // This message appears only when the file is absent, because any version
                        // is accepted.
                        MessageBox.Show("BusinessEntities.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // As with every other check, the first failure here is the only message
                        // the user sees.
                        ok = false;

                    }
                    else
                    {
                     
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // The assembly is loaded only when the file exists. A file that exists but
                        // is not a valid assembly makes LoadFile throw, and that exception leaves
                        // Main through the outer catch without any message box.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\BusinessEntities.dll");
                        myAssemblyName = myAssembly.GetName();
                        businessEntitiesVersion = myAssemblyName.Version.Major.ToString() + "." +
                            myAssemblyName.Version.Minor.ToString() + "." +
                            myAssemblyName.Version.Build.ToString() + "." +
                            myAssemblyName.Version.Revision.ToString() ;

                    }           
                }
                //-----------------------------------

                //FarmDatabase.SharedClasses.dll
                if (ok)
                {
                    // This is a presence-only check, matched by exact file name in the startup
                    // folder.
                    exists = File.Exists(Environment.CurrentDirectory + @"\FarmDatabase.SharedClasses.dll");
                    if (!exists)
                    {
                        MessageBox.Show("FarmDatabase.SharedClasses.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // A missing file here skips the rest of the chain, including every version
                        // check below.
                        ok = false;

                    }           
                }
                //-----------------------------------
                //ComInterfaces.dll
                if (ok)
                {
                    // ComInterfaces.dll is another presence-only check.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ComInterfaces.dll");
                    if (!exists)
                    {
                        MessageBox.Show("ComInterfaces.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // This is the last presence-only check before the run of version-checked
                        // UI libraries.
                        ok = false;

                    }           
                }
                //-----------------------------------



                //PureComponents.NicePanel.fw11.dll
                if (ok)
                {
                    // NicePanel is both checked for presence and, through the else branch,
                    // compared by assembly version.
                    exists = File.Exists(Environment.CurrentDirectory + @"\PureComponents.NicePanel.fw11.dll");
                    if (!exists)
                    {
                        MessageBox.Show("PureComponents.NicePanel.fw11.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }          
                    else
                    {
                        FileVersionInfo myFileVersionInfo;                    
                        // As in the GenuineChannels block, the file version is read here, but the
                        // decision below rests only on the assembly version.
                        myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\PureComponents.NicePanel.fw11.dll"); 
                   
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // Loading the file puts the NicePanel assembly into the process before the
                        // main window, which may use it, is created.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\PureComponents.NicePanel.fw11.dll");
                        // The name is taken from the already loaded assembly, so the version
                        // compared is the one the process now holds.
                        myAssemblyName = myAssembly.GetName();

                        // The expected version comes from the StartForm constant
                        // PureComponents_NicePanel and is compared to the assembly version as a
                        // four-part string.
                        if (myAssemblyName.Version.ToString() != StartForm.PureComponents_NicePanel)
                        {
                            // The required version in the message comes from the same constant
                            // used in the comparison, so the text and the test stay in step.
                            MessageBox.Show("Wrong version of PureComponents.NicePanel found in " + 
                                            Environment.CurrentDirectory + 
                                            "\nPlease upgrade to version: " + PureComponents_NicePanel + 
                                            "\nThis program will now close",
                                            "Wrong DLL version",
                                                MessageBoxButtons.OK,
                                                MessageBoxIcon.Stop);
                                                    
                            // A wrong NicePanel version stops startup even though the file itself
                            // is present.
                            ok = false;
                        }
                    }                    
                }
                //-----------------------------------
                
                //Xceed.Grid.dll
                if (ok)
                {
                    // Xceed.Grid must exist and match Xceed_Grid_Version exactly.
                    exists = File.Exists(Environment.CurrentDirectory + @"\Xceed.Grid.dll");
                    if (!exists)
                    {
                        MessageBox.Show("Xceed.Grid.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo;                    
                        // This file version value plays no part in the decision, which is made on
                        // the assembly version below.
                        myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Xceed.Grid.dll"); 
                   
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // LoadFile takes the full path built from the startup folder, so a copy of
                        // the library elsewhere on the machine is not the one checked here.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Xceed.Grid.dll");
                        myAssemblyName = myAssembly.GetName();
                        // Xceed.Grid and Xceed.UI are compared to StartForm constants by their
                        // assembly version, not their file version.
                        if (myAssemblyName.Version.ToString() != StartForm.Xceed_Grid_Version) 
                        {
                            // The message shows the expected Xceed_Grid_Version so the user knows
                            // which build to install.
                            MessageBox.Show("Wrong version of Xceed.Grid.dll found in " + 
                                Environment.CurrentDirectory + 
                                "\nPlease upgrade to version: " + Xceed_Grid_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                                    
                            // Grid.Grid.setLicense still runs after this failure, because that
                            // call sits outside the ok guards.
                            ok = false;
                        }
                    }                      
                }
                //-----------------------------------
                
                //Xceed.UI.dll
                if (ok)
                {
                    // Xceed.UI is compared to its own constant, Xceed_UI_Version, separate from
                    // the Grid constant.
                    exists = File.Exists(Environment.CurrentDirectory + @"\Xceed.UI.dll");
                    if (!exists)
                    {
                        MessageBox.Show("Xceed.UI.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo;                    
                        myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Xceed.UI.dll"); 
                   
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // The assembly is loaded only after its presence has been confirmed, so a
                        // missing file reaches the message above rather than an exception.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Xceed.UI.dll");
                        myAssemblyName = myAssembly.GetName();

                        // This is an exact four-part string match, so both an upgrade and a
                        // downgrade are rejected.
                        if (myAssemblyName.Version.ToString() != StartForm.Xceed_UI_Version)
                        {
                            MessageBox.Show("Wrong version of Xceed.UI.dll found in " + 
                                Environment.CurrentDirectory + 
                                " \nPlease upgrade to version: " + Xceed_UI_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                                    
                            // From here the SmartUI, Janus and ChartFX checks are all skipped.
                            ok = false;
                        }
                    }                      
                }
                //-----------------------------------

				//Xceed.SmartUI.dll                
				if (ok)
				{
					// The three SmartUI files share one inline expected version, so they must all
					// be the same build.
					exists = File.Exists(Environment.CurrentDirectory + @"\Xceed.SmartUI.dll");
					if (!exists)
					{
						MessageBox.Show("Xceed.SmartUI.dll not found. \nThis program will now close",
							"Assembly not found",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
						ok = false;

					}           
					else
					{
						FileVersionInfo myFileVersionInfo;                    
						myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Xceed.SmartUI.dll"); 
                   
						System.Reflection.Assembly myAssembly;
						System.Reflection.AssemblyName myAssemblyName;
						// Loading SmartUI here puts it into the process before the main window is
						// shown.
						myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Xceed.SmartUI.dll");
						myAssemblyName = myAssembly.GetName();

						// This expected version is written inline, unlike the others, which come
						// from StartForm constants. Changing the required SmartUI version means
						// editing this line and the message below it, and the matching lines in
						// the Controls and UIStyle checks.
						if (myAssemblyName.Version.ToString() != "3.5.10175.16000")
						{
							// The version in this message is typed separately from the one in the
							// comparison, so the two must be kept the same by hand.
							MessageBox.Show("Wrong version of Xceed.SmartUI.dll found in " + 
								Environment.CurrentDirectory + 
								" \nPlease upgrade to version: 3.5.10175.16000" + 
								"\nThis program will now close",
								"Wrong DLL version",
								MessageBoxButtons.OK,
								MessageBoxIcon.Stop);
                                                    
							// A SmartUI mismatch stops startup even though its license key was
							// already set at the top of Main.
							ok = false;
						}
					}                      
				}
				//-----------------------------------
                

				//Xceed.SmartUI.Controls.dll
				if (ok)
				{
					// Controls is checked exactly like the SmartUI core file, against the same
					// inline version.
					exists = File.Exists(Environment.CurrentDirectory + @"\Xceed.SmartUI.Controls.dll");
					if (!exists)
					{
						MessageBox.Show("Xceed.SmartUI.Controls.dll not found. \nThis program will now close",
							"Assembly not found",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
						ok = false;

					}           
					else
					{
						FileVersionInfo myFileVersionInfo;                    
						myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Xceed.SmartUI.Controls.dll"); 
                   
						System.Reflection.Assembly myAssembly;
						System.Reflection.AssemblyName myAssemblyName;
						myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Xceed.SmartUI.Controls.dll");
						myAssemblyName = myAssembly.GetName();

						// This must match the value in the SmartUI core check; otherwise one of
						// the two checks always fails.
						if (myAssemblyName.Version.ToString() != "3.5.10175.16000")
						{
							MessageBox.Show("Wrong version of Xceed.SmartUI.Controls.dll found in " + 
								Environment.CurrentDirectory + 
								" \nPlease upgrade to version: 3.5.10175.16000" + 
								"\nThis program will now close",
								"Wrong DLL version",
								MessageBoxButtons.OK,
								MessageBoxIcon.Stop);
                                                    
							// Failure here leaves UIStyle, Janus and ChartFX unchecked.
							ok = false;
						}
					}                      
				}
				//-----------------------------------

				//Xceed.SmartUI.UIStyle.dll
				if (ok)
				{
					// UIStyle is the last of the three SmartUI files, held to the same inline
					// version.
					exists = File.Exists(Environment.CurrentDirectory + @"\Xceed.SmartUI.UIStyle.dll");
					if (!exists)
					{
						MessageBox.Show("Xceed.SmartUI.UIStyle.dll not found. \nThis program will now close",
							"Assembly not found",
							MessageBoxButtons.OK,
							MessageBoxIcon.Stop);
						ok = false;

					}           
					else
					{
						FileVersionInfo myFileVersionInfo;                    
						myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Xceed.SmartUI.UIStyle.dll"); 
                   
						System.Reflection.Assembly myAssembly;
						System.Reflection.AssemblyName myAssemblyName;
						myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Xceed.SmartUI.UIStyle.dll");
						myAssemblyName = myAssembly.GetName();

						// This must match the other two SmartUI checks for startup to pass all
						// three.
						if (myAssemblyName.Version.ToString() != "3.5.10175.16000")
						{
							MessageBox.Show("Wrong version of Xceed.SmartUI.UIStyle.dll found in " + 
								Environment.CurrentDirectory + 
								" \nPlease upgrade to version: 3.5.10175.16000" + 
								"\nThis program will now close",
								"Wrong DLL version",
								MessageBoxButtons.OK,
								MessageBoxIcon.Stop);
                                                    
							// This is the last Xceed-related failure point before the Janus
							// checks.
							ok = false;
						}
					}                      
				}
				//-----------------------------------

                //Janus.Windows.GridEX.v3.dll
                if (ok)
                {
                    // The Janus GridEX library must exist and carry the shared Janus inline
                    // version.
                    exists = File.Exists(Environment.CurrentDirectory + @"\Janus.Windows.GridEX.v3.dll");
                    if (!exists)
                    {
                        MessageBox.Show("Janus.Windows.GridEX.v3.dll not found. \nThis program will now close",
                            "Assembly not found",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo;                    
                        myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Janus.Windows.GridEX.v3.dll"); 
                   
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // This loads GridEX into the process, as with the other assembly-version
                        // checks.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Janus.Windows.GridEX.v3.dll");
                        myAssemblyName = myAssembly.GetName();

                        // Both Janus libraries need the same inline version. Changing one means
                        // changing the other, and the version named in each message too.
                        if (myAssemblyName.Version.ToString() != "3.5.111.0")
                        {
                            MessageBox.Show("Wrong version of Janus.Windows.GridEX.v3.dll found in " + 
                                Environment.CurrentDirectory + 
                                "\nPlease upgrade to version: 3.5.111.0" + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                                                    
                            // A GridEX mismatch prevents the Common check from running at all.
                            ok = false;
                        }
                    }                      
                }
                //-----------------------------------

                //Janus.Windows.Common.v3.dll
                if (ok)
                {
                    // Janus Common is held to the same inline version as GridEX.
                    exists = File.Exists(Environment.CurrentDirectory + @"\Janus.Windows.Common.v3.dll");
                    if (!exists)
                    {
                        MessageBox.Show("Janus.Windows.Common.v3.dll not found. \nThis program will now close",
                            "Assembly not found",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo;                    
                        myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\Janus.Windows.Common.v3.dll"); 
                   
                        System.Reflection.Assembly myAssembly;
                        System.Reflection.AssemblyName myAssemblyName;
                        // GetName on the loaded assembly supplies the version compared below.
                        myAssembly = System.Reflection.Assembly.LoadFile(Environment.CurrentDirectory + @"\Janus.Windows.Common.v3.dll");
                        myAssemblyName = myAssembly.GetName();

                        // An exact match with the GridEX check's value is required for both to
                        // pass.
                        if (myAssemblyName.Version.ToString() != "3.5.111.0")
                        {
                            MessageBox.Show("Wrong version of Janus.Windows.Common.v3.dll found in " + 
                                Environment.CurrentDirectory + 
                                "\nPlease upgrade to version: 3.5.111.0" + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                                                    
                            // Failure here skips all four ChartFX checks and the compressor check.
                            ok = false;
                        }
                    }                      
                }
                //-----------------------------------

                //ChartFX.dll
                if (ok)
                {
                    // The ChartFX libraries are checked by file version only and are never loaded
                    // here.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ChartFX.dll");
                    if (!exists)
                    {
                        MessageBox.Show("ChartFX.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        // FileVersionInfo reads the version resource from the file on disk without
                        // loading it as an assembly.
                        FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\ChartFX.dll");                         
                        
                        string version = myFileVersionInfo.FileMajorPart + "." +
                                    myFileVersionInfo.FileMinorPart + "." +
                                    myFileVersionInfo.FileBuildPart + "." +
                                    myFileVersionInfo.FilePrivatePart;

                        // The test is exact equality with ChartFX_Version; the file version and
                        // the assembly version of the same file can differ, and only the file
                        // version counts here.
                        if (version != StartForm.ChartFX_Version)
                        {
                            MessageBox.Show("Wrong version of ChartFX.dll found in " + 
                                Environment.CurrentDirectory + 
                                " \nPlease upgrade to version: " + ChartFX_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                                    
                            // A ChartFX mismatch stops the chain before the ChartFX.Data check.
                            ok = false;
                        }
                    } 
                }
                //-----------------------------------

                //ChartFX.Data.dll
                if (ok)
                {
                    // ChartFX.Data follows the same presence and file-version pattern as ChartFX.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ChartFX.Data.dll");
                    if (!exists)
                    {
                        MessageBox.Show("ChartFX.Data.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\ChartFX.Data.dll");                         
                        
                        // This builds the same four-part text as for ChartFX, from this file's own
                        // parts.
                        string version = myFileVersionInfo.FileMajorPart + "." +
                                    myFileVersionInfo.FileMinorPart + "." +
                                    myFileVersionInfo.FileBuildPart + "." +
                                    myFileVersionInfo.FilePrivatePart;

                        // ChartFX.Data, ChartFX.Base and ChartFX.Borders each have their own
                        // constant. Like ChartFX, they are compared by their four-part file
                        // version, not their assembly version.
                        if (version != StartForm.ChartFX_Data_Version)
                        {
                            MessageBox.Show("Wrong version of ChartFX.Data.dll found in " + 
                                Environment.CurrentDirectory + 
                                " \nPlease upgrade to version: " + ChartFX_Data_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                                                    
                            // Failure here skips the Base, Borders and compressor checks.
                            ok = false;
                        }
                    } 
                }
                //-----------------------------------

                //ChartFX.Base.dll
                if (ok)
                {
                    // ChartFX.Base is checked the same way, by presence and then by file version.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ChartFX.Base.dll");
                    if (!exists)
                    {
                        MessageBox.Show("ChartFX.Base.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\ChartFX.Base.dll");                         
                        
                        string version = myFileVersionInfo.FileMajorPart + "." +
                                    myFileVersionInfo.FileMinorPart + "." +
                                    myFileVersionInfo.FileBuildPart + "." +
                                    myFileVersionInfo.FilePrivatePart;

                        if (version != StartForm.ChartFX_Base_Version)
                        {
                            MessageBox.Show("Wrong version of ChartFX.Base.dll found in " + 
                                Environment.CurrentDirectory + 
                                " \nPlease upgrade to version: " + ChartFX_Base_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                                                    
                            // A wrong Base version stops startup before Borders is checked.
                            ok = false;
                        }
                    } 
                }
                //-----------------------------------

                //ChartFX.Borders.dll
                if (ok)
                {
                    // Borders is the last file-version check in the chain.
                    exists = File.Exists(Environment.CurrentDirectory + @"\ChartFX.Borders.dll");
                    if (!exists)
                    {
                        MessageBox.Show("ChartFX.Borders.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        ok = false;

                    }           
                    else
                    {
                        FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(Environment.CurrentDirectory + @"\ChartFX.Borders.dll");                         
                        
                        // The parts are joined with dots in major, minor, build, private order to
                        // match how the constants are written.
                        string version = myFileVersionInfo.FileMajorPart + "." +
                                    myFileVersionInfo.FileMinorPart + "." +
                                    myFileVersionInfo.FileBuildPart + "." +
                                    myFileVersionInfo.FilePrivatePart;

                        if (version != StartForm.ChartFX_Borders_Version)
                        {
                            MessageBox.Show("Wrong version of ChartFX.Borders.dll found in " + 
                                Environment.CurrentDirectory + 
                                " \nPlease upgrade to version: " + ChartFX_Borders_Version + 
                                "\nThis program will now close",
                                "Wrong DLL version",
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Stop);
                                                    
                            // After this failure only the final branch runs, closing the splash.
                            ok = false;
                        }
                    } 
                }
                //-----------------------------------
                //SoftwareFX.ZLib.Compressor.dll
                if (ok)
                {
                    // SoftwareFX.ZLib.Compressor.dll is checked for presence only, like
                    // SharpZipLib.
                    exists = File.Exists(Environment.CurrentDirectory + @"\SoftwareFX.ZLib.Compressor.dll");
                    if (!exists)
                    {
                        MessageBox.Show("SoftwareFX.ZLib.Compressor.dll not found. \nThis program will now close",
                                        "Assembly not found",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Stop);
                        // After this last check, Grid.Grid.setLicense runs whether or not ok is
                        // still true, so it is called even when startup is about to stop.
                        ok = false;

                    }           
                }
                //-----------------------------------
                
                //Set Grid license
                Grid.Grid.setLicense();
                
                // The main window runs only if every library check passed. On any failure the
                // splash screen is closed and Main returns, which ends the process without opening
                // the window.
                if (ok)
                {
                    // The gtcp channel carries every server call and callback; it listens on any free port.
                    System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new Belikov.GenuineChannels.GenuineTcpChannel(0), false);
                    // StartForm.Instance is the window that Application.Run shows. The program
                    // stays in this call until that window closes.
                    Application.Run(StartForm.Instance);
                }
                else
                {
                    // Closing the splash is the only step on the failure path. Main then returns
                    // and the process ends without the main window ever opening.
                    SplashScreen.CloseForm();
                }
        	}
        	catch (Exception ex)
        	{
        		// Only the stack trace is written, not the exception message, and nothing appears
        		// when no console is attached.
        		Console.WriteLine(ex.StackTrace);
        	}
        }
	  }
   }
