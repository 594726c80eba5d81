/*
 * Holds the wallpaper, ordering, animation and calendar options in memory and persists them under
 * the current user's registry hive. The constructor gives every property a default, Read replaces
 * properties from the registry, and Write saves them back. The main options live in one key and
 * the calendar colors in a CalendarColor subkey beneath it. Every value is stored as a string:
 * integers as decimal text, enums by member name and colors as comma-separated A,R,G,B. The
 * private Get helpers return a supplied fallback when a value is missing, has a non-string kind or
 * does not parse, and the Set helpers produce exactly the text those Get helpers accept.
 */
using Microsoft.Win32;
using System;
using System.Drawing;

namespace MemoriesWallPaperChanger
{
    public class Setting
    {
        private const string rootKey = @"Software\DORDENO";
        /// <summary>
        /// Opened under HKEY_CURRENT_USER by both Read and Write; the colors sit in this key plus a
        /// backslash and KEY_CALENDAR_COLOR.
        /// </summary>
        private const string topKey = @"Software\DORDENO\MemoriesWallPaperChanger";
        /// <summary>
        /// Value names inside the main key; renaming one leaves the old value orphaned, and Read
        /// then treats the new name as missing and uses its fallback.
        /// </summary>
        private const string KEY_LICENSE = @"RegKey";
        private const string KEY_ALBUM_FOLDER = @"AlbumFolder";
        private const string KEY_FIT_STYPE = @"FitStyle";
        private const string KEY_CHANGE_ORDER = @"ChangeOrder";
        private const string KEY_CHANGE_ORDER_ASC = @"ChangeOrderAsc";
        private const string KEY_ANIMATION_MODE = @"AnimationMode";
        private const string KEY_ANIMATION_DIRECTION = @"AnimationDirection";
        /// <summary>
        /// Read into and written from wallPaperChangeInterval.
        /// </summary>
        private const string KEY_ANIMATION_INTERVAL = @"AnimationInterval";
        private const string KEY_CALENDAR_TYPE = @"CalendarType";
        private const string KEY_CALENDAR_SIZE = @"CalendarSize";
        private const string KEY_CALENDAR_POS_X = @"CalendarPosX";
        private const string KEY_CALENDAR_POS_Y = @"CalendarPosY";

        /// <summary>
        /// Name of the subkey under topKey, not a value name; the constants below are value names
        /// inside that subkey.
        /// </summary>
        private const string KEY_CALENDAR_COLOR = @"CalendarColor";
        /// <summary>
        /// Each F/B pair holds the fore and back color of one EnumCalendarPart slot; the Day1 and
        /// Day2 names map to the separate Day properties instead of the arrays.
        /// </summary>
        private const string KEY_CALENDAR_TITLE_FORE_COLOR = @"TitleF";
        private const string KEY_CALENDAR_TITLE_BACK_COLOR = @"TitleB";
        private const string KEY_CALENDAR_HDR_SUN_FORE_COLOR = @"HdrSunF";
        private const string KEY_CALENDAR_HDR_SUN_BACK_COLOR = @"HdrSunB";
        private const string KEY_CALENDAR_HDR_MON_FORE_COLOR = @"HdrMonF";
        private const string KEY_CALENDAR_HDR_MON_BACK_COLOR = @"HdrMonB";
        private const string KEY_CALENDAR_HDR_TUE_FORE_COLOR = @"HdrTueF";
        private const string KEY_CALENDAR_HDR_TUE_BACK_COLOR = @"HdrTueB";
        private const string KEY_CALENDAR_HDR_WED_FORE_COLOR = @"HdrWedF";
        private const string KEY_CALENDAR_HDR_WED_BACK_COLOR = @"HdrWedB";
        private const string KEY_CALENDAR_HDR_THU_FORE_COLOR = @"HdrThuF";
        private const string KEY_CALENDAR_HDR_THU_BACK_COLOR = @"HdrThuB";
        private const string KEY_CALENDAR_HDR_FRI_FORE_COLOR = @"HdrFriF";
        private const string KEY_CALENDAR_HDR_FRI_BACK_COLOR = @"HdrFriB";
        private const string KEY_CALENDAR_HDR_SAT_FORE_COLOR = @"HdrSatF";
        private const string KEY_CALENDAR_HDR_SAT_BACK_COLOR = @"HdrSatB";
        private const string KEY_CALENDAR_SUN_FORE_COLOR = @"SunF";
        private const string KEY_CALENDAR_SUN_BACK_COLOR = @"SunB";
        private const string KEY_CALENDAR_SAT_FORE_COLOR = @"SatF";
        private const string KEY_CALENDAR_SAT_BACK_COLOR = @"SatB";
        private const string KEY_CALENDAR_WEEK_FORE_COLOR = @"WeekF";
        private const string KEY_CALENDAR_WEEK_BACK_COLOR = @"WeekB";
        private const string KEY_CALENDAR_DAY1_FORE_COLOR = @"Day1F";
        private const string KEY_CALENDAR_DAY1_BACK_COLOR = @"Day1B";
        private const string KEY_CALENDAR_DAY2_FORE_COLOR = @"Day2F";
        private const string KEY_CALENDAR_DAY2_BACK_COLOR = @"Day2B";
        private const string KEY_CALENDAR_DAY2_WEEK_COLOR = @"Day2Week";

