/*
 * Loads every part of an OPC package stored as an application resource into memory and serves the
 * parts one at a time as images. Init must run before the other members. Callers then take
 * GetFirst and drop that item with RemomeFirst to move through the parts in package order.
 * Made without a package, it is a plain list of images that the caller fills through Add (Items).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace TalbeTro
{
    public class VmImageList
    {
        private List<Stream> _items;

        public VmImageList(Uri packagePath)
        {
            PackagePath = packagePath;
        }

        public VmImageList()
        {
        }

        public List<ImageSource> Items { get; } = new List<ImageSource>();

        public void Add(ImageSource image)
        {
            Items.Add(image);
        }



        private Uri PackagePath { get; set; }

        public void Init()
        {
            // If GetResourceStream returns null, FromPackage returns null and _items is left null.
            _items = FromPackage(packagePath: Application.GetResourceStream(PackagePath)?.Stream);
        }

        public void RemomeFirst()
        {
            // Throws on an empty list, as List.RemoveAt does for index 0.
            _items.RemoveAt(0);
        }

        public ImageSource GetFirst()
        {
            return _items.Count == 0 ? null : FromStream(_items[0]);
        }

        public int Count => _items.Count;
       
        private static List<Stream> FromPackage(Stream packagePath)
        {
            if (packagePath == null) return null;

            var retVal = new List<Stream>();

            using (var package = Package.Open(packagePath))
            {
                foreach (var part in package.GetParts())
                {
                    // Each part is copied into its own rewound MemoryStream, so the data stays
                    // readable after the package and part streams are disposed.
                    using (var stream = part.GetStream())
                    {
                        var memoryStream = new MemoryStream();
                        stream.CopyTo(memoryStream);
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        retVal.Add(memoryStream);
                    }
                }
            }

            return retVal;
        }

        private static ImageSource FromStream(Stream stream)
        {
            if (stream == null) return null;

            // The image gets its own copy, so the BitmapImage never holds the list's stream. The
            // copy starts from the source stream's current position.
            var memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            memoryStream.Seek(0, SeekOrigin.Begin);
            
            var img = new BitmapImage();
            img.BeginInit();
            img.StreamSource = memoryStream;
            img.EndInit();
            return img;
        }
    }
}
