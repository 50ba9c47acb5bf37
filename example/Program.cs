using System;
using System.Linq;
using CsEngine;
using Photoshop;

namespace Example
{
    // Does the host's part on the Photoshop stand-in: opens a document, frames it, prints the result.
    public static class Program
    {
        public static void Main()
        {
            var application = CsApplication.Instance.Application;
            Console.WriteLine("MakeFrame() with no document open: " + new FrameTwoColorsThreeBars().MakeFrame());

            // Set before Add, which fills the new canvas with this colour.
            application.BackgroundColor = new SolidColorClass()
            {
                RGB = new RGBColorClass() { HexValue = "808080" }
            };
            var document = application.Documents.Add(100, 80);
            Console.WriteLine("MakeFrame() on a 100 x 80 document: " + new FrameTwoColorsThreeBars().MakeFrame());
            Console.WriteLine("size now: " + document.Width + " x " + document.Height);
            // Half the width added to the 100-pixel document; Range(0, left + 1) reads through
            // column left, one past that half.
            var left = (int)(document.Width - 100) / 2;
            var row = Enumerable.Range(0, left + 1).Select(x => document.Pixel(x, (int)document.Height / 2));
            Console.WriteLine("middle row, left edge to the document: " + string.Join(" ", row));
            Console.WriteLine("background colour after: " + application.BackgroundColor.RGB.HexValue);
        }
    }
}