        /// <summary>
        /// Read sets this to null, not the empty string, when the value is missing or not a string;
        /// Write then deletes the stored value.
        /// </summary>
        public string licenseKey { get; set; }
        /// <summary>
        /// Neither Read nor Write touches this; it starts false and holds only what callers set in
        /// memory.
        /// </summary>
        public bool licenseOK { get; set; }
        /// <summary>
        /// Same null handling as licenseKey on Read and Write.
        /// </summary>
        public string albumFolder { get; set; }
        public EnumWallPaperFitStyle fitStyle { get; set; }
        /// <summary>
        /// Defaults to 0; no range is checked when it is read or written.
        /// </summary>
        public int wallPaperChangeInterval { get; set; }
        public EnumOrderType orderType { get; set; }
        /// <summary>
        /// Stored as 1 or 0; on read "0" gives false, "5" gives true, and a missing or unparsable
        /// value falls back to 1, so true.
        /// </summary>
        public bool orderAscending { get; set; }
        public EnumAnimationMode animationMode { get; set; }
        public EnumAnimationDirection animationDirection { get; set; }
        public EnumCalendarType calendarType { get; set; }
        public EnumCalendarSize calendarSize { get; set; }
        public int calendarPosX { get; set; }
        public int calendarPosY { get; set; }
        /// <summary>
        /// Indexed by (int)EnumCalendarPart; Read and Write index slots up to Week (10), so any
        /// array assigned through this setter needs at least CalendarPartsCount (11) entries.
        /// </summary>
        public Color[] calendarMonthForeColor { get; set; }
        public Color[] calendarMonthBackColor { get; set; }
        /// <summary>
        /// Day1 and Day2 colors are kept apart from the month arrays and saved under their own
        /// value names.
        /// </summary>
        public Color calendarDay1ForeColor { get; set; }
        public Color calendarDay1BackColor { get; set; }
        public Color calendarDay2ForeColor { get; set; }
        public Color calendarDay2BackColor { get; set; }
        public Color calendarDay2WeekColor { get; set; }

