/*
 * Runs the main window of a tray-resident wallpaper changer, which doubles as a four-page settings
 * wizard (album, calendar, mode, start). The constructor reads the stored settings and may show
 * license and album-folder dialogs. It then creates a Desktop and a Calendar that share the same
 * Setting object and fills the controls from it. The window is hidden by setting Opacity to 0
 * rather than by closing it; a close request is cancelled while the window is visible. Control
 * handlers write into the shared Setting, update the calendar, and preview the result through the
 * desktop while the preview box is checked. Wallpaper changes come from a clock-aligned timer and
 * from monitor power-on notifications. On exit the settings are saved and the wallpaper is
 * restored.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Text;
using System.Runtime.InteropServices;

using MemoriesWallPaperChanger.Properties;

namespace MemoriesWallPaperChanger {

	public partial class MemoriesWallPaperChanger : Form {

		/// <summary>
		/// Static and not readonly because RegisterPowerSettingNotification takes the GUID by ref.
		/// </summary>
		private static Guid GUID_MONITOR_POWER_ON = new Guid(0x02731015u, 0x4510, 0x4526, 0x99, 0xe6, 0xe5, 0xa1, 0x7e, 0xbd, 0x1a, 0xea);

		private const int WM_USER = 0x0400;
		/// <summary>
		/// Private window message handled in WndProc; receiving it reloads the album.
		/// </summary>
		private const int WM_ALBUMFOLDER_CHANGED = WM_USER + 1;
		private const int WM_POWERBROADCAST = 0x0218;
		private const int PBT_POWERSETTINGCHANGE = 0x8013;
		private const int DEVICE_NOTIFY_WINDOW_HANDLE = 0x00000000;

		[DllImport("User32", SetLastError = true, CallingConvention = CallingConvention.StdCall)]
		private static extern IntPtr RegisterPowerSettingNotification(IntPtr hRecipient, ref Guid PowerSettingGuid, Int32 Flags);

		[DllImport("User32", CallingConvention = CallingConvention.StdCall)]
		static extern bool UnregisterPowerSettingNotification(IntPtr handle);

		/// <summary>
		/// Shared with the Desktop and the Calendar, which are both constructed from this same
		/// instance, so handlers that change it affect what those objects draw.
		/// </summary>
		public Setting setting;

		/// <summary>
		/// Stays null when no album folder is set by the end of the constructor; FormClosed checks
		/// this before saving or restoring.
		/// </summary>
		private Desktop desktop;
		private Calendar calendar;
		private IntPtr powerMgmtNotifyHandle = IntPtr.Zero;

		/// <summary>
		/// True while the settings window is open or its license dialog is pending, so a second
		/// tray request only brings the window to the front.
		/// </summary>
		private bool settingFormShowing;
		/// <summary>
		/// Set when the fit style changes so that the next preview applies the new style once
		/// before drawing.
		/// </summary>
		private bool wallPaperStyleChanged;
		/// <summary>
		/// Maps the interval combo box index to seconds; for example, index 4 gives 300. The timer
		/// only starts for values above 0, so the -1 and 0 entries never start it.
		/// </summary>
		private static readonly int[] intervalIndexToSeconds = { -1, 0, 30, 60, 5 * 60, 10 * 60, 15 * 60, 30 * 60, 60 * 60 };

		/// <summary>
		/// Scale from desktop pixels to calendar layout panel pixels, computed once in the
		/// constructor by AdjustSizeWithSameAspectRatioToDesktop.
		/// </summary>
		private double calendarLayoutPanelRatio;

		private EnumPageType currentPage;
		private EnumCalendarPart currentCalendarPart;

		/// <summary>
		/// Counts power-on notifications; the first one does not change the wallpaper.
		/// </summary>
		private int MonitorOnCount;
		private Timer wallChangeTimer;
		/// <summary>
		/// Non-null only while the license dialog opened from the tray menu is up;
		/// exitMenuItem_Click refuses to close during that time.
		/// </summary>
		private LicenseForm licenseForm;

		/// <summary>
		/// 31 day buttons for the month colour preview, created lazily by createMonthColorButtons;
		/// setCalendarPanelColor skips them while null.
		/// </summary>
		private RadioButton[] dayColorButtons;
		/// <summary>
		/// Set during a layout panel click so that the two up-down handlers do not each redraw and
		/// preview.
		/// </summary>
		private bool moovingCalendar;



		public MemoriesWallPaperChanger() {

			InitializeComponent();

			// True when the album folder was chosen during this start; the settings pages then
			// stay visible instead of hiding straight away.
			bool shooseImageFolder = false;

			setting = new Setting();
			setting.Read();
			setting.licenseOK = LicenseForm.CheckLicense(setting.licenseKey);

			// With no usable folder, an unlicensed user must first pass the license dialog. Yes
			// continues unlicensed, OK stores the key, and any other result clears the folder and
			// returns with desktop null, after which MainForm_Shown closes the window.
			if (!IsAlbumFolderExist()) {
				if (!setting.licenseOK) {
					LicenseForm form = new LicenseForm();
					switch (form.ShowDialog()) {
					case DialogResult.Yes:
						break;
					case DialogResult.OK:
						setting.licenseOK = true;
						setting.licenseKey = form.LicenseKey;
						setting.Write();
						break;
					default:
						setting.albumFolder = null;
						return;
					}
				}

				// If this dialog is cancelled the folder stays as it was, so the check below may
				// skip setup and MainForm_Shown then closes the window.
				AlbumForm albumForm = new AlbumForm();
				if (albumForm.ShowDialog() == DialogResult.OK) {
					setting.albumFolder = albumForm.AlbumFolder;
					shooseImageFolder = true;
				}
			}

			// Desktop and Calendar must exist before the controls are set, because setting a
			// control's selection can raise handlers that use calendar and desktop.
			if (!string.IsNullOrEmpty(setting.albumFolder)) {
				desktop = new Desktop(setting);
				calendar = new Calendar(setting);
				desktop.calendar = calendar;

				// Setup the UI with the current settings.
				styleComboBox.SelectedIndex = (int)setting.fitStyle;
				// A stored interval that is not in the table gives IndexOf a result of -1, which
				// leaves the combo box with no selection.
				intervalComboBox.SelectedIndex = Array.IndexOf<int>(intervalIndexToSeconds, setting.wallPaperChangeInterval);
				orderComboBox.SelectedIndex = (int)setting.orderType;
				ascComboBox.SelectedIndex = setting.orderAscending ? 0 : 1;
				SelectAnimationMode(setting.animationMode);
				vertRadioButton.Checked = (setting.animationDirection == EnumAnimationDirection.Vert);

				switch (setting.calendarType) {
				case EnumCalendarType.Month:
					monthRadioButton.Checked = true;
					break;
				case EnumCalendarType.Day1:
					day1RadioButton.Checked = true;
					break;
				case EnumCalendarType.Day2:
					day2RadioButton.Checked = true;
					break;
				default:
					noCalendarRadioButton.Checked = true;
					break;
				}
				// Called explicitly because the radio button chosen may already have been checked,
				// in which case no CheckedChanged event shows the matching colour panels.
				calendarTypeChanged();

				switch (setting.calendarSize) {
				case EnumCalendarSize.Large:
					largeRadioButton.Checked = true;
					break;
				case EnumCalendarSize.Medium:
					mediumRadioButton.Checked = true;
					break;
				default:
					smallRadioButton.Checked = true;
					break;
				}

				// Maximum is set before Value so that positions within the desktop are accepted. A
				// stored value outside the range throws, and the exception is swallowed, leaving
				// the control's previous value.
				try {
					calendarXUpDown.Maximum = desktop.desktopRect.Width;
					calendarYUpDown.Maximum = desktop.desktopRect.Height;
					calendarXUpDown.Value = setting.calendarPosX;
					calendarYUpDown.Value = setting.calendarPosY;
				} catch (Exception) {
				}

				SetupAlbumListView();
				MonitorOnCount = 0;
				// Handle forces the window handle to be created so the registration can target it;
				// the handle returned is released in MainForm_FormClosed.
				powerMgmtNotifyHandle = RegisterPowerSettingNotification(Handle, ref GUID_MONITOR_POWER_ON, DEVICE_NOTIFY_WINDOW_HANDLE);

				// On a normal start with images already in the album, the window is hidden (which
				// starts the timer when an interval is set) and a wallpaper is shown at once.
				if (desktop.imageSources.Count > 0 && !shooseImageFolder) {
					// Hide the setting form and start changing the wallpaper.
					HideSettingForm();

					desktop.ChangeWallPaper(EnumAnimationMode.None, null, true);
				} else {
					createMonthColorButtons();
					ChangePage();
				}

				// The trackbar is restored from the alpha of the shown calendar's back colour (the
				// month title's for the month), where ChangeCalendarColor stores it (text colours
				// are kept opaque).
				Color backColor = setting.calendarType == EnumCalendarType.Day1 ? setting.calendarDay1BackColor :
					setting.calendarType == EnumCalendarType.Day2 ? setting.calendarDay2BackColor : setting.calendarMonthBackColor[(int)EnumCalendarPart.Title];
				// Setting the trackbar raises its ValueChanged, which stores the back colour again
				// with this same alpha.
				transparencyTrackBar.Value = backColor.A;
				// calendarLayoutPanelRatio is zero until this line, so any layout done earlier by
				// the change handlers is redone by the ResizeCalendarLayoutButton call that
				// follows.
				calendarLayoutPanelRatio = AdjustSizeWithSameAspectRatioToDesktop(desktop.desktopRect, calendarLayoutPanel);
				ResizeCalendarLayoutButton();
			}
		}


		/// <summary>
		/// False for a null or empty setting as well as for a path that no longer exists.
		/// </summary>
		private bool IsAlbumFolderExist() {
			if (string.IsNullOrEmpty(setting.albumFolder)) {
				return false;
			}
			return Directory.Exists(setting.albumFolder);
		}

		/// <summary>
		/// When startup ended without a usable folder, Opacity is set to 0 first so that
		/// MainForm_FormClosing lets the close go through.
		/// </summary>
		private void MainForm_Shown(object sender, EventArgs e) {
			if (!IsAlbumFolderExist()) {
				Opacity = 0;
				Close();
			}
		}

		/// <summary>
		/// A visible window is hidden instead of closed; every exit path sets Opacity to 0 first so
		/// the close proceeds.
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
			if (Opacity != 0) {
				e.Cancel = true;
				HideSettingForm();
			}
		}

		private void MainForm_FormClosed(object sender, FormClosedEventArgs e) {
			// The tray icon is removed here; left to its finalizer, the process hangs or fails on
			// exit under Mono.
			notifyIcon.Dispose();
			StopWallChangeTimer();
			// Settings are saved and the wallpaper restored only when startup reached the point of
			// creating the desktop.
			if (desktop != null) {
				setting.Write();
				RestoreWallPaper();
			}
			if (powerMgmtNotifyHandle != IntPtr.Zero)
				UnregisterPowerSettingNotification(powerMgmtNotifyHandle);
		}
		public void RestoreWallPaper() {
			if (desktop != null) {
				desktop.RestoreCurrentWallPaper();
			}
		}

		/// <summary>
		/// Handles power broadcasts and the album-changed message, and always passes every message
		/// on to the base form.
		/// </summary>
		protected override void WndProc(ref Message msg) {
			switch (msg.Msg) {
			case WM_POWERBROADCAST:
				// Only power-setting change notifications are read; the LParam points to a
				// POWERBROADCAST_SETTING structure that is copied out.
				if ((int)msg.WParam == PBT_POWERSETTINGCHANGE) {
					POWERBROADCAST_SETTING ps;
					ps = (POWERBROADCAST_SETTING)Marshal.PtrToStructure(msg.LParam, typeof(POWERBROADCAST_SETTING));

					// A Data value of 1 is counted. The first one is only counted, so later
					// occurrences change the wallpaper, with no animation.
					if (ps.Data == 1) {
						if (MonitorOnCount != 0) {
							desktop.ChangeWallPaper(EnumAnimationMode.None, null, false);
						}
						MonitorOnCount++;
					}
				}
				break;
			case WM_ALBUMFOLDER_CHANGED:
				RefreshAlbum();
				break;
			}
			base.WndProc(ref msg);
		}


		private void setupMenuItem_Click(object sender, EventArgs e) {
			SettingMenuSelected();
		}

		private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e) {
			SettingMenuSelected();
		}

		/// <summary>
		/// Opened from the tray menu item and from a double-click on the tray icon.
		/// </summary>
		private void SettingMenuSelected() {
			if (settingFormShowing) {
				// Switching TopMost on and then off raises the window, and the license dialog if
				// present, above the others without keeping them on top.
				TopMost = true; TopMost = false;
				if (licenseForm != null) {
					licenseForm.TopMost = true; licenseForm.TopMost = false;
				}
			} else {
				// The flag is set before the modal license dialog, so tray requests made while it
				// is open only raise the dialogs instead of opening another.
				settingFormShowing = true;
				// The settings window opens whatever the license dialog returns; only an OK result
				// stores and saves the key.
				if (!setting.licenseOK) {
					licenseForm = new LicenseForm();
					if (licenseForm.ShowDialog() == DialogResult.OK) {
						setting.licenseOK = true;
						setting.licenseKey = licenseForm.LicenseKey;
						setting.Write();
					}
					licenseForm.Dispose();
					licenseForm = null;
				}
				ShowSetingForm();
			}
		}

		/// <summary>
		/// The timer is stopped while settings are edited and restarted by HideSettingForm; the
		/// wizard always reopens on the album page.
		/// </summary>
		private void ShowSetingForm() {
			StopWallChangeTimer();
			Opacity = 1;
			TopMost = true; TopMost = false;
			currentPage = EnumPageType.Album;
			createMonthColorButtons();
			ChangePage();
		}

		/// <summary>
		/// Builds the 31 buttons once on a 7-column grid of 40-pixel cells. For example, i = 9 is
		/// in column 2 of grid row 1, so it is placed at (88, 108). The variable row holds the
		/// column index i % 7; column 0 edits the Sunday part, column 6 the Saturday part and the
		/// rest the weekday part.
		/// </summary>
		private void createMonthColorButtons() {
			if (dayColorButtons == null) {
				dayColorButtons = new RadioButton[31];
				for (int i = 0; i < 31; i++) {
					int row = i % 7;
					RadioButton rb = new RadioButton();
					rb.Appearance = Appearance.Button;
					rb.Size = new Size(40, 40);
					rb.Location = new Point(8 + row * 40, 68 + (i / 7) * 40);
					rb.TextAlign = ContentAlignment.TopLeft;
					rb.Text = (i + 1).ToString();
					switch (row) {
					case 0:
						rb.Click += calendarSunButton_Click;
						break;
					case 6:
						rb.Click += calendarSatButton_Click;
						break;
					default:
						rb.Click += calendarWeekButton_Click;
						break;
					}
					dayColorButtons[i] = rb;
					monthColorPanel.Controls.Add(rb);
				}
				// Colours the new buttons straight away, since setCalendarPanelColor skipped them
				// while the array was null.
				setCalendarPanelColor();
			}
		}

		/// <summary>
		/// The timer is restarted only for a positive interval; GetMilliSecondTillNextFire divides
		/// by that interval.
		/// </summary>
		private void HideSettingForm() {
			Opacity = 0;
			if (setting.wallPaperChangeInterval > 0) {
				StartWallChangeTimer();
			}
			settingFormShowing = false;
		}

		/// <summary>
		/// Runs a helper program from the application folder with the product version and waits for
		/// it to exit; a nonzero exit code closes the application.
		/// </summary>
		private void versionMenuItem_Click(object sender, EventArgs e) {
			FileVersionInfo ver = FileVersionInfo.GetVersionInfo(Assembly.GetExecutingAssembly().Location);
			Process proc = Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\AutoNotifier.exe", "-v " + ver.ProductVersion);
			proc.WaitForExit();
			if (proc.ExitCode != 0) {
				exitMenuItem_Click(sender, e);
			}
		}

		private void helpMenuItem_Click(object sender, EventArgs e) {
			Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\Manual.pdf");
		}

		/// <summary>
		/// Ignored while the tray-opened license dialog is up; otherwise Opacity 0 lets
		/// MainForm_FormClosing allow the close.
		/// </summary>
		private void exitMenuItem_Click(object sender, EventArgs e) {
			if (licenseForm == null) {
				Opacity = 0;
				Close();
			}
		}


		/// <summary>
		/// Enabled buttons get the accent colour with white text, disabled ones the system control
		/// colour with black text.
		/// </summary>
		private void EnableColorButton(Button button, bool enable) {
			button.Enabled = enable;
			if (enable) {
				button.BackColor = Color.FromArgb(255, 19, 181, 177);
				button.ForeColor = Color.White;
			} else {
				button.BackColor = Color.FromKnownColor(KnownColor.Control);
				button.ForeColor = Color.Black;
			}
		}

		private void albumButton_Click(object sender, EventArgs e) {
			currentPage = EnumPageType.Album;
			ChangePage();
		}

		private void calendarButton_Click(object sender, EventArgs e) {
			currentPage = EnumPageType.Calendar;
			ChangePage();
		}

		private void modeButton_Click(object sender, EventArgs e) {
			currentPage = EnumPageType.ActMode;
			ChangePage();
		}

		private void startButton_Click(object sender, EventArgs e) {
			currentPage = EnumPageType.Start;
			ChangePage();
		}

		/// <summary>
		/// Relies on the page enum values being consecutive. The back button is disabled on the
		/// album page, so this does not step below it.
		/// </summary>
		private void backButton_Click(object sender, EventArgs e) {
			currentPage = currentPage - 1;
			ChangePage();
		}

		/// <summary>
		/// On the last page this button closes the wizard by hiding the window (which starts the
		/// timer) instead of advancing.
		/// </summary>
		private void nextButton_Click(object sender, EventArgs e) {
			if (currentPage == EnumPageType.Start) {
				HideSettingForm();
				return;
			} else {
				currentPage = currentPage + 1;
			}
			ChangePage();
		}

		/// <summary>
		/// Shows the panel of the current page only, switches each tab image to its on or off
		/// state, disables Back on the first page and turns Next into a close button on the last
		/// page.
		/// </summary>
		private void ChangePage() {
			albumPanel.Visible = (currentPage == EnumPageType.Album);
			calendarPanel.Visible = (currentPage == EnumPageType.Calendar);
			modePanel.Visible = (currentPage == EnumPageType.ActMode);
			startPanel.Visible = (currentPage == EnumPageType.Start);

			albumButton.Image = (currentPage == EnumPageType.Album ? Resources.AlbumOn : Resources.AlbumOff);
			calendarButton.Image = (currentPage == EnumPageType.Calendar ? Resources.CalendarOn : Resources.CalendarOff);
			modeButton.Image = (currentPage == EnumPageType.ActMode ? Resources.SettingOn : Resources.SettingOff);
			startButton.Image = (currentPage == EnumPageType.Start ? Resources.StartOn : Resources.StartOff);

			EnableColorButton(backButton, currentPage != EnumPageType.Album);

			if (currentPage == EnumPageType.Start) {
				nextButton.Text = "閉じる";
				nextButton.Image = null;
			} else {
				nextButton.Text = "次へ";
				nextButton.Image = Resources.next;
			}
		}


		/// <summary>
		/// Passes the album folder to an external program in the application folder, quoted so that
		/// paths with spaces stay a single argument.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e) {
			string folder = setting.albumFolder;
			if (!string.IsNullOrEmpty(folder)) {
				// A trailing backslash is doubled so that it does not escape the closing quote.
				// For example, C:\Album\ is passed as "C:\Album\\", which the command-line parser
				// reads back as C:\Album\.
				if (folder.EndsWith("\\")) folder += "\\";
				folder = "\"" + folder + "\"";
			}
			Process.Start(Path.GetDirectoryName(Application.ExecutablePath) + "\\DecoStamper.exe", folder);
		}

		/// <summary>
		/// Accepts only file drops, shown as a copy.
		/// </summary>
		private void thumbnailListView_DragEnter(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				e.Effect = DragDropEffects.Copy;
			}
		}

		/// <summary>
		/// Collects the dropped image files, terminating each path with a NUL character. A dropped
		/// folder adds only its own image files, not those in subfolders.
		/// </summary>
		private void thumbnailListView_DragDrop(object sender, DragEventArgs e) {
			if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
				string files = "";
				foreach (string path in (string[])e.Data.GetData(DataFormats.FileDrop)) {
					if (Directory.Exists(path)) {
						foreach (string subfile in Directory.GetFiles(path)) {
							if (FileOperation.IsImageFile(subfile)) {
								files += subfile + "\0";
							}
						}
					} else {
						if (FileOperation.IsImageFile(path)) {
							files += path + "\0";
						}
					}
				}
				if (files.Length > 0) {
					// The album is reloaded only when the copy reports success; nothing happens
					// when no image files were dropped.
					if (FileOperation.CopyFiles(Handle, files, setting.albumFolder)) {
						RefreshAlbum();
					}
				}
			}
		}


		/// <summary>
		/// Unchecking the box puts back the wallpaper that was there before the preview.
		/// </summary>
		private void previewCheckBox_CheckedChanged(object sender, EventArgs e) {
			if (previewCheckBox.Checked) {
				PreviewWallPaper(EnumAnimationMode.None, false);
			} else {
				RestoreWallPaper();
			}
		}

		/// <summary>
		/// Does nothing unless preview is on. With selectedImageFile true, the selected thumbnail,
		/// or else the first one, is shown; otherwise, or for an empty list, null is passed and the
		/// desktop picks the image.
		/// </summary>
		private void PreviewWallPaper(EnumAnimationMode animationMode, bool selectedImageFile) {
			if (previewCheckBox.Checked) {
				// The flag is cleared before the style is applied, so a style change is sent only
				// once.
				if (wallPaperStyleChanged) {
					wallPaperStyleChanged = false;
					desktop.SetWallPaperStyle();
				}

				string filename = null;
				if (selectedImageFile) {
					if (thumbnailListView.SelectedItems.Count > 0) {
						filename = setting.albumFolder + "\\" + thumbnailListView.SelectedItems[0].Text;
					} else if (thumbnailListView.Items.Count > 0) {
						filename = setting.albumFolder + "\\" + thumbnailListView.Items[0].Text;
					}
				}
				desktop.ChangeWallPaper(animationMode, filename, false);
			}
		}

		private void thumbnailListView_SelectedIndexChanged(object sender, EventArgs e) {
			if (thumbnailListView.SelectedItems.Count > 0) {
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		/// <summary>
		/// Columns 0 to 3 map to file name, title, photo time and modified time; any other column
		/// gives Random. Clicking the current sort column flips the direction, while a new column
		/// keeps the previous direction.
		/// </summary>
		private void thumbnailListView_ColumnClick(object sender, ColumnClickEventArgs e) {
			bool orderAscending = setting.orderAscending;
			EnumOrderType orderType = EnumOrderType.Random;
			switch (e.Column) {
			case 0:
				orderType = EnumOrderType.Filename;
				break;
			case 1:
				orderType = EnumOrderType.Title;
				break;
			case 2:
				orderType = EnumOrderType.PhotoTime;
				break;
			case 3:
				orderType = EnumOrderType.ModifiedTime;
				break;
			}
			if (orderType == setting.orderType) {
				orderAscending = !orderAscending;
			}
			setting.orderType = orderType;
			setting.orderAscending = orderAscending;
			// Changing these selections can raise their own handlers, which also sort and rebuild
			// the list.
			orderComboBox.SelectedIndex = (int)setting.orderType;
			ascComboBox.SelectedIndex = setting.orderAscending ? 0 : 1;

			desktop.Sort();
			SetupAlbumListView();
		}


		/// <summary>
		/// Rebuilds both thumbnail lists and the rows from desktop.imageSources. Row i uses image
		/// index i, so the image lists and the rows must follow the same order, which is the order
		/// that editMenuItem_Click relies on.
		/// </summary>
		private void SetupAlbumListView() {
			thumbnailListView.Items.Clear();
			SetupThumbnal(desktop.imageSources, largeImageList);
			SetupThumbnal(desktop.imageSources, smallImageList);
			thumbnailListView.LargeImageList = largeImageList;
			thumbnailListView.SmallImageList = smallImageList;
			int num = desktop.imageSources.Count;
			for (int i = 0; i < num; i++) {
				var item = thumbnailListView.Items.Add(Path.GetFileName(desktop.imageSources[i].filename), i);
				item.SubItems.Add(desktop.imageSources[i].title);
				// DateTime.MinValue marks a missing time and is shown as an empty cell. The
				// subitem order matches the column numbers used in thumbnailListView_ColumnClick.
				if (desktop.imageSources[i].photoTime == DateTime.MinValue) {
					item.SubItems.Add("");
				} else {
					item.SubItems.Add(desktop.imageSources[i].photoTime.ToString());
				}
				if (desktop.imageSources[i].modifiedTime == DateTime.MinValue) {
					item.SubItems.Add("");
				} else {
					item.SubItems.Add(desktop.imageSources[i].modifiedTime.ToString());
				}
			}
			thumbnailListView.Invalidate();
			// Preview can only be turned on when the album has images.
			previewCheckBox.Enabled = num > 0;
		}

		/// <summary>
		/// Fits each image into the image list's cell size, keeping the aspect ratio, and centres
		/// it on a blank canvas. For example, in a 96 x 96 cell a 400 x 300 image gets ratio
		/// min(0.24, 0.32) = 0.24, is drawn 96 x 72 and placed at (0, 12).
		/// </summary>
		private void SetupThumbnal(List<ImageSource> imageFiles, ImageList imageList) {
			imageList.Images.Clear();
			int iw = imageList.ImageSize.Width;
			int ih = imageList.ImageSize.Height;
			for (int i = 0; i < imageFiles.Count; i++) {
				Image image = Util.CreateImageFromFile(imageFiles[i].filename);
				double ratio = Math.Min((double)iw / image.Width, (double)ih / image.Height);
				int w = (int)(image.Width * ratio);
				int h = (int)(image.Height * ratio);
				Bitmap canvas = new Bitmap(iw, ih);
				using (Graphics g = Graphics.FromImage(canvas)) {
					g.DrawImage(image, (iw - w) / 2, (ih - h) / 2, w, h);
				}
				imageList.Images.Add(canvas);
				image.Dispose();
			}
		}

		/// <summary>
		/// Item actions are enabled only when a thumbnail is selected; the handlers themselves also
		/// require exactly one.
		/// </summary>
		private void thumbnailMenu_Opened(object sender, EventArgs e) {
			bool has_selection = (thumbnailListView.SelectedIndices.Count > 0);
			rotateLeftMenuItem.Enabled = has_selection;
			rotateRightMenuItem.Enabled = has_selection;
			editMenuItem.Enabled = has_selection;
			deleteMenuItem.Enabled = has_selection;
		}

		private void largeMenuItem_Click(object sender, EventArgs e) {
			thumbnailListView.View = View.LargeIcon;
		}

		private void smallMenuItem_Click(object sender, EventArgs e) {
			thumbnailListView.View = View.SmallIcon;
		}

		private void listMenuItem_Click(object sender, EventArgs e) {
			thumbnailListView.View = View.List;
		}

		private void detailMenuItem_Click(object sender, EventArgs e) {
			thumbnailListView.View = View.Details;
		}

		private void refreshMenuItem_Click(object sender, EventArgs e) {
			RefreshAlbum();
		}

		private void RefreshAlbum() {
			desktop.LoadImageSourceFiles();
			SetupAlbumListView();
		}

		private void explorerMenuItem_Click(object sender, EventArgs e) {
			Process.Start(setting.albumFolder);
		}

		private void rotateLeftMenuItem_Click(object sender, EventArgs e) {
			RotateImage(RotateFlipType.Rotate270FlipNone);
		}

		private void rotateRightMenuItem_Click(object sender, EventArgs e) {
			RotateImage(RotateFlipType.Rotate90FlipNone);
		}

		/// <summary>
		/// Rotates the file of the single selected thumbnail, saves it back under the same name and
		/// rebuilds the list so that the thumbnails are read again.
		/// </summary>
		private void RotateImage(RotateFlipType rotateType) {
			if (thumbnailListView.SelectedItems.Count == 1) {
				string filename = setting.albumFolder + "\\" + thumbnailListView.SelectedItems[0].Text;
				Image image = Util.CreateImageFromFile(filename);
				image.RotateFlip(rotateType);
				image.Save(filename);
				image.Dispose();
				SetupAlbumListView();
			}
		}

		/// <summary>
		/// The selected row index is used directly as the imageSources index, which holds because
		/// SetupAlbumListView adds the rows in that order.
		/// </summary>
		private void editMenuItem_Click(object sender, EventArgs e) {
			if (thumbnailListView.SelectedIndices.Count == 1) {
				int index = thumbnailListView.SelectedIndices[0];
				ImageSource source = desktop.imageSources[index];
				EditMeta meta = new EditMeta();
				meta.Filename = source.filename;
				meta.Title = source.title;
				// With no photo time, the dialog starts from the modified time with the photo-time
				// option off.
				bool showTime = (source.photoTime != DateTime.MinValue);
				meta.ShowPhotoTime = showTime;
				if (showTime) {
					meta.PhotoTime = source.photoTime;
				} else {
					meta.PhotoTime = source.modifiedTime;
				}
				if (meta.ShowDialog() == DialogResult.OK) {
					// The new name keeps the original folder and extension; only the base name
					// comes from the dialog.
					string new_filename =
							Path.GetDirectoryName(source.filename) + "\\" +
							meta.Filename + Path.GetExtension(source.filename);
					string new_title = meta.Title;
					DateTime new_photoTime;
					if (meta.ShowPhotoTime) {
						new_photoTime = meta.PhotoTime;
					} else {
						new_photoTime = DateTime.MinValue;
					}
					try {
						// The file is renamed only when the name changed. Rename and metadata
						// errors are shown in a message box and the album is not reloaded.
						if (!new_filename.Equals(source.filename)) {
							File.Move(source.filename, new_filename);
						}
						SetTitleAndPhotoDate(new_filename, new_title, new_photoTime);
						RefreshAlbum();
					} catch (Exception ex) {
						MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		/// <summary>
		/// Writes only what is set. An empty title or a MinValue time writes nothing for that
		/// field, so clearing them in the dialog leaves any value already in the file.
		/// </summary>
		private void SetTitleAndPhotoDate(string path, string title, DateTime photoTime) {
			bool updateTitle = !string.IsNullOrEmpty(title);
			bool updateTime = (photoTime != DateTime.MinValue);
			if (updateTitle || updateTime) {
				// The image is saved to a temporary file because Image.FromFile keeps the source
				// locked; only after Dispose, at the end of the using block, can the original be
				// deleted and replaced, also when a step fails. The output is always JPEG
				// regardless of the extension.
				string tmpFilename = path + ".jpeg";
				using (Image image = Image.FromFile(path)) {
					if (updateTitle) {
						// PropertyItem has no public constructor, so an uninitialized instance is
						// created and every field is then set.
						PropertyItem item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
						item.Id = 0x010e;
						item.Type = 2; // ASCII
						item.Value = Encoding.UTF8.GetBytes(title + "\0");
						// Len counts the trailing NUL that was added to the value.
						item.Len = item.Value.Length;
						image.SetPropertyItem(item);
					}

					if (updateTime) {
						PropertyItem item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
						item.Id = 0x9003; // DateTimeOriginal
						item.Type = 2; // ASCII
						// Writes year:month:day hour:minute:second with two-digit fields after the
						// year, ending in a NUL.
						string dateString =
							string.Format("{0}:{1:D2}:{2:D2} {3:D2}:{4:D2}:{5:D2}\0",
								photoTime.Year, photoTime.Month, photoTime.Day, photoTime.Hour, photoTime.Minute, photoTime.Second);
						item.Value = Encoding.ASCII.GetBytes(dateString);
						item.Len = item.Value.Length;
						image.SetPropertyItem(item);
					}

					using (FileStream fs = new FileStream(tmpFilename, FileMode.Create)) {
						image.Save(fs, ImageFormat.Jpeg);
						fs.Flush();
						fs.Close();
					}
				}
				// Reached only after the using block has released the source file; the original is
				// then replaced by the rewritten file.
				File.Delete(path);
				File.Move(tmpFilename, path);
			}
		}

		/// <summary>
		/// Deletes the selected file immediately, without confirmation, and reloads the album.
		/// </summary>
		private void deleteMenuItem_Click(object sender, EventArgs e) {
			if (thumbnailListView.SelectedItems.Count == 1) {
				File.Delete(setting.albumFolder + "\\" + thumbnailListView.SelectedItems[0].Text);
				RefreshAlbum();
			}
		}

		/// <summary>
		/// Switching folders reloads the thumbnails from the new folder.
		/// </summary>
		private void albumFolderMenuItem_Click(object sender, EventArgs e) {
			AlbumForm form = new AlbumForm();
			form.AlbumFolder = setting.albumFolder;
			if (form.ShowDialog() == DialogResult.OK) {
				setting.albumFolder = form.AlbumFolder;
				RefreshAlbum();
			}
		}


		/// <summary>
		/// CheckedChanged fires for both the button being unchecked and the one being checked, so
		/// each calendar type handler acts only on the checked button. Each one updates the
		/// setting, the calendar, the panels, the layout and the preview, in that order.
		/// </summary>
		private void monthRadioButton_CheckedChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked) {
				setting.calendarType = EnumCalendarType.Month;
				calendar.CalendarType = EnumCalendarType.Month;
				calendarTypeChanged();
				ResizeCalendarLayoutButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		private void day1RadioButton_CheckedChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked) {
				setting.calendarType = EnumCalendarType.Day1;
				calendar.CalendarType = EnumCalendarType.Day1;
				calendarTypeChanged();
				ResizeCalendarLayoutButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		private void day2RadioButton_CheckedChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked) {
				setting.calendarType = EnumCalendarType.Day2;
				calendar.CalendarType = EnumCalendarType.Day2;
				calendarTypeChanged();
				ResizeCalendarLayoutButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		private void noCalendarRadioButton_CheckedChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked) {
				setting.calendarType = EnumCalendarType.None;
				calendar.CalendarType = EnumCalendarType.None;
				calendarTypeChanged();
				ResizeCalendarLayoutButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		/// <summary>
		/// Shows the size, position and colour groups only for a calendar type other than None,
		/// shows the colour panel of that type, and then refreshes the colour boxes.
		/// </summary>
		private void calendarTypeChanged() {
			bool visible = true;
			bool showMonthColorPanel = false;
			bool showDay1ColorPanel = false;
			bool showDay2ColorPanel = false;
			string foreColor1Label = "文字色";
			switch (setting.calendarType) {
			case EnumCalendarType.Month:
				showMonthColorPanel = true;
				break;
			case EnumCalendarType.Day1:
				showDay1ColorPanel = true;
				break;
			case EnumCalendarType.Day2:
				showDay2ColorPanel = true;
				// The day-2 layout has a second text colour for the week, so the first label names
				// the day.
				foreColor1Label = "文字色 (日)";
				break;
			default:
				visible = false;
				break;
			}
			sizeGroupBox.Visible = visible;
			positionGroupBox.Visible = visible;
			colorGroupBox.Visible = visible;

			monthColorPanel.Visible = showMonthColorPanel;
			day1ColorPanel.Visible = showDay1ColorPanel;
			day2ColorPanel.Visible = showDay2ColorPanel;

			this.foreColor1Label.Text = foreColor1Label;

			setCalendarPanelColor();
		}

		/// <summary>
		/// The chosen colour is first shown in the clicked box; ChangeCalendarColor then reads it
		/// from there.
		/// </summary>
		private void colorPictureBox_Click(object sender, EventArgs e) {
			PictureBox pictureBox = (PictureBox)sender;
			ColorDialog colorDialog = new ColorDialog();
			colorDialog.Color = pictureBox.BackColor;
			if (colorDialog.ShowDialog() == DialogResult.OK) {
				pictureBox.BackColor = colorDialog.Color;
				ChangeCalendarColor(pictureBox);
			}
		}

		/// <summary>
		/// A transparency change always re-stores the back colour, using the back colour box.
		/// </summary>
		private void transparencyTrackBar_ValueChanged(object sender, EventArgs e) {
			ChangeCalendarColor(backColorPictureBox);
		}

		/// <summary>
		/// Text colours are stored as picked, while the back colour takes its alpha from the
		/// trackbar. For example, trackbar 128 with a picked (255, 0, 0) is stored as ARGB (128,
		/// 255, 0, 0). In the month view, the part selected by the part buttons is the one changed.
		/// </summary>
		private void ChangeCalendarColor(PictureBox pictureBox) {
			// Text colours are stored opaque while the background takes its alpha from the
			// transparency trackbar.
			bool foreColor = (pictureBox == foreColor1PictureBox);

			Color color = pictureBox.BackColor;
			Color colorA = Color.FromArgb(transparencyTrackBar.Value, color.R, color.G, color.B);
			switch (setting.calendarType) {
			case EnumCalendarType.Month:
				if (foreColor) {
					setting.calendarMonthForeColor[(int)currentCalendarPart] = color;
					calendar.SetMonthForeColor((int)currentCalendarPart, color);
				} else {
					setting.calendarMonthBackColor[(int)currentCalendarPart] = colorA;
					calendar.SetMonthBackColor((int)currentCalendarPart, colorA);
				}
				break;
			case EnumCalendarType.Day1:
				if (foreColor) {
					setting.calendarDay1ForeColor = color;
					calendar.Day1ForeColor = color;
				} else {
					setting.calendarDay1BackColor = colorA;
					calendar.Day1BackColor = colorA;
				}
				break;
			case EnumCalendarType.Day2:
				if (foreColor) {
					setting.calendarDay2ForeColor = color;
					calendar.Day2ForeColor = color;
				} else if (pictureBox == foreColor2PictureBox) {
					setting.calendarDay2WeekColor = color;
					calendar.Day2WeekColor = color;
				} else {
					setting.calendarDay2BackColor = colorA;
					calendar.Day2BackColor = colorA;
				}
				break;
			}
			// The boxes are refreshed from the stored settings, which shows the back colour
			// without its alpha, and then the preview runs.
			setCalendarPanelColor();
			PreviewWallPaper(EnumAnimationMode.None, true);
		}

		/// <summary>
		/// The Tag is a string holding the part's enum number; buttons without a string Tag are
		/// ignored.
		/// </summary>
		private void calendarPartButton_Click(object sender, EventArgs e) {
			object tag = ((RadioButton)sender).Tag;
			if (tag is string) {
				currentCalendarPart = (EnumCalendarPart)int.Parse((string)tag);
				setCalendarPanelColor();
			}
		}

		private void calendarSunButton_Click(object sender, EventArgs e) {
			currentCalendarPart = EnumCalendarPart.Sun;
			setCalendarPanelColor();
		}

		private void calendarSatButton_Click(object sender, EventArgs e) {
			currentCalendarPart = EnumCalendarPart.Sat;
			setCalendarPanelColor();
		}

		private void calendarWeekButton_Click(object sender, EventArgs e) {
			currentCalendarPart = EnumCalendarPart.Week;
			setCalendarPanelColor();
		}

		/// <summary>
		/// The edit boxes show the colours of the current type (and part, for the month view).
		/// Every preview button is then repainted from the settings, with back colours made opaque.
		/// </summary>
		private void setCalendarPanelColor() {
			switch (setting.calendarType) {
			case EnumCalendarType.Day1:
				backColorPictureBox.BackColor = getOpaqueColor(setting.calendarDay1BackColor);
				foreColor1PictureBox.BackColor = setting.calendarDay1ForeColor;
				break;
			case EnumCalendarType.Day2:
				backColorPictureBox.BackColor = getOpaqueColor(setting.calendarDay2BackColor);
				foreColor1PictureBox.BackColor = setting.calendarDay2ForeColor;
				foreColor2PictureBox.BackColor = setting.calendarDay2WeekColor;
				break;
			case EnumCalendarType.Month:
				backColorPictureBox.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)currentCalendarPart]);
				foreColor1PictureBox.BackColor = setting.calendarMonthForeColor[(int)currentCalendarPart];
				break;
			}

			// The whole month, day-1 and day-2 previews are repainted whichever type is selected,
			// so hidden panels are already up to date when they are shown.
			monthTitleButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.Title]);
			monthTitleButton.ForeColor = getOpaqueColor(setting.calendarMonthForeColor[(int)EnumCalendarPart.Title]);
			hdrSunButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderSun]);
			hdrSunButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderSun];
			hdrMonButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderMon]);
			hdrMonButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderMon];
			hdrTueButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderTue]);
			hdrTueButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderTue];
			hdrWedButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderWed]);
			hdrWedButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderWed];
			hdrThuButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderThu]);
			hdrThuButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderThu];
			hdrFriButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderFri]);
			hdrFriButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderFri];
			hdrSatButton.BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)EnumCalendarPart.HeaderSat]);
			hdrSatButton.ForeColor = setting.calendarMonthForeColor[(int)EnumCalendarPart.HeaderSat];

			if (dayColorButtons != null) {
				for (int i = 0; i < 31; i++) {
					EnumCalendarPart part;
					// Day cells use the Sunday, Saturday and weekday colour parts, matching the
					// column rule used when the buttons were created.
					switch (i % 7) {
					case 0: // 日
						part = EnumCalendarPart.Sun;
						break;
					case 6: // 土
						part = EnumCalendarPart.Sat;
						break;
					default: // 月～金
						part = EnumCalendarPart.Week;
						break;
					}
					dayColorButtons[i].BackColor = getOpaqueColor(setting.calendarMonthBackColor[(int)part]);
					dayColorButtons[i].ForeColor = setting.calendarMonthForeColor[(int)part];
				}
			}

			day1Button.BackColor = getOpaqueColor(setting.calendarDay1BackColor);
			day1Button.ForeColor = setting.calendarDay1ForeColor;

			day2DayButton.BackColor = getOpaqueColor(setting.calendarDay2BackColor);
			day2DayButton.ForeColor = setting.calendarDay2ForeColor;
			day2WeekButton.BackColor = getOpaqueColor(setting.calendarDay2BackColor);
			day2WeekButton.ForeColor = setting.calendarDay2WeekColor;
		}

		/// <summary>
		/// Removes the alpha so that controls show the colour fully opaque.
		/// </summary>
		private Color getOpaqueColor(Color col) {
			return Color.FromArgb(0xff, col.R, col.G, col.B);
		}

		/// <summary>
		/// The Tag must be a string holding the size enum number; only the newly checked button
		/// acts.
		/// </summary>
		private void sizeRadioButton_CheckedChanged(object sender, EventArgs e) {
			if (((RadioButton)sender).Checked) {
				string tag = (string)((RadioButton)sender).Tag;
				setting.calendarSize = (EnumCalendarSize)int.Parse(tag);
				calendar.CalendarSize = setting.calendarSize;
				ResizeCalendarLayoutButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		/// <summary>
		/// Hides the position marker when there is no calendar; otherwise the marker is sized to
		/// the calendar image scaled by the panel ratio. For example, a 400 x 300 image at ratio
		/// 1/6 gives a 66 x 50 marker.
		/// </summary>
		private void ResizeCalendarLayoutButton() {
			if (setting.calendarType == EnumCalendarType.None) {
				calendarPositionPanel.Visible = false;
			} else {
				calendarPositionPanel.Visible = true;
				Size size = calendar.ImageSize;
				calendarPositionPanel.Width = (int)(size.Width * calendarLayoutPanelRatio);
				calendarPositionPanel.Height = (int)(size.Height * calendarLayoutPanelRatio);
				MoveCalendarPanelButton();
			}
		}

		/// <summary>
		/// The position is always stored; the redraw and preview are skipped while a panel click is
		/// setting both axes.
		/// </summary>
		private void calendarXUpDown_ValueChanged(object sender, EventArgs e) {
			setting.calendarPosX = (int)calendarXUpDown.Value;
			if (!moovingCalendar) {
				MoveCalendarPanelButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		private void calendarYUpDown_ValueChanged(object sender, EventArgs e) {
			setting.calendarPosY = (int)calendarYUpDown.Value;
			if (!moovingCalendar) {
				MoveCalendarPanelButton();
				PreviewWallPaper(EnumAnimationMode.None, true);
			}
		}

		/// <summary>
		/// calendarPosX and calendarPosY are the centre of the calendar in desktop pixels. For
		/// example, X 960 with width 400 at ratio 1/6 places the marker's left edge at (960 - 200)
		/// / 6 = 126.
		/// </summary>
		private void MoveCalendarPanelButton() {
			Size size = calendar.ImageSize;
			calendarPositionPanel.Location = new Point(
					(int)((setting.calendarPosX - size.Width / 2) * calendarLayoutPanelRatio),
					(int)((setting.calendarPosY - size.Height / 2) * calendarLayoutPanelRatio));
		}

		/// <summary>
		/// Converts the click from panel to desktop pixels; for example, x = 160 at ratio 1/6 gives
		/// 960. A value outside an up-down's range throws and is ignored, and Y is then not set
		/// either. The single redraw and preview happen after the flag is cleared.
		/// </summary>
		private void calendarLayoutPanel_MouseClick(object sender, MouseEventArgs e) {
			moovingCalendar = true;
			try {
				calendarXUpDown.Value = (int)(e.X / calendarLayoutPanelRatio);
				calendarYUpDown.Value = (int)(e.Y / calendarLayoutPanelRatio);
			} catch (Exception) {
			}
			moovingCalendar = false;
			MoveCalendarPanelButton();
			PreviewWallPaper(EnumAnimationMode.None, true);
		}

		/// <summary>
		/// Either combo box re-sorts the album and rebuilds the list.
		/// </summary>
		private void orderComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			setting.orderType = (EnumOrderType)orderComboBox.SelectedIndex;
			ChangeListViewOrder();
		}

		private void ascComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			setting.orderAscending = (ascComboBox.SelectedIndex == 0);
			ChangeListViewOrder();
		}

		private void ChangeListViewOrder() {
			desktop.Sort();
			SetupAlbumListView();
		}

		private void intervalComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			int index = intervalComboBox.SelectedIndex;
			// Only indexes below the table length are looked up.
			if (index < intervalIndexToSeconds.Length) {
				setting.wallPaperChangeInterval = intervalIndexToSeconds[index];
			}
		}

		/// <summary>
		/// Checking the button raises animationRadioButton_CheckedChanged, which stores the same
		/// mode and previews it; unknown modes check nothing.
		/// </summary>
		private void SelectAnimationMode(EnumAnimationMode animationMode) {
			RadioButton rb = null;
			switch (animationMode) {
			case EnumAnimationMode.None: rb = noAnimationRadioButton; break;
			case EnumAnimationMode.Reveal: rb = revealAnimationRadioButton; break;
			case EnumAnimationMode.Push: rb = pushAnimationRadioButton; break;
			case EnumAnimationMode.Flip: rb = flipAnimationRadioButton; break;
			case EnumAnimationMode.Cube: rb = cubeAnimationRadioButton; break;
			case EnumAnimationMode.Flap: rb = flapAnimationRadioButton; break;
			case EnumAnimationMode.Fold: rb = foldAnimationRadioButton; break;
			case EnumAnimationMode.Radial: rb = radialAnimationRadioButton; break;
			case EnumAnimationMode.Fade: rb = fadeAnimationRadioButton; break;
			}
			if (rb != null) {
				rb.Checked = true;
			}
		}
		private void animationRadioButton_CheckedChanged(object sender, EventArgs e) {
			object tag = ((RadioButton)sender).Tag;
			// Only the button that becomes checked sets and previews its mode.
			if (tag is string && ((RadioButton)sender).Checked) {
				setting.animationMode = (EnumAnimationMode)int.Parse((string)tag);
				PreviewWallPaper(setting.animationMode, false);
			}
		}

		/// <summary>
		/// Runs when the horizontal button's state changes; the direction is set from whether it is
		/// checked, and then previewed with the current animation.
		/// </summary>
		private void horzRadioButton_CheckedChanged(object sender, EventArgs e) {
			if (horzRadioButton.Checked) {
				setting.animationDirection = EnumAnimationDirection.Horz;
			} else {
				setting.animationDirection = EnumAnimationDirection.Vert;
			}
			PreviewWallPaper(setting.animationMode, false);
		}

		/// <summary>
		/// Combo box indexes must follow the fit style enum order; the style itself is applied on
		/// the next preview.
		/// </summary>
		private void styleComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			setting.fitStyle = (EnumWallPaperFitStyle)styleComboBox.SelectedIndex;
			wallPaperStyleChanged = true;
			PreviewWallPaper(EnumAnimationMode.None, true);
		}

		/// <summary>
		/// Stopping first ensures that only one timer is ticking. The first tick is placed on the
		/// next clock boundary.
		/// </summary>
		private void StartWallChangeTimer() {
			StopWallChangeTimer();
			wallChangeTimer = new Timer();
			wallChangeTimer.Tick += new EventHandler(OnWallPaperChangeTimer);
			wallChangeTimer.Interval = GetMilliSecondTillNextFire();
			wallChangeTimer.Start();
		}

		private void StopWallChangeTimer() {
			if (wallChangeTimer != null) {
				wallChangeTimer.Stop();
				wallChangeTimer = null;
			}
		}

		/// <summary>
		/// Returns the milliseconds to the next multiple of the interval, counted from the start of
		/// the hour and at least half an interval away. This relies on each interval dividing 3600
		/// and being above zero.
		/// </summary>
		private int GetMilliSecondTillNextFire() {
			DateTime now = DateTime.Now;
			// Integer math; for example, a 30-second interval looks 45 seconds ahead.
			DateTime lookAhead = now.AddSeconds(setting.wallPaperChangeInterval * 3 / 2);
			int secondOfHour = lookAhead.Minute * 60 + lookAhead.Second;
			// Rounds down to an interval boundary. For example, with 300 seconds at 10:07:20, the
			// look-ahead is 10:14:50, or 890 seconds into the hour, which rounds to 600, giving
			// 10:10:00.
			secondOfHour = secondOfHour / setting.wallPaperChangeInterval * setting.wallPaperChangeInterval;
			DateTime nextFire = new DateTime(lookAhead.Year, lookAhead.Month, lookAhead.Day, lookAhead.Hour, secondOfHour / 60, secondOfHour % 60);
			TimeSpan span = nextFire.Subtract(now);
			// Continuing the example, 10:10:00 minus 10:07:20 gives 160000 ms. The result is
			// between half an interval and one and a half intervals.
			return (int)(span.TotalSeconds * 1000);
		}

		/// <summary>
		/// The interval is recomputed on every tick so that later ticks stay on clock boundaries.
		/// </summary>
		private void OnWallPaperChangeTimer(object sender, EventArgs e) {
			wallChangeTimer.Interval = GetMilliSecondTillNextFire();
			desktop.ChangeWallPaper(setting.animationMode, null, false);
		}



		/// <summary>
		/// Shrinks one side of the control so that it has the desktop's aspect ratio, and returns
		/// the desktop-to-control scale. For example, a 320 x 240 control and a 1920 x 1080 desktop
		/// give ratios 0.1667 and 0.2222; the smaller one is kept and the height becomes 180.
		/// </summary>
		public double AdjustSizeWithSameAspectRatioToDesktop(Rectangle desktopRect, Control ctrl) {
			double wRatio, hRatio, layRatio;
			wRatio = (double)ctrl.Width / desktopRect.Width;
			hRatio = (double)ctrl.Height / desktopRect.Height;
			if (wRatio < hRatio) {
				layRatio = wRatio;
				ctrl.Height = (int)(desktopRect.Height * layRatio);
			} else {
				layRatio = hRatio;
				ctrl.Width = (int)(desktopRect.Width * layRatio);
			}
			return layRatio;
		}
	}
}
