/*
 * Describes a canvas that is either a plain red rectangle of a given size or a barcode drawn from
 * a digit string, and moves that description to and from XML attributes. getCanvas and
 * getStatusInfo pick the mode by a nonzero BoxWidth, while fromXmlNode and WriteToXmlWriter pick
 * it by a non-blank DigitString, so both fields should agree. The rectangle is stored as SqWidth
 * and SqHeight attributes. The barcode is stored as DigitString plus LineWidth. LineWidth starts
 * at 1 and is only replaced when the XML gives a value.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using CommonLib;
using System.Xml;
using CommonWpfLib.components;

namespace CommonWpfLib.rapid2
{
    public class CanvasInfo
    {
        #region Свойства

        // в случае если есть этот свойства 
        // создается канвас со штрихкодом вида |||||
        public string DigitString { get; set; }
        // размер квадрата свойства
        // в случае если указаны эти свойства - 
        // создаем просто квадратный Canvas
        public double BoxWidth { get; set; }

        public double BoxHeight { get; set; }
        // толщина линии квадрата
        public double LineWidth { get; set; }

        /// <summary>
        /// Attribute names shared by fromXmlNode and WriteToXmlWriter; the box size goes under
        /// SqWidth and SqHeight, not Width and Height.
        /// </summary>
        private const string DIGIT_STRING = "DigitString";
        private const string LINE_WIDTH = "LineWidth";
        private const string WIDTH = "SqWidth";
        private const string HEIGHT = "SqHeight";
        #endregion

        #region Конструкторы и создание канваса

        public CanvasInfo()
        {
            // Barcode line thickness used when no LineWidth attribute is read; the chained string
            // constructor keeps this default too.
            LineWidth = 1;
        }

        public CanvasInfo(string s)
            : this()
        {
            DigitString = s;
        }

        public Canvas getCanvas()
        {
            // A nonzero BoxWidth wins even when DigitString is also set; BoxHeight is taken as it
            // is and may be zero.
            if (BoxWidth != 0)
            {
                return new Canvas()
                {
                    Width = BoxWidth,
                    Height = BoxHeight,
                    Background = Brushes.Red
                };

            }
            else
            {
                var barc = new Barcoder()
                {
                    Thickness = LineWidth,
                };

                // Barcoder draws the bars for DigitString with the stroke thickness set from
                // LineWidth.
                var can = barc.createCanvasWithBarcode(DigitString);

                return can;
            }
        }

        public static CanvasInfo fromXmlNode(XmlNode node)
        {
            string ds = XmlUtils.ReadAttr(node, DIGIT_STRING, bAllowMissing: true);

            CanvasInfo cInfo;

            // A non-blank DigitString selects the barcode and skips the size attributes entirely;
            // otherwise both SqWidth and SqHeight are parsed as numbers.
            if (!string.IsNullOrWhiteSpace(ds))
                cInfo = new CanvasInfo(ds);
            else
            {
                cInfo = new CanvasInfo();

                string wstr = XmlUtils.ReadAttr(node, WIDTH, bAllowMissing: true);
                string hstr = XmlUtils.ReadAttr(node, HEIGHT, bAllowMissing: true);

                cInfo.BoxHeight = double.Parse(hstr);
                cInfo.BoxWidth = double.Parse(wstr);
            }

            // толщина линии
            string lw = XmlUtils.ReadAttr(node, LINE_WIDTH, bAllowMissing: true);

            // Only overwrites the default of 1 when the attribute is present.
            if (lw != null)
                cInfo.LineWidth = double.Parse(lw);

            return cInfo;
        }
        #endregion

        #region Статусная инфо
        public string getStatusInfo()
        {
            if (BoxWidth != 0)
                return string.Format("квадрат");
            else
                return "штриходик";
        }


        public void setSquareSize(string ss)
        {
            // Expects "width,height", for example "40,20" gives BoxWidth 40 and BoxHeight 20; any
            // parts after the second comma are ignored.
            var aa = ss.Split(',');

            BoxWidth = double.Parse(aa[0]);

            BoxHeight = double.Parse(aa[1]);
        }
        #endregion

        #region Записать в xml
        public void WriteToXmlWriter(System.Xml.XmlTextWriter w)
        {
            w.WriteStartElement("Canvas");
            
            // Writes a self-contained Canvas element; LineWidth is only written for the barcode
            // form, so a box read back keeps the default of 1.
            if (string.IsNullOrWhiteSpace( DigitString))
            {
                w.WriteAttributeString(WIDTH, BoxWidth.ToString());
                w.WriteAttributeString(HEIGHT, BoxHeight.ToString());
            }
            else
            {
                w.WriteAttributeString(LINE_WIDTH, LineWidth.ToString());
                w.WriteAttributeString(DIGIT_STRING, DigitString);
            }

            w.WriteEndElement();
        }
        #endregion
    }
}
