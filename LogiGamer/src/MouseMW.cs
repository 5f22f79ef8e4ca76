using System;
using System.Collections;
using System.Reflection;
using System.Collections.Specialized;
using System.Xml;

using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;

using Microsoft.Win32;

using System.IO;
using System.Media; // sound
using System.Globalization;

using melriLin;

namespace LogiGamer
{

    // -------------!! Mouseware Mouse Class------------
    public class MouseMW : MouseLogitech {

        public const string REGKEY_BASE      ="Software\\Logitech\\MouseWare\\CurrentVersion";
        public const string REGKEY_SCHEME    ="Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\";
        public const string REGKEY_GAMING    ="Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Gaming\\";
        public const string REGKEY_TECHNICAL ="Software\\Logitech\\MouseWare\\CurrentVersion\\Technical\\";
        public const string REGKEY_SETUP     ="Software\\Logitech\\MouseWare\\CurrentVersion\\Setup";
        public const string REGKEY_OPTIONS   ="Software\\LogiGamer\\";

        public const string REGKEY_SETTINGS  ="Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\";
        public const string REGKEY_SETTINGS2 ="\\Devices\\";
        public const string REGKEY_SETTINGS3 ="\\Usability";
        public const string REGKEY_ASSIGNMENTS="\\Assignments";

        public static readonly string[] mouseDeviceReg = {
            "OpticalMouse12",
            "CordlessOptical6",
            "OpticalMouse14",
            "OpticalMouse23"
        };

        public static readonly string[] mouseRegFiles = {
            "NewMX500Profile.reg",
            "NewMX700Profile.reg",
            "NewMX310Profile.reg",
            "NewMX510Profile.reg"
        };

        //Registry keys for buttons
        // default keys for all Mouse (will not be changed after instantiantion)
        public string[] buttonRegKeys = {
                "LeftMouseShortClick",
                "FIFTHMouseShortClick",
                "ExtraMouseShortClick",
                "SeventhMouseShortClick",
                "RightMouseShortClick",
                "MiddleMouseShortClick",
                "EightMouseShortClick",
                "SixthMouseShortClick"
        }; 
         
        public MouseMW(int mouseType, Form _parentForm,
        TextBox _statusBar, ToolStripComboBox _comboProfile, PictureBox _mousePictureBox)
        {
            // GUI components taken from MouseLogitech.cs
            mousePictureBox     = _mousePictureBox;
            parentForm          = _parentForm;
            currentMouse        = mouseType;
            statusBar         = _statusBar;
        }

        
        // gets the mouseware version from the registry
        public static float GetVersion(){
            // Returns 0 when the Setup key or its ProductID is absent. Callers compare against 0
            // as "no version", so minVer-gated buttons are then excluded.
            RegistryKey Setup = Registry.LocalMachine.OpenSubKey(REGKEY_SETUP);

            if(Setup == null)
                return 0;

            // A ProductID with two periods is collapsed to one so float.Parse accepts it. For
            // example, "10.30.041" becomes "10.30041", which parses to 10.30041. Only the last
            // period is removed, so a value with three periods still fails to parse and returns 0.
            string strVersion = (string)Setup.GetValue("ProductID");
            if(strVersion==null||strVersion==""){
                Setup.Close();
                return 0;
            }

            // version number is either x.xx or xx.xx
            if(strVersion.LastIndexOf(".")!=strVersion.IndexOf("."))
            {
                // remove the last(second) period
                // 10.30.041 => 10.30041
                strVersion=strVersion.Remove(strVersion.LastIndexOf("."),1);
            }
            // clean up the handle
            Setup.Close();

            // And, turn it into a float to compare it
            // 10.30041 => 10.30041F
            try{
                // Parsed with the en-US culture so the period is always read as the decimal
                // separator, whatever the user's locale. Under a comma-decimal culture "10.30041"
                // would fail or parse to the wrong value.
                float version = float.Parse(strVersion,CultureInfo.CreateSpecificCulture("en-US"));
                // might be Mouseware2004 (12 = old mouseware 9, 13+ = new mousware 2004, etc
                if (version >= 12) version = 0;
                return version;
            }
            catch(Exception e){Trace.Write(e.Message); return 0;}
        } // getVersion

        // populates the application list with the
        // profiles found in the registry
        public override void PopulateCombo(){

            //Read the current Profile Settings from the registry
            string[] profileArray;
            string appReg;

            int numProfiles = 0;
            int i = 0, k = 0;
            int n = 0;

            // Open up the Schemes key which contains the subkeys that represent the
            // individual profiles.  Each subkey has one or more values that contain
            // the application paths that should be associated with the profile.

            RegistryKey regkey;
            // OpenSubKey returns null if the Schemes key does not exist. GetSubKeyNames on the
            // next line would then throw, so this method requires the MouseWare driver to have
            // created its Schemes tree.
            regkey = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME);

            //Get the total number of profiles
            profileArray = regkey.GetSubKeyNames();
            numProfiles = profileArray.Length;

            // appList maps one profile name to several application paths. NameValueCollection
            // keeps every Add under the same key, so GetValues(profile) returns all of them in
            // insertion order.
            appList = new NameValueCollection(numProfiles);
            // Format of appList is {profilename,appname} e.g.
            // {profile2,"C:\Program Files\Microsoft Works\works.exe"}

