/*
 * Reads and writes two property items on a GDI+ Bitmap: id 270 as UTF-8 text and id 36867 as ASCII
 * date text in yyyy:MM:dd HH:mm:ss form. A missing item reads back as an empty title or
 * DateTime.MinValue, and those same values make the setter skip writing, so a read followed by a
 * write leaves absent items absent.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Serialization;
using System.Text;

namespace DecoStamper
{
    public class Metadata
    {
        public static void GetTitleAndPhotoDate(Bitmap bitmap, out string title, out DateTime photoDate)
        {
            int[] ids = bitmap.PropertyIdList;
            int index;
            // The index found in PropertyIdList picks the item from PropertyItems, relying on both
            // listing items in the same order.
            index = System.Array.IndexOf(ids, 36867);
            if (index >= 0)
            {
                PropertyItem prop = bitmap.PropertyItems[index];
                // Len - 1 drops the trailing null byte; a 20-byte value yields 19 characters, the
                // length of the pattern, and ParseExact throws on any other text.
                String s = Encoding.ASCII.GetString(prop.Value, 0, prop.Len - 1);
                photoDate = DateTime.ParseExact(s, "yyyy:MM:dd HH:mm:ss", null);
            }
            else
            {
                photoDate = DateTime.MinValue;
            }
            index = System.Array.IndexOf(ids, 270);
            if (index >= 0)
            {
                PropertyItem prop = bitmap.PropertyItems[index];
                title = Encoding.UTF8.GetString(prop.Value, 0, prop.Len - 1);
            }
            else
            {
                title = "";
            }
        }

        public static void SetTitleAndPhotoDate(Bitmap bitmap, String title, DateTime dt)
        {
            if (!String.IsNullOrEmpty(title))
            {
                // PropertyItem has no public constructor, so an uninitialized instance is created
                // and each field is set by hand.
                PropertyItem prop = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                prop.Id = 270;
                // Type 2 marks the value as null-terminated ASCII, though the title bytes are
                // encoded as UTF-8.
                prop.Type = 2;
                prop.Value = Encoding.UTF8.GetBytes(title + "\0");
                prop.Len = prop.Value.Length;
                bitmap.SetPropertyItem(prop);
            }
            if (dt != DateTime.MinValue)
            {
                PropertyItem prop = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
                prop.Id = 36867;
                prop.Type = 2;
                // D2 pads each part to two digits and the trailing \0 ends the string, giving the
                // 20-byte layout the reader expects for four-digit years.
                string s = string.Format("{0}:{1:D2}:{2:D2} {3:D2}:{4:D2}:{5:D2}\0", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
                prop.Value = Encoding.ASCII.GetBytes(s);
                prop.Len = prop.Value.Length;
                bitmap.SetPropertyItem(prop);
            }
        }
    }
}
