// A stand-in for Adobe Photoshop's COM scripting interface (the Photoshop type library),
// which exists only with Photoshop on Windows. It keeps its documents in memory as grids
// of RGB hex strings, with only the members that CsEngine, its example and tests call.

namespace Photoshop
{
    public enum PsUnits
    {
        psPixels,
        psInches
    }

    public enum PsAnchorPosition
    {
        psMiddleCenter
    }

    public interface RGBColor
    {
        string HexValue { get; set; }
    }

    public class RGBColorClass : RGBColor
    {
        public string HexValue { get; set; }
    }

    public interface SolidColor
    {
        RGBColor RGB { get; set; }
    }

    public class SolidColorClass : SolidColor
    {
        public RGBColor RGB { get; set; }
    }

    public class Preferences
    {
        public PsUnits RulerUnits { get; set; }
    }

    public interface Application
    {
        Documents Documents { get; }
        Document ActiveDocument { get; }
        Preferences Preferences { get; }
        SolidColor BackgroundColor { get; set; }
    }

    public class ApplicationClass : Application
    {
        public ApplicationClass()
        {
            Documents = new Documents(this);
        }

        public Documents Documents { get; }
        public Document ActiveDocument { get; internal set; }
        public Preferences Preferences { get; } = new Preferences();
        public SolidColor BackgroundColor { get; set; } = new SolidColorClass()
        {
            RGB = new RGBColorClass() { HexValue = "FFFFFF" }
        };
    }

    public class Documents
    {
        private readonly ApplicationClass application_;

        internal Documents(ApplicationClass application)
        {
            application_ = application;
        }

        public int Count { get; private set; }

        // Opens a document of that size in pixels, filled with the background colour.
        public Document Add(double width, double height)
        {
            application_.ActiveDocument = new Document(application_);
            // Sizes are always taken as pixels, whatever RulerUnits says, unlike Photoshop, which
            // reads plain numbers in the current ruler units.
            application_.ActiveDocument.ResizeCanvas(width, height, PsAnchorPosition.psMiddleCenter);
            Count++;
            return application_.ActiveDocument;
        }
    }

    public class Document
    {
        private readonly Application application_;
        private string[,] pixels_ = new string[0, 0];

        internal Document(Application application)
        {
            application_ = application;
        }

        public double Width => pixels_.GetLength(1);
        public double Height => pixels_.GetLength(0);

        public string Pixel(int x, int y)
        {
            return pixels_[y, x];
        }

        // Keeps the old pixels in the centre and fills the new area with the background colour.
        public void ResizeCanvas(double width, double height, PsAnchorPosition anchor)
        {
            var pixels = new string[(int)height, (int)width];
            // The anchor is ignored and the old pixels always go to the centre, unlike Photoshop,
            // which places them by the anchor.
            var left = ((int)width - (int)Width) / 2;
            var top = ((int)height - (int)Height) / 2;
            for (var y = 0; y < pixels.GetLength(0); y++)
            {
                for (var x = 0; x < pixels.GetLength(1); x++)
                {
                    var oldX = x - left;
                    var oldY = y - top;
                    pixels[y, x] = oldX >= 0 && oldY >= 0 && oldX < Width && oldY < Height
                        ? pixels_[oldY, oldX]
                        : application_.BackgroundColor.RGB.HexValue;
                }
            }
            pixels_ = pixels;
        }
    }
}
