using System;
using System.Collections.Generic;

namespace MemoriesWallPaperChanger
{
    /// <summary>
    /// Holds one image's sort keys; Sort reorders a list of these in place by title, photo time,
    /// modified time or filename.
    /// </summary>
    public class ImageSource
    {
        public string filename;
        public string title;
        /// <summary>
        /// DateTime.MinValue here means no photo time; the photo-time comparers then use
        /// modifiedTime in its place.
        /// </summary>
        public DateTime photoTime;
        public DateTime modifiedTime;
        public static void Sort(List<ImageSource> imageSources,EnumOrderType orderType, bool ascending)
        {
            Comparison<ImageSource> comparison;
            // Any orderType other than Title, PhotoTime or ModifiedTime falls through to the
            // filename comparers.
            switch (orderType)
            {
                case EnumOrderType.Title:
                    if (ascending)
                        comparison = CompareByTitleAsc;
                    else
                        comparison = CompareByTitleDsc;
                    break;
                case EnumOrderType.PhotoTime:
                    if (ascending)
                        comparison = CompareByPhotoAsc;
                    else
                        comparison = CompareByPhotoDsc;
                    break;
                case EnumOrderType.ModifiedTime:
                    if (ascending)
                        comparison = CompareByModifiedAsc;
                    else
                        comparison = CompareByModifiedDsc;
                    break;
                default:
                    if (ascending)
                        comparison = CompareByFilenameAsc;
                    else
                        comparison = CompareByFilenameDsc;
                    break;
            }
            // List.Sort is unstable, so items that compare as 0 may end up in any order.
            imageSources.Sort(comparison);
        }
        public static int CompareByFilenameAsc(ImageSource X, ImageSource Y)
        {
            // string.CompareTo is culture-sensitive; a null filename on X throws here.
            return X.filename.CompareTo(Y.filename);
        }
        public static int CompareByFilenameDsc(ImageSource X, ImageSource Y)
        {
            return Y.filename.CompareTo(X.filename);
        }
        public static int CompareByTitleAsc(ImageSource X, ImageSource Y)
        {
            var temp = X.title.CompareTo(Y.title);
            // Equal titles are broken by filename, ascending.
            if (temp == 0)
                temp = CompareByFilenameAsc(X, Y);
            return temp;
        }
        public static int CompareByTitleDsc(ImageSource X, ImageSource Y)
        {
            // Swapping the arguments reverses the whole order, tie-break included, so equal titles
            // come out in descending filename order.
            return CompareByTitleAsc(Y, X);
        }
        public static int CompareByPhotoAsc(ImageSource X, ImageSource Y)
        {
            // An image with no photo time is placed among the others by its modified time instead.
            var x = X.photoTime;
            if (x == DateTime.MinValue)
                x = X.modifiedTime;
            var y = Y.photoTime;
            if (y == DateTime.MinValue)
                y = Y.modifiedTime;
            // When the effective times match, the raw modified times decide; if both images fell
            // back to modified time, this returns 0.
            if (x == y)
                return CompareByModifiedAsc(X, Y);
            if (x > y)
                return 1;
            return -1;
        }
        public static int CompareByPhotoDsc(ImageSource X, ImageSource Y)
        {
            return CompareByPhotoAsc(Y, X);
        }
        public static int CompareByModifiedAsc(ImageSource X, ImageSource Y)
        {
            // Equal modified times give 0, leaving those items in no fixed order after List.Sort.
            if (X.modifiedTime == Y.modifiedTime)
                return 0;
            if (X.modifiedTime > Y.modifiedTime)
                return 1;
            return -1;
        }
        public static int CompareByModifiedDsc(ImageSource X, ImageSource Y)
        {
            return CompareByModifiedAsc(Y, X);
        }
    }
}