            //Loop through every profile reading all application entries
            for (i = 0; i < numProfiles; i++)
            {
                //Read in first entry
                RegistryKey profileKey = regkey.OpenSubKey(profileArray[i]);
                appReg = (string)profileKey.GetValue("application"); 
                if (appReg != null)
                {
                    appList.Add(profileArray[i], appReg);
                }

                //Read the rest of the entries until we run out
                n = 1;
                // Values are read as "application", "application1", "application2" and so on. The
                // scan stops at the first gap, so a missing "application2" hides "application3"
                // and later ones. If "application" itself is absent, no numbered value is read.
                while (appReg != null)
                {
                    appReg = (string)profileKey.GetValue("application"+n);
                    if (appReg!=null)
                    {
                        appList.Add(profileArray[i], appReg);
                        n++;
                    }
                }
                profileKey.Close();
            } //for (int i = 0)
            regkey.Close();

            // populate GUI View (in MouseLogitech)
            IconsRefresh();
        } // PopulateCombo()

        // save a profile by profileName
        public override bool Save(string profileName){
            StatusBar += "\r\nSaving Profile...";

            int k=0, numSubKeys;
            int i = 0;
            string regKey;
            string[] subKeyList;
            RegistryKey subKey;

            // Open the sub-key for this profile located in the Schemes directory
            RegistryKey CCRegKey = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME+profileName, true);

            //First, delete the existing data
            string[] currentAppsArray;
            // Every value whose name contains "application" is removed before rewriting. This
            // clears stale numbered entries that a shorter list would otherwise leave behind, such
            // as an old "application3" once only two apps remain.
            currentAppsArray = CCRegKey.GetValueNames();

            foreach(string r in currentAppsArray)
                if(r.IndexOf("application") != -1)
                    CCRegKey.DeleteValue(r, false);

            if(appList.GetValues(profileName) != null){
                foreach(string appName in appList.GetValues(profileName)){
                    if(appName != "" && appName != null){
                        // The index i advances only for written names, so the numbering has no
                        // gap for PopulateCombo to stop at.
                        CCRegKey.SetValue(i == 0 ? "application" : "application"+i, appName);
                        i++;
                    }
                }
            }

            // set the icons (if assigned)
            if(iconFileList[profileName] != null){
                // iconIndexList is a Hashtable, and its null lookup stores nothing. The index is
                // only written when a file is set, which keeps the pair together.
                CCRegKey.SetValue("iconFile", iconFileList[profileName]);
                CCRegKey.SetValue("iconIndex", iconIndexList[profileName]);
            }
            CCRegKey.Close();

            // open the mouse key
            string mouseRegKey =  REGKEY_SETTINGS+profileName
                +REGKEY_SETTINGS2+mouseDeviceReg[currentMouse]
                +REGKEY_DEVICE(currentMouse)
                + REGKEY_ASSIGNMENTS;
            // The device path is Schemes\<profile>\Devices\<device>\<0000|0001>\Assignments. The
            // numbered level comes from REGKEY_DEVICE, which probes the .Default profile rather
            // than this one.
            RegistryKey mouseKey = Registry.CurrentUser.OpenSubKey(mouseRegKey,true);


            // Load Xml File
            Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.MouseWareButtons.xml");
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(s);


            // iterate throught the buttons. For each, go to the correct key, clear it out,
            // change the subkey name as the directions in the mouseware buttons.xml file say,
            // and finally, add the data from the file  
            for(i=0; i<NUMBUTTONS; i++)
            {
                subKey = mouseKey.OpenSubKey(buttonRegKeys[i], true);

                // delete everything in this subkey
                subKeyList = subKey.GetSubKeyNames();
                numSubKeys = subKeyList.Length;
                for(k=0; k<numSubKeys; k++)
                    subKey.DeleteSubKeyTree(subKeyList[k]);

                // open up the correct node of the xml file (based on the selected button)
                string xpath = "//button[@value=\""+comboButtons[i].SelectedItem+"\"]";

                XmlElement xn = (XmlElement)xmldoc.SelectSingleNode(xpath);

                // the first entry should be the key, so set it from RegKey
                regKey = xn.GetAttribute("regKey"); 

                // create it as a subkey of the button's key opened above, and open it
                RegistryKey buttonKey = subKey;
                subKey = buttonKey.CreateSubKey(regKey);
                buttonKey.Close();

                // set the two initial/mandatory keys
                subKey.SetValue("Owner", "Buttons Page");
                subKey.SetValue("Priority","0");

                // set the rest of the keys
                numSubKeys = xn.ChildNodes.Count;
                for(k=0; k<numSubKeys; k++){

                    XmlElement xe = (XmlElement)xn.ChildNodes.Item(k);
                    string name;

                    regKey = xe.GetAttribute("regKey");
                    name = xe.GetAttribute("value");

                    subKey.SetValue(regKey,name);
                } // for k - read key/name pairs

                // there is often extra data for the keystroke and custom options
                //Add keystroke data where required
                if(comboButtons[i].SelectedIndex == 0){
                    subKey.SetValue("DisplayName",textBoxKeys[i].Text);
                    subKey.SetValue("VirtualKey",((int)keystrokes[i].VirtualKey).ToString());
                    subKey.SetValue("Modifier",((int)keystrokes[i].Modifier).ToString());
                    subKey.SetValue("LParam",((int)keystrokes[i].LParam).ToString());
                } 
                subKey.Close();
            } // for(i < NUMBUTTONS)
            mouseKey.Close();
            StatusBar +="Profile Saved!";
            isDirty=false;

