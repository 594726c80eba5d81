using System;
using System.Drawing;
using System.Globalization;

namespace MemoriesWallPaperChanger
{
    /// <summary>
    /// 壁紙に描くカレンダー: a month grid, one line of date (Day1) or a date and weekday (Day2),
    /// in the colours of the setting, scaled by the size.
    /// </summary>
    public class Calendar
    {
        private static readonly string[] weekNames = { "日", "月", "火", "水", "木", "金", "土" };

        public EnumCalendarType CalendarType { get; set; }
        public EnumCalendarSize CalendarSize { get; set; }
        public Color Day1ForeColor { get; set; }
        public Color Day1BackColor { get; set; }
        public Color Day2ForeColor { get; set; }
        public Color Day2BackColor { get; set; }
        public Color Day2WeekColor { get; set; }

        private Color[] monthForeColor;
        private Color[] monthBackColor;

        public Calendar(Setting setting)
        {
            CalendarType = setting.calendarType;
            CalendarSize = setting.calendarSize;
            Day1ForeColor = setting.calendarDay1ForeColor;
            Day1BackColor = setting.calendarDay1BackColor;
            Day2ForeColor = setting.calendarDay2ForeColor;
            Day2BackColor = setting.calendarDay2BackColor;
            Day2WeekColor = setting.calendarDay2WeekColor;
            monthForeColor = (Color[])setting.calendarMonthForeColor.Clone();
            monthBackColor = (Color[])setting.calendarMonthBackColor.Clone();
        }

        public void SetMonthForeColor(int part, Color color)
        {
            monthForeColor[part] = color;
        }

        public void SetMonthBackColor(int part, Color color)
        {
            monthBackColor[part] = color;
        }

        /// <summary>
        /// Small 1, medium 1.5, large 2 times the base size.
        /// </summary>
        private float Scale
        {
            get { return 0.5f + 0.5f * (int)CalendarSize; }
        }

        /// <summary>
        /// 種類と大きさに応じた画像サイズ (None は空)
        /// </summary>
        public Size ImageSize
        {
            get
            {
                switch (CalendarType)
                {
                    case EnumCalendarType.Month:
                        // Title, weekday header and six week rows of seven 24x18 cells.
                        return new Size((int)(7 * 24 * Scale), (int)(8 * 18 * Scale));
                    case EnumCalendarType.Day1:
                        return new Size((int)(300 * Scale), (int)(40 * Scale));
                    case EnumCalendarType.Day2:
                        return new Size((int)(160 * Scale), (int)(90 * Scale));
                }
                return Size.Empty;
            }
        }

        /// <summary>
        /// 今日のカレンダー画像を作成 (None は null)
        /// </summary>
        public Bitmap CreateImage()
        {
            Size size = ImageSize;
            if (size.IsEmpty)
            {
                return null;
            }
            DateTime today = DateTime.Today;
            Bitmap bitmap = new Bitmap(size.Width, size.Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
                switch (CalendarType)
                {
                    case EnumCalendarType.Month:
                        DrawMonth(g, today);
                        break;
                    case EnumCalendarType.Day1:
                        DrawCell(g, new RectangleF(0, 0, size.Width, size.Height),
                            string.Format("{0}年{1}月{2}日{3}曜日", today.Year, today.Month, today.Day, weekNames[(int)today.DayOfWeek]),
                            22, Day1ForeColor, Day1BackColor);
                        break;
                    case EnumCalendarType.Day2:
                        RectangleF upper = new RectangleF(0, 0, size.Width, size.Height * 0.6f);
                        RectangleF lower = new RectangleF(0, upper.Height, size.Width, size.Height - upper.Height);
                        DrawCell(g, upper, today.ToString("yyyy.MMM.d", CultureInfo.InvariantCulture), 22, Day2ForeColor, Day2BackColor);
                        DrawCell(g, lower, today.ToString("ddd", CultureInfo.InvariantCulture), 20, Day2WeekColor, Day2BackColor);
                        break;
                }
            }
            return bitmap;
        }

        private void DrawMonth(Graphics g, DateTime today)
        {
            float cellW = 24 * Scale;
            float cellH = 18 * Scale;
            DrawCell(g, new RectangleF(0, 0, cellW * 7, cellH), string.Format("{0}年{1}月", today.Year, today.Month), 11,
                monthForeColor[(int)EnumCalendarPart.Title], monthBackColor[(int)EnumCalendarPart.Title]);
            for (int i = 0; i < 7; i++)
            {
                int part = (int)EnumCalendarPart.HeaderSun + i;
                DateTime sunday = new DateTime(2023, 1, 1);
                DrawCell(g, new RectangleF(cellW * i, cellH, cellW, cellH),
                    sunday.AddDays(i).ToString("ddd", CultureInfo.InvariantCulture), 9, monthForeColor[part], monthBackColor[part]);
            }
            DateTime first = new DateTime(today.Year, today.Month, 1);
            int offset = (int)first.DayOfWeek;
            for (int cell = 0; cell < 42; cell++)
            {
                int column = cell % 7;
                EnumCalendarPart part = column == 0 ? EnumCalendarPart.Sun : (column == 6 ? EnumCalendarPart.Sat : EnumCalendarPart.Week);
                int day = cell - offset + 1;
                string text = (day >= 1 && day <= DateTime.DaysInMonth(today.Year, today.Month)) ? day.ToString() : "";
                DrawCell(g, new RectangleF(cellW * column, cellH * (2 + cell / 7), cellW, cellH), text, 9,
                    monthForeColor[(int)part], monthBackColor[(int)part]);
            }
        }

        /// <summary>
        /// Fills the cell with the back colour (its alpha kept) and centres the text in it.
        /// </summary>
        private void DrawCell(Graphics g, RectangleF rect, string text, float fontSize, Color foreColor, Color backColor)
        {
            using (SolidBrush back = new SolidBrush(backColor))
            using (SolidBrush fore = new SolidBrush(foreColor))
            using (Font font = new Font(FontFamily.GenericSansSerif, fontSize * Scale, GraphicsUnit.Pixel))
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                g.FillRectangle(back, rect);
                g.DrawString(text, font, fore, rect, format);
            }
        }
    }
}
