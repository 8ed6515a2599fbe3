/*
 * A list of page images with only a parameterless constructor.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace CoolPrintPreview
{
    internal class PageImageList : List<Image>
    {
        public PageImageList() : base()
        {
        }
    }
}
