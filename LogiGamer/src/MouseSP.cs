/*
 * Adapts the LogiGamer mouse editor to SetPoint: it reads SetPoint's registry setup, the device
 * description XML and the per-user profile XML files, then shows and edits per-button handler
 * assignments in the controls inherited from MouseLogitech. The constructor must run first,
 * because it resolves the directories, deviceModel, NUMBUTTONS and the button images. After it,
 * InitButtonCombos and CreateButtonHotSpots prepare the combos, labels, lines and hit-test
 * polygons that Paint, ButtonFromPoint, Load, UpdateButton and Save rely on. Profiles are found by
 * scanning every *.xml file in the profile folder for a Device element whose Model equals
 * deviceModel. Apply saves, swaps the chosen profile into user.xml, restarts the driver process
 * and then starts the post-apply programs.
 */
namespace LogiGamer
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Resources;
	using System.IO;
	using System.Collections.Specialized;
	using System.Media;
	using System.Drawing;
	using System.Diagnostics;
	using System.Xml;
	using System.Windows.Forms;
	using System.Threading;
	using System.Drawing.Drawing2D;
	using System.Reflection;
	using Microsoft.Win32;

	using IWshRuntimeLibrary;

	using melriLin;
	using System.Globalization;

	public class MouseSP : MouseLogitech
	{
		#region Vriable Declarations
		#region Constants
		/// <summary>
		/// Relative folder appended to the roaming ApplicationData path to form
		/// SETPOINT_DIR_PROFILES; its trailing backslash lets callers append bare file names such
		/// as "user.xml".
		/// </summary>
		const string SETPOINT_APPDATA		= "\\Logitech\\SetPoint\\";

		/// <summary>
		/// HKLM subkey read by both the constructor and GetVersion for the install directory, the
		/// AppData folder and the version string.
		/// </summary>
		const string SETPOINT_REGKEY			= "SOFTWARE\\Logitech\\SetPoint\\CurrentVersion\\Setup";

		// the SetPoint version for >2.21 the location of the profiles variable.
		public const float SETPOINT_NEW_VERSION			= 2.22F;
		/// <summary>
		/// From this version on, the device XML and button bitmaps are read under the registry
		/// "AppData Folder" instead of the install directory.
		/// </summary>
		public const float SETPOINT_NEW_VERSION_APPDATA	= 3.3F;


		  #endregion

		#region Variables
		/// <summary>
		/// Install directory from the registry; holds default.xml and the driver executable, and
		/// the device files for older versions.
		/// </summary>
		private string SETPOINT_DIR;
		/// <summary>
		/// Only assigned when the version is at least SETPOINT_NEW_VERSION_APPDATA; on older
		/// versions it stays null and is not used.
		/// </summary>
		private string SETPOINT_DIR_APPDATA;
		/// <summary>
		/// Folder of profile XML files, ending in a backslash, so "user.xml" and "&lt;name&gt;.xml"
		/// are appended directly.
		/// </summary>
		private string SETPOINT_DIR_PROFILES;
		/// <summary>
		/// Executable base name without ".exe": "SetPoint" or "KEM", depending on the version check
		/// in the constructor.
		/// </summary>
		private string SETPOINT_DRIVER;


		/// <summary>
		/// End points of each button's leader line, one per button in image coordinates, taken from
		/// the ButtonLabel X2/Y2 attributes.
		/// </summary>
		private	Point[] lines;
		/// <summary>
		/// Start points of the leader lines: each label's image-relative location offset by (5,5),
		/// captured before the labels are moved onto the form.
		/// </summary>
		private	Point[] lines2;

		/// <summary>
		/// Path of &lt;hex model&gt;\&lt;hex model&gt;.xml under the Devices\PointingDevice folder;
		/// rebuilt by CreateButtonHotSpots.
		/// </summary>
		private string				deviceXmlFile;

		/// <summary>
		/// One image per Button element under the device's first Bitmap element; index 0 is the
		/// picture shown at start.
		/// </summary>
		Bitmap[]					mouseImages;


		#endregion

		/// <summary>
		/// Attributes of the first Param of each button's handler, indexed by button; Load and
		/// UpdateButton fill it and Save writes it back.
		/// </summary>
		public NameValueCollection[]		nameValueCollection;
		/// <summary>
		/// Attributes of the last Param of each button's handler, or null when there is none; Save
		/// writes them only when the handler has more than one Param.
		/// </summary>
		public NameValueCollection[]		nameValueCollectionLast;

		/// <summary>
		/// Every HandlerSet element of default.xml, set by InitButtonCombos; GetHandlerSetElement
		/// searches it, so that method must run before UpdateButton or Save.
		/// </summary>
		public XmlNodeList					xHandlerSets;

		#region MouseSP class
		public MouseSP(
			int					mouseType, 
			Form				_parentForm, 
			TextBox				_statusBar,
			ToolStripComboBox			_comboProfile,
			PictureBox			_mousePictureBox
			)
		{
			// Get SetPoint Version
			float version = MouseSP.GetVersion();

			// Set the right driver based on the current SetPoint Version * 1.0 == SetPointv1 * 2.0 == SetPointv2.0.68
			if (version >= SETPOINT_NEW_VERSION)
			{
				SETPOINT_DRIVER = "SetPoint";
			}
			else
			{
				SETPOINT_DRIVER = "KEM";
			}

			// Set local Variables
			mousePictureBox			= _mousePictureBox;
			parentForm				= _parentForm;
			// This static setting applies to the whole process and turns off the cross-thread
			// check for every control, not just this form's.
			Control.CheckForIllegalCrossThreadCalls = false;
			statusBar				= _statusBar;
			currentMouse			= mouseType;

			// Get the SetPoint Directory and AppData folder from the registry; Some people might have placed this in a diffential directory than the default
			RegistryKey regSetPoint = Registry.LocalMachine.OpenSubKey(SETPOINT_REGKEY);
			// The SetPoint registry key and this value must be present; there is no fallback path.
			SETPOINT_DIR = regSetPoint.GetValue("SetPoint Directory").ToString();

			// Check whether we're on Vista (With any of the Versions we are supporting this could also happen on an XP System
			if (version >= SETPOINT_NEW_VERSION_APPDATA)
			{
				SETPOINT_DIR_APPDATA 	= regSetPoint.GetValue("AppData Folder").ToString();
			}
			regSetPoint.Close();

			// Profiles are always taken from the current user's roaming AppData, whatever the
			// registry says.
			SETPOINT_DIR_PROFILES = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SETPOINT_APPDATA;

			// Open Settings Key
			RegistryKey regLGL;
			// OpenSubKey returns null when the LogiGamer key is absent, so the following GetValue
			// throws. That exception, or a non-int value failing the cast, lands in the catch and
			// sets a 100 ms pause.
			try
			{
				regLGL = Registry.CurrentUser.OpenSubKey("Software\\LogiGamer\\");
				lglSleepTime					= (int)regLGL.GetValue("lglSleepTime", lglSleepTime);
				regLGL.Close();
			}
			catch (System.Exception)
			{
				lglSleepTime			= 100;
			}

			// Prepare XML Document
			XmlDocument doc			= new XmlDocument();
			doc.XmlResolver			= null;
			XmlElement xDevice;
			XmlNodeList xNodeList;
			// Mouse type 4 and 5 map to fixed model numbers, type 6 reads the model of the first
			// PointingDevice in user.xml, and any other value is used as the model number itself.
			int mouseModel			= 6;

			if(currentMouse == 5)
				mouseModel			= 0x1000040;
			else if(currentMouse == 4)
				mouseModel			= 0x1000037;
			else if(currentMouse == 6)
			{
				// SETPOINT_DIR_PROFILES already ends with a backslash, so this path contains a
				// doubled separator, which Windows path handling accepts.
				doc.Load(SETPOINT_DIR_PROFILES + "\\user.xml");
				xDevice				= (XmlElement)doc.SelectSingleNode("//Device[@Class=\"PointingDevice\"]");

				deviceModel			= xDevice.GetAttribute("Model");
				mouseModel			= int.Parse(deviceModel);
			}
			else
				mouseModel			= currentMouse;



			int i					= 0;
			int len					= 0;

			// The model in upper-case hex names both the folder and the file; for example model
			// 200 gives "C8", so the file is ...\PointingDevice\C8\C8.xml.
			string mouseModelHex = mouseModel.ToString("X");

			if(version >= SETPOINT_NEW_VERSION_APPDATA)
			{
				deviceXmlFile		= SETPOINT_DIR_APPDATA + "\\Devices\\PointingDevice\\" + mouseModelHex + "\\" + mouseModelHex + ".xml";
			}
			else
			{
				deviceXmlFile		= SETPOINT_DIR + "\\Devices\\PointingDevice\\" + mouseModelHex + "\\" + mouseModelHex + ".xml";
			}

			doc.Load(deviceXmlFile);
			// deviceModel keeps the decimal form, because every profile lookup matches the Model
			// attribute as a decimal string.
			deviceModel				= mouseModel.ToString();
			xDevice					= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

			// NUMBUTTONS sizes the image and parameter arrays here and bounds every per-button
			// loop in the class.
			NUMBUTTONS				= Int32.Parse(xDevice.Attributes["NumberOfButtons"].Value);

			mouseImages				= new Bitmap[NUMBUTTONS];

			nameValueCollection		= new NameValueCollection[NUMBUTTONS];
			nameValueCollectionLast = new NameValueCollection[NUMBUTTONS];

			// From here xDevice points at the first Bitmap element, and its Button children list
			// the per-button image paths.
			xDevice					= (XmlElement)xDevice.GetElementsByTagName("Bitmap")[0];
			xNodeList				= xDevice.GetElementsByTagName("Button");
			len						= xNodeList.Count;

			for(i = 0; i < len; i++)
			{
				xDevice				= (XmlElement)xNodeList[i];
				// Doubled backslashes in the Bmp attribute are collapsed before the path is joined
				// to the base directory.
				string s			= xDevice.GetAttribute("Bmp").Replace("\\\\", "\\");

				if(version >= SETPOINT_NEW_VERSION_APPDATA)
				{
					s				= SETPOINT_DIR_APPDATA + "\\" + s;
				}
				else
				{
					s				= SETPOINT_DIR + "\\" + s;
				}

				// A missing button image shows a message, asks the application to exit and ends
				// the construction here, before the Bitmap constructor runs on the missing path.
				if (!File.Exists(s))
				{
					MessageBox.Show("Expected mouse image cannot be found: " + s + "\nLogiGamer will not function properly without these files.\nPlease Runthe Logitech SetPoint auto-update to retreive these files or re-install Logitech SetPoint version 2.14 or later", "Cannot find Mouse Images", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					Application.Exit();
					return;
				}

				mouseImages[i]		= new Bitmap(s, true);

				// Only .bmp files get magenta (255,0,255) keyed out as transparent; other formats
				// keep their own alpha.
				if(s.IndexOf(".bmp") != -1)
				{
					mouseImages[i].MakeTransparent(Color.FromArgb(0xFF, 0, 0xFF));
				}
			}

			// The picture box is sized to the first image, and the per-button images swapped in
			// later by highlightButton are shown at that size.
			mousePictureBox.Width	= mouseImages[0].Width;
			mousePictureBox.Height	= mouseImages[0].Height;
			mousePictureBox.Image	= mouseImages[0];
			mousePictureBox.Refresh();
		}
		#endregion

		#region PopulateCombo
		/// <summary>
		/// Rebuilds profileList and appList from every profile file that contains this model's
		/// Device, then refreshes the icon maps.
		/// </summary>
		public override void PopulateCombo()
		{
			string profileName;
			string appName;

			int filesLen			= 0;
			int i					= 0;

			// Delete Last User File if possible
			File.Delete(SETPOINT_DIR_PROFILES + "Last_user.xml");

			// Every .xml in the folder is parsed, user.xml included, so the active profile also
			// shows in the list under its ProfileName.
			string [] files			= Directory.GetFiles(SETPOINT_DIR_PROFILES, "*.xml");
			filesLen				= files.Length;

			appList					= new NameValueCollection(filesLen);
			profileList				= new List<string>(filesLen);

			for(i = 0; i < filesLen; i++)
			{
				XmlDocument doc		= new XmlDocument();
				doc.XmlResolver		= null;
				doc.Load(files[i]);

				// this is a workaround BS!
				XmlElement xMouse	= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

				if(xMouse != null)
				{
					profileName		= xMouse.GetAttribute("ProfileName");
					// A profile with an empty ProfileName is listed under its file name; Load and
					// Save use the same fallback when matching.
					if(profileName == "")
						profileName	= Path.GetFileNameWithoutExtension(files[i]);

					profileList.Add(profileName);
					
					int	j			= 0;
					int len			= 0;

					XmlNodeList nodes  = xMouse.GetElementsByTagName("AssociatedApplication");
					len				= nodes.Count;

					for(j = 0; j < len; j++)
					{
						xMouse		= (XmlElement)nodes[j];
						appName		= xMouse.GetAttribute("Name");

						// NameValueCollection keeps several values under one key, so a profile
						// with three associated applications stores three values under its name.
						appList.Add(profileName, appName);
					}
				}
			}

			// Sort the profiles.
			profileList.Sort();

			IconsRefresh();
		}
		#endregion

		#region GetFileName
		/// <summary>
		/// Resolves a profile name to a file path, or returns null. The first pass matches the
		/// ProfileName attribute and the second pass matches the file name, both case-insensitively
		/// via ToUpper.
		/// </summary>
		public override string GetFileName(string profileName)
		{
			int filesLen			= 0;
			int i					= 0;

			string [] files			= Directory.GetFiles(SETPOINT_DIR_PROFILES, "*.xml");
			filesLen				= files.Length;

			for(i = 0; i < filesLen; i++)
			{
				XmlDocument doc		= new XmlDocument();
				doc.XmlResolver		= null;
				doc.Load(files[i]);

				// this is a workaround BS!
				XmlElement xMouse	= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

				if(xMouse != null)
				{
					string s		= xMouse.GetAttribute("ProfileName");

					// A ProfileName match in any file wins over a file-name match, so after Apply
					// a profile held in user.xml is found there rather than through a leftover
					// file of the same name.
					if(profileName.ToUpper() == s.ToUpper())
					{
						return files[i];
					}
				}
			}

			for(i = 0; i < filesLen; i++)
			{
				if(Path.GetFileNameWithoutExtension(files[i]).ToUpper() == profileName.ToUpper())
				{
					return files[i];
				}
			}

			return null;
		}
		#endregion

		#region IconsRefresh
		/// <summary>
		/// Clears and rebuilds iconFileList, iconList and iconIndexList from the IconFile and
		/// IconIndex attributes of every matching profile.
		/// </summary>
		public override void IconsRefresh()
		{
			int filesLen			= 0;
			int i					= 0;
			int iconIndex			= 0;

			string [] files			= Directory.GetFiles(SETPOINT_DIR_PROFILES, "*.xml");
			filesLen				= files.Length;

			iconFileList			= new NameValueCollection(filesLen);
			iconList				= new Hashtable(filesLen);
			iconIndexList			= new Hashtable(filesLen);

			for(i = 0; i < filesLen; i++)
			{
				string profileName, fileName, iconIndexString;

				XmlDocument doc		= new XmlDocument();
				doc.XmlResolver		= null;
				doc.Load(files[i]);

				// this is a workaround BS!
				XmlElement xMouse	= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

				if(xMouse != null)
				{
					// Uses the raw ProfileName attribute, without the file-name fallback that
					// PopulateCombo applies.
					profileName		= xMouse.GetAttribute("ProfileName");
					fileName		= xMouse.GetAttribute("IconFile");

					if(fileName != "")
					{
						iconIndexString		= xMouse.GetAttribute("IconIndex");

						if(iconIndexString != "")
						{
							// A missing IconIndex defaults to 0, the first icon in the file.
							iconIndex		= Int32.Parse(iconIndexString);
						}
						else
						{
							iconIndex		= 0;
						}

						// Profiles whose icon file no longer exists are left out of all three
						// maps, so they show no icon.
						if(fileName != null && File.Exists(fileName))
						{
							iconFileList.Add(profileName, fileName);
							this.IconSet(profileName, fileName, iconIndex);
						}
					}
				}
			}
		}
		#endregion
		#region IconSet
		/// <summary>
		/// Returns null and leaves the maps untouched when the file is missing. Otherwise it
		/// extracts the small icon at iconIndex and overwrites any earlier entry for the profile in
		/// all three maps.
		/// </summary>
		public override Icon IconSet(string profileName, string fileName, int iconIndex)
		{
			if(!File.Exists(fileName))
			{
				return null;
			}
			Icon ico				= ExtractIconUtil.GetSmallIcon(fileName, iconIndex);

			// The indexer replaces every value under the key, so the Add in IconsRefresh followed
			// by this line still leaves a single file name per profile.
			iconFileList[profileName]	= fileName;
			iconList[profileName]		= ico;
		   
			iconIndexList[profileName] = iconIndex;
			return ico;
		}
		#endregion
		#region GetDefault
		/// <summary>
		/// Returns the ProfileName of this model's Device in user.xml, or null when user.xml has no
		/// matching Device.
		/// </summary>
		public override string GetDefault()
		{
			XmlDocument doc;
			XmlElement xMouse;

			string profileName = null;

			doc				= new XmlDocument();
			doc.XmlResolver	= null;
			doc.Load(SETPOINT_DIR_PROFILES + "user.xml");

			// this is a workaround BS!
			xMouse			= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

			if(xMouse != null)
			{
				profileName = xMouse.GetAttribute("ProfileName");

				// An unnamed active profile is named ".Default" and saved back to user.xml, and
				// the list is rebuilt so the new name appears; LockDefaultProfile matches this
				// name.
				if(profileName == "")
				{
					xMouse.SetAttribute("ProfileName", ".Default");
					doc.Save(SETPOINT_DIR_PROFILES + "user.xml");

					profileName = ".Default";

					this.PopulateCombo();
				}
			}

			return profileName;
		}
		#endregion

		#region Paint
		/// <summary>
		/// Depends on CreateButtonHotSpots having filled lines and lines2; hidden labels, such as
		/// those missing from the device file, get no line.
		/// </summary>
		public override void Paint(PaintEventArgs e)
		{
			int len			= NUMBUTTONS;
			int numButtonsPerPage;

			// Kept at 0, so the label index equals the line index.
			numButtonsPerPage	= 0;
			for(int i = 0; i < len; i++)
			{
				if(btnLabels[i+numButtonsPerPage].Visible)
					mouseGfx.DrawLine(highlightPen, lines2[i], lines[i]);
			}
		}
		#endregion

		#region CreateButtonHotSpots
		/// <summary>
		/// Reloads the device XML, places the picture box and labels, builds the leader lines and
		/// the hit-test polygons, and tags each row of controls with its button index.
		/// </summary>
		public override void CreateButtonHotSpots(int offsetX)
		{
			XmlElement xMouse;
			XmlNodeList nodes;
			Point [] points;

			int i	= 0, j = 0;
			int len	= 0;

			// this is a workaround BS!

			int mouseModel	= System.Int32.Parse(deviceModel);
			string mouseModelHex = mouseModel.ToString("X");

			if (GetVersion() >= SETPOINT_NEW_VERSION_APPDATA)
			{
				deviceXmlFile		= SETPOINT_DIR_APPDATA + "\\Devices\\PointingDevice\\" + mouseModelHex + "\\" + mouseModelHex + ".xml";
			}
			else
			{
				deviceXmlFile		= SETPOINT_DIR + "\\Devices\\PointingDevice\\" + mouseModelHex + "\\" + mouseModelHex + ".xml";
			}

			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.Load(deviceXmlFile);

			// Despite its name, offsetX moves the picture box vertically relative to the first
			// combo label; horizontally it is set 10 px in from the form's right edge.
			mousePictureBox.Top		= comboLabels[0].Top + offsetX;
			mousePictureBox.Left	= parentForm.Width - mousePictureBox.Width - 10;

			lines					= new Point[NUMBUTTONS];
			lines2					= new Point[NUMBUTTONS];

			for(i = 0; i < NUMBUTTONS; i++)
			{
				// Device files number ButtonLabel elements from 1, while the arrays here are
				// 0-based, hence i+1.
				xMouse				= (XmlElement)doc.SelectSingleNode(".//ButtonLabel[@Number=\"" + (i+1).ToString() + "\"]");
				if(xMouse != null)
				{
					btnLabels[i].Location = new Point(Int32.Parse(xMouse.Attributes["X1"].Value), Int32.Parse(xMouse.Attributes["Y1"].Value));
					lines[i]		= new Point(Int32.Parse(xMouse.Attributes["X2"].Value), Int32.Parse(xMouse.Attributes["Y2"].Value));
				}
				else
				{
					// A button with no label entry gets a hidden label at (-1,-1), and its line
					// collapses to that same point.
					btnLabels[i].Location = new Point(-1,-1);
					lines[i]		= btnLabels[i].Location;
					btnLabels[i].Visible = false;
				}
			}

			btnPaths		= new GraphicsPath[NUMBUTTONS];

			for(i = 0; i < NUMBUTTONS; i++)
			{
				xMouse				= (XmlElement)doc.SelectSingleNode(".//HighlightArea[@Number=\"" + (i+1).ToString() + "\"]");
				if(xMouse != null)
				{
					nodes			= xMouse.GetElementsByTagName("Point");
					len				= nodes.Count;
					points			= new Point[len];

					for(j = 0; j < len; j++)
					{
						xMouse		= (XmlElement)nodes[j];
						points[j]	= new Point(Int32.Parse(xMouse.Attributes["X"].Value),
												Int32.Parse(xMouse.Attributes["Y"].Value)
												);
					}
					// Each HighlightArea becomes a closed polygon in image coordinates;
					// ButtonFromPoint tests against these.
					btnPaths[i]		= new GraphicsPath();
					btnPaths[i].AddPolygon(points);
				}
				else
				{
					btnPaths[i]		= null;
				}


			}

			for(i = 0; i < NUMBUTTONS; i++)
			{
				// Read before the shift below, so lines2 stays image-relative like lines, for
				// example label (40,60) gives a start point of (45,65).
				lines2[i]			= btnLabels[i].Location;
				lines2[i].Offset(5, 5);

				// The same index i is stored in the Tag of all five controls of a row, so the row
				// number can be read back from whichever control is used.
				btnLabels[i].Tag		= i;
				comboButtons[i].Tag		= i;
				comboLabels[i].Tag		= i;
				keystrokeButtons[i].Tag	= i;
				textBoxKeys[i].Tag		= i;
				btnLabels[i].Text		= (i + 1).ToString();

				// Label positions from the device file are relative to the image, so they are
				// moved by the picture box's top-left to land on the form.
				btnLabels[i].Top		= mousePictureBox.Top + btnLabels[i].Top;
				btnLabels[i].Left		= mousePictureBox.Left + btnLabels[i].Left;
			}
		}
		#endregion

		#region Load
		/// <summary>
		/// Returns false when no profile file matches; otherwise it fills the post-apply list and
		/// every button's UI state and handler parameters, then clears isDirty.
		/// </summary>
		public override bool Load(string profileName)
		{
			File.Delete(SETPOINT_DIR_PROFILES + "Last_user.xml");

			//
			// combo uses Name. link uses File-path.			
			int filesLen			= 0;
			int len					= 0;
			int i					= 0;

			string [] files			= Directory.GetFiles(SETPOINT_DIR_PROFILES, "*.xml");
			filesLen				= files.Length;

			string fileName;
			string reqProfileName;
			for(i = 0; i < filesLen; i++)
			{
				XmlDocument doc2	= new XmlDocument();
				doc2.XmlResolver	= null;
				doc2.Load(files[i]);

				// this is a workaround BS!
				XmlElement xMouse2	= (XmlElement)doc2.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

				if(xMouse2 != null)
				{
					reqProfileName	= xMouse2.GetAttribute("ProfileName");
					if(reqProfileName == "")
						reqProfileName	= Path.GetFileNameWithoutExtension(files[i]);

					if(reqProfileName.ToUpper() == profileName.ToUpper())
						break;
				}
			}
			// The loop only stops early on a match, so i reaching filesLen means nothing matched.
			if(i >= filesLen)
				return false;


			int j					= 0;

			XmlDocument doc			= new XmlDocument();
			XmlElement xMouse		= null;
			XmlElement xElem;
			string handlerSetName;

			fileName = files[i];

			doc				= new XmlDocument();
			doc.XmlResolver	= null;
			doc.Load(fileName);

			// this is a workaround BS!
			xMouse			= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");
			XmlElement xDevice	= xMouse;

			XmlNodeList nodes  = xMouse.GetElementsByTagName("PostApplyApplication");
			len				= nodes.Count;

			if (len > 0)
			{
				// Maps each post-apply program's Name to its Path; Apply starts them by path and
				// Save writes them back.
				postApplyAppList	= new NameValueCollection(len);

				for(j = 0; j < len; j++)
				{
					xElem				= (XmlElement)nodes[j];
					postApplyAppList.Add(xElem.GetAttribute("Name"), xElem.GetAttribute("Path"));
				}
			}
			else
			{
				postApplyAppList	= new NameValueCollection(0);
			}


			for(j = 0; j < NUMBUTTONS; j++)
			{
				xMouse			=(XmlElement)xDevice.SelectSingleNode(".//Button[@Name=\"" + (j + 1).ToString() + "\"]");
				// Each row is first reset to no keystroke, hidden edit controls and a 224 px
				// combo; the branches below widen the row again only for handlers that need it.
				keystrokes[j].None();
				keystrokeButtons[j].Visible = false;
				textBoxKeys[j].Visible	= false;
				comboButtons[j].SetBounds(0, 0, 224, 0, BoundsSpecified.Width);

				try
				{
					// Any missing element or unparsable number in this block throws, and the catch
					// reports it for this button only; the loop then goes on with the next button.
					xElem			= (XmlElement)xMouse.GetElementsByTagName("TriggerState")[0];
					handlerSetName	= xElem.GetAttribute("HandlerSet");

					xMouse			= (XmlElement)xMouse.GetElementsByTagName("Trigger")[0];
					xMouse			= (XmlElement)xMouse.GetElementsByTagName("Param")[0];

					string s		= xMouse.GetAttribute("RepeatDelay");

					if(s != "")
					{
						keystrokes[j].RepeatDelay = UInt32.Parse(s);
					}

					s				= xMouse.GetAttribute("FirstRepeatDelay");

					if(s != "")
					{
						keystrokes[j].FirstRepeatDelay = UInt32.Parse(s);
					}

					// Counts the Param elements under TriggerState; with exactly one Param, the
					// first and last below are the same element.
					int numberOfMiddleParameters = xElem.GetElementsByTagName("Param").Count;

					if(numberOfMiddleParameters > 0)
						xMouse		= (XmlElement)xElem.GetElementsByTagName("Param")[0];
					else
						xMouse		= null;

					if(numberOfMiddleParameters > 0)
						xElem		= (XmlElement)xElem.GetElementsByTagName("Param")[numberOfMiddleParameters - 1];
					else
						xElem		= null;

					if(handlerSetName == "KeystrokeAssignment")
					{
						textBoxKeys[j].Text								= xMouse.GetAttribute("DisplayName");
						keystrokes[j].VirtualKey						= (Keys)Int32.Parse(xMouse.GetAttribute("VirtualKey"));
						keystrokes[j].Modifier							= UInt32.Parse(xMouse.GetAttribute("Modifier"));
						// Reverses Save's encoding (value << 16) + 1; for example a stored LParam
						// of 1966081 becomes (1966081 - 1) >> 16 = 30.
						keystrokes[j].LParam							= (UInt32.Parse(xMouse.GetAttribute("LParam")) - 0x00000001) >> 16;

						keystrokeButtons[j].Visible						= true;
						textBoxKeys[j].Visible							= true;

						comboButtons[j].SetBounds(0, 0, 48, 0, BoundsSpecified.Width);
					}
					else if(handlerSetName == "LaunchProgram")
					{
						textBoxKeys[j].Text								= xMouse.GetAttribute("FileName");
						keystrokes[j].Text								= xMouse.GetAttribute("Parameters");
						keystrokes[j].OSDText							= xMouse.GetAttribute("Name");
						keystrokes[j].VirtualKey						= Keys.None;
						keystrokes[j].Modifier							= 0x00000000;
						keystrokes[j].LParam							= 0x00000000;

						keystrokeButtons[j].Visible						= true;
						textBoxKeys[j].Visible							= true;

						comboButtons[j].SetBounds(0, 0, 48, 0, BoundsSpecified.Width);

						keystrokeButtons[j].Image						= null;
						keystrokeButtons[j].Text						= "...";

						keystrokeButtons[j].Visible						= true;
					}
					else if(xMouse != null)
					{
						// Handlers other than keystroke and launch keep their first Param's
						// attributes verbatim, so Save can write them back unchanged or edited.
						nameValueCollection[j]						= new NameValueCollection(xMouse.Attributes.Count);

						// i is reused as the attribute index here; the matched file's path was
						// already copied into fileName.
						for(i = 0; i < xMouse.Attributes.Count; i++)
						{
							nameValueCollection[j].Add(xMouse.Attributes[i].Name, xMouse.Attributes[i].Value);
						}
						keystrokeButtons[j].Visible					= true;

						comboButtons[j].SetBounds(0, 0, comboButtons[j].Width - 28, 0, BoundsSpecified.Width);

						keystrokeButtons[j].Image						= null;
						keystrokeButtons[j].Text						= "{ }";

						keystrokeButtons[j].Visible						= true;

						// Last Parameter
						if(xElem != null)
						{
							nameValueCollectionLast[j]					= new NameValueCollection(xElem.Attributes.Count);
							for(i = 0; i < xElem.Attributes.Count; i++)
							{
								nameValueCollectionLast[j].Add(xElem.Attributes[i].Name, xElem.Attributes[i].Value);
							}
						}
						else
						{
							nameValueCollectionLast[j]					= null;
						}
					}
					else if(xMouse == null)
					{
						nameValueCollection[j]						= new NameValueCollection();
						nameValueCollectionLast[j]					= null;
					}
					// Selecting the handler name shows it in the combo; a name missing from the
					// combo's items leaves the selection as it was.
					comboButtons[j].SelectedItem = handlerSetName;
				}
				catch (System.Exception e)
				{
					MessageBox.Show("Please make sure that the file \"" + fileName + "\" has not been improperly modified\nand that All <Button> XML Tags have valid \"Name\" and \"Number\" attributes; no blank values\n\n" + e.Message, "Error while reading XML Profile/value for button name" + (j+1).ToString(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}

			StatusBar		= StatusBar + "\r\n Profile \"" + profileName + "\" Loaded";

			isDirty	= false;
			doc = null;


			return true;
		}
		#endregion

		#region highlightButton
		/// <summary>
		/// Shows the image for button i when one was loaded and marks its label with the system
		/// highlight colours; it does not clear an earlier highlight.
		/// </summary>
		public override void highlightButton(int i)
		{
			if(mouseImages[i] != null)
			{
				mousePictureBox.Image = mouseImages[i];
				mousePictureBox.Refresh();
			}
			btnLabels[i].BackColor	= System.Drawing.SystemColors.Highlight;
			btnLabels[i].ForeColor	= System.Drawing.SystemColors.HighlightText;
		}
		#endregion

		#region InitButtonCombos
		/// <summary>
		/// Fills every button combo with KeystrokeAssignment first, then each HandlerSet name from
		/// default.xml in document order, skipping KeystrokeAssignment so it appears only once.
		/// </summary>
		public override void InitButtonCombos()
		{
			XmlDocument doc			= new XmlDocument();
			doc.XmlResolver			= null;
			XmlElement xDefault;
			
			int i, j;
			int filesLen;

			for(j = 0; j < NUMBUTTONS; j++)
			{
				comboButtons[j].Items.Add("KeystrokeAssignment");
			}

			// default.xml is read from the install directory on every SetPoint version, unlike the
			// device files.
			doc.Load(SETPOINT_DIR + "\\default.xml");
			xHandlerSets			= doc.GetElementsByTagName("HandlerSet");
			filesLen				= xHandlerSets.Count;

			for(j = 0; j < NUMBUTTONS; j++)
			{
				// BeginUpdate/EndUpdate stop each combo from redrawing while its items are added.
				comboButtons[j].BeginUpdate();
			}

			for(i = 0; i < filesLen; i++)
			{
				xDefault			= (XmlElement)xHandlerSets.Item(i);

				for(j = 0; j < NUMBUTTONS; j++)
				{
					string s = xDefault.GetAttribute("Name");

					if(s != "KeystrokeAssignment")
					{
						comboButtons[j].Items.Add(s);
					}
				}
			}

			for(j = 0; j < NUMBUTTONS; j++)
			{
				comboButtons[j].EndUpdate();
			}

		}
		#endregion

		#region Copy
		/// <summary>
		/// Copies a profile file to &lt;newProfile&gt;.xml in the same folder with ProfileName set
		/// to the new name; it returns quietly if the source is not found.
		/// </summary>
		public override void Copy(string profile, string newProfile)
		{
			string fileName	= GetFileName(profile);

			if(fileName == null)
			{
				return;
			}

			string nfile	= Path.GetDirectoryName(fileName) + @"\" + newProfile + ".xml";
			XmlDocument doc;
			XmlElement xMouse;

			doc				= new XmlDocument();
			doc.XmlResolver	= null;
			doc.Load(fileName);

			// this is a workaround BS!
			xMouse			= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");

			xMouse.SetAttribute("ProfileName", newProfile);
			
			// XmlDocument.Save overwrites an existing file of that name.
			doc.Save(nfile);

			PopulateCombo();

			StatusBar		= StatusBar + "\r\nProfile \"" + profile + "\" has copied to \"" + newProfile + "\"";
		}
		#endregion

		#region Delete
		/// <summary>
		/// Removes the profile's file; the combo lists are not rebuilt here.
		/// </summary>
		public override void Delete(string profileName)
		{
			string fileName	= GetFileName(profileName);

			if(fileName == null)
			{
				return;
			}

			File.Delete(fileName);

			StatusBar		= StatusBar + "\r\nProfile \"" + profileName + "\" Deleted";
		}
		#endregion

		#region DriverStop
		/// <summary>
		/// Runs the driver with "-x"; Close only releases the process handle and does not wait for
		/// the driver to exit.
		/// </summary>
		void DriverStop(Control ctrl)
		{
			Process p = Process.Start(SETPOINT_DIR + "\\" + SETPOINT_DRIVER + ".exe", "-x");
			p.Close();
		}
		#endregion
		#region DriverStart
		void DriverStart(Control ctrl)
		{
			Process p = Process.Start(SETPOINT_DIR + "\\" + SETPOINT_DRIVER + ".exe");
			p.Close();
		}
		#endregion
		#region RestartDriver
		/// <summary>
		/// Stops the driver, waits lglSleepTime, starts it again and reports the elapsed time. For
		/// example a 130 ms run with the default 100 ms pause reports "130 ms incl.100 ms pause".
		/// </summary>
		public override void RestartDriver(Control ctrl, bool beep, string soundFile)
		{
			int timeStart		= Environment.TickCount;
			
			if(ctrl != null)
			{
				ctrl.Text		+= "\r\nRestarting Driver...";
			}

			DriverStop(ctrl);
			Thread.Sleep(lglSleepTime);

			DriverStart(ctrl);

			if(ctrl != null)
			{
				ctrl.Text  += "\r\nDriver '" + SETPOINT_DRIVER + ".exe' Restarted (" + (Environment.TickCount - timeStart) + " ms incl." + lglSleepTime + " ms pause)";
			}

			if(beep)
			{
				// An empty sound file name falls back to the system beep.
				if(soundFile != "")
				{
					MouseLogitech.PlaySound(soundFile);
				}
				else
				{
					SystemSounds.Beep.Play();
				}
			}
		}
		#endregion

		#region Apply
		/// <summary>
		/// Optionally saves, then makes profileName the active profile by swapping files with
		/// user.xml, restarts the driver and starts the post-apply programs.
		/// </summary>
		public override void Apply(string profileName, bool bSave, bool bDriverBeep, string soundFile)
		{
			// The path is resolved before Save runs; Save can prompt for a name for an unnamed
			// profile, but this path does not change. The local named File hides System.IO.File,
			// which is why the calls below use the full name.
			String	File		= GetFileName(profileName);
			String Default		= GetDefault();
			
			if (bSave)
			{
				Save(profileName);
				Trace.WriteLine("\nApply: SAVING");
				isDirty = false;
			} 
			else 
			{
				Trace.WriteLine("\nApply: NOT Saving");
			}

			// For example, if user.xml holds "Work" and "Game" is applied from Game.xml, user.xml
			// is copied to Work.xml, Game.xml is copied over user.xml and Game.xml is deleted, so
			// "Game" then lives only in user.xml.
			if(Default != profileName)
			{
				Trace.WriteLine("Apply: Copying user.xml to " + Default + ".xml");
				System.IO.File.Copy(SETPOINT_DIR_PROFILES + "user.xml", SETPOINT_DIR_PROFILES + Default + ".xml", true);	

				Trace.WriteLine("Apply: Copying " + Path.GetFileName(File) + " to user.xml");
				System.IO.File.Copy(File, SETPOINT_DIR_PROFILES + "user.xml", true);		

				Trace.WriteLine("Apply: Deleting " + Path.GetFileName(File));
				System.IO.File.Delete(File);
			}
			else
			{
				Trace.WriteLine("Apply: Current profile is already default");
			}

			Trace.WriteLine("Apply: Restarting Driver");
			RestartDriver(statusBar, bDriverBeep, soundFile);

			StatusBar=StatusBar
				+ "\r\nProfile \"" + profileName + "\" Applied.";

			// Start Post Apply Applications
			for (int len = 0; len < postApplyAppList.Count; len++)
			{
				Process p = Process.Start(postApplyAppList[len]);
				StatusBar=StatusBar	+ "\r\nPost Apply Application: \"" + postApplyAppList.Keys[len] + "\" started.";
			}

		}
		#endregion

		#region GetHandlerByName
		/// <summary>
		/// Linear search of xHandlerSets by Name; returns null when no handler set has that name.
		/// </summary>
		XmlElement GetHandlerSetElement(String handlerSetName)
		{
			XmlElement xHandler;

			int j = 0;
			int nLen = xHandlerSets.Count;

			for (j = 0; j < nLen; j++) 
			{
				xHandler = (XmlElement)xHandlerSets[j];
		
				if (xHandler.GetAttribute("Name") == handlerSetName)
				{
					return xHandler;
				}
			}

			return null;
		}
		#endregion

		#region UpdateButton
		/// <summary>
		/// Resets button i's parameter collections from the default.xml template for the handler
		/// currently selected in its combo.
		/// </summary>
		public override void UpdateButton(int i)
		{
			int k				= 0;
			String profileName	= comboButtons[i].SelectedItem.ToString();

			XmlElement xLast = null;
			XmlElement xParam = null;

			XmlElement xHandler = GetHandlerSetElement(profileName);

			// When the selected name has no template, only the first-Param collection is cleared
			// and nameValueCollectionLast[i] keeps its previous value.
			if (xHandler == null)
			{
				nameValueCollection[i] = new NameValueCollection(0);
				return;
			}
						
			int numberOfMiddleParameters = xHandler.GetElementsByTagName("Param").Count;

			if(numberOfMiddleParameters > 0)
			{
				xParam = (XmlElement)xHandler.GetElementsByTagName("Param")[0];

				// Unlike Load, a single Param leaves no separate last-Param collection here (null
				// below), matching Save, which writes the last Param only when there are two or
				// more.
				if (numberOfMiddleParameters > 1)
				{
					xLast = (XmlElement)xHandler.GetElementsByTagName("Param")[numberOfMiddleParameters - 1];
				}
			} 
			else
			{
				nameValueCollection[i] = new NameValueCollection(0);
				nameValueCollectionLast[i] = new NameValueCollection(0);
				return;
			}

			nameValueCollection[i]						= new NameValueCollection(xParam.Attributes.Count);

			for(k = 0; k < xParam.Attributes.Count; k++)
			{
				nameValueCollection[i].Add(xParam.Attributes[k].Name, xParam.Attributes[k].Value);
			}

			if(xLast != null)
			{
				nameValueCollectionLast[i]					= new NameValueCollection(xLast.Attributes.Count);

				for(k = 0; k < xLast.Attributes.Count; k++)
				{
					nameValueCollectionLast[i].Add(xLast.Attributes[k].Name, xLast.Attributes[k].Value);
				}
			}
			else
			{
				nameValueCollectionLast[i] = null;
			}

		}
		#endregion
		#region Save

		/// <summary>
		/// Writes the UI state of every button back into the profile's file, together with name,
		/// icon, associated applications and post-apply programs, then clears isDirty.
		/// </summary>
		public override bool Save(string profileName)
		{
			// Delete Last User File if possible
			File.Delete(SETPOINT_DIR_PROFILES + "Last_user.xml");

			StatusBar				+= "\r\nSaving Profile...";
			string fileName			= this.GetFileName(profileName);
			
			int j					= 0;
			int len					= 0;
			int buttonNum			= 0;
			
			XmlElement xHandler, xMouse, xMiddleType, xLast;

			XmlNode	xNode;
			XmlDocument doc			= new XmlDocument();
			doc.XmlResolver			= null;
			doc.Load(fileName);
			
			// BS workaround
			xMouse					= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");
			XmlElement xMouseFactory= xMouse;

			// An unnamed profile gets the name typed into the dialog; an empty entry is written as
			// an empty name.
			if(xMouse.GetAttribute("ProfileName") == "")
			{
				InputBoxForm ibf	= new InputBoxForm("Enter a name for this profile", "This profile is not named\nEnter a name for this profile", "");
				ibf.ShowDialog();
				xMouse.SetAttribute("ProfileName", ibf.Value);
			}

			// The stored icon index is cast straight to int, so an index of 0 is filled in first
			// when only the file name is known.
			if (iconFileList[profileName] != null)
			{
				if(iconIndexList[profileName] == null)
				{
					iconIndexList[profileName] = 0;
				}
				xMouse.SetAttribute("IconFile", (string)iconFileList[profileName]);
				xMouse.SetAttribute("IconIndex", ((int)iconIndexList[profileName]).ToString());
			}


			// The AssociatedApplications and PostApplyApplications elements are removed and
			// rebuilt from appList and postApplyAppList; both are prepended, so
			// PostApplyApplications ends up first.
			xNode					= (XmlNode)xMouse.GetElementsByTagName("AssociatedApplications")[0];
			if(xNode != null)
			{
				xMouse.RemoveChild(xNode);
			}
			if(appList.GetValues(profileName) != null)
			{
				xHandler			= doc.CreateElement("AssociatedApplications");					
				xNode				= xMouse.PrependChild(xHandler);
				foreach(string s in appList.GetValues(profileName))
				{
					xHandler		= doc.CreateElement("AssociatedApplication");					
					xHandler.SetAttribute("Name", s);
					xNode.AppendChild(xHandler);
				}
			}

			xNode					= (XmlNode)xMouse.GetElementsByTagName("PostApplyApplications")[0];
			if(xNode != null)
			{
				xMouse.RemoveChild(xNode);
			}
			if(postApplyAppList != null && postApplyAppList.Count > 0)
			{
				xHandler			= doc.CreateElement("PostApplyApplications");					
				xNode				= xMouse.PrependChild(xHandler);
				
				for (len = 0; len < postApplyAppList.Count; len++)
				{
					string s		= postApplyAppList[len];

					xHandler		= doc.CreateElement("PostApplyApplication");					
					xHandler.SetAttribute("Name", postApplyAppList.Keys[len]);
					xHandler.SetAttribute("Path", s);
					xNode.AppendChild(xHandler);
				}
			}

			for(j = 0; j < NUMBUTTONS; j++)
			{
				// Every combo must have a selection whose name exists in default.xml, otherwise
				// the handler lookup yields nothing to copy.
				xHandler	= GetHandlerSetElement(comboButtons[j].SelectedItem.ToString());

				xMouse		= (XmlElement)xMouseFactory.SelectSingleNode(".//Button[@Name=\"" + (j + 1).ToString() + "\"]");

				// Buttons are found by their Name attribute, but the repeat-delay Param is found
				// through the Button's Number attribute, which may differ.
				buttonNum	= int.Parse(xMouse.GetAttribute("Number"));

				xMiddleType = (XmlElement)xMouse.SelectSingleNode(".//Param[@Button=\"" + buttonNum.ToString() + "\"]");

				xMouse		= (XmlElement)xMouse.GetElementsByTagName("TriggerState")[0];

				xMouse.SetAttribute("Name", "ButtonDownUp");
				xMouse.SetAttribute("HandlerSet", xHandler.GetAttribute("Name"));
				((XmlElement)xMouse.FirstChild).SetAttribute("Class", ((XmlElement)xHandler.FirstChild).GetAttribute("Class"));					
				// The TriggerState's content becomes a copy of the template from default.xml,
				// discarding old parameters; the first and last Params are then refilled from the
				// UI state below.
				xMouse.InnerXml = xHandler.InnerXml;

				xMiddleType.SetAttribute("RepeatDelay", ((int)(keystrokes[j].RepeatDelay)).ToString());
				xMiddleType.SetAttribute("FirstRepeatDelay", ((int)(keystrokes[j].FirstRepeatDelay)).ToString());
				xLast	= xMouse;

				int numberOfMiddleParameters = xMouse.GetElementsByTagName("Param").Count;
				
				if(numberOfMiddleParameters > 0)
					xMouse	= (XmlElement)xMouse.GetElementsByTagName("Param")[0];
				else
					xMouse = null;

				if(numberOfMiddleParameters > 1)
					xLast	= (XmlElement)xLast.GetElementsByTagName("Param")[numberOfMiddleParameters - 1];
				else
					xLast	= null;

				if(comboButtons[j].SelectedItem.ToString()=="KeystrokeAssignment")
				{
					xMouse.SetAttribute("DisplayName", textBoxKeys[j].Text);
					xMouse.SetAttribute("VirtualKey", ((int)keystrokes[j].VirtualKey).ToString());
					xMouse.SetAttribute("Modifier", ((int)keystrokes[j].Modifier).ToString());
					// Reverses the decoding in Load, for example an LParam of 30 is stored as (30
					// << 16) + 1 = 1966081.
					xMouse.SetAttribute("LParam", ((((int)keystrokes[j].LParam) << 16)+1).ToString());
				}
				else if(comboButtons[j].SelectedItem.ToString() == "LaunchProgram")
				{
					// The launch Param is rebuilt with exactly three attributes, dropping any
					// others the template carried.
					xMouse.Attributes.RemoveAll();

					xMouse.SetAttribute("FileName", textBoxKeys[j].Text);
					xMouse.SetAttribute("Parameters", keystrokes[j].Text);
					xMouse.SetAttribute("Name", keystrokes[j].OSDText);
				}
				else if(xMouse != null)
				{
					foreach(string s in nameValueCollection[j].AllKeys)
					{
						xMouse.SetAttribute(s, nameValueCollection[j][s]);
					}
				
					if(xLast != null && nameValueCollectionLast[j] != null)
					{
						foreach(string s in nameValueCollectionLast[j].AllKeys)
						{
							xLast.SetAttribute(s, nameValueCollectionLast[j][s]);
						}
					}
				}
			}

			// Saves over the file that GetFileName resolved at the start.
			doc.Save(fileName);

			StatusBar				+= "Profile Saved!";

			isDirty=false;

			return true;
		}
		#endregion
		#region LockPrimaryButtons
		/// <summary>
		/// This method either locks/unlocks the two 
		/// </summary>
		/// <param name="bPrimaryButtonsLock">pass true to lock the primary buttons, otherwise pass false</param>
		public override void LockPrimaryButtons(bool bPrimaryButtonsLock)
		{
			// Indices 0 and 1 are the first two rows of button controls.
			bool enableButtons = !bPrimaryButtonsLock; // so the result of this comparison will enable or disable combobox based on bPrimaryButtonsLock

			comboButtons[0].Enabled	= enableButtons;
			keystrokeButtons[0].Enabled	= enableButtons;
			textBoxKeys[0].Enabled = enableButtons;

			comboButtons[1].Enabled	= enableButtons;
			keystrokeButtons[1].Enabled	= enableButtons;
			textBoxKeys[1].Enabled = enableButtons;
		}
		#endregion

		#region LockDefaultProfile
		/// <summary>
		/// This method either locks/unlocks the save/apply buttons for the default profile
		/// </summary>
		/// <param name="bDefaultLock">pass true to lock the default profile, otherwise pass false</param>
		/// <param name="ProfileName">pass the name of the profile curently loaded in LogiGamer</param>
		public override void LockDefaultProfile(bool bDefaultLock, string ProfileName)
		{
			bool enableButtons = !bDefaultLock; // so the result of this comparison will enable or disable buttons based on bDefaultLock
			// Only the name ".Default", which GetDefault assigns to an unnamed active profile, is
			// compared, ignoring case; any other profile always gets its controls enabled.
			if (ProfileName.ToUpper()!=".DEFAULT")
			{
				enableButtons=true; // the profile isn't default so always unlock the buttons
			}

			for(int i=0;i<NUMBUTTONS;i++)
			{
				comboButtons[i].Enabled					= enableButtons;
				keystrokeButtons[i].Enabled				= enableButtons;
				textBoxKeys[i].Enabled					= enableButtons;
			}
		}
		#endregion

		#region ButtonFromPoint
		/// <summary>
		/// Returns the lowest-indexed button whose highlight polygon contains the point, or -1. The
		/// point must be in the same image coordinates as the polygon points from the device file.
		/// </summary>
		public override int ButtonFromPoint(int x, int y)
		{
			int i			= 0;
			int len			= NUMBUTTONS;

			for(i = 0; i < len; i++)
			{
				if(btnPaths[i] != null)
				{
					if(btnPaths[i].IsVisible(x, y))
					{
						return i;
					}
				}
			}
			return -1;
		}
		#endregion

		#region New
		/// <summary>
		/// Creates &lt;profileName&gt;.xml from the embedded template resource; the template must
		/// contain a Device with this model number, and an existing file of that name is
		/// overwritten.
		/// </summary>
		public override void New(string profileName)
		{
			XmlDocument doc			= new XmlDocument();
			doc.XmlResolver			= null;

			doc.Load(Assembly.GetExecutingAssembly().GetManifestResourceStream("LogiGamer.MX1000.xml"));

			// BS workaround
			XmlElement xMouse		= (XmlElement)doc.SelectSingleNode("//Device[@Model=\"" + deviceModel + "\"]");
			xMouse.SetAttribute("ProfileName", profileName);
			doc.Save(SETPOINT_DIR_PROFILES + profileName + ".xml");

			PopulateCombo();
			StatusBar				= StatusBar + "\r\nNew Profile \"" + profileName + "\" created";
		}
		#endregion

		#region ExportAll
		public override void ExportAll(string shortcutPath)
		{
			// Opens the profile folder with the shell's default handler, typically Explorer.
			Process.Start(SETPOINT_DIR_PROFILES);
		}
		#endregion


		#region GetVersion()
		/// <summary>
		/// Reads the SetPoint version as a float, or returns 0 when the registry key is absent,
		/// which makes the constructor choose "KEM".
		/// </summary>
		public static float GetVersion()
		{
			RegistryKey reg	= Registry.LocalMachine.OpenSubKey(SETPOINT_REGKEY);

			if(reg == null)
			{
				return 0.0F;
			}

			string s				= (string)reg.GetValue("Version");

			// Strings with more than one dot lose only the last one, for example "3.30.12" becomes
			// "3.3012", which parses to 3.3012 and passes the 3.3 check.
			if(s.LastIndexOf(".") != s.IndexOf("."))
			{
				s								= s.Remove(s.LastIndexOf("."), 1);
			}
			reg.Close();

			// en-US parsing keeps "." as the decimal separator whatever the user's locale is.
			return Single.Parse(s, CultureInfo.CreateSpecificCulture("en-US"));
		}
		#endregion
		#endregion
	}
}
