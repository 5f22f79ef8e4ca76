namespace LogiGamer
{
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
	public partial class LogiGamerForm : System.Windows.Forms.Form
	{
		//menu event handlers
		private void menuFilePageSetup_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Change the printing options.";
		}

		// create button regions hot-spots
		public void createButtonHotSpots()
		{

			// btnLabels is rebuilt on every call, so each slot must be filled before the Tag loops
			// below run; every loop walks all NUMBUTTONS entries.
			btnLabels = new Label[NUMBUTTONS];
			// 2D array for 4 points per button area
			// need to call Graphics.DrawPolygon for to make visible

			if(currentMouse != 2)  // not the six button layout
			{
				btnLabels[0] = labelBtn1;
				btnLabels[1] = labelBtn2;
				btnLabels[2] = labelBtn3;
				btnLabels[3] = labelBtn4;
				btnLabels[4] = labelBtn5;
				btnLabels[5] = labelBtn6;
				btnLabels[6] = labelBtn7;
				btnLabels[7] = labelBtn8;

				for(int i=0; i<NUMBUTTONS; i++)
				{
					btnLabels[i].Tag = i;
					comboButtons[i].Tag = i;
					comboLabels[i].Tag = i;
					keystrokeButtons[i].Tag = i;
					textBoxKeys[i].Tag = i;
				}

				// For the three button optical mouse the labels are reordered, and each label's
				// Tag and Text are reset to its new slot, so Tag 1 now sits on labelBtn5 and shows
				// "2".
				if(currentMouse == (int)MouseTypes.MX510) // 3 button case - LABEL REORDERING
				{
					btnLabels[0] = labelBtn1;
					btnLabels[1] = labelBtn5;
					btnLabels[2] = labelBtn6;
					btnLabels[3] = labelBtn3;
					btnLabels[4] = labelBtn2;
					btnLabels[5] = labelBtn8;
					btnLabels[6] = labelBtn4;
					btnLabels[7] = labelBtn7;
					for(int i=0; i<NUMBUTTONS; i++)
					{
						btnLabels[i].Tag = i;
						btnLabels[i].Text = (i+1).ToString();
					}
				}

				// The coordinates are in mousePictureBox client space, the same space as the
				// MouseMove X and Y passed to buttonGetFromPoint.
				Point[] btn1 = 
				new Point[]
						{
							new Point(55, 7), new Point(72, 48), new Point(55, 56), 
							new Point(45, 35), new Point(45, 17)
						};
				Point[] btn2 = 
				new Point[]
						{
							new Point(35, 50), new Point(48, 44), new Point(54, 57), new Point(40, 65)
						};
				Point[] btn3 = 
				new Point[]
						{
							new Point(39, 68), new Point(55, 60), new Point(63, 80), new Point(46, 87)
						};
				Point[] btn4 = 
				new Point[] { new Point(71, 18), new Point(61, 22), new Point(56, 11),  new Point(67, 8) };
				Point[] btn5 = 
				new Point[]
						{
							new Point(64,5), new Point(83,17), new Point(92,39), new Point(82,43), new Point(75,24)
						};
				Point[] btn6 = 
				new Point[] { new Point(63, 25), new Point(74, 21), new Point(81, 37), new Point(68, 38) };
				Point[] btn7 = 
				new Point[] { new Point(70, 41), new Point(80, 38), new Point(82, 49), new Point(73, 51) };
				Point[] btn8 = 
				new Point[] { new Point(73, 52), new Point(83, 49), new Point(84, 59), new Point(77, 62) };
				
				// The path order must match the label order above: a hit on btnPaths[i] highlights
				// btnLabels[i] and opens comboButtons[i], so reordering one without the other
				// points clicks at the wrong button.
				if(currentMouse != (int)MouseTypes.MX510)  // not Logitech 3 button
				{
					btnPaths = new GraphicsPath[NUMBUTTONS];
					btnPaths[0] = new GraphicsPath();
					btnPaths[0].AddPolygon(btn1);
					btnPaths[1] = new GraphicsPath();
					btnPaths[1].AddPolygon(btn2);
					btnPaths[2] = new GraphicsPath();
					btnPaths[2].AddPolygon(btn3);
					btnPaths[3] = new GraphicsPath();
					btnPaths[3].AddPolygon(btn4);
					btnPaths[4] = new GraphicsPath();
					btnPaths[4].AddPolygon(btn5);
					btnPaths[5] = new GraphicsPath();
					btnPaths[5].AddPolygon(btn6);
					btnPaths[6] = new GraphicsPath();
					btnPaths[6].AddPolygon(btn7);
					btnPaths[7] = new GraphicsPath();
					btnPaths[7].AddPolygon(btn8);
				}
				else // 3 button case - PATH REORDERING SAME AS LABEL ORDERING FOR THE 3 BUTTON OPTICAL CASE
				{
					// Slot order here is btn1, btn5, btn6, btn3, btn2, btn8, btn4, btn7, the same
					// sequence as the label reordering for this mouse.
					btnPaths = new GraphicsPath[NUMBUTTONS];
					btnPaths[0] = new GraphicsPath();
					btnPaths[0].AddPolygon(btn1);
					btnPaths[1] = new GraphicsPath();
					btnPaths[1].AddPolygon(btn5);
					btnPaths[2] = new GraphicsPath();
					btnPaths[2].AddPolygon(btn6);
					btnPaths[3] = new GraphicsPath();
					btnPaths[3].AddPolygon(btn3);
					btnPaths[4] = new GraphicsPath();
					btnPaths[4].AddPolygon(btn2);
					btnPaths[5] = new GraphicsPath();
					btnPaths[5].AddPolygon(btn8);
					btnPaths[6] = new GraphicsPath();
					btnPaths[6].AddPolygon(btn4);
					btnPaths[7] = new GraphicsPath();
					btnPaths[7].AddPolygon(btn7);
				}
			}
			else // six button layout - labels moved around the picture, last two hidden
			{
				// Offsets are taken from the picture box location, so the labels follow the
				// picture if it moves on the form.
				labelBtn1.Location = new Point(mousePictureBox.Location.X + 5, mousePictureBox.Location.Y + 3);
				labelBtn2.Location = new Point(mousePictureBox.Location.X + 110, mousePictureBox.Location.Y + 3);
				labelBtn3.Location = new Point(mousePictureBox.Location.X + 110, mousePictureBox.Location.Y + 23);
				labelBtn4.Location = new Point(mousePictureBox.Location.X + 5, mousePictureBox.Location.Y + 59);
				labelBtn5.Location = new Point(mousePictureBox.Location.X + 110, mousePictureBox.Location.Y + 47);
				labelBtn6.Location = new Point(mousePictureBox.Location.X + 110, mousePictureBox.Location.Y + 65);

				btnLabels[0] = labelBtn1;
				btnLabels[1] = labelBtn2;
				btnLabels[2] = labelBtn3;
				btnLabels[3] = labelBtn4;
				btnLabels[4] = labelBtn5;
				btnLabels[5] = labelBtn6;
				// Slots 6 and 7 keep their hidden labels and get empty paths that no point hits.
				btnLabels[6] = labelBtn7;
				btnLabels[7] = labelBtn8;
				labelBtn7.Visible = false;
				labelBtn8.Visible = false;

				for(int i=0; i<NUMBUTTONS; i++)
				{
					btnLabels[i].Tag = i;
					comboButtons[i].Tag = i;
					comboLabels[i].Tag = i;
					keystrokeButtons[i].Tag = i;
					textBoxKeys[i].Tag = i;
				}

				btnPaths = new GraphicsPath[NUMBUTTONS];
				btnPaths[6] = new GraphicsPath();
				btnPaths[7] = new GraphicsPath();
				btnPaths[0] = new GraphicsPath();
				Point[] sixBtn1 = 
				new Point[]
						{
							new Point(42, 17), new Point(33, 28), new Point(33, 42), 
							new Point(38, 54), new Point(61, 50)
						};
				btnPaths[0].AddPolygon(sixBtn1);
				Point[] sixBtn2 = 
				new Point[]
						{
							new Point(55, 15), new Point(65, 28), new Point(73, 47), 
							new Point(86, 42), new Point(76, 26), new Point(63, 15)
						};
				btnPaths[1] = new GraphicsPath();
				btnPaths[1].AddPolygon(sixBtn2);
				Point[] sixBtn3 = 
				new Point[] { new Point(51, 25), new Point(60, 25), new Point(67, 38), new Point(58, 38) };
				btnPaths[2] = new GraphicsPath();
				btnPaths[2].AddPolygon(sixBtn3);
				Point[] sixBtn4 = 
				new Point[] { new Point(32, 60), new Point(39, 60), new Point(48, 80), new Point(40, 90) };
				btnPaths[3] = new GraphicsPath();
				btnPaths[3].AddPolygon(sixBtn4);
				Point[] sixBtn5 = 
				new Point[] { new Point(89, 51), new Point(97, 51), new Point(99, 65), new Point(91, 65) };
				btnPaths[4] = new GraphicsPath();
				btnPaths[4].AddPolygon(sixBtn5);
				Point[] sixBtn6 = 
				new Point[] { new Point(63, 45), new Point(71, 45), new Point(75, 53), new Point(67, 53) };
				btnPaths[5] = new GraphicsPath();
				btnPaths[5].AddPolygon(sixBtn6);
			}
		}

		public void highlightButton(int i)
		{
			// Refresh repaints the picture first, clearing any earlier hatched region, before the
			// new region is filled.
			mousePictureBox.Refresh();
			for(int k=0; k<NUMBUTTONS; k++)
			{
				btnLabels[k].BackColor = SystemColors.Control;
				btnLabels[k].ForeColor = SystemColors.ControlText;	
				// disable the draw rect around label
				gfx.DrawRectangle(controlPen, comboButtonRects[k]);						
			}
			
			// The hatch fill goes through mouseGfx, which is not tied to Paint, so the next
			// Refresh erases it.
			mouseGfx.FillPath(highlightBrush, btnPaths[i]);
			btnLabels[i].BackColor = SystemColors.Highlight;
			btnLabels[i].ForeColor = SystemColors.HighlightText;
			// highlight rect around label
			gfx.DrawRectangle(highlightPen, comboButtonRects[i]);
		}


		/// <summary>
		/// Returns the first region that contains the point, so where polygons overlap the lower
		/// index wins; -1 means no button is under the point.
		/// </summary>
		public int buttonGetFromPoint(int x, int y)
		{
			// Determine the button region containing the point
			int region = btnPaths.Length;
			for(int i =0; i < region; ++i)
			{
				if(btnPaths[i].IsVisible(x, y))
				{
					return i;
				}
			}
			return(-1);
		}

		/// <summary>
		/// Clears earlier label highlighting first, then highlights the button under the point; the
		/// index is kept in lastButton for later calls.
		/// </summary>
		public void highlightButton(int x, int y, bool focus, bool click)
		{
			labelBtn_MouseLeave(null, null);
			int regionCount = btnPaths.Length;
			int i = buttonGetFromPoint(x, y);

			if(i != -1)
			{
				
				lastButton = i;
				highlightButton(i);

				// color combobox background for highlighted region
				if(!click && 	MouseButtons == MouseButtons.Left)
				{
					settingSrcIndex = i;
					// Stops dragging if nothing if checked
					if(!comboButtons[settingSrcIndex].Enabled || comboButtons[settingSrcIndex].DroppedDown)
						return;
					// DoDragDrop blocks until the drop ends, so the status text is saved before
					// and restored after to undo messages set during the drag.
					lastStatus = StatusBar;
					mousePictureBox.DoDragDrop(settingSrcIndex, DragDropEffects.Copy | DragDropEffects.Link);
					StatusBar = lastStatus;
				}

				// While auto-apply runs, clicks do not open the combo, because the combos are
				// disabled then.
				if(click && !autoApplyActive)
				{
				comboButtons[i].Focus();	// to grab focus away from any others

				// drop down on associated combo on/off selection
				if(comboButtons[i].Enabled)
					comboButtons[i].DroppedDown = true;					
				}

					// turns off other comboButton colors when over another
					comboButtonMouseLeave(lastButton, false);		
					// this is tied for now, as we always want the hightlighted label to be unfocussed
					// so we can use the up/down keys to navigate
					comboButtonMouseEnter(i);
				
			}
			else
			{
				mousePictureBox.Refresh();
				comboButtonMouseLeave(-1, true);
			}
		}

		// these are used for colorization of labels in the options
		// invoked from the highlight and mouse enter/leave events for the labels
		private void comboButtonMouseEnter(int i)
		{
			// sanity check on array size
			if(i >= NUMBUTTONS) return;
			
			// Clears every other label, then draws the focus rectangle; highlightButton(i) redraws
			// the same rectangle and also fills the region.
			comboButtonMouseLeave(i, false);
			// turn on the focus rectangle for the interaction
			gfx.DrawRectangle(highlightPen, comboButtonRects[i]);
			highlightButton(i);

		}

		private void comboButtonMouseLeave()
		{
			comboButtonMouseLeave(-1, true);
		}

		/// <summary>
		/// Passing -1 clears all labels, since no k equals it; an index at or above NUMBUTTONS
		/// returns at once with nothing cleared.
		/// </summary>
		private void comboButtonMouseLeave(int i, bool refresh)
		{
			// sanity check on array size
			if(i >= NUMBUTTONS) return;

			for(int k=0; k<NUMBUTTONS; k++)
			{
				if(k != i)
				{
					// disable the draw rect around label
					gfx.DrawRectangle(controlPen, comboButtonRects[k]);
					btnLabels[k].BackColor = SystemColors.Control; // clear all but the parameter
					btnLabels[k].ForeColor = SystemColors.ControlText;	// clear all but the parameter
				}
			}

			if(refresh)
				mousePictureBox.Refresh();	// to clean up old shadows

		}

		private void mousePictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(autoApplyActive)
				return;
			highlightButton(e.X, e.Y, true, false);
		}

		/// <summary>
		/// A Cancel answer returns before the graphics objects are disposed, so the form stays
		/// usable when closing is called off.
		/// </summary>
		protected override void OnClosing(CancelEventArgs e)
		{
			//check for dirty
			if(isDirty)
			{
				// The profile name is cast from SelectedItem, so a profile must be selected
				// whenever isDirty is set.
				DialogResult result = MessageBox.Show("Your Current Profile \"" + (string)comboProfile.SelectedItem +
					"\" has been modifed.\nDo you want to save the profile now?",
					"Save changes before exiting?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

				if(result == DialogResult.Yes)
					profileSave((string)comboProfile.SelectedItem);
				else if (result == DialogResult.Cancel)
				{
					// cancel if clicked
					e.Cancel = true;
					return;
				}

			}
			// Auto-Apply stops only once the window really closes.
			autoApplyActive = false;
			// The tray icon goes with the window (Mono's NotifyIcon joins no container, and one
			// left to its finalizer hangs the program's exit).
			if(notifyIcon != null) notifyIconDispose();
			if(gfx != null) gfx.Dispose();
			if(mouseGfx != null) mouseGfx.Dispose();
		}

		private void LogiGamerForm_SystemColorsChanged(object sender, System.EventArgs e)
		{
			// A new pen is created when system colours change, so the "unhighlight" rectangles
			// keep matching the control background.
			if(controlPen != null) controlPen.Dispose();
			controlPen = new Pen(SystemColors.Control);
		}

		private void menuProfileDelete_Click(object sender, System.EventArgs e)
		{
			profileDelete(comboProfile.SelectedItem.ToString());
		}


		private void menuToolsControl_Click(object sender, System.EventArgs e)
		{
			Process.Start("control.exe", "mouse");
		}

		public void updateThreadHandler()
		{
			newVersionCheck(true);
		}	// updateThreadHandler ends

		/// <summary>
		/// Runs on the background monitor thread. It first flattens the non-empty entries of all
		/// appList groups into rApps, then polls each name until autoApplyActive is cleared.
		/// </summary>
		public void autoApplyThreadHandler()	//pass in our list of application/profile pairs
		{
			int pairCount = appList.Count;	//number of app-profile pairs 
			int apps = 0;
			int appIndex = 0;

			int mi;

			string appName ="";
			string appExec;
			string[] rApps;
			int i = 0;
			int j;
			Process p;
			Process[] running;
			string entry;
			string[] appGroup;		//group of apps within an appList item


			// The first pass only counts entries so rApps can be sized exactly; the second pass
			// must skip the same empty or null entries, or appIndex would run past the end.
			for(i = 0; i < pairCount; i++)
			{
				appGroup = appList.GetValues(i);
				for(mi = 0; mi < appGroup.Length; mi++)
				{
					entry = appGroup[mi];
					if(!(entry == "" || entry == null))
						apps++;
				}
			}
			//fill a flat array with values from the appList
			rApps = new string[apps];
			for(i = 0; i < pairCount; i++)
			{
				appGroup = appList.GetValues(i);
				for(mi = 0; mi < appGroup.Length; mi++)
				{
					entry = appGroup[mi];
					if(!(entry == "" || entry == null))
					{
						rApps[appIndex] = entry;
						appIndex++;
					}
				}
			}
			apps = rApps.Length;

			while(autoApplyActive)	//loop
			{
				for(j = 0; j < apps; j++)   //go through the array of names specified in the program settings
				{
					appExec = rApps[j];
					// GetProcessesByName matches the process name without the ".exe" extension, so
					// entries must be stored in that form.
					if((running = Process.GetProcessesByName(appExec)).Length > 0)  //the program we're interested in has started
					{
						if(options.bAppStartedBeep)		// beep
						{
							if(options.SoundAutoStart != "")
							{
								playSound(options.SoundAutoStart);
							}
							else MessageBeep(0);
						}
						// The process found above, even if it has exited since.
						p = running[0];		//get the process
						// Finds the profile that owns this executable name. The break only leaves
						// the inner loop, so if two groups list the same name, the later group's
						// key wins.
						for(i = 0; i < pairCount; i++)   //go through the array of names specified in the program settings
						{
							appGroup = appList.GetValues(i);
							for(mi = 0; mi < appGroup.Length; mi++)
							{
								entry = appGroup[mi];
								if(entry == appExec)
								{
									appName = appList.GetKey(i);
									break;
								} //end of if string match
							}	// end of for over apps
						}	//end of for over profiles
						
						// Found it!
						// so apply and wait for it to exit
						// Applied and selected on the UI thread, which owns the controls.
						Invoke(new MethodInvoker(delegate { profileApply(appName, false, false); comboProfile.SelectedItem = appName; }));

						StatusBar = StatusBar + "\r\n" + appExec + " application detected, applied " + "\"" + appName + "\"" + " profile. " +
							"Detection thread Suspended until \"" + appExec + "\" exits.";
						// wait for the process to be closed (polled: under Mono, WaitForExit returns at
						// once for a process this one did not start)
						while(!p.HasExited)
							System.Threading.Thread.Sleep(options.nMonitorThreadSleepTime);
						StatusBar = StatusBar + "\r\n" + appExec + " application Exited. Detection thread Resumed";
						// beep sound if 'app stopped beep' checkbox
						if(options.bAppStoppedBeep)
						{
							if(options.SoundAutoStop != "")
							{
								playSound(options.SoundAutoStop);
							}
							else MessageBeep(0);
						}

						// new reset to .Default if applicable on exit
						if(options.bApplyDefault)
						{
							Invoke(new MethodInvoker(delegate { profileApply(".Default", false, false); comboProfile.SelectedIndex = comboProfile.FindStringExact(".Default"); }));
							StatusBar += " - Applied Default Profile";
						}

						// only exit and stop checker thread if not continuous checker turned on
						// checkbox on options dlg
						// only spans one run - default is off
						if(options.bAutoFirst)
						{
							// Stopped as Tools > Auto-Apply stops it, on the UI thread, which owns
							// the menus and controls.
							autoApplyActive = false;
							Invoke(new MethodInvoker(delegate
							{
								menuToolsAutoApply.Checked = false;
								if(menuContextAutoApply != null)
								menuContextAutoApply.Checked = false;
								checkAutoApply.Checked = false;
								autoApplyEnableControls(true);
								profileDefaultLock();
							}));
							StatusBar = StatusBar + "\r\n" + "Stopping Auto-Apply after First profile.\r\nAuto-Apply thread STOPPED @ " + DateTime.Now.ToString();

							return;
						}
					} //end of if GetProcessesByName
				}// end of for 
				// The sleep between polls comes from the options; the value is passed to
				// Thread.Sleep as milliseconds.
				System.Threading.Thread.Sleep(options.nMonitorThreadSleepTime);
			}	// while loop end
			menuToolsAutoApply.Checked = false;
			if(menuContextAutoApply != null)
			menuContextAutoApply.Checked = false;
			StatusBar = StatusBar + "\r\n" + "Stopping Auto-Apply after First profile.\r\nAuto-Apply thread STOPPED  @ " + DateTime.Now.ToString();
		}	// autoApplyThreadHandler ends

		public void autoApplyEnableControls(bool bEnable)
		{
			// When minimised the highlight clearing is skipped, since it repaints the picture box.
			if(this.WindowState != FormWindowState.Minimized)
				comboButtonMouseLeave();
			if(menuProfiles != null) menuProfiles.Enabled = bEnable;
			menuProfile.Enabled = bEnable;
			btnAssoc.Enabled = bEnable;
			btnSave.Enabled = bEnable;
			for(int j = 0; j<NUMBUTTONS; j++)
			{
				comboButtons[j].Enabled = bEnable;
				keystrokeButtons[j].Enabled = bEnable;
				textBoxKeys[j].Enabled = bEnable;
			}
			if(toolBarBtnAuto != null)
			{
				toolBarBtnAuto.Pushed = !bEnable;
				toolBarBtnSave.Enabled = bEnable;
				toolBarBtnNew.Enabled = bEnable;
				toolBarBtnCopy.Enabled = bEnable;
				toolBarBtnDel.Enabled = bEnable;
				toolBarBtnAssoc.Enabled = bEnable;
				toolBarBtnIcon.Enabled = bEnable;
				toolBarBtnSet.Enabled = bEnable;
			}

		}

		/// <summary>
		/// Sets autoApplyActive before the thread starts so the loop does not exit at once.
		/// IsBackground lets the process end without waiting for the thread.
		/// </summary>
		public int autoApplyThreadStart()
		{
			// restart the driver first - closes LVMDRV missing dlg that sometimes appears
			restartDriver(this.statusBar1, options.bDriverBeep, options.SoundDriverRestart);

			//monitoring thread

			ThreadStart apply = new ThreadStart(autoApplyThreadHandler);
			autoApplyActive = true;
			autoApplyThread = new Thread(apply);
			autoApplyThread.Name = "autoApplyThread - " + DateTime.Now.ToString();
			// The option value is cast straight to ThreadPriority, so it must be one of that
			// enum's values.
			autoApplyThread.Priority = (ThreadPriority)options.nMonitorThreadPriority;
			autoApplyThread.IsBackground = true;	// thread killed with app exe
			autoApplyThread.Start();

			autoApplyEnableControls(false);
			StatusBar = StatusBar + "\r\nAuto-Apply Monitoring thread Started   @ " + DateTime.Now.ToString() + "\r\nSome Controls are disabled while Auto-Apply (CTRL+A) is enabled";
			return 0;
		}

		public int autoApplyThreadStop()
		{
			StatusBar = StatusBar + "\r\n" + "Auto-Apply Monitoring thread STOPPED @ " + DateTime.Now.ToString();
			// Clearing the flag lets the loop end on its next pass. Abort is still needed, because
			// the thread may be inside WaitForExit or Sleep.
			autoApplyActive = false;
			autoApplyEnableControls(true);
			profileDefaultLock();	// re-lock

			if( autoApplyThread != null && autoApplyThread.IsAlive) 
				autoApplyThread.Abort();
			return 0;

		} // autoApplyThreadStop ends

		private void menuToolsAutoApply_Click(object sender, System.EventArgs e)
		{
			// An alive thread decides the toggle, not the menu check state, so a thread that
			// already ended by itself gets started again.
			if(autoApplyThread != null && autoApplyThread.IsAlive)
			{
				menuToolsAutoApply.Checked = false;
				if(menuContextAutoApply != null)
				{
					menuContextAutoApply.Checked = false;
				}

				checkAutoApply.Checked = false;
				autoApplyThreadStop();
				return;	// thread snuffed and done
			}
			else
			{
				menuToolsAutoApply.Checked = true;
				if(menuContextAutoApply != null)
				{
					menuContextAutoApply.Checked = true;
				}
				checkAutoApply.Checked = true;
				autoApplyThreadStart();
			} // end OF IF/ELSE AUTO
		} // menuToolsAutoApply_Click

		//Associated Application

		private void menuProfileApp_Click(object sender, System.EventArgs e)
		{
			// SelectedItem is used without a null check, so a profile must be selected first.
			string current = comboProfile.SelectedItem.ToString();
			AppListForm appDlg = new AppListForm();
			appDlg.isDirty = isDirty;
			appDlg.appList = appList;
			appDlg.currentProfile = current;
			appDlg.ShowDialog();
			// The dialog's list and dirty flag are copied back even when the dialog is closed with
			// Cancel.
			appList = appDlg.appList;
			updateAssocApp(current);
			isDirty = appDlg.isDirty;
			appDlg.Dispose();

		}

		//auto-apply select event
		private void menuToolsAutoApply_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Apply profile when the associated application is detected. Starts a monitoring thread in background. Click to toggle application detection";
		}

		//associated application select event
		private void menuProfileApp_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Set the associated application for which this profile should be Auto-Applied. (When Auto-Apply option is enabled in Tools menu)";
		}

		
		private void menuToolsControl_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Launch the Logitech mouse control panel applet";
		}
		
		private void menuToolsOptions_Click(object sender, System.EventArgs e)
		{
			// save toolbar value so don't goof it up in event handler
			bool bToolBar = options.toolBarEnable;
			bool bToolBarLabels = options.toolBarEnableLabels;
			bool bEnableButtons = options.enableButtons;

			OptionsForm optionDlg = new OptionsForm();
			// The dialog edits a clone, so cancelling leaves the live options as they were.
			optionDlg.options = (Options)options.Clone();
			DialogResult result = optionDlg.ShowDialog(this);
			optionDlg.Dispose();
			if(result == DialogResult.Cancel)
				return;
			options = optionDlg.options;
			options.Save();
			// The pen and brush are rebuilt from the new options, because the old objects keep the
			// old colour and style.
			highlightPen.Dispose();
			highlightBrush.Dispose();
			highlightPen = new Pen(options.highlightColor);
			highlightPen.DashStyle = options.dashStyle;
			highlightBrush = new HatchBrush(options.hatchStyle, options.highlightColor, Color.Transparent);
			if(bToolBar != options.toolBarEnable)
				toolBarEnable(options.toolBarEnable);
			if(bToolBarLabels != options.toolBarEnableLabels)
				toolBarEnableLabels(options.toolBarEnableLabels);
			if(bEnableButtons != options.enableButtons)
				enableButtons(options.enableButtons);
			// reset Context menu options if they got clobbered
			menuContextMainChecks();
			profileDefaultLock();	// re-lock to current .sys
		}

		private void menuToolsOptions_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Set program options such as sound feedback, highlight color and application detection thread priorities";
		}
				
		private void menuProfilesAvail_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Refresh/Rebuild the list of available profiles (re-populate Profiles ComboBox)";
		}

		private void menuProfileDelete_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Delete the currenlty selected profile in the list";
		}

		/// <summary>
		/// The status text is saved when a menu opens and restored when it closes, so the hints
		/// from the Select handlers do not stay.
		/// </summary>
		private void LogiGamerForm_MenuStart(object sender, System.EventArgs e)
		{
			lastStatus = StatusBar;
		}

		private void LogiGamerForm_MenuComplete(object sender, System.EventArgs e)
		{
			StatusBar = lastStatus;
		}

		private void statusBar1_DoubleClick(object sender, System.EventArgs e)
		{
			StatusBar = "";
		}

		private void menuHelpContents_Click(object sender, System.EventArgs e)
		{
			Help.ShowHelp(this, helpProvider1.HelpNamespace);
		}

		private void menuHelpContents_Select(object sender, System.EventArgs e)
		{
			StatusBar = "Displays the Help file for LogiGamer";
		}

		private void menuHelpAbout_Select(object sender, System.EventArgs e)
		{
			StatusBar = "About LogiGamer (version, author, author email)";
		}

		// enable the keystroke buttons on the front panel
		private void keystrokeUpdate(int i)
		{
			keystrokeButtons[i].Visible = true;
			textBoxKeys[i].Visible = true;
			// The combo is shrunk to 48 pixels to make room for the keystroke button and text box;
			// 224 restores the full width.
			comboButtons[i].SetBounds(0, 0, 48, 0, BoundsSpecified.Width);
			textBoxKeys[i].Text = keystrokes[i].KeyStrokeText;

			isDirty = true;
		}

		//combo button event hander, hears for 'keystroke' event and pops up
		//keystroke dlg if encountered
		private void comboButton_Changed(Object sender, System.EventArgs e)
		{
			KeystrokeDlg keyDlg;
			ComboBox selectCombo = (ComboBox) sender;
			// The combo's Tag carries the button index set in createButtonHotSpots.
			int btnNumber = (int)selectCombo.Tag;

			// the bCancelLoad a work around flag as certain things like message boxes
			// would re-create the bound profile select boxes.
			if(!bCancelLoad)
			{
				// if selecting keystroke option
				if( selectCombo.SelectedIndex == 0)
				{
					keystrokeUpdate(btnNumber);

					// if we're not setting keypaste 

					if(!settingPasting)
					{
						// load dlg with keystroke instance
						keyDlg = new KeystrokeDlg();	// new DialogForm
						keyDlg.mouseButtonNumber = btnNumber + 1;
						keyDlg.keystroke = keystrokes[btnNumber];
						// Cancel returns before isDirty is set; keystrokeUpdate above has already
						// marked the profile dirty anyway.
						DialogResult result = keyDlg.ShowDialog();
						keyDlg.Dispose();
						if(result == DialogResult.Cancel)
							return;// don't do anything

						// import the results back into our keystroke array
						keystrokes[btnNumber] = keyDlg.keystroke;
					} // if setting flags
					keystrokeUpdate(btnNumber);
				}
				else
				{
					keystrokeButtons[btnNumber].Visible = false;
					textBoxKeys[btnNumber].Visible = false;
					comboButtons[btnNumber].SetBounds(0, 0, 224, 0, BoundsSpecified.Width);
				}
			}

			// Marks the profile dirty even when bCancelLoad made the rest of the handler be
			// skipped.
			isDirty = true;
		}	// comboButton_Changed ends

		private void comboProfile_DropDown(object sender, System.EventArgs e)
		{
			lastProfile = (string)comboProfile.SelectedItem;
        }

    }
}
