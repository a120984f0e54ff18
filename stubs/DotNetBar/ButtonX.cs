// Stand-in for DotNetBar's ButtonX: a plain Button that shows HoverImage while the pointer is
// over it and Image otherwise. ColorTable, Shape and Style are kept but change nothing.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public enum eButtonColor { OrangeWithBackground }

    public enum eDotNetBarStyle { StyleManagerControlled, Windows7 }

    public enum eCornerType { Rounded }

    public class RoundRectangleShapeDescriptor
    {
        public int CornerDiameter;

        public RoundRectangleShapeDescriptor() : this(2) { }

        public RoundRectangleShapeDescriptor(int cornerDiameter)
        {
            CornerDiameter = cornerDiameter;
        }
    }

    public class ButtonX : Button
    {
        private Image image;
        private Image hoverImage;
        private bool hover;

        public eButtonColor ColorTable { get; set; }
        public RoundRectangleShapeDescriptor Shape { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public new Image Image
        {
            get { return image; }
            set { image = value; ShowImage(); }
        }

        public Image HoverImage
        {
            get { return hoverImage; }
            set { hoverImage = value; ShowImage(); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ShowImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            ShowImage();
            base.OnMouseLeave(e);
        }

        private void ShowImage()
        {
            base.Image = (hover ? hoverImage : null) ?? image;
        }
    }
}