        /// <summary>
        /// Except for the two strings, each default set here matches the fallback Read passes for
        /// the same property, so a missing value and a fresh object agree.
        /// </summary>
        public Setting()
        {
            licenseKey = "";
            licenseOK = false;
            albumFolder = "";
            fitStyle = EnumWallPaperFitStyle.FitPageWidth;
            orderType = EnumOrderType.Filename;
            orderAscending = true;
            animationMode = EnumAnimationMode.None;
            animationDirection = EnumAnimationDirection.Horz;
            wallPaperChangeInterval = 0;
            calendarType = EnumCalendarType.Month;
            calendarSize = EnumCalendarSize.Medium;
            calendarPosX = 140;
            calendarPosY = 120;

            // One slot per calendar part; every slot is filled below, so none keeps the default
            // Color.Empty.
            calendarMonthForeColor = new Color[(int)EnumCalendarPart.CalendarPartsCount];
            calendarMonthBackColor = new Color[(int)EnumCalendarPart.CalendarPartsCount];

            calendarMonthForeColor[(int)EnumCalendarPart.Title] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.Title] = Color.FromArgb(255, 16, 124, 16);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderSun] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderSun] = Color.FromArgb(255, 205, 188, 102);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderMon] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderMon] = Color.FromArgb(255, 168, 27, 4);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderTue] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderTue] = Color.FromArgb(255, 187, 87, 48);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderWed] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderWed] = Color.FromArgb(255, 97, 120, 134);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderThu] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderThu] = Color.FromArgb(255, 124, 120, 62);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderFri] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderFri] = Color.FromArgb(255, 107, 76, 82);
            calendarMonthForeColor[(int)EnumCalendarPart.HeaderSat] = Color.White;
            calendarMonthBackColor[(int)EnumCalendarPart.HeaderSat] = Color.FromArgb(255, 11, 51, 65);
            calendarMonthForeColor[(int)EnumCalendarPart.Sun] = Color.FromArgb(255, 168, 27, 4);
            calendarMonthBackColor[(int)EnumCalendarPart.Sun] = Color.FromArgb(255, 241, 236, 213);
            calendarMonthForeColor[(int)EnumCalendarPart.Sat] = Color.FromArgb(255, 11, 51, 65);
            calendarMonthBackColor[(int)EnumCalendarPart.Sat] = Color.FromArgb(255, 212, 218, 212);
            calendarMonthForeColor[(int)EnumCalendarPart.Week] = Color.FromArgb(255, 102, 102, 102);
            calendarMonthBackColor[(int)EnumCalendarPart.Week] = Color.FromArgb(255, 242, 242, 242);

            calendarDay1ForeColor = Color.White;
            calendarDay1BackColor = Color.FromArgb(255, 168, 27, 4);
            calendarDay2ForeColor = Color.Black;
            calendarDay2BackColor = Color.FromArgb(255, 229, 227, 209);
            calendarDay2WeekColor = Color.FromArgb(255, 168, 27, 4);
        }

        /// <summary>
        /// Opens the main key read-only and, only if it exists, replaces each listed property with
        /// the stored value or its fallback; the CalendarColor subkey is then handled the same way.
        /// A missing key leaves its properties exactly as they were, and licenseOK is not read.
        /// </summary>
        public void Read()
        {
            using (RegistryKey reg = Registry.CurrentUser.OpenSubKey(topKey, false))
            {
                if (reg != null)
                {
                    // GetStringValue returns null for an absent value, replacing the constructor's
                    // empty string.
                    licenseKey = GetStringValue(reg, KEY_LICENSE);
                    albumFolder = GetStringValue(reg, KEY_ALBUM_FOLDER);
                    fitStyle = GetEnumValue<EnumWallPaperFitStyle>(reg, KEY_FIT_STYPE, EnumWallPaperFitStyle.FitPageWidth);
                    orderType = GetEnumValue<EnumOrderType>(reg, KEY_CHANGE_ORDER, EnumOrderType.Filename);
                    // Converts the stored integer to a bool: any nonzero result, including the
                    // fallback 1, means ascending.
                    orderAscending = GetIntValue(reg, KEY_CHANGE_ORDER_ASC, 1) != 0;
                    animationMode = GetEnumValue<EnumAnimationMode>(reg, KEY_ANIMATION_MODE, EnumAnimationMode.None);
                    animationDirection = GetEnumValue<EnumAnimationDirection>(reg, KEY_ANIMATION_DIRECTION, EnumAnimationDirection.Horz);
                    // Same value name that Write uses for wallPaperChangeInterval.
                    wallPaperChangeInterval = GetIntValue(reg, KEY_ANIMATION_INTERVAL, 0);
                    calendarType = GetEnumValue<EnumCalendarType>(reg, KEY_CALENDAR_TYPE, EnumCalendarType.Month);
                    calendarSize = GetEnumValue<EnumCalendarSize>(reg, KEY_CALENDAR_SIZE, EnumCalendarSize.Medium);
                    calendarPosX = GetIntValue(reg, KEY_CALENDAR_POS_X, 140);
                    calendarPosY = GetIntValue(reg, KEY_CALENDAR_POS_Y, 120);
                }
            }
            // Opened read-only; a missing subkey keeps all 27 colors as they were.
            using (RegistryKey reg = Registry.CurrentUser.OpenSubKey(topKey + @"\" + KEY_CALENDAR_COLOR, false))
            {
                if (reg != null)
                {
                    // Each fallback equals the constructor's default for that slot, so a missing
                    // or malformed color value restores the default color.
                    calendarMonthForeColor[(int)EnumCalendarPart.Title] = GetColorValue(reg, KEY_CALENDAR_TITLE_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.Title] = GetColorValue(reg, KEY_CALENDAR_TITLE_BACK_COLOR, Color.FromArgb(255, 16, 124, 16));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderSun] = GetColorValue(reg, KEY_CALENDAR_HDR_SUN_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderSun] = GetColorValue(reg, KEY_CALENDAR_HDR_SUN_BACK_COLOR, Color.FromArgb(255, 205, 188, 102));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderMon] = GetColorValue(reg, KEY_CALENDAR_HDR_MON_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderMon] = GetColorValue(reg, KEY_CALENDAR_HDR_MON_BACK_COLOR, Color.FromArgb(255, 168, 27, 4));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderTue] = GetColorValue(reg, KEY_CALENDAR_HDR_TUE_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderTue] = GetColorValue(reg, KEY_CALENDAR_HDR_TUE_BACK_COLOR, Color.FromArgb(255, 187, 87, 48));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderWed] = GetColorValue(reg, KEY_CALENDAR_HDR_WED_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderWed] = GetColorValue(reg, KEY_CALENDAR_HDR_WED_BACK_COLOR, Color.FromArgb(255, 97, 120, 134));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderThu] = GetColorValue(reg, KEY_CALENDAR_HDR_THU_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderThu] = GetColorValue(reg, KEY_CALENDAR_HDR_THU_BACK_COLOR, Color.FromArgb(255, 124, 120, 62));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderFri] = GetColorValue(reg, KEY_CALENDAR_HDR_FRI_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderFri] = GetColorValue(reg, KEY_CALENDAR_HDR_FRI_BACK_COLOR, Color.FromArgb(255, 107, 76, 82));
                    calendarMonthForeColor[(int)EnumCalendarPart.HeaderSat] = GetColorValue(reg, KEY_CALENDAR_HDR_SAT_FORE_COLOR, Color.White);
                    calendarMonthBackColor[(int)EnumCalendarPart.HeaderSat] = GetColorValue(reg, KEY_CALENDAR_HDR_SAT_BACK_COLOR, Color.FromArgb(255, 11, 51, 65));
                    calendarMonthForeColor[(int)EnumCalendarPart.Sun] = GetColorValue(reg, KEY_CALENDAR_SUN_FORE_COLOR, Color.FromArgb(255, 168, 27, 4));
                    calendarMonthBackColor[(int)EnumCalendarPart.Sun] = GetColorValue(reg, KEY_CALENDAR_SUN_BACK_COLOR, Color.FromArgb(255, 241, 236, 213));
                    calendarMonthForeColor[(int)EnumCalendarPart.Sat] = GetColorValue(reg, KEY_CALENDAR_SAT_FORE_COLOR, Color.FromArgb(255, 11, 51, 65));
                    calendarMonthBackColor[(int)EnumCalendarPart.Sat] = GetColorValue(reg, KEY_CALENDAR_SAT_BACK_COLOR, Color.FromArgb(255, 212, 218, 212));
                    calendarMonthForeColor[(int)EnumCalendarPart.Week] = GetColorValue(reg, KEY_CALENDAR_WEEK_FORE_COLOR, Color.FromArgb(255, 102, 102, 102));
                    calendarMonthBackColor[(int)EnumCalendarPart.Week] = GetColorValue(reg, KEY_CALENDAR_WEEK_BACK_COLOR, Color.FromArgb(255, 242, 242, 242));
                    calendarDay1ForeColor = GetColorValue(reg, KEY_CALENDAR_DAY1_FORE_COLOR, Color.White);
                    calendarDay1BackColor = GetColorValue(reg, KEY_CALENDAR_DAY1_BACK_COLOR, Color.FromArgb(255, 168, 27, 4));
                    calendarDay2ForeColor = GetColorValue(reg, KEY_CALENDAR_DAY2_FORE_COLOR, Color.Black);
                    calendarDay2BackColor = GetColorValue(reg, KEY_CALENDAR_DAY2_BACK_COLOR, Color.FromArgb(255, 229, 227, 209));
                    calendarDay2WeekColor = GetColorValue(reg, KEY_CALENDAR_DAY2_WEEK_COLOR, Color.FromArgb(255, 168, 27, 4));
                }
            }
        }

        /// <summary>
        /// CreateSubKey opens each key for writing and creates it when absent; the main key is
        /// written before the color subkey. Only SetStringValue catches errors, so an exception
        /// from another SetValue call ends the write with earlier values already saved.
        /// </summary>
        public void Write()
        {
            using (RegistryKey reg = Registry.CurrentUser.CreateSubKey(topKey))
            {
                if (reg != null)
                {
                    // A null licenseKey or albumFolder deletes the stored value rather than
                    // writing an empty string.
                    SetStringValue(reg, KEY_LICENSE, licenseKey);
                    SetStringValue(reg, KEY_ALBUM_FOLDER, albumFolder);
                    // Enum values are written by member name; a value that is not a declared
                    // member writes nothing and leaves the previous stored value in place.
                    SetEnumValue<EnumWallPaperFitStyle>(reg, KEY_FIT_STYPE, fitStyle);
                    SetEnumValue<EnumOrderType>(reg, KEY_CHANGE_ORDER, orderType);
                    SetIntValue(reg, KEY_CHANGE_ORDER_ASC, orderAscending ? 1 : 0);
                    SetEnumValue<EnumAnimationMode>(reg, KEY_ANIMATION_MODE, animationMode);
                    SetEnumValue<EnumAnimationDirection>(reg, KEY_ANIMATION_DIRECTION, animationDirection);
                    SetIntValue(reg, KEY_ANIMATION_INTERVAL, wallPaperChangeInterval);
                    SetEnumValue<EnumCalendarType>(reg, KEY_CALENDAR_TYPE, calendarType);
                    SetEnumValue<EnumCalendarSize>(reg, KEY_CALENDAR_SIZE, calendarSize);
                    SetIntValue(reg, KEY_CALENDAR_POS_X, calendarPosX);
                    SetIntValue(reg, KEY_CALENDAR_POS_Y, calendarPosY);
                }
            }
            // All 27 color values are written, 22 from the two month arrays and 5 from the Day
            // properties.
            using (RegistryKey reg = Registry.CurrentUser.CreateSubKey(topKey + @"\" + KEY_CALENDAR_COLOR))
            {
                if (reg != null)
                {
                    SetColorValue(reg, KEY_CALENDAR_TITLE_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.Title]);
                    SetColorValue(reg, KEY_CALENDAR_TITLE_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.Title]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_SUN_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderSun]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_SUN_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderSun]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_MON_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderMon]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_MON_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderMon]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_TUE_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderTue]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_TUE_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderTue]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_WED_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderWed]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_WED_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderWed]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_THU_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderThu]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_THU_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderThu]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_FRI_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderFri]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_FRI_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderFri]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_SAT_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.HeaderSat]);
                    SetColorValue(reg, KEY_CALENDAR_HDR_SAT_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.HeaderSat]);
                    SetColorValue(reg, KEY_CALENDAR_SUN_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.Sun]);
                    SetColorValue(reg, KEY_CALENDAR_SUN_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.Sun]);
                    SetColorValue(reg, KEY_CALENDAR_SAT_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.Sat]);
                    SetColorValue(reg, KEY_CALENDAR_SAT_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.Sat]);
                    SetColorValue(reg, KEY_CALENDAR_WEEK_FORE_COLOR, calendarMonthForeColor[(int)EnumCalendarPart.Week]);
                    SetColorValue(reg, KEY_CALENDAR_WEEK_BACK_COLOR, calendarMonthBackColor[(int)EnumCalendarPart.Week]);
                    SetColorValue(reg, KEY_CALENDAR_DAY1_FORE_COLOR, calendarDay1ForeColor);
                    SetColorValue(reg, KEY_CALENDAR_DAY1_BACK_COLOR, calendarDay1BackColor);
                    SetColorValue(reg, KEY_CALENDAR_DAY2_FORE_COLOR, calendarDay2ForeColor);
                    SetColorValue(reg, KEY_CALENDAR_DAY2_BACK_COLOR, calendarDay2BackColor);
                    SetColorValue(reg, KEY_CALENDAR_DAY2_WEEK_COLOR, calendarDay2WeekColor);
                }
            }
        }

        /// <summary>
        /// Parses only string values: "250" gives 250, while a missing value, a non-string kind
        /// such as a DWORD, text like "12a" or a number beyond int range returns defaultVaue.
        /// int.Parse uses the current culture and accepts a leading sign and surrounding
        /// whitespace.
        /// </summary>
        private int GetIntValue(RegistryKey reg, string key, int defaultVaue)
        {
            Object value = reg.GetValue(key);
            if (value is string)
            {
                try
                {
                    return int.Parse((string)value);
                }
                catch (Exception)
                {
                }
            }
            return defaultVaue;
        }

        private void SetIntValue(RegistryKey reg, string key, int value)
        {
            // Writes decimal text rather than a DWORD; GetIntValue ignores non-string kinds, so a
            // DWORD here would read back as the fallback.
            reg.SetValue(key, value.ToString());
        }

        /// <summary>
        /// Returns null for a missing value or any non-string kind such as a DWORD or multi-string;
        /// an empty stored string comes back as the empty string.
        /// </summary>
        private string GetStringValue(RegistryKey reg, string key)
        {
            Object value = reg.GetValue(key);
            if (value is string)
            {
                return (string)value;
            }
            return null;
        }

        /// <summary>
        /// Null deletes the value; DeleteValue throws when no such value exists, and that
        /// exception, like any SetValue error, is caught so the call returns normally.
        /// </summary>
        private void SetStringValue(RegistryKey reg, string key, string value)
        {
            try
            {
                if (value == null)
                {
                    reg.DeleteValue(key);
                }
                else
                {
                    reg.SetValue(key, value);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Looks up the stored text among the enum's member names with an exact, case-sensitive
        /// match and returns the value at the same position in Enum.GetValues; both arrays are
        /// ordered by underlying value, so positions line up. For EnumCalendarSize the names run
        /// Small, Medium, Large, so "Large" is at index 2 and yields Large (3), while "large", "3"
        /// or a missing value gives index -1 and the default.
        /// </summary>
        private T GetEnumValue<T>(RegistryKey reg, string key, T defaultValue)
        {
            int index = -1;
            Object value = reg.GetValue(key);
            if (value is string)
            {
                index = Array.IndexOf(Enum.GetNames(typeof(T)), (string)value);
            }
            if (index < 0)
            {
                return defaultValue;
            }
            return (T)Enum.GetValues(typeof(T)).GetValue(index);
        }

        /// <summary>
        /// Reverse of GetEnumValue: finds the value's position in Enum.GetValues and writes the
        /// name at that position. A value that is not a declared member, such as
        /// (EnumAnimationMode)9, gives index -1 and nothing is written.
        /// </summary>
        private void SetEnumValue<T>(RegistryKey reg, string key, T value)
        {
            int index = Array.IndexOf(Enum.GetValues(typeof(T)), value);
            if (index >= 0)
            {
                reg.SetValue(key, Enum.GetNames(typeof(T)).GetValue(index));
            }
        }

        /// <summary>
        /// Expects exactly four comma-separated integers in A,R,G,B order: "255,16,124,16" yields
        /// that opaque color. Three parts, non-numeric text or a component outside 0 to 255
        /// (Color.FromArgb throws ArgumentException, which is caught) all return defaultColor.
        /// </summary>
        private Color GetColorValue(RegistryKey reg, string key, Color defaultColor)
        {
            Object value = reg.GetValue(key);
            if (value is string)
            {
                string[] v = ((string)value).Split(',');
                if (v.Length == 4)
                {
                    try
                    {
                        int a = int.Parse(v[0]);
                        int r = int.Parse(v[1]);
                        int g = int.Parse(v[2]);
                        int b = int.Parse(v[3]);
                        return Color.FromArgb(a, r, g, b);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return defaultColor;
        }

        private void SetColorValue(RegistryKey reg, string key, Color value)
        {
            // Writes decimal A,R,G,B, so Color.White becomes "255,255,255,255". The color's name
            // is not stored, so after Read it comes back as an unnamed ARGB color that compares
            // unequal to Color.White though its components match.
            reg.SetValue(key, string.Format("{0},{1},{2},{3}", value.A, value.R, value.G, value.B));
        }
    }
}
