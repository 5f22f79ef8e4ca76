using System;
using System.Threading;
using System.Reflection;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Timers;
using System.Windows.Forms;
using System.Text;
using System.Xml;
using System.IO;
using System.Resources;
using System.Globalization;
using Microsoft.Win32;
using System.Collections;
using melriLin;
using System.Collections.Specialized;

namespace LogiGamer{
	public partial class LogiGamerForm : System.Windows.Forms.Form{

		[STAThread]
		static void Main(string[] args){
			// The mutex name includes the product version, so only a second copy of the same
			// version is refused.
			Mutex programMutex = new Mutex(false, "LogiGamer"+Application.ProductVersion);
			// A zero timeout tests the mutex without blocking; false means another process holds
			// it.
			if(!programMutex.WaitOne(0, false)){
				MessageBox.Show("An Instance of LogiGamer is already running.\n" +
					"Click OK to exit.","Cannot Launch Multiple Instances",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				Application.Exit();
				return;
			}
			
			// This handle keeps the named mutex held until Application.Run returns.
			programMutex=new Mutex(true,"LogiGamer"+Application.ProductVersion);

			Application.Run(new LogiGamerForm(args));

			programMutex.Close();
		}

		//selects the current default profile, which loads it
		public void profileLoad(){

			string defaultProfile=profileGetDefault();

			// Found without case, as the registry finds key names.
			comboProfile.SelectedIndex=comboProfile.FindStringExact(defaultProfile);
		}

		public bool profileLoad(string profileName){

			string btnValue;

			string minVersion;

			string strKey;

			string strSubKey;

			RegistryKey rKeyDevice;

			RegistryKey rKeyLogiRoot;

			RegistryKey rKeyScheme;

			float flVersion=GetMousewareVersion();

			RegistryKey rKeyButtons;
			
			XmlElement xeButton;  

			XmlDocument xdButtons;
			
			rKeyLogiRoot=Microsoft.Win32.Registry.CurrentUser;
			
			string [] keyNames;

			//set the key to open
			strKey=REGKEY_SCHEME+profileName+REGKEY_SETTINGS2+mouseDeviceReg[currentMouse]+"\\0001\\Assignments";
			
			//Open the key
			rKeyDevice=rKeyLogiRoot.OpenSubKey(strKey);
			
			if (rKeyDevice==null){
				MessageBox.Show("Cannot load profile \""+profileName+"\"\n"+
					"Please verify that the registry key has not been improperly altered" +
					"\n"+"Please swtich back to a working profile","Error loading profile",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return false;
			}
			
			// While this flag is true, a selection change on comboProfile skips its reload;
			// comboProfile_SelectedIndexChanged clears it again, and so does the end of this
			// method.
			bCancelLoad=true;
			
			keyNames=rKeyDevice.GetSubKeyNames();

			xdButtons=new XmlDocument();

			//the button definitions map registry keys to button assignments
			xdButtons.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Buttons.xml"));
			
			for (int i=0;i<NUMBUTTONS;i++){	
				
				rKeyButtons = rKeyDevice.OpenSubKey(buttonRegKeys[i]);
				//the assignment is stored as the name of the first subkey
				strSubKey=rKeyButtons.GetSubKeyNames()[0];
				
				//select button element
				xeButton=(XmlElement)xdButtons.SelectSingleNode("//button[@regKey=\""+strSubKey+"\"]");
				
				//some assignments require a minimum Mouseware version
				try{

					minVersion=xeButton.GetAttribute("minVer");

					//if there is no minimum mouseware version then treat it as valid 
					//regardless of the version. 
					if (!(minVersion=="")){
						
						// minVer is parsed with en-US rules so a value such as "1.5" reads the
						// same on systems whose decimal separator is a comma.
						if(flVersion < float.Parse(minVersion,CultureInfo.CreateSpecificCulture("en-US"))){
							StatusBar=StatusBar+"\r\nValue in registry for button "+(i+1)+" is invalid for Mouseware version "+flVersion+", button has been left Unassigned";
							MessageBox.Show("Value in registry for button "+(i+1)+" is invalid for Mouseware version "+flVersion+", button has been left Unassigned","Invalid button assignment for Mouseware version",MessageBoxButtons.OK, MessageBoxIcon.Warning);
							comboButtons[i].SelectedItem="Unassigned";
						}else{
							//its a valid assignment so extract it
							btnValue =xeButton.GetAttribute("value");
                                		
							comboButtons[i].SelectedItem=btnValue;
						}
					}else{
						//its a valid assignment so extract it
						btnValue=xeButton.GetAttribute("value");
                                		
						comboButtons[i].SelectedItem=btnValue;
					}
					
				}
				catch{
					StatusBar=StatusBar+"\r\n"+"Unrecognized value in registry for button "+(i+1)+", button has been left Unassigned";
					MessageBox.Show(StatusBar,"Unrecognized button value",MessageBoxButtons.OK,MessageBoxIcon.Warning);
					comboButtons[i].SelectedItem="Unassigned";
				}			
				
				keystrokes[i].None();
				
				if (strSubKey.ToLower()=="keystroke"){
					rKeyScheme=rKeyButtons.OpenSubKey(strSubKey);
					keystrokeButtons[i].Visible=true;
					textBoxKeys[i].Visible=true;
					
					// Extract the saved Keystroke info //

					//convert int to enum
					keystrokes[i].VirtualKey=(Keys)Int32.Parse(((string)(rKeyScheme.GetValue("VirtualKey","0"))));
					
					//unsigned
					keystrokes[i].Modifier=(UInt64)Int32.Parse(((string)(rKeyScheme.GetValue("Modifier","0"))));
					
					//unsigned
					keystrokes[i].LParam=(UInt64)Int32.Parse(((string)(rKeyScheme.GetValue("LParam","0"))));
					
					keystrokes[i].KeyStrokeText=(String)(rKeyScheme.GetValue("DisplayName"));
						
					textBoxKeys[i].Text=keystrokes[i].KeyStrokeText;

					// The combo is narrowed to 48 so the keystroke text box and button fit beside
					// it; 224 below is the full width used when they are hidden.
					comboButtons[i].SetBounds(0,0,48,0,BoundsSpecified.Width);
					rKeyScheme.Close();
				}else{
					keystrokeButtons[i].Visible=false;
					textBoxKeys[i].Visible=false;
					comboButtons[i].SetBounds(0x0,0x0,224,0x0,BoundsSpecified.Width);
				}
				rKeyButtons.Close();
			}
			
			rKeyDevice.Close();
			
			// Associated Apps should always be read after button values
			rKeyScheme=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+profileName);

			int keyCount=rKeyScheme.ValueCount;
			
			keyNames=rKeyScheme.GetValueNames();
			
			// Drop this profile's app entries before re-reading them, so loading a profile twice
			// does not list its apps twice.
			appList.Remove(profileName);

			for(int i=0;i<keyCount;i++){

				// A substring test, so "application", "application1", "application2" and so on are
				// all collected.
				if(keyNames[i].IndexOf("application")!=-1){

					strKey=(string)rKeyScheme.GetValue(keyNames[i]);
					if(strKey!=null){
						appList.Add(profileName,strKey);
					}
				}
				strKey=null;

			}

			//update combo box tool tips
			updateAssocApp(profileName);

			//-load profile icon-//
			strKey=(string)rKeyScheme.GetValue("iconFile");
			
			// The cast needs iconIndex stored as a DWORD; it defaults to 0 when the value is
			// absent.
			int iconIndex=(int)rKeyScheme.GetValue("iconIndex",0);
			
			if(strKey!=null && File.Exists(strKey)){

				iconFileList[profileName]=strKey;
				SetProfileIcon(profileName,strKey, iconIndex);

			}else{
				menuProfileIconParent.icon=GetIcon("Res.null");
			}
			rKeyScheme.Close();
			
			StatusBar+="\r\n"+" Profile \""+profileName+"\" Loaded";
			
			isDirty=false;

			// The profile the form now shows, which the unsaved-changes question names.
			lastProfile=profileName;
			
			bCancelLoad=false;

			xdButtons=null;

			return true;
		}

		public bool profileDelete(string profileName){

			// Read before deleting, because the deleted profile may be the one that was the
			// default.
			string oldDefault=profileGetDefault();

			bool isDefaultDelete=string.Equals(profileName,oldDefault,StringComparison.OrdinalIgnoreCase);

			if(comboProfile.SelectedIndex==-1){

				return false;
			}


			// Compared in lower case, so ".Default", ".DEFAULT" and ".default" are all refused.
			if (profileName.ToLower()==".default"){
				MessageBox.Show("Cannot Delete Default Profile","Warning",MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return false;
			}

			if(MessageBox.Show("Are you sure you want to delete the \""+profileName+"\" profile ?",
				"Delete Profile ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==DialogResult.No){
				return false;
				
			}
			
			this.StatusBar=this.StatusBar+"\r\n"+"Deleting Profile...";
			
			RegistryKey rKeySchemes = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME,true);

			// Removes the whole profile, its device button keys included.
			rKeySchemes.DeleteSubKeyTree(profileName);
			rKeySchemes.Close();
			
			//repopulate combo boxes with profile names
			this.profilesPopulateCombo();

			//if the profile to be deleted is the default profile then apply .Default profile
			if(isDefaultDelete){ 

				// After profilesPopulateCombo the combo has no selection, so the save step in
				// profileApply returns at once and .Default is applied exactly as stored.
				this.profileApply(".Default",true,this.options.bDriverBeep);

			}
			//load the new default profile
			this.profileLoad();
			string newDefault=profileGetDefault();
			
			this.StatusBar=this.StatusBar+"\r\n"+"Profile Deleted. The default profile \""+newDefault+"\" has been loaded.";
			
			MessageBox.Show("Profile Deleted.\nThe default profile \""+newDefault+"\" has been loaded.","Profile Deleted",MessageBoxButtons.OK, MessageBoxIcon.Information);
			
			return true;
		}

		//this function saves a profile...
		public void profileSave(string profileName){

			if(comboProfile.SelectedIndex==-1 ){
				return;
			}
			
			//Display Saving Message
			this.StatusBar=this.StatusBar+"\r\n"+"Saving Profile...";
			
			string regItemValue;
			
			string[] subKeys;
			
			string schemeKey;

			//set handle to current user 
			RegistryKey rootKey = Microsoft.Win32.Registry.CurrentUser;
			
			//set handle to profile we are saving
			RegistryKey currentKey=rootKey.OpenSubKey(REGKEY_SCHEME+profileName,true);
			
			int subKeyCount=0;
			
			//Clean and save associated application list
				
			//clean up first before saving 
			string [] sValues=currentKey.GetValueNames();

			for(int i=0;i<sValues.Length;i++){
				
				schemeKey=sValues[i];

				if (schemeKey.IndexOf("application")!=-1){
					currentKey.DeleteValue(schemeKey,false);
				}

			}
			
			//keep track of apps
			int incrAppCount=0;

			if(appList.GetValues(profileName)!=null){

				sValues=appList.GetValues(profileName);

				for(int i=0;i<sValues.Length;i++){
					
					regItemValue=sValues[i];
	
					if(regItemValue!=null && regItemValue!=""){
						// name the first one application 
						// apps after are application1,application2, etc.
						currentKey.SetValue((incrAppCount==0)?"application":("application"+incrAppCount.ToString() ), regItemValue);
						// Counted only when written, so the numbers run on without a gap.
						incrAppCount++;
					}

				}
			}
			
			// Code for profile icon
			//check to see if there was actually an iconfile assigned
			if(iconFileList[profileName]!=null){

				currentKey.SetValue("iconFile",iconFileList[profileName]);
				//iconIndex is associated with the file containing selected icon
				currentKey.SetValue("iconIndex", iconIndexList[profileName]);
			}
			currentKey.Close();
			
			//set handle to device key
			RegistryKey rKeyDevice=rootKey.OpenSubKey(REGKEY_SCHEME+profileName+REGKEY_SETTINGS2+mouseDeviceReg[currentMouse]+"\\0001\\Assignments",true);
			
			XmlDocument xdButtons =new XmlDocument();

			xdButtons.Load(System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.Buttons.xml"));

			//assignment subkey name taken from the xml attribute
			string regKeyName;

			XmlElement xeButton;

		   
			//apply button combobox settings to currently selected profile
			for(int i=0;i<NUMBUTTONS;i++){

				// Every old assignment subkey is deleted, then exactly one is created from the
				// current selection, so profileLoad always finds a single subkey.
				currentKey=rKeyDevice.OpenSubKey(buttonRegKeys[i],true);

				subKeys=currentKey.GetSubKeyNames();
				
				subKeyCount=subKeys.Length;
				
				//key clean
				for (int j=0;j<subKeyCount;j++){

					currentKey.DeleteSubKeyTree(subKeys[j]);

				}

				//Extract the native registry key/value from xml file
				regItemValue="//button[@value=\""+comboButtons[i].SelectedItem.ToString()+"\"]";
				
                xeButton=(XmlElement)xdButtons.SelectSingleNode(regItemValue);
				
				//set keyname as $R or $K or $U
				regKeyName=xeButton.GetAttribute("regKey");		
				
				RegistryKey rKeyButton=currentKey;
						
				//create mouse button subkey folder, and open it
				currentKey=rKeyButton.CreateSubKey(regKeyName);
				rKeyButton.Close();
				//attrib initialization required for button to function
				currentKey.SetValue("Owner","Buttons Page");
				currentKey.SetValue("Priority","0");

				// Each child element of the button gives one registry value name (regKey) and its
				// data (value).
				int nodeCount=xeButton.ChildNodes.Count;
				
				for(int j=0;j<nodeCount;j++){
					
					XmlElement xeValue=(XmlElement)xeButton.ChildNodes.Item(j);
												
					//access and set native mouse registry button value
					regKeyName=xeValue.GetAttribute("regKey");
				
					regItemValue=xeValue.GetAttribute("value");

                    currentKey.SetValue(regKeyName,regItemValue);
					
				}

				//if keystroke is selected save corresponding values
				if(comboButtons[i].SelectedIndex==0){

					currentKey.SetValue("DisplayName",textBoxKeys[i].Text);
					currentKey.SetValue("VirtualKey",((int)keystrokes[i].VirtualKey).ToString());
					// Values are written as decimal strings, the form profileLoad parses back with
					// Int32.Parse.
					currentKey.SetValue("Modifier",((int)keystrokes[i].Modifier).ToString());
					currentKey.SetValue("LParam",((int)keystrokes[i].LParam).ToString());

				}
				currentKey.Close();

			}
			rKeyDevice.Close();

			this.StatusBar+="Profile Saved!";
			
			isDirty=false;
			xdButtons=null;
		}

		public void profileApply(string profileName, bool bSave,bool bDriverBeep){
			
			if(bSave){
				
				// With bSave false, the profile is applied as it is stored in the registry, not as
				// shown in the form.
				this.profileSave(profileName);
			}
			
			RegistryKey rKeyLogi=Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME,true);

			// The driver reads "Current Scheme", so it must be written before the restart below.
			rKeyLogi.SetValue("Current Scheme",profileName);
			rKeyLogi.Close();

			//the driver is restarted so it picks up the current scheme
			restartDriver(statusBar1,bDriverBeep,options.SoundDriverRestart);
			
			this.StatusBar=this.StatusBar+"\r\n"+"Profile \""+profileName+"\" Applied.";
			
			comboProfile.Refresh();
			
			//check current profile in tray menu
			if(menuProfiles != null){
				int count=menuProfiles.MenuItems.Count;
				
				for (int i=0;i<count;i++){
					
					if(string.Equals(menuProfiles.MenuItems[i].Text,profileName,StringComparison.OrdinalIgnoreCase)){
						menuProfiles.MenuItems[i].Checked=true;
						
					}else{
						menuProfiles.MenuItems[i].Checked=false;	
					}
				}
				menuProfiles.Text="Profiles ("+profileName+")";
			}
	
		}

		/// <summary>
		/// Copies only the values under the .Default device settings key, not its subkeys, into the
		/// same key of the new profile; that key must already exist.
		/// </summary>
		public void profileCopyDefaultSettings(string profileName){
			
			RegistryKey rKeyDefault= Microsoft.Win32.Registry.CurrentUser.OpenSubKey( REGKEY_SCHEME+".Default\\Devices\\"+mouseDeviceReg[currentMouse]+REGKEY_SETTINGS3 );
			
			RegistryKey rKeyLogiRoot= Microsoft.Win32.Registry.CurrentUser;

			RegistryKey rKeyNew=rKeyLogiRoot.OpenSubKey(REGKEY_SCHEME+profileName+REGKEY_SETTINGS2+mouseDeviceReg[currentMouse]+REGKEY_SETTINGS3, true);
			
			string [] valueNames;
			
			valueNames=rKeyDefault.GetValueNames();
			string valueName;
			object valueValue;
			
			int valueCount=rKeyDefault.ValueCount;

			for (int i=0;i<valueCount;i++){
				
				valueName=valueNames[i];
				valueValue=rKeyDefault.GetValue(valueName);
                
				rKeyNew.SetValue(valueName,valueValue);
				
			}
            
			rKeyDefault.Close();
			rKeyNew.Close();

			this.StatusBar+="\r\n"+"Settings copied from .Default profile to "+profileName;

		}

		public void profileNew(string profileName){
			
			//read in reg file from selected mouse key
			StreamReader srRegFile=new StreamReader( Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer."+mouseRegFiles[currentMouse]),Encoding.Unicode,true,40000);
			
			//buffer existing reg file in
			string sBuff=srRegFile.ReadToEnd();

			srRegFile.Close();
			
			//temp file to write to
			string sTempFile=Path.GetTempFileName();
			
			StreamWriter swTempFile=new StreamWriter(sTempFile,false,Encoding.Unicode,40000);

			//replace temp keyname with profilename
			swTempFile.Write(sBuff.Replace("_TEMP_",profileName));

			swTempFile.Close();

			//thread will pause until Regedit closes
			StatusBar+="\r\nThread suspended: Waiting for Registry Editor to close ...";
			
			Process ps;
			
			//start process for regedit with temp vals from temp file
			ps=Process.Start("Regedit.exe","/s \""+sTempFile+"\"");

			//pauses thread
			ps.WaitForExit();
			ps.Close();

			StatusBar+="Registry Editor Closed\r\nReady...";

			//repopulate the profiles
			profilesPopulateCombo();

			//select the new profile as the current profile
			comboProfile.SelectedIndex=comboProfile.FindStringExact(profileName);
			
			
			// No selection means the new profile key did not appear, so the default profile is
			// loaded instead.
			if(comboProfile.SelectedIndex==-1){
				profileLoad();
			}else{

				//fix for associated app bug (cannot delete new profiles from list)
				appList.Add(profileName,"");

				this.profileCopyDefaultSettings(profileName);
				
				isDirty=true;

			}
			
			//delete the temp reg file
			File.Delete(sTempFile);

		}

		//Plays WAV file pathFile passed to fnc
		public static void playSound(string soundFile){
			PlaySound(soundFile,new UIntPtr(0),SND_ASYNC|SND_FILENAME);
		}
		
		public static void restartDriver(Control ctrl, bool beep, string soundFile){

			int time=Environment.TickCount;
			
			if(ctrl!=null){
				// Mono's TextBox throws when text selected by keyboard is replaced.
				if(ctrl is TextBox) ((TextBox)ctrl).SelectionLength=0;
				ctrl.Text=ctrl.Text+"\r\n"+"Restarting Driver...";
			}


			Process ps;

			RegistryKey rootKey = Microsoft.Win32.Registry.LocalMachine;

			RegistryKey subKey=rootKey.OpenSubKey(REGKEY_SETUP);
			
			// The driver path comes from the MouseWare install directory under HKLM.
			string appPath=((string)(subKey.GetValue("MouseWare Directory")))+"\\System\\EM_EXEC.EXE";

			subKey.Close();

			Process[] ownProcesses = Process.GetProcessesByName("EM_EXEC");

			if(ownProcesses.Length>0){ 
				if(ctrl!=null){
					ctrl.Text=ctrl.Text+"Waiting for Driver Process to Exit ...";
				}
				
				//ask the running driver to quit
				ps=Process.Start(appPath, "/Q");

				ps.WaitForExit();

				ps.Close();

				if(ctrl!=null){
					ctrl.Text=ctrl.Text+"Process Exited";
				}
			
			}else{

				if(ctrl!=null){
					ctrl.Text=ctrl.Text+"(No old driver process found)";
				}

			}

			// The driver is started in every case, whether or not an old process was found; its
			// handle is not kept.
			ps=Process.Start(appPath);
			if(ps!=null) ps.Close();
			
			
			if(ctrl!=null){
				
				// The elapsed time is in milliseconds, from Environment.TickCount at entry.
				ctrl.Text=ctrl.Text+"\r\n"+"Driver Restarted ("+(Environment.TickCount-time)+" ms)";
			}
			

			if(beep){
				
				// An empty sound file means the plain system beep is used instead.
				if (soundFile!=""){
					playSound(soundFile);
				}else{
					MessageBeep(0);
				}
			}
		}

		public void profilesPopulateMenu(){
			int itemCount=0;

			// A count of 5 means a Profiles submenu from an earlier call is still at index 0; it
			// is removed so it is not added twice.
			if(contextMenuNotify.MenuItems.Count==5){
				contextMenuNotify.MenuItems.RemoveAt(0);
			}

			menuContextAutoApply.Checked=autoApplyActive;

			menuProfiles=new System.Windows.Forms.MenuItem();

			menuProfiles.Text="&Profiles";

			menuProfiles.MergeType=MenuMerge.Add;
			menuProfiles.MergeOrder=0;

			contextMenuNotify.MenuItems.Add(0,menuProfiles);

			menuProfiles.MenuItems.Clear();

			itemCount=comboProfile.Items.Count;

			for (int i=0;i<itemCount;i++){
	
				System.Windows.Forms.MenuItem menuProfileItem=new System.Windows.Forms.MenuItem(comboProfile.Items[i].ToString(),new EventHandler(menuEventHandler));
				
				// RadioCheck draws the check as a dot, since only one profile is current.
				menuProfileItem.RadioCheck=true;

				menuProfiles.MenuItems.Add(menuProfileItem);

				if(comboProfile.SelectedItem!=null && menuProfiles.MenuItems[i].Text==comboProfile.SelectedItem.ToString()){
					menuProfiles.MenuItems[i].Checked=true;
					menuProfiles.Text="Profiles ("+menuProfiles.MenuItems[i].Text+")";
				}
			}
		}

		private void menuProfile_MeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e){
            
			MenuItem menuItem=(MenuItem)sender;

			Size size =e.Graphics.MeasureString(menuItem.Text, SystemInformation.MenuFont).ToSize();
			
			e.ItemHeight=size.Height;
			// 20 pixels are added to the text width to leave room for the check mark.
			e.ItemWidth=size.Width+20;
		
		}
		
		public void minimizeToTray() {
			
			// A full collection is forced before the window is hidden to the tray.
			GC.Collect();

			notifyIconCreate();
			notifyIcon.Visible=true;
			this.WindowState=FormWindowState.Minimized;
				
			this.ShowInTaskbar=false;
			this.Hide();
				
			profilesPopulateMenu();
		}

		public void profilesPopulateCombo(){

			string[] profileNames;			//profile names
            
			string regItemValue;

			int subKeyCount=0;

			int index=0;

			//Open root key
			RegistryKey rKeyLogiRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME);
			
			//Open the schemes folder in CU
			profileNames=rKeyLogiRoot.GetSubKeyNames();

			//the number of profiles
			subKeyCount=profileNames.Length;

			//pause updates
			comboProfile.BeginUpdate();

			comboProfile.Items.Clear();

			//game application list to hold app/profile relations
			appList=new NameValueCollection(subKeyCount);
			

			for(int i=0;i<subKeyCount;i++){
				
				comboProfile.Items.Add(profileNames[i]);
				
				//extract associated app list
				regItemValue=(string)rKeyLogiRoot.OpenSubKey(profileNames[i]).GetValue("application");

				if(regItemValue!=null){
					appList.Add(profileNames[i],regItemValue);
				}
				
				index=1;
				// this adds all further numbered applications it finds
				while(regItemValue!=null){ 

					regItemValue=(string)rKeyLogiRoot.OpenSubKey(profileNames[i]).GetValue("application"+index.ToString());

					if(regItemValue!=null){

						appList.Add(profileNames[i],regItemValue);
						index++;
					}
					
				}
				
			}

			comboProfile.EndUpdate();
			
			//get the profile icons
			profileIconsRefresh();

		}

		public void profileIconsRefresh(){

			string[] profileNames;			//profile names
            
			string regItemValue;

			int subKeyCount=0;

			int IconIndex=0;

			//Open root key
			RegistryKey rKeyLogiRoot = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME);
			
			//Open the schemes folder in CU
			profileNames=rKeyLogiRoot.GetSubKeyNames();

			//the number of profiles
			subKeyCount=profileNames.Length;
			
			//A hash table for the profile file names
			iconFileList=new NameValueCollection(subKeyCount);
			
			// The icon tables are rebuilt here as well, so a profile without a valid icon file has
			// no entry.
			iconList=new Hashtable(subKeyCount);
			iconIndexList=new Hashtable(subKeyCount);

			for(int i=0;i<subKeyCount;i++){
				
				RegistryKey rKeyProfile=rKeyLogiRoot.OpenSubKey(profileNames[i]);
				//extract the icon file
				regItemValue=(string)rKeyProfile.GetValue("iconFile");
				
				//get the index 
				IconIndex=(int)rKeyProfile.GetValue("iconIndex",0);
				rKeyProfile.Close();

				if(regItemValue!=null){
					
					// An icon whose file no longer exists is skipped and is not kept for saving.
					if(File.Exists(regItemValue)){
						
						//append the icon filenames to list so they can be reassigned 
						//in the save routine
						iconFileList.Add(profileNames[i],regItemValue);
						
						SetProfileIcon(profileNames[i],regItemValue, IconIndex);
					}

				}
			}
			rKeyLogiRoot.Close();
			
			comboProfile.Refresh();
		}
        