            xmldoc = null;
            return true;
        } // Save(profileName)

        /// <summary>
        /// Chooses the numbered subkey under the device key. "0001" is tried before "0000", and
        /// "0001" is also the fallback when neither exists on .Default. Every profile path built
        /// from this assumes the same number as .Default.
        /// </summary>
        public static string REGKEY_DEVICE (int curMouse){

            //XP Mouseware2004
            RegistryKey MW200x = Registry.CurrentUser.OpenSubKey(
                "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\.Default"
                + "\\Devices\\"+mouseDeviceReg[curMouse]+"\\0001");
            if(MW200x != null)
            {
                MW200x.Close();
                return "\\0001";
            }
            // Win ME (and 2k?)
            MW200x = Registry.CurrentUser.OpenSubKey(
                "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\.Default"
                + "\\Devices\\"+mouseDeviceReg[curMouse]+"\\0000");
            if(MW200x != null)
            {
                MW200x.Close();
                return "\\0000";
            }
            // default = XP 
            return "\\0001";
        }
       
        // copy default profile to new profile
        public override bool CopyDefaultSettings(string profileName){
            
            RegistryKey tempKey;
            // Source is .Default's Usability key and target is the named profile's. Both must
            // already exist, because OpenSubKey returns null and the loop would throw. Only values
            // are copied; subkeys are not.
            tempKey = Registry.CurrentUser.OpenSubKey(
                    "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\"
                    +".Default"+"\\Devices\\"
                    +mouseDeviceReg[currentMouse]
                    +REGKEY_DEVICE(currentMouse)
                    +REGKEY_SETTINGS3);

            RegistryKey settingsKey;
            settingsKey = Registry.CurrentUser.OpenSubKey(
                "Software\\Logitech\\MouseWare\\CurrentVersion\\Control Center\\Schemes\\"
                +profileName
                +REGKEY_SETTINGS2
                +mouseDeviceReg[currentMouse]
                +REGKEY_DEVICE(currentMouse)
                +REGKEY_SETTINGS3, true);

            string[] settingNames = tempKey.GetValueNames();
            string settName;

            // Values are copied as objects, so each registry value keeps the type SetValue infers
            // from the boxed value.
            for(int i=0; i < tempKey.ValueCount; i++)
            {
                settName = settingNames[i];
                object settingValue = tempKey.GetValue(settName);
                settingsKey.SetValue(settName, settingValue);
            }

            tempKey.Close();
            settingsKey.Close();

            StatusBar += "\r\nSettings copied from .Default profile to " + profileName;

            return true;
        }

        // get default profile
        public override string GetDefault(){
            RegistryKey CCRegKey = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME);
            // May be null if "Current Scheme" is unset. Load(null) then builds a path with an
            // empty profile segment, which normally fails to open and shows the error dialog.
            string CurrentProfile = (string)CCRegKey.GetValue("Current Scheme");
            CCRegKey.Close();
            return CurrentProfile;
        }

        // load without profilename, find out which is default from the registry
        public override bool Load(){


            return Load( GetDefault());
        }
        // Load profile from registry
        public override bool Load(string profileName){

            string currentAction, value;

            //Read the current Profile Settings from the registry
            string[] profileArray;
            string appReg;

            int numProfiles=0;
            int i=0;
            int j=0;
            int valueType;

            RegistryKey regkey;
            RegistryKey Assignment;

            float fileVersion;
            float currentVersion = GetVersion();

            RegistryKey CCRegKey = Registry.CurrentUser; 
            {
                // Open up the profile (e.g. .Default or Work)
                regkey = CCRegKey.OpenSubKey(
                    REGKEY_SCHEME+profileName+REGKEY_SETTINGS2
                    +mouseDeviceReg[currentMouse]+REGKEY_DEVICE(currentMouse)
                    +REGKEY_ASSIGNMENTS);

                // A null here is the only failure that returns false. Missing button subkeys later
                // in the method throw instead.
                if (regkey == null) { // NOT FOUND
                    // This will happen if someone fiddles with the profile name or
                    // some portion of the registry key for the mouse profile settings
                    // itself.  But it *might* happen bacause there is a bug in
                    // LogiGamer!

                    MessageBox.Show(
                                        "Cannot load profile \"" + profileName + "\"\n" +
                                        "Please verify that the registry key has not been improperly altered\n" +
                                        "Please swtich back to a working profile",
                                        "Error loading profile", 
                                        MessageBoxButtons.OK,MessageBoxIcon.Error);
                    return false; // yikes! return fatal flag!
                }

                profileArray = regkey.GetSubKeyNames();

                // Load Xml File to compare to Mouseware values
                Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.MouseWareButtons.xml");
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(s);

                //Check for valid values in button registry and compare with XML for version
                // retrieve the values from the current registry and setback button entries
                for(i=0; i< NUMBUTTONS; i++) {
                    // get the name of the subkey in this particular directory
                    //  (should be one per directory)
                    RegistryKey buttonKey = regkey.OpenSubKey(buttonRegKeys[i]);
                    string Assign = buttonKey.GetSubKeyNames()[0];

                    // open the xml file at the point where its attribute Reg_Key equals
                    // the value read from the registry 
                    XmlElement xn = (XmlElement)xmldoc.SelectSingleNode("//button[@regKey=\"" + Assign + "\"]");

                    //Test button for valid version.
                    try{
                        currentAction=xn.GetAttribute("minVer"); // attribute not in xml => ""
                        if(currentAction != ""){
                            // This entry has a minimum version - check it
                            fileVersion = float.Parse(currentAction,
                                CultureInfo.CreateSpecificCulture("en-US"));
                            // Entries requiring a newer driver than the installed one are shown as
                            // Unassigned but not rewritten. The registry keeps the old value until
                            // the next Save.
                            if(currentVersion < fileVersion){
                                // wrong version number - leave this bugger unassigned

                                StatusBar += "\r\nValue in registry for button " + (i+1) + " is invalid for Mouseware version " +
                                    currentVersion + ", button has been left Unassigned";
                                MessageBox.Show(
                                    "Value in registry for button " + (i+1) + " is invalid for Mouseware version " +
                                    currentVersion + ", button has been left Unassigned",
                                    "Invalid button assignment for Mouseware version",
                                    MessageBoxButtons.OK ,MessageBoxIcon.Exclamation);
                                comboButtons[i].SelectedItem = "Unassigned";
                            } // min version for field not met
                            else{
                                // min version met : grab the value
                                currentAction = xn.GetAttribute("value");
                                //take action based on the value read
                                {
                                    //Set combobox display
                                    comboButtons[i].SelectedItem=currentAction;
                                }
                            }
                        } // min version for button exists
                        else{
                            // No minimum version - just take the default value of the button
                            currentAction = xn.GetAttribute("value");
                            //take action based on the value read
                            {
                                //Set combobox display
                                comboButtons[i].SelectedItem=currentAction;
                            }
                        }
                    } // try(setting minimum version on button}
                    catch{
                        // something went wrong - but don't crash - this will cause the mouse program
                        // to boot to nothing (this has happened twice)
                        StatusBar += "\r\nUnrecognized value in registry for button " + (i+1) + ", button has been left Unassigned";
                        MessageBox.Show(
                            StatusBar,
                            "Unrecognized button value",
                            MessageBoxButtons.OK ,MessageBoxIcon.Exclamation);
                        comboButtons[i].SelectedItem="Unassigned";
                    } // catch(unrecognized button failsafe

                    // now load up any keystroke data (if it exists)!
                    keystrokes[i].None();
                    // If the Assignment is a custom Keystroke, check for more stored values
                    if(Assign =="Keystroke"){
                        // get the subdirectory inside the current button registry entry
                        Assignment=buttonKey.OpenSubKey(Assign);

                        //Get the custom modified key virtual key code stored in the profile (Now hardcoded)
                        value = (string)Assignment.GetValue("VirtualKey","0");
                        // Values are stored as decimal strings by Save, and a missing value
                        // defaults to "0". A non-numeric string throws FormatException, which is
                        // outside the try.
                        valueType = int.Parse(value);
                        keystrokes[i].VirtualKey = (Keys)valueType;

                        //Get the custom modified key modifiers (alt, ctrl, or shift)
                        value = (string)Assignment.GetValue("Modifier","0");
                        valueType = int.Parse(value);
                        keystrokes[i].Modifier = (uint)valueType;
                        //Get the custom modified key (Keystroke) stored in the profile 
                        value = (string)Assignment.GetValue("LParam","0");
                        valueType = int.Parse(value);
                        keystrokes[i].LParam = (uint)valueType;

                        textBoxKeys[i].Text = keystrokes[i].KeyStrokeText;
                        keystrokeButtons[i].Visible=true;
                        textBoxKeys[i].Visible=true;
                        // The combo is narrowed to 48 px to make room for the keystroke button and
                        // text box, and widened back to 224 px when they are hidden.
                        comboButtons[i].SetBounds(0,0,48,0,BoundsSpecified.Width);
                        Assignment.Close(); // clean up resource handles
                    } // custom keystroke
                    else{
                        keystrokeButtons[i].Visible=false;
                        textBoxKeys[i].Visible=false;
                        comboButtons[i].SetBounds(0,0,224,0,BoundsSpecified.Width);
                    } // not keystroke
                    buttonKey.Close(); // clean up resource handles
            } // for(i<NUMBUTTONS)
                regkey.Close(); // clean up resource handles

                regkey = Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+profileName);

                numProfiles = regkey.ValueCount;
                appReg = null;
                String[] names = regkey.GetValueNames();

                // remove the profile entry
                {
                    // All cached apps for this profile are replaced with what is on disk. Unlike
                    // PopulateCombo, every value whose name contains "application" is read, so
                    // numbering gaps are tolerated.
                    appList.Remove(profileName);
                    // and replace it with the one in the registry
                    for(int k=0; k<numProfiles; k++){
                        if(names[k].IndexOf("application") != -1){
                            appReg = (string)regkey.GetValue(names[k]);
                            if (appReg!=null)
                            {
                                appList.Add(profileName, appReg);
                            }
                        }
                        appReg = null;
                    }
                }
                regkey.Close(); // clean up resource handles

                StatusBar += "\r\n Profile \"" + profileName  +"\" Loaded";
                isDirty=false;
                xmldoc = null; // clean up resource handles
            }

            return true;
        } // load(profilename)

        // used by PopulateCombo to load the icons from the listview with the
        // application pixel data
        public override void IconsRefresh(){

            //Read the current Profile Settings from the registry
            string[] profileArray;
            string iconFile;
            int iconResource;

            int numProfiles=0;
            int i=0;
            int j=0;

            // Open up the Schemes key which contains the subkeys
            // that represent the individual profiles
            RegistryKey regkey;
            regkey = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME);

            //Get the total number of profiles

            profileArray = regkey.GetSubKeyNames();
            numProfiles = profileArray.Length;

            iconFileList = new NameValueCollection(numProfiles);
            iconList = new Hashtable(numProfiles);
            iconIndexList = new Hashtable(numProfiles);

            // Format of iconfileList is {profilename,iconfile} e.g.
            // {profile2,"C:\Program Files\Microsoft Works\works.exe"}
            // where iconfile can be either exe, file.dll ',' , resource no

            //Loop through every profile reading all icon entries
            for (i = 0; i< numProfiles; i++){
                //Read in icon file entry
                RegistryKey profileKey = regkey.OpenSubKey(profileArray[i]);
                iconFile = (string)profileKey.GetValue("iconFile"); 
                // The cast to int requires iconIndex to be stored as a DWORD. A string value would
                // throw InvalidCastException. A missing value defaults to 0.
                iconResource = (int)profileKey.GetValue("iconIndex", 0);
                profileKey.Close();

                // Profiles whose icon file is missing or deleted are skipped, so they appear with
                // no icon rather than failing.
                if (iconFile != null && File.Exists(iconFile)){ // and it is there!
                    iconFileList.Add(profileArray[i],iconFile);
                    // update the iconview
                    IconSet(profileArray[i], iconFile, iconResource);
                } // icon not null
            } //for all profiles
            regkey.Close();
        } // IconRefresh

        // clear an icon for a profile
        public override void IconClear(string profileName){
            RegistryKey CCRegKey;
            CCRegKey = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME+profileName, true);
            CCRegKey.DeleteValue("iconFile", false);
            CCRegKey.DeleteValue("iconIndex", false);
            CCRegKey.Close();
            IconsRefresh();
        }

        // Members:

        public override void LockPrimaryButtons(bool bPrimaryButtonsLock){

            // Indices 0 and 4 are locked together. In buttonRegKeys these are Left and Right, the
            // primary pair that left-handed mode swaps.
            bool buttonState = !bPrimaryButtonsLock;

            comboButtons[0].Enabled=buttonState;
            keystrokeButtons[0].Enabled=buttonState;
            textBoxKeys[0].Enabled=buttonState;

            comboButtons[4].Enabled=buttonState;
            keystrokeButtons[4].Enabled=buttonState;
            textBoxKeys[4].Enabled=buttonState;

        }// LockPrimaryButtons() - called when leftHanded value set

        // sets a profile active in the mice/driver
        public override void Apply(string profileName, bool bSave, 
            bool bDriverBeep, string soundFile){
                // Saving happens before "Current Scheme" is switched and the driver restarted,
                // because the driver reads the profile from the registry on startup.
                if(bSave)
                    Save(profileName);

                RegistryKey CCRegKey = Registry.CurrentUser.OpenSubKey(
                    REGKEY_SCHEME, true);
                CCRegKey.SetValue("Current Scheme", profileName);
                CCRegKey.Close(); // clean up resource handles

                RestartDriver(statusBar,bDriverBeep, soundFile);

                StatusBar+="\r\nProfile \"" + profileName + "\" Applied.";
        } // apply

        // shuts down and restarts the Mouseware Driver
        // calls EM_EXEC.exe to force a restart of the driver
        // the driver reads from the profile in the registry
        // EM_EXEC returns when the driver has initialized itself 
        // (i.e. the mouse buttons are ready to use)
        public override void RestartDriver(Control ctrl, bool beep, string soundFile){

            // the driver process
            Process Driver;

            // time for debugging
            int nStartTime=Environment.TickCount;

            // update the parent control (status bar)
            if(ctrl!=null) ctrl.Text += "\r\nRestarting Driver...";

            // retrieve locaiton from registry
            RegistryKey MW = Registry.LocalMachine.OpenSubKey(REGKEY_SETUP);
            // EM_EXEC.EXE is found under the MouseWare Directory from HKLM Setup. If the Setup key
            // is absent, MW is null and this throws.
            string DriverPath =  (string) MW.GetValue("MouseWare Directory")
                +"\\System\\EM_EXEC.EXE";

            string DriverName = "EM_EXEC";
            MW.Close(); // clean up

            // check for existing driver? (does this really help?)
            if(Process.GetProcessesByName(DriverName).Length > 0)
            {
                if(ctrl!=null) ctrl.Text += "Waiting for Driver Process to Exit ...";
                Driver = Process.Start(DriverPath,"/Q");
                Driver.WaitForExit();
                Driver.Close();
                if(ctrl!=null) ctrl.Text += "Process Exited";
            }
            // what happens if there is no EM_EXEC running?
            else if(ctrl!=null) ctrl.Text += "(No old driver process found)";

            // restart the new driver; it runs on as the driver, so this does not wait for it, and
            // its handle is not kept
            Driver = Process.Start(DriverPath);
            Driver.Close();
            if(ctrl!=null) ctrl.Text += "\r\nDriver '"+ DriverName +
                "' Restarted ("+(Environment.TickCount-nStartTime)+" ms)";
            if(beep){
                // An empty sound file falls back to the system beep. A null soundFile is not equal
                // to "" and goes to PlaySound.
                if(soundFile != "")
                    PlaySound(soundFile); 
                else
                    SystemSounds.Beep.Play(); // simple beep
            }
        } // restartDriver()

        // Print()
        // override of print calls mousware drawing routines with pens / fonts 
        // from options
        public override void Print(Graphics graphics, Options options){


            Pen highlightPen = new Pen(options.highlightColor);

            Image imgMouse;

            if(options.bColorImage){
                imgMouse = Image.FromStream(Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("LogiGamer.Res.mx500_up.gif"));
            }else{
                imgMouse = Image.FromStream(Assembly.GetExecutingAssembly().
                    GetManifestResourceStream("LogiGamer.Res.mx500_up_outline.gif"));
            }

            SizeF maxSize = new SizeF(0,0); // size of text in pixels 
            maxSize = graphics.MeasureString("A",options.TitleFont);
            SizeF sizeButtonFont = graphics.MeasureString("A",options.ButtonFont);

            int hotSpotX = 20;
            // The top of the image is placed below one line of title font plus one line of button
            // font, with 30 px of margin.
            int hotSpotY = (int)(maxSize.Height+sizeButtonFont.Height) + 30; 

            Font font = options.ButtonFont;

            Brush fontBrush = new SolidBrush(options.ButtonFontColor);

            // Offsets are relative to the top-left of the mouse image, one per button index.
            // arrowEnd is added to arrowStart, so the first three lines point left into the margin
            // and the rest point right.
            Size[] arrowStart = {
                                    new Size(60,55), new Size(20,98), new Size(38,142),
                                    new Size(90,11), new Size(128,26), new Size(109,43),         
                                    new Size(118,62), new Size(130,92)
                                };
            Size[] arrowEnd = {
                                  new Size(-70,0), new Size(-32,0), new Size(-48,0),
                                  new Size(40,-40), new Size(55,-20), new Size(115,0),
                                  new Size(106,20), new Size(94,30)
                              };
            int i;
            // Only the first three labels are measured, as they are drawn below, because they are
            // the ones drawn to the left. Their widest width shifts the image right so those labels
            // fit. maxSize starts at the title "A" size, which sets a minimum shift.
            for(i=0; i<3; i++){
                string tmp = (options.bButtonNumbers ? (i+1).ToString() + "- " : "") + (comboButtons[i].SelectedIndex == 0?"Key: "+textBoxKeys[i].Text:comboButtons[i].Text);

                sizeButtonFont = graphics.MeasureString(tmp, font);

                if(sizeButtonFont.Width > maxSize.Width)
                    maxSize = sizeButtonFont;

            }
            hotSpotX += (int)(maxSize.Width);
            Point imageLocation = new Point(hotSpotX, hotSpotY);
            graphics.DrawImageUnscaled(imgMouse,hotSpotX,hotSpotY);

            for(int bn=0; bn < NUMBUTTONS; bn++) {
                string tmp = "";
                if(options.bButtonNumbers)
                    tmp = (bn + 1).ToString() + "- ";
                tmp += comboButtons[bn].SelectedIndex == 0?"Key: "+textBoxKeys[bn].Text:comboButtons[bn].Text;
                maxSize = graphics.MeasureString(tmp,font);

                Point start,tick1,tick2;
                start = imageLocation + arrowStart[bn];
                tick1 = tick2 = start;
                tick1.Offset(-3,-3);tick2.Offset(3,3);
                graphics.DrawLine(highlightPen, tick2,tick1);
                tick1 = tick2 = start;
                tick1.Offset(3,-3);tick2.Offset(-3,3);
                graphics.DrawLine(highlightPen, tick2,tick1);

                Point end = imageLocation + arrowStart[bn]+arrowEnd[bn];

                graphics.DrawLine(highlightPen,start,end);

                // The text is lifted by half its height so the label centres on the line end. Left
                // labels are also moved back by their full width so they end at the line tip.
                maxSize.Height/=2;
                if(bn < 3)
                    end -= maxSize.ToSize();
                else
                    end.Offset(4,(int)-maxSize.Height);
                graphics.DrawString(tmp, font,fontBrush,(PointF)end);
            }
            font = options.TitleFont;
            imgMouse.Dispose();
            highlightPen.Dispose();
            fontBrush.Dispose();

        } // Print()

        // Delete()
        // delete a profile from the windows registry
        public override void Delete(string profileName){

            RegistryKey CCRegKey= Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME, true); 
            CCRegKey.DeleteSubKeyTree(profileName);
            CCRegKey.Close();//clean up
        } // Delete()

        // Export()
        // exports the current profile to an external file
        public override void Export(string profile){
            //text,icon,regfile interactive save
            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Title = "Export Profile As...(Registry Editor Format, Dbl-Click to Import w/ Regedit.exe)";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = ".reg";
            saveFileDialog1.FileName = "LogiGamer Profile - " + profile;

            saveFileDialog1.Filter = "Registration Files (*.reg)|*.reg|All Files (*.*)|*.*"; 

            //  Pop up dialog, of cancel was selected, exit, at this point, nothing is changed
            if(saveFileDialog1.ShowDialog() == DialogResult.Cancel)
                return;

            RegistryKey Support = Registry.CurrentUser.OpenSubKey(
                REGKEY_SCHEME+profile);
            // save the key subclass that handles the provided utility functions
            RegistryUtils.SaveKey(Support,saveFileDialog1.FileName);
            Support.Close();

            StatusBar += "\r\nProfile " + profile + " exported to file \"" 
                + saveFileDialog1.FileName + "\"";

        } // export()


        // ExportAll()
        // exports all profiles to a folder
        public override void ExportAll(string shortcutPath){
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.SelectedPath = shortcutPath;
            fileDialog.Description = "Pick a Folder where Profiles will be Exported.\n" 
                +"NOTE: Existing profiles will be replaced/overwritten without warning.";
            fileDialog.ShowNewFolderButton = true;

            //  Pop up dialog, of cancel was selected, exit, at this point, nothing is changed
            if(fileDialog.ShowDialog() == DialogResult.Cancel)
                return;
            string folderPath = fileDialog.SelectedPath;
            StatusBar += "\r\nAll Profiles exported to folder \""+folderPath+"\"";
        } // Export()

        //Build the button comboboxes
        /* READ XML FILE BUTTONS */

        public override void InitButtonCombos(){

            Stream inStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.MouseWareButtons.xml");

            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(inStream);

            XmlNodeList xnList = xmldoc.GetElementsByTagName("button");
            int numXMLnodes = xnList.Count;
            int i=0, k=0;
            string minVer;
            float version;
            float currentVersion=0.0f;

            currentVersion = GetVersion();

            // start the comboboxes / lists
            for(k=0; k<NUMBUTTONS; k++){
                comboButtons[k].BeginUpdate();
            } 

            // iterate through all xml enruies
            for(i=0 ; i<numXMLnodes ; i++) {
                XmlElement xe = (XmlElement)xnList.Item(i);

                // add the current value to all 8 combo boxes
                // this value will be valid for no version or this version
                for(k=0 ; k<NUMBUTTONS ; k++){
                    minVer = xe.GetAttribute("minVer");

                    if(minVer==""){
                        comboButtons[k].Items.Add(xe.GetAttribute("value"));
                    }
                    else{
                        version = float.Parse(minVer,
                            CultureInfo.CreateSpecificCulture("en-US"));
                        // With currentVersion 0, for a missing or Mouseware2004 install, every
                        // entry with a positive minVer is excluded.
                        if (currentVersion >= version){
                            // this version is the same as the one needed to 
                            // meet the minimum Version - load this
                            comboButtons[k].Items.Add(xe.GetAttribute("value"));
                        }
                    }
                }
            } //for(i<numXMLnodes)

            // and here's our deferred n2 update for speed
            for(k=0; k<NUMBUTTONS; k++){
                comboButtons[k].EndUpdate();
            }
        } //Init btn combos

        //User has selected the highlighted button and won't let go - override base to extend
        //	specific entity highlight functionality
        public override void highlightButton(int i){
            // Refresh redraws the picture first, so any earlier highlight is cleared before this
            // button is filled.
            mousePictureBox.Refresh();
            mouseGfx.FillPath(highlightBrush,btnPaths[i]);
            btnLabels[i].BackColor=System.Drawing.SystemColors.Highlight;
            btnLabels[i].ForeColor=System.Drawing.SystemColors.HighlightText;
        } // highlightButton

        //Create mouse button hot spot co-ordinates
        public override void CreateButtonHotSpots(int offsetX){
            // btnLabels holds the form's labels as the base class filled it; the Tag writes below
            // use them in place.
            int k=0;

            if(currentMouse != 2) // not MX310
            {
                for(k=0; k<NUMBUTTONS; k++){ // start optimized n2
                    btnLabels[k].Tag = k;
                    comboButtons[k].Tag = k;
                    comboLabels[k].Tag = k;
                    keystrokeButtons[k].Tag = k; 
                    textBoxKeys[k].Tag = k;
                } // end optimized n2 loop

                // MX510 uses the same polygons as MX500 but maps them to different button indices,
                // matching its different buttonRegKeys order.
                if (currentMouse == 3) // MX510
                {
                    for (int i = 0; i < NUMBUTTONS; i++)
                    {
                        btnLabels[i].Tag = i;
                        btnLabels[i].Text = (i + 1).ToString();
                    }
                }

                Point[] left = {
                                   new Point(55,7), new Point(72,48),
                                   new Point(55,56), new Point(45,35),
                                   new Point(45,17)
                               };
                Point[] scroll = {
                                     new Point(35,50), new Point(48,44),
                                     new Point(54,57), new Point(40,65)
                                 };
                Point[] radialdown = {
                                         new Point(39,68), new Point(55,60),
                                         new Point(63,80),new Point(46,87)
                                     };

                Point[] upTilt = {
                                     new Point(71,18), new Point(61,22),
                                     new Point(56,11), new Point(67,8)
                                 };
                Point[] right = {
                                    new Point(64,5), new Point(83,17),
                                    new Point(92,39), new Point(82,43),
                                    new Point(75,24)
                                };      
                Point[] back = {
                                   new Point(63,25), new Point(74,21),
                                   new Point(81,37),new Point(68,38)
                               };               
                Point[] fwd = {
                                  new Point(70,41), new Point(80,38),
                                  new Point(82,49),new Point(73,51)
                              };
                Point[] downTilt = {
                                       new Point(73,52), new Point(83,49),
                                       new Point(84,59), new Point(77,62)
                                   };         

                if(currentMouse != 3) // not MX510
                {
                    btnPaths = new System.Drawing.Drawing2D.GraphicsPath[NUMBUTTONS];
                    btnPaths[0]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[0].AddPolygon(left);
                    btnPaths[1]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[1].AddPolygon(scroll);
                    btnPaths[2]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[2].AddPolygon(radialdown);
                    btnPaths[3]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[3].AddPolygon(upTilt);
                    btnPaths[4]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[4].AddPolygon(right);
                    btnPaths[5]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[5].AddPolygon(back);
                    btnPaths[6]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[6].AddPolygon(fwd);
                    btnPaths[7]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[7].AddPolygon(downTilt);
                }
                else
                {
                    btnPaths = new System.Drawing.Drawing2D.GraphicsPath[NUMBUTTONS];
                    btnPaths[0]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[0].AddPolygon(left);
                    btnPaths[1]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[1].AddPolygon(right);
                    btnPaths[2]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[2].AddPolygon(back);
                    btnPaths[3]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[3].AddPolygon(radialdown);
                    btnPaths[4]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[4].AddPolygon(scroll);
                    btnPaths[5]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[5].AddPolygon(downTilt);
                    btnPaths[6]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[6].AddPolygon(upTilt);
                    btnPaths[7]=new System.Drawing.Drawing2D.GraphicsPath();
                    btnPaths[7].AddPolygon(fwd);
                }
            }
            else
            {
                for(k=0; k<NUMBUTTONS; k++) // start optimized n2 loop
                {
                    btnLabels[k].Tag = k;
                    comboButtons[k].Tag = k;
                    comboLabels[k].Tag = k;
                    keystrokeButtons[k].Tag = k; 
                    textBoxKeys[k].Tag = k;
                } // end optimized n2 loop

                //set the highlight rectangle for the mouse hotspots
                btnPaths = new System.Drawing.Drawing2D.GraphicsPath[NUMBUTTONS];
                btnPaths[0]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] scroll = {
                                     new Point(42,17), new Point(33,28),
                                     new Point(33,42), new Point(38,54),
                                     new Point(61,50) };
                btnPaths[0].AddPolygon(scroll);
                btnPaths[1]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] radialup = {
                                       new Point(55,15), new Point(65,28),
                                       new Point(73,47), new Point(86,42),
                                       new Point(76,26), new Point(63,15) };
                btnPaths[1].AddPolygon(radialup);
                btnPaths[2]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] upTilt = {
                                     new Point(51,25), new Point(60,25),
                                     new Point(67,38), new Point(58,38) };
                btnPaths[2].AddPolygon(upTilt);
                btnPaths[3]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] Left = {
                                  new Point(32,60), new Point(39,60),
                                  new Point(48,80), new Point(40,90) };
                btnPaths[3].AddPolygon(Left);
                btnPaths[4]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] right = {
                                    new Point(89,51), new Point(97,51),
                                    new Point(99,65), new Point(91,65) };
                btnPaths[4].AddPolygon(right);
                btnPaths[5]=new System.Drawing.Drawing2D.GraphicsPath();
                Point[] downTilt = {
                                       new Point(63,45), new Point(71,45),
                                       new Point(75,53), new Point(67,53) };
                btnPaths[5].AddPolygon(downTilt);
            } // MX310
        }//CreateButtonHotSpots()

        public override void Copy(string profile, string newProfile) {

            // get the registry keys for the source (oldProfile)  and
            // destination (newProfile)
            string oldKey  =  REGKEY_SCHEME+profile;
            string newKey =  REGKEY_SCHEME;

            newKey += newProfile;
            RegistryKey MW = Registry.CurrentUser.OpenSubKey(oldKey);
            // CreateSubKey opens the key if it already exists, so copying onto an existing name
            // merges into it rather than failing.
            RegistryKey CopyMW = Registry.CurrentUser.CreateSubKey(newKey);

            RegistryUtils.CopyKey(MW, CopyMW); // recursive copy; closes CopyMW
            MW.Close();
            PopulateCombo();
            StatusBar += "\r\nProfile \"" + profile + "\" has copied to \"" +
                newProfile + "\"";
        } // Copy()

        // ButtonFromPoint()
        // returns an index into btnPaths (and indirectly the button)
        // where the point provided intersects the btnPath GarphicsPath
        public override int ButtonFromPoint(int x, int y){

            int numPaths = btnPaths.Length;
            // The first matching path wins, so overlapping polygons resolve to the lower index.
            // The method returns -1 when the point is outside all of them.
            for(int i = 0; i < numPaths; i++)
                if(btnPaths[i].IsVisible(x,y)) return i;
            return -1;
        }// button from Point

        // create a new logitech mouse profile under windows
        public override void New(string profileName){

            // The template resource is read as UTF-16. Regedit .reg files in the "Windows Registry
            // Editor Version 5.00" format use that encoding, and it is rewritten the same way.
            System.IO.StreamReader r =
                new System.IO.StreamReader(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer."+
                mouseRegFiles[currentMouse]), System.Text.Encoding.Unicode, true, 40000);


            string contents=r.ReadToEnd(); // read in file
            r.Close();

            // replace the profile name in the file with the provided one, then save to temporary file
            string tempFilename=Path.GetTempFileName();
            System.IO.StreamWriter w = new System.IO.StreamWriter(tempFilename, false, System.Text.Encoding.Unicode, 40000);
            // Every occurrence of _TEMP_ is replaced with the profile name. A name containing a
            // backslash or quote would change the registry paths the import creates.
            w.Write(contents.Replace("_TEMP_",profileName));
            w.Close();

            //Pause while Regedit completes
            StatusBar += "\r\nThread suspended: Waiting for Registry Editor to close ...";

            //Process Star with the /s for silent mode
            Process regProcess = Process.Start("Regedit.exe","/s \""+tempFilename+"\"");

            // wait for the user to exit the registry editor
            regProcess.WaitForExit();
            regProcess.Close();
            StatusBar += "Registry Editor Closed\r\nReady...";

            PopulateCombo();
            // This loads the profile named in "Current Scheme", not the new one. The temporary
            // file is deleted only after the reload, and is left behind if anything above throws.
            Load();

            File.Delete(tempFilename);
        } // New()

    } // MouseMW class - mouseware 2004 support for LogiGamer

} // namespace end
