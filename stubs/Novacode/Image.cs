// Stand-in for the DocX library (namespace Novacode), which no package registry serves: only the
// members CSWTReport calls, writing a real .docx through DocumentFormat.OpenXml.
using System;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Novacode
{
    /// <summary>
    /// An image file added to a document, saved as one image part however often it is shown.
    /// </summary>
    public class Image
    {
        internal readonly string Id;
        internal readonly string ContentType;
        internal readonly byte[] Data;

        internal Image(string id, string contentType, byte[] data)
        {
            Id = id;
            ContentType = contentType;
            Data = data;
        }

        /// <summary>
        /// A picture of this image, stretched to height × width pixels at 96 dpi.
        /// </summary>
        public Picture CreatePicture(int height, int width)
        {
            return new Picture(Id, height, width);
        }
    }

    public class Picture
    {
        readonly string _imageId;
        readonly long _heightEmu;
        readonly long _widthEmu;

        internal Picture(string imageId, int height, int width)
        {
            _imageId = imageId;
            _heightEmu = Math.Max(0, height) * DocX.EmuPerPixel;
            _widthEmu = Math.Max(0, width) * DocX.EmuPerPixel;
        }

        // An inline drawing; DocX.Save numbers the drawing ids.
        internal W.Drawing ToDrawing()
        {
            return new W.Drawing(
                new DW.Inline(
                    new DW.Extent { Cx = _widthEmu, Cy = _heightEmu },
                    new DW.EffectExtent { LeftEdge = 0L, TopEdge = 0L, RightEdge = 0L, BottomEdge = 0L },
                    new DW.DocProperties { Id = 1U, Name = "Picture" },
                    new DW.NonVisualGraphicFrameDrawingProperties(new A.GraphicFrameLocks { NoChangeAspect = true }),
                    new A.Graphic(
                        new A.GraphicData(
                            new PIC.Picture(
                                new PIC.NonVisualPictureProperties(
                                    new PIC.NonVisualDrawingProperties { Id = 0U, Name = "Picture" },
                                    new PIC.NonVisualPictureDrawingProperties()),
                                new PIC.BlipFill(
                                    new A.Blip { Embed = _imageId },
                                    new A.Stretch(new A.FillRectangle())),
                                new PIC.ShapeProperties(
                                    new A.Transform2D(
                                        new A.Offset { X = 0L, Y = 0L },
                                        new A.Extents { Cx = _widthEmu, Cy = _heightEmu }),
                                    new A.PresetGeometry(new A.AdjustValueList()) { Preset = A.ShapeTypeValues.Rectangle })))
                        {
                            Uri = "http://schemas.openxmlformats.org/drawingml/2006/picture"
                        }))
                {
                    DistanceFromTop = 0U,
                    DistanceFromBottom = 0U,
                    DistanceFromLeft = 0U,
                    DistanceFromRight = 0U
                });
        }
    }
}