		private int getCurrentMouse(){
			
			int iDeviceCount=0;
			//find what mouse is the default mouse
			
			RegistryKey rootKeyDefault;
			RegistryKey rootKeyMX700;
			RegistryKey rootKeyMX300;
			RegistryKey rootKeyMXWings;

			rootKeyDefault = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+".Default\\Devices\\"+mouseDeviceReg[0]);
			rootKeyMX700 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+"\\.Default\\Devices\\"+mouseDeviceReg[1]);
			rootKeyMXWings = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+"\\.Default\\Devices\\"+mouseDeviceReg[2]);
			rootKeyMX300 = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(REGKEY_SCHEME+"\\.Default\\Devices\\"+mouseDeviceReg[3]);

			// Later checks overwrite earlier ones; the order 0, 1, 3, 2 means index 2 wins when
			// both 2 and 3 are present.
			if(rootKeyDefault!= null){
                iDeviceCount++;
				currentMouse=0;
			}
            
			if (rootKeyMX700 != null){
				iDeviceCount++;
				currentMouse=1;
			}

			if (rootKeyMX300 != null){
				iDeviceCount++;
				currentMouse=3;
			}

			if (rootKeyMXWings != null){
				iDeviceCount++;
				currentMouse=2;
			}
			// More than one device key means the user has to pick the mouse in use.
			if (iDeviceCount > 1){
				// Multiple mice all reg entries but only 1 mouse is actually plugged in.
				
				MousePicker dlgMousePicker=new MousePicker();

                if (dlgMousePicker.ShowDialog()==DialogResult.Cancel){
					// A Mouse is needed to continue, exit app
					Application.Exit();
				}
				return (int)dlgMousePicker.MouseType;
			}

			return currentMouse;
		}

		private void menuProfileApply_Click(object sender,System.EventArgs e){

			this.profileApply(comboProfile.SelectedItem.ToString(),true, options.bDriverBeep);	
		}

		private void btnGetDefault_Click(object sender,System.EventArgs e){

			this.profileLoad();
		}

		private void btnSetDefault_Click(object sender, System.EventArgs e){
			
			this.profileApply(comboProfile.SelectedItem.ToString(),true,options.bDriverBeep );
			
		}

		private void btnSave_Click(object sender, System.EventArgs e){
             
			this.profileSave((string)comboProfile.SelectedItem);
		}

		private void comboProfile_SelectedIndexChanged(object sender,System.EventArgs e){
			
			// Mono raises SelectionChangeCommitted after this event, and not at all for the
			// keyboard: a change the user makes asks about unsaved changes here, before the new
			// profile is loaded over them.
			if(!bCancelLoad && comboProfile.Focused){
				comboProfile_SelectionChangeCommitted(sender,e);
			}
			if(!bCancelLoad){
				this.profileLoad((string)comboProfile.SelectedItem);
			}
			// Cleared here so only the one selection change made while it was set is skipped.
			bCancelLoad=false;

			//make relative to apply/load status
			if(autoApplyActive){
				autoApplyEnableControls(false);
			}else{
				profileDefaultLock();
			}
		}
		
		private void menuProfileCurrent_Click(object sender,System.EventArgs e){
			
			this.profileLoad();
		}

		private void menuProfileSave_Click(object sender,System.EventArgs e){
			
			this.profileSave((string)comboProfile.SelectedItem);

			
		}

		private void menuFileExit_Click(object sender,System.EventArgs e){
			
			this.Close();
		}

		private void menuRestartDriver_Click(object sender,System.EventArgs e){

			restartDriver(statusBar1,options.bDriverBeep,options.SoundDriverRestart);

			this.StatusBar+="";
				
		}

		private void menuFileTray_Click(object sender,System.EventArgs e){

			minimizeToTray();
			
		}
		
		private void menuContextShow_Click(object sender,System.EventArgs e){

			this.Refresh();
			
			this.Show();
			this.ShowInTaskbar = true;
			notifyIcon.Visible = false;
			this.WindowState = FormWindowState.Normal;
			this.Activate();

			AppendSystemMenu();

			createGfx();
			createButtonHotSpots();

			toolTipsCreate();
			
			// The tray icon is disposed once the window is shown again; minimizeToTray creates a
			// new one.
			notifyIconDispose();

		}

		private void menuItemProfile1_Click(object sender,System.EventArgs e){
			
			autoApplyActive=false;
			MenuItem menuItem1=(MenuItem)sender;

			// The tray menu applies the profile as it is stored, without saving, and turns
			// auto-apply off.
			profileApply(menuItem1.Text,false,options.bDriverBeep);
			comboProfile.SelectedItem=menuItem1.Text;
			
			int i=0;
			int count=0;

			count=menuProfiles.MenuItems.Count;
			for(i=0;i<count;i++){
				menuProfiles.MenuItems[i].Checked=false;

			}
			menuItem1.Checked=true;
			menuProfiles.Text="Profiles ("+menuItem1.Text+")";
		}

		private void menuFileTray_Select(object sender,System.EventArgs e){

			StatusBar="Minimize and Hide in the System Tray (systray)";

		}

		private void menuFileExit_Select(object sender,System.EventArgs e){
			
			StatusBar="Close this application";
		}

		private void menuProfileCurrent_Select(object sender,System.EventArgs e){
			StatusBar="Get/Load the current default profile";
		}

		private void menuProfileApply_Select(object sender,System.EventArgs e){
			StatusBar="Apply the current profile as default and Save";
		}

		private void menuProfileSave_Select(object sender,System.EventArgs e){
			StatusBar="Save the current profile";
		}

		private void menuRestartDriver_Select(object sender,System.EventArgs e){
			StatusBar="Restart the enhanced mouse driver (EM_EXE.EXE)";
		}

		private void menuHelpAbout_Click(object sender, System.EventArgs e){

			AboutForm aboutDialog =new AboutForm();

			aboutDialog.ShowDialog();
		}

		private void menuProfileNew_Click(object sender, System.EventArgs e){
	
			// The suggested name uses the current profile count, e.g. 3 profiles give "New Profile
			// 3".
			InputBoxForm ibForm =new InputBoxForm("New Profile","Enter a new Profile Name","New Profile "+ (comboProfile.Items.Count).ToString());

			ibForm.ShowDialog();

			if (ibForm.DialogResult==DialogResult.OK){
				this.profileNew(ibForm.Value);
			}
			
			ibForm.Dispose();

		}

		private void menuProfilesAvail_Click(object sender, System.EventArgs e){
			this.profilesPopulateCombo();
			this.profileLoad();
			this.StatusBar=this.StatusBar+"\r\n"+"List of availables profiles refreshed @ "+System.DateTime.Now.ToString();
		}

		private void menuContextRestart_Click(object sender,System.EventArgs e){
			
			restartDriver(null,options.bDriverBeep,options.SoundDriverRestart);

			this.StatusBar+="";

		}

		private void menuFileGames_Click(object sender,System.EventArgs e){
			
			// Any earlier games form is disposed first so each opening starts from a new instance.
			if(gamesForm != null){
				gamesForm.Dispose();
				gamesForm=null;
			}

			gamesForm=new CompatGamesForm();
			
			gamesForm.ShowDialog(this);

		}
		
		private void menuFileStartup_Click(object sender,System.EventArgs e){

			RegistryKey rKeyLogiRoot=Microsoft.Win32.Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Run",true);
			
			// Each click toggles the Run entry: it is removed if present, otherwise added.
			if (rKeyLogiRoot.GetValue("LogiGamer")!=null){
				rKeyLogiRoot.DeleteValue("LogiGamer");
				menuToolsStartup.Checked=false;
				

			}else{
				// The path is quoted so it survives spaces; /m and /a are passed on every start
				// with Windows.
				rKeyLogiRoot.SetValue("LogiGamer","\""+Application.ExecutablePath+"\" /m /a");
				menuToolsStartup.Checked=true;	
				
			}
			rKeyLogiRoot.Close();
			
		}

		private void menuFileStartup_Select(object sender,System.EventArgs e){

			this.StatusBar="Load LogiGamer (system tray icon) on startup. (Registry, Current User)\r\nClick to Toggle";

		}

		private void comboButton_MouseEnter(object sender, System.EventArgs e){
			
			comboButtonMouseEnter((int)((Control)sender).Tag);
		}

		private void comboButton_MouseLeave(object sender, System.EventArgs e){
			comboButtonMouseLeave();
		}

		private void menuFileGames_Select(object sender,System.EventArgs e){
			
			StatusBar="Edit the list of Compatible Games (Logitech Mouseware specific)";
		}

		private void menuProfileNew_Select(object sender,System.EventArgs e){
			
			StatusBar="Create a new Mouse Button Profile";
		}

		private void menuHelpEmail_Select(object sender,System.EventArgs e){
			StatusBar="Click to compose an email to send to the developer of LogiGamer; rdv.\r\n(Launches default email client)";
		}

		private void menuHelp_Select(object sender,System.EventArgs e){
			StatusBar="help,info about logigamer and email info.";
		}
		
		private void menuTools_Select(object sender, System.EventArgs e){
			StatusBar="Control program related options and tools";
		}

		private void menuProfile_Select(object sender, System.EventArgs e){

			if(autoApplyActive){

				StatusBar="Menu is disabled while Auto-Apply (CTRL+A) is enabled";

			}else{

				StatusBar="Profile related operations.";

			}
		}

		private void menuFile_Select(object sender, System.EventArgs e){

			StatusBar="Program quit & Print operations.";

		}

		private void menuProfileShortcut_Select(object sender, System.EventArgs e){

			StatusBar="Create a shortcut to the current profile on the desktop (or other folder set in options).( Double click this new shortcut to apply profile and exit)";
			

		}
		
		private void menuToolsShortcut_Select(object sender, System.EventArgs e){
			StatusBar="Create an Auto-Apply (and minimize to system tray) shortcut on the desktop (or other folder set in options).";
		}
		
		private void menuProfileIconParent_Select(object sender, System.EventArgs e){
			StatusBar="Assign or clear an Icon for the current profile.";
		}
		
		private void menuFilePrint_Select(object sender, System.EventArgs e){
			
			StatusBar="Print a reference sheet for this profile.";

		}

		private void menuFilePrintPreview_Select(object sender, System.EventArgs e){
			StatusBar="Print Preview a reference sheet for this profile and set some printing options.";
		}
	}//enclass
}//ennamespace
