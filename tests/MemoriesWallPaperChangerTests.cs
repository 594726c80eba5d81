/*
 * Drives the wallpaper changer end to end under xUnit. Each test gets a fresh temporary album
 * folder and a state file holding the current wallpaper path, then works the main form, Desktop,
 * Calendar, Setting and helpers and checks rendered pixels, saved settings or returned values.
 * WritePhoto makes two-colour JPEGs, optionally with an EXIF title and date, so the colour at a
 * given point can be worked out from geometry alone. Dialogs that open during a call are answered
 * by a WinForms timer, and private members are reached by reflection. Clearing the registry key in
 * the constructor makes every test start as a first run unless it writes settings of its own.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using MemoriesWallPaperChanger;
using Microsoft.Win32;
using Xunit;

// The desktop stand-in's state file and the registry are shared by the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the two random paths and the constructor's
    /// set-up are per test, and Dispose removes them afterwards.
    /// </summary>
    public class MemoriesWallPaperChangerTests : IDisposable
    {
        private readonly string album = Path.Combine(Path.GetTempPath(), "album-" + Guid.NewGuid());
        /// <summary>
        /// Path of the file named by USER32_STUB_STATE; it holds the path of the wallpaper
        /// currently set, which ShownWallPaper opens.
        /// </summary>
        private readonly string state = Path.Combine(Path.GetTempPath(), "wallpaper-" + Guid.NewGuid());

        public MemoriesWallPaperChangerTests()
        {
            Directory.CreateDirectory(album);
            Environment.SetEnvironmentVariable("USER32_STUB_STATE", state);
            // Seeds a known wallpaper path so restore and close paths can be checked against it
            // afterwards.
            File.WriteAllText(state, "/original/wallpaper.bmp");
            // Passing false means no exception when the key is absent, so the first test of a run
            // behaves like the rest.
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\DORDENO", false);
        }

        public void Dispose()
        {
            Directory.Delete(album, true);
            File.Delete(state);
        }

        /// <summary>
        /// A JPEG with an EXIF block holding the title (270) and, in the EXIF IFD, the date (36867).
        /// </summary>
        private static void WritePhoto(string path, int w, int h, Color left, Color right, string title = null, string date = null)
        {
            // Renders the left half in one colour and the right half (width w - w/2, which covers
            // odd widths) in the other.
            MemoryStream jpeg = new MemoryStream();
            using (Bitmap bitmap = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.FillRectangle(new SolidBrush(left), 0, 0, w / 2, h);
                g.FillRectangle(new SolidBrush(right), w / 2, 0, w - w / 2, h);
                bitmap.Save(jpeg, ImageFormat.Jpeg);
            }
            byte[] data = jpeg.ToArray();
            // Without a title the file is the plain JPEG, which the album reads as an empty title
            // and DateTime.MinValue.
            if (title == null)
            {
                File.WriteAllBytes(path, data);
                return;
            }
            byte[] titleBytes = Encoding.UTF8.GetBytes(title + "\0");
            byte[] dateBytes = Encoding.ASCII.GetBytes(date + "\0");
            // Offset of the EXIF IFD inside the TIFF block: 8-byte header, 2-byte entry count, two
            // 12-byte entries, 4-byte next-IFD offset, then the title bytes. For "夏の海" (9 UTF-8
            // bytes plus the null) that gives 38 + 10 = 48.
            int exifIfd = 8 + 2 + 24 + 4 + titleBytes.Length;
            MemoryStream tiff = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(tiff);
            // Little-endian TIFF header ("II", 42), followed by the offset 8 of the first IFD.
            writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            writer.Write(8);
            writer.Write((short)2);
            // Entry of type 2 (ASCII), whose count is the byte length including the null; its data
            // starts at 38, just after this IFD.
            writer.Write((short)270); writer.Write((short)2); writer.Write(titleBytes.Length); writer.Write(8 + 2 + 24 + 4);
            // BinaryWriter writes a short as two little-endian bytes, so tags above 32767 are
            // given as their negative short equivalent. This entry (type 4, count 1) points to the
            // EXIF IFD at exifIfd.
            writer.Write((short)-30871); writer.Write((short)4); writer.Write(1); writer.Write(exifIfd);
            // Next-IFD offset of zero ends the chain after this IFD.
            writer.Write(0);
            writer.Write(titleBytes);
            writer.Write((short)1);
            // Date entry of type 2, with its data right after this one-entry IFD: exifIfd + 2 + 12
            // + 4, which is 66 in the example above.
            writer.Write((short)-28669); writer.Write((short)2); writer.Write(dateBytes.Length); writer.Write(exifIfd + 2 + 12 + 4);
            writer.Write(0);
            writer.Write(dateBytes);
            byte[] app1 = Encoding.ASCII.GetBytes("Exif\0\0");
            // The APP1 length counts its own two bytes but not the marker, and unlike the TIFF
            // data it is big-endian.
            int length = app1.Length + (int)tiff.Length + 2;
            using (FileStream file = File.Create(path))
            {
                // The APP1 segment is spliced in directly after the 2-byte SOI marker, and the
                // rest of the encoded JPEG follows unchanged.
                file.Write(data, 0, 2);
                file.Write(new byte[] { 0xFF, 0xE1, (byte)(length >> 8), (byte)length }, 0, 4);
                file.Write(app1, 0, app1.Length);
                file.Write(tiff.ToArray(), 0, (int)tiff.Length);
                file.Write(data, 2, data.Length - 2);
            }
        }

        private static T Field<T>(object form, string name)
        {
            // Reads a private instance field; a wrong name makes GetField return null and the call
            // throw, so renamed fields fail the test loudly.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void Call(object form, string name, params object[] args)
        {
            // Invokes a private instance method, such as an event handler, with the given
            // arguments.
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// Answers the dialogs that open while the form runs, as a user would.
        /// </summary>
        private static System.Windows.Forms.Timer AnswerDialogs(Func<Form, bool> answer)
        {
            // A WinForms timer ticks on the UI thread, including inside a modal dialog's message
            // loop, which is how it reaches a dialog that ShowDialog is blocking on.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    // Setting DialogResult on a modal form closes it; returning true stops the
                    // scan so only one form is answered per tick. The caller must Stop the
                    // returned timer once the call that opens dialogs has returned.
                    if (form.Visible && answer(form))
                    {
                        break;
                    }
                }
            };
            timer.Start();
            return timer;
        }

        private Bitmap ShownWallPaper()
        {
            // Reads the path that the state file records and loads that image.
            using (Bitmap bitmap = new Bitmap(File.ReadAllText(state)))
            {
                // Returns a copy so the loaded file is released when the using block disposes the
                // original, leaving it free to be overwritten by the next wallpaper change.
                return new Bitmap(bitmap);
            }
        }

        private MemoriesWallPaperChanger.MemoriesWallPaperChanger StartFirstRun()
        {
            // The main form's constructor opens the licence dialog and then the album dialog; the
            // licence is answered Yes and the album dialog is given this test's folder.
            System.Windows.Forms.Timer timer = AnswerDialogs(form =>
            {
                if (form is LicenseForm)
                {
                    form.DialogResult = DialogResult.Yes;
                    return true;
                }
                if (form is AlbumForm)
                {
                    ((AlbumForm)form).AlbumFolder = album;
                    form.DialogResult = DialogResult.OK;
                    return true;
                }
                return false;
            });
            MemoriesWallPaperChanger.MemoriesWallPaperChanger main = new MemoriesWallPaperChanger.MemoriesWallPaperChanger();
            // Both dialogs have been answered once the constructor returns, so the timer is
            // stopped before the form is shown.
            timer.Stop();
            main.Show();
            return main;
        }

        [Fact]
        public void FirstRunGoesTheTrialWayAndSavesTheChosenFolder()
        {
            WritePhoto(Path.Combine(album, "a.jpg"), 40, 30, Color.Red, Color.Blue);
            MemoriesWallPaperChanger.MemoriesWallPaperChanger main = StartFirstRun();
            // Answering Yes leads to the unlicensed trial path, so licenseOK stays false.
            Assert.False(main.setting.licenseOK);
            // The settings open on the album page, with nothing to go back to.
            Assert.True(Field<Panel>(main, "albumPanel").Visible);
            Assert.False(Field<Button>(main, "backButton").Enabled);
            main.Opacity = 0;
            main.Close();

            // Closing the form writes the settings, so a fresh Setting read back from the registry
            // sees the chosen folder and an empty key.
            Setting read = new Setting();
            read.Read();
            Assert.Equal(album, read.albumFolder);
            Assert.Equal("", read.licenseKey);
            // The recorded wallpaper path is still the seeded one after the form closes.
            Assert.Equal("/original/wallpaper.bmp", File.ReadAllText(state));
        }

        [Fact]
        public void AStartKeepsTheSavedTransparencyOfEachCalendarBackground()
        {
            WritePhoto(Path.Combine(album, "a.jpg"), 40, 30, Color.Red, Color.Blue);
            // Each calendar's background has an alpha of its own; the shown one sets the trackbar.
            var cases = new[] { new { type = EnumCalendarType.Month, alpha = 50 }, new { type = EnumCalendarType.Day1, alpha = 100 }, new { type = EnumCalendarType.Day2, alpha = 150 } };
            // Each pass saves all three alphas and picks a different calendar type, then
            // constructs the form, which reads them back.
            foreach (var c in cases)
            {
                Setting saved = new Setting { albumFolder = album, calendarType = c.type };
                saved.calendarMonthBackColor[(int)EnumCalendarPart.Title] = Color.FromArgb(50, 16, 124, 16);
                saved.calendarDay1BackColor = Color.FromArgb(100, 168, 27, 4);
                saved.calendarDay2BackColor = Color.FromArgb(150, 229, 227, 209);
                saved.Write();
                MemoriesWallPaperChanger.MemoriesWallPaperChanger main = new MemoriesWallPaperChanger.MemoriesWallPaperChanger();
                // The trackbar takes the alpha of the shown calendar's background: 50 for Month
                // (its Title part), 100 for Day1, 150 for Day2.
                Assert.Equal(c.alpha, Field<TrackBar>(main, "transparencyTrackBar").Value);
                main.Opacity = 0;
                main.Close();
                Setting read = new Setting();
                read.Read();
                // After closing, all three alphas are unchanged, so saving the trackbar's value
                // touches no background other than the shown one.
                Assert.Equal(50, read.calendarMonthBackColor[(int)EnumCalendarPart.Title].A);
                Assert.Equal(100, read.calendarDay1BackColor.A);
                Assert.Equal(150, read.calendarDay2BackColor.A);
            }
        }

        [Fact]
        public void LicenceIsRefusedForEmptyAndAnyKey()
        {
            // Empty, null and an arbitrary well-formed key are each refused.
            Assert.False(LicenseForm.CheckLicense(""));
            Assert.False(LicenseForm.CheckLicense(null));
            Assert.False(LicenseForm.CheckLicense("ABCD-EFGH-1234-5678"));
        }

        [Fact]
        public void AlbumLoadsTitlesAndDatesAndSortsByEachOrder()
        {
            WritePhoto(Path.Combine(album, "b.jpg"), 20, 20, Color.Red, Color.Red, "秋の山", "2020:10:01 08:00:00");
            WritePhoto(Path.Combine(album, "a.jpg"), 20, 20, Color.Red, Color.Red, "夏の海", "2021:07:01 08:00:00");
            WritePhoto(Path.Combine(album, "c.jpg"), 20, 20, Color.Red, Color.Red);
            File.WriteAllText(Path.Combine(album, "notes.txt"), "not a photo");
            Setting setting = new Setting { albumFolder = album };
            Desktop desktop = new Desktop(setting);
            // Files are written in the order b, a, c but loaded sorted by file name, and notes.txt
            // is skipped as not an image.
            Assert.Equal(new[] { "a.jpg", "b.jpg", "c.jpg" }, desktop.imageSources.ConvertAll(s => Path.GetFileName(s.filename)));
            Assert.Equal("夏の海", desktop.imageSources[0].title);
            // The EXIF date text "2021:07:01 08:00:00" is parsed to a DateTime; c.jpg has no EXIF
            // block, so it gets DateTime.MinValue.
            Assert.Equal(new DateTime(2021, 7, 1, 8, 0, 0), desktop.imageSources[0].photoTime);
            Assert.Equal(DateTime.MinValue, desktop.imageSources[2].photoTime);

            setting.orderType = EnumOrderType.Title;
            setting.orderAscending = false;
            desktop.Sort();
            // A descending title sort puts the photo without a title, whose title is "", last.
            Assert.Equal(new[] { "秋の山", "夏の海", "" }, desktop.imageSources.ConvertAll(s => s.title));

            setting.orderType = EnumOrderType.Random;
            desktop.Sort();
            // A random order cannot be predicted, so only the count is checked.
            Assert.Equal(3, desktop.imageSources.Count);
        }

        [Fact]
        public void EditMetaRenamesThePhoto()
        {
            WritePhoto(Path.Combine(album, "a.jpg"), 20, 20, Color.Red, Color.Red, "夏の海", "2021:07:01 08:00:00");
            MemoriesWallPaperChanger.MemoriesWallPaperChanger main = StartFirstRun();
            // A thumbnail must be selected for the edit handler to have a photo to edit.
            Field<ListView>(main, "thumbnailListView").Items[0].Selected = true;
            EditMeta shown = null;
            System.Windows.Forms.Timer timer = AnswerDialogs(form =>
            {
                if (form is EditMeta)
                {
                    shown = (EditMeta)form;
                    // The dialog shows the file name without its extension, with the title read
                    // from EXIF and the photo time enabled.
                    Assert.Equal("a", shown.Filename);
                    Assert.Equal("夏の海", shown.Title);
                    Assert.True(shown.ShowPhotoTime);
                    // Writing a title or time needs Image.FromFile on the code's backslash path,
                    // which libgdiplus does not map; the rename alone is checked here.
                    shown.Filename = "renamed";
                    shown.Title = "";
                    shown.ShowPhotoTime = false;
                    form.DialogResult = DialogResult.OK;
                    return true;
                }
                return false;
            });
            // Called directly with a null sender; it opens EditMeta modally, and the timer answers
            // it.
            Call(main, "editMenuItem_Click", null, EventArgs.Empty);
            timer.Stop();
            Assert.NotNull(shown);
            Assert.False(File.Exists(Path.Combine(album, "a.jpg")));
            // The new name keeps the .jpg extension, and the old file is gone, so the file was
            // moved rather than copied.
            Assert.True(File.Exists(Path.Combine(album, "renamed.jpg")));
            Assert.Equal("renamed.jpg", Field<ListView>(main, "thumbnailListView").Items[0].Text);
        }

        [Fact]
        public void DroppedFilesAreCopied()
        {
            string source = Path.Combine(Path.GetTempPath(), "drop-" + Guid.NewGuid());
            Directory.CreateDirectory(source);
            WritePhoto(Path.Combine(source, "x.jpg"), 40, 20, Color.Red, Color.Blue);
            WritePhoto(Path.Combine(source, "y.png"), 20, 20, Color.Red, Color.Blue);
            Assert.True(FileOperation.IsImageFile("y.PNG"));
            Assert.False(FileOperation.IsImageFile("notes.txt"));
            // The source list is null-separated with a trailing null. y.png holds JPEG data, but
            // only the extension matters to IsImageFile, which matches it case-insensitively.
            Assert.True(FileOperation.CopyFiles(IntPtr.Zero, Path.Combine(source, "x.jpg") + "\0" + Path.Combine(source, "y.png") + "\0", album));
            Assert.True(File.Exists(Path.Combine(album, "x.jpg")));
            Assert.True(File.Exists(Path.Combine(album, "y.png")));
            Directory.Delete(source, true);
        }

        private static void AssertColour(Color expected, Color actual)
        {
            // Allows ±40 on each channel to absorb JPEG compression and scaling blur; alpha is not
            // compared.
            Assert.InRange(actual.R, expected.R - 40, expected.R + 40);
            Assert.InRange(actual.G, expected.G - 40, expected.G + 40);
            Assert.InRange(actual.B, expected.B - 40, expected.B + 40);
        }

        [Fact]
        public void EachFitStylePlacesThePhotoAndRestoreBringsBackTheOriginal()
        {
            string photo = Path.Combine(album, "p.jpg");
            // Photo 200x100: red on x below 100, blue from there on, shown on a 400x400 desktop.
            WritePhoto(photo, 200, 100, Color.Red, Color.Blue);
            Setting setting = new Setting { albumFolder = album, calendarType = EnumCalendarType.None };
            Desktop desktop = new Desktop(setting);
            desktop.desktopRect = new Rectangle(0, 0, 400, 400);
            // Points and their colours for fill, fit, stretch, tile, center, span.
            var cases = new[]
            {
                new { style = EnumWallPaperFitStyle.FitPageWidth, points = new[] { new Point(10, 10), new Point(390, 390) }, colours = new[] { Color.Red, Color.Blue } },
                new { style = EnumWallPaperFitStyle.FitSize, points = new[] { new Point(200, 50), new Point(10, 200) }, colours = new[] { Color.Black, Color.Red } },
                new { style = EnumWallPaperFitStyle.Expand, points = new[] { new Point(10, 10), new Point(390, 10) }, colours = new[] { Color.Red, Color.Blue } },
                new { style = EnumWallPaperFitStyle.Tile, points = new[] { new Point(150, 10), new Point(210, 110) }, colours = new[] { Color.Blue, Color.Red } },
                new { style = EnumWallPaperFitStyle.Center, points = new[] { new Point(50, 50), new Point(290, 200) }, colours = new[] { Color.Black, Color.Blue } },
                new { style = EnumWallPaperFitStyle.Span, points = new[] { new Point(10, 390), new Point(390, 10) }, colours = new[] { Color.Red, Color.Blue } },
            };
            // Worked positions: fill scales 4x to 800x400 and crops the middle, so the screen's
            // left half is red; fit scales 2x to 400x200 with black bars above y 100; tile repeats
            // at 200x100, so x 150 is blue and x 210 (10 in the second tile) is red; center puts
            // the photo at 100..300 by 150..250, so (50,50) is black and (290,200) is blue.
            foreach (var c in cases)
            {
                setting.fitStyle = c.style;
                desktop.ChangeWallPaper(EnumAnimationMode.None, photo, false);
                using (Bitmap shown = ShownWallPaper())
                {
                    Assert.Equal(new Size(400, 400), shown.Size);
                    for (int i = 0; i < c.points.Length; i++)
                    {
                        AssertColour(c.colours[i], shown.GetPixel(c.points[i].X, c.points[i].Y));
                    }
                }
            }
            // Restoring writes the seeded path back into the state file.
            desktop.RestoreCurrentWallPaper();
            Assert.Equal("/original/wallpaper.bmp", File.ReadAllText(state));
        }

        [Fact]
        public void CalendarIsDrawnCentredAtItsPositionInItsSize()
        {
            string photo = Path.Combine(album, "p.jpg");
            WritePhoto(photo, 100, 100, Color.Blue, Color.Blue);
            // A fully blue photo stretched over 1000x600, so any pixel outside the calendar is
            // blue.
            Setting setting = new Setting { albumFolder = album, fitStyle = EnumWallPaperFitStyle.Expand, calendarPosX = 400, calendarPosY = 250 };
            Desktop desktop = new Desktop(setting);
            desktop.desktopRect = new Rectangle(0, 0, 1000, 600);
            var cases = new[]
            {
                new { type = EnumCalendarType.Month, size = new Size(168, 144), topLeft = setting.calendarMonthBackColor[(int)EnumCalendarPart.Title], bottomRight = setting.calendarMonthBackColor[(int)EnumCalendarPart.Sat] },
                new { type = EnumCalendarType.Day1, size = new Size(300, 40), topLeft = setting.calendarDay1BackColor, bottomRight = setting.calendarDay1BackColor },
                new { type = EnumCalendarType.Day2, size = new Size(160, 90), topLeft = setting.calendarDay2BackColor, bottomRight = setting.calendarDay2BackColor },
            };
            foreach (var c in cases)
            {
                // The scale is 0.5 + 0.5 times the enum value; for a value of 2 Month's 168x144
                // becomes 252x216, with truncation to int for fractional sizes.
                foreach (EnumCalendarSize size in new[] { EnumCalendarSize.Small, EnumCalendarSize.Medium, EnumCalendarSize.Large })
                {
                    setting.calendarType = c.type;
                    setting.calendarSize = size;
                    // A new Calendar is built for each type and size, and ImageSize is checked on
                    // it before drawing.
                    desktop.calendar = new Calendar(setting);
                    float scale = 0.5f + 0.5f * (int)size;
                    Size expected = new Size((int)(c.size.Width * scale), (int)(c.size.Height * scale));
                    Assert.Equal(expected, desktop.calendar.ImageSize);
                    desktop.ChangeWallPaper(EnumAnimationMode.None, photo, false);
                    using (Bitmap shown = ShownWallPaper())
                    {
                        // The calendar is centred on (400, 250); for 252x216 its top-left is (274,
                        // 142).
                        int left = 400 - expected.Width / 2;
                        int top = 250 - expected.Height / 2;
                        // Samples 1 pixel inside the top-left and bottom-right corners and 2
                        // pixels outside them diagonally.
                        AssertColour(c.topLeft, shown.GetPixel(left + 1, top + 1));
                        AssertColour(c.bottomRight, shown.GetPixel(left + expected.Width - 2, top + expected.Height - 2));
                        AssertColour(Color.Blue, shown.GetPixel(left - 2, top - 2));
                        AssertColour(Color.Blue, shown.GetPixel(left + expected.Width + 1, top + expected.Height + 1));
                    }
                }
            }
        }
    

        [Fact]
        public void EachTransitionShowsTheOldAndNewPartsAtItsMiddleInBothDirections()
        {
            // Private static frame renderer taking graphics, old image, new image, mode, direction
            // and progress.
            MethodInfo draw = typeof(Desktop).GetMethod("DrawAnimationFrame", BindingFlags.NonPublic | BindingFlags.Static);
            Color old = Color.Red;
            Color next = Color.Blue;
            // Fade at progress 0.5 expects the midpoint of red and blue.
            Color purple = Color.FromArgb(128, 0, 128);
            // Progress, then points as (fraction along the direction, fraction across) and colours.
            var cases = new[]
            {
                new { mode = EnumAnimationMode.Reveal, progress = 0.5, points = new[] { new PointF(0.25f, 0.8f), new PointF(0.75f, 0.8f) }, colours = new[] { old, next } },
                new { mode = EnumAnimationMode.Push, progress = 0.5, points = new[] { new PointF(0.25f, 0.8f), new PointF(0.75f, 0.8f) }, colours = new[] { old, next } },
                new { mode = EnumAnimationMode.Flip, progress = 0.25, points = new[] { new PointF(0.1f, 0.8f), new PointF(0.4f, 0.8f), new PointF(0.9f, 0.8f) }, colours = new[] { Color.Black, old, Color.Black } },
                new { mode = EnumAnimationMode.Flip, progress = 0.75, points = new[] { new PointF(0.1f, 0.8f), new PointF(0.6f, 0.8f) }, colours = new[] { Color.Black, next } },
                new { mode = EnumAnimationMode.Cube, progress = 0.5, points = new[] { new PointF(0.25f, 0.8f), new PointF(0.75f, 0.8f) }, colours = new[] { old, next } },
                new { mode = EnumAnimationMode.Flap, progress = 0.5, points = new[] { new PointF(0.25f, 0.8f), new PointF(0.75f, 0.8f) }, colours = new[] { next, old } },
                new { mode = EnumAnimationMode.Fold, progress = 0.5, points = new[] { new PointF(0.025f, 0.8f), new PointF(0.1f, 0.8f), new PointF(0.9f, 0.8f), new PointF(0.975f, 0.8f) }, colours = new[] { old, next, old, next } },
                new { mode = EnumAnimationMode.Radial, progress = 0.5, points = new[] { new PointF(0.5f, 0.5f), new PointF(0.02f, 0.02f) }, colours = new[] { next, old } },
                new { mode = EnumAnimationMode.Fade, progress = 0.5, points = new[] { new PointF(0.3f, 0.8f) }, colours = new[] { purple } },
            };
            using (Bitmap oldImage = new Bitmap(400, 400))
            using (Bitmap newImage = new Bitmap(400, 400))
            using (Bitmap frame = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(frame))
            {
                using (Graphics o = Graphics.FromImage(oldImage))
                using (Graphics n = Graphics.FromImage(newImage))
                {
                    o.Clear(old);
                    n.Clear(next);
                }
                foreach (EnumAnimationDirection direction in new[] { EnumAnimationDirection.Horz, EnumAnimationDirection.Vert })
                {
                    foreach (var c in cases)
                    {
                        // The same frame bitmap is drawn into for every case.
                        draw.Invoke(null, new object[] { g, oldImage, newImage, c.mode, direction, c.progress });
                        for (int i = 0; i < c.points.Length; i++)
                        {
                            PointF along = c.points[i];
                            // Points are given as fractions along and across the motion; for Vert
                            // the two are swapped, so Reveal's (0.25, 0.8) is checked at (100,
                            // 320) for Horz and at (320, 100) for Vert.
                            Point at = direction == EnumAnimationDirection.Horz ? new Point((int)(along.X * 400), (int)(along.Y * 400)) : new Point((int)(along.Y * 400), (int)(along.X * 400));
                            AssertColour(c.colours[i], frame.GetPixel(at.X, at.Y));
                        }
                    }
                }
            }
        }

        [Fact]
        public void ChoosingATransitionPreviewsItAndEndsWithTheNextPhotoSet()
        {
            WritePhoto(Path.Combine(album, "a.jpg"), 40, 30, Color.Red, Color.Red);
            WritePhoto(Path.Combine(album, "b.jpg"), 40, 30, Color.Blue, Color.Blue);
            MemoriesWallPaperChanger.MemoriesWallPaperChanger main = StartFirstRun();
            // Counted after start-up so the check below proves the preview opened no extra window.
            int forms = Application.OpenForms.Count;
            Field<CheckBox>(main, "previewCheckBox").Checked = true;
            Field<RadioButton>(main, "pushAnimationRadioButton").Checked = true;
            // Checking the radio button alone updates the setting.
            Assert.Equal(EnumAnimationMode.Push, main.setting.animationMode);
            Assert.Equal(forms, Application.OpenForms.Count);
            using (Bitmap shown = ShownWallPaper())
            {
                // After the preview the wallpaper centre is blue, which of the two photos only
                // b.jpg gives.
                AssertColour(Color.Blue, shown.GetPixel(shown.Width / 2, shown.Height / 2));
            }
            main.Opacity = 0;
            main.Close();
        }

        [Fact]
        public void TimerFiresAtTheNextWholeIntervalHalfToOneAndAHalfIntervalsAhead()
        {
            // Created without running the constructor, so no dialogs open and no settings are
            // read; only setting is assigned before the call.
            MemoriesWallPaperChanger.MemoriesWallPaperChanger main = (MemoriesWallPaperChanger.MemoriesWallPaperChanger)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(MemoriesWallPaperChanger.MemoriesWallPaperChanger));
            main.setting = new Setting { wallPaperChangeInterval = 300 };
            DateTime now = DateTime.Now;
            int milliseconds = (int)main.GetType().GetMethod("GetMilliSecondTillNextFire", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, null);
            // The added 500 ms rounds away the sub-second drift between reading now and the method
            // reading the clock.
            DateTime fire = now.AddMilliseconds(milliseconds).AddMilliseconds(500);
            // Half to one-and-a-half of the 300 s interval, less 1 s of slack. At 10:04:00 the
            // next whole mark, 10:05, is only 60 s away, so the only value that passes both checks
            // is 10:10, 360 000 ms.
            Assert.InRange(milliseconds, 149000, 450000);
            // Since 300 s divides an hour, a whole 300 s mark is a minute-and-second value that is
            // a multiple of 300.
            Assert.Equal(0, (fire.Minute * 60 + fire.Second) % 300);
        }
    }
}
