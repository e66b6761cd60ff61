/*
 * Exports every tab of a form to a single HTML file in the 1251 code page, so the form can be
 * opened or printed as a page. printDoc writes the document shell and the shared styles, then
 * walks each tab item's main panel and hands the Grid inside each Border to printGrid. printGrid
 * turns grid rows into table rows, taking cell widths from getWides, and calls itself for grids
 * nested inside cells. Text is emitted as spans through writeSpan. The class is abstract and
 * relies on tab1, getMainStackPanelOfTabItem and engineLib, whose code is not in this class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Controls;
using CommonWpfLib.utils;
using WpfFormsLib.classes;
using System.Windows;
using System.IO;

namespace WpfFormsLib.forms
{
    public abstract class generic_fss : FormProcGeneric
    {
        
        public override string getRootTagName()
        {
            return "F4REPORT";
        }

        /// <summary>
        /// Every cell gets only right and bottom borders; the classes sided, upper and corner add
        /// the left, top or full border where a cell needs it.
        /// </summary>
        private void printStyles(StreamWriter w)
        {
            w.WriteLine("<style>");
            w.WriteLine(@"



body
{
width: 640px;
font-size:8pt;
}


table 
{
margin: 10px 0px;
border-collapse: collapse;
width:100%;
}

td
{
border-right: 1px solid black; 
border-bottom: 1px solid black; 
}

.sided
{
border-left: 1px solid black; 
}

.upper
{
border-top: 1px solid black; 
}

.corner
{
border: 1px solid black;
}

");
            w.WriteLine("</style>");
        }
        /// <summary>
        /// The writer in printDoc encodes the whole document in Windows code page 1251.
        /// </summary>
        private Encoding enc1251 = Encoding.GetEncoding(1251);

       
        public string printDoc()
        {
            // The file is named fss.html in the temp folder, and getStreamToPrint truncates it, so
            // each call overwrites the previous export.
            string filename = engineLib.getFileInTemp("fss.html");
            Stream st=getStreamToPrint(filename);

            StreamWriter w = new StreamWriter(st, enc1251);

            w.WriteLine("<!DOCTYPE HTML PUBLIC \"-//W3C//DTD HTML 4.01 Transitional//EN\" \"http://www.w3.org/TR/html4/loose.dtd\">");
            w.WriteLine("<html>");
            w.WriteLine("<head>");
            printStyles(w);
            w.WriteLine("</head>");
            w.WriteLine("<body>");
            
                                
            for (int i = 0; i < tab1.Items.Count; i++)
            {
                // Every tab except the last forces a page break after its block, so each tab
                // prints on its own page.
                string max_height = "page-break-after: always;";
                if (i == tab1.Items.Count - 1) max_height = "";
                w.WriteLine(string.Format("<p style='border: 1px solid black; {0}'>", max_height));
                
                Panel p = getMainStackPanelOfTabItem(tab1.Items[i] as TabItem);
                int ii = 0;
                // Each child of the tab's panel is treated as a Border whose child is the grid to
                // print.
                foreach (Border b0 in p.Children)
                {
                    Grid g = b0.Child as Grid;
                    try
                    {
                        printGrid(g, w);
                    }
                    catch (Exception e)
                    {
                        // The wrapper names the zero-based tab index and table index and keeps the
                        // original error as its inner exception, so a failing grid can be located.
                        string vkl = string.Format("вкладка {0} таблица {1}", i, ii);
                        throw new Exception(vkl,e);
                    }
                    ii++;
                }

                w.WriteLine(string.Format("</p>", p));
                
            }
            w.WriteLine("</body>");
            w.WriteLine("</html>");
            // Flushing before closing makes sure all buffered output reaches the file before the
            // path is returned to the caller.
            w.Flush();
            w.Close();
            return filename;
        }

        /// <summary>
        /// Auto columns get 0, which printGrid reads as "no width style". Every other column
        /// becomes its share of the fixed total: for widths 100, Auto and 300 the sum is 400,
        /// giving 25, 0 and 75.
        /// </summary>
        private List<double> getWides(Grid g)
        {
            List<double> widesi = new List<double>();
            double max = 0;
            double sum = 0;
            foreach (ColumnDefinition cd in g.ColumnDefinitions)
            {

                if (cd.Width.IsAuto) widesi.Add(0);
                else
                {
                    widesi.Add(cd.Width.Value);
                    if (cd.Width.Value > max) max = cd.Width.Value;
                    sum += cd.Width.Value;
                }

            }
            for (int i = 0; i < widesi.Count; i++)
            {
                if (widesi[i] == 0) continue;
                widesi[i] = widesi[i] / sum * 100;
                widesi[i] = Math.Round(widesi[i], 1);
            }
            return widesi;
        }

        private void printGrid(Grid g, StreamWriter w)
        {
            List<double> widesi = getWides(g);


            // Rows are read from zero up to map.Count minus one; the map numbers them without gaps.
            Dictionary<int, List<UIElement>> map = CommonHelper.getMapOfRowsSorted(g);

            w.WriteLine(string.Format("<table>", map.Count));
            for (int i = 0; i < map.Count; i++)
            {
                w.WriteLine("<tr>");
                
                // ii is the element's position in this row's list, and it picks the width from
                // widesi by that position.
                List<UIElement> list=map[i];
                int ii=0;
                foreach (UIElement element in list)
                {
                    // TextBox1 elements are written straight into their own cell without colspan
                    // or width.
                    if (element is TextBox1)
                    {
                        
                        w.WriteLine("<td>");
                        writeSpan(element as TextBox1, w);
                        w.WriteLine("</td>");

                    }
                    
                    else if (element is Border)
                    {
                        Border b = element as Border;
                        
                        string colspan_prop ="";
                        
                        // Column and row spans become colspan and rowspan attributes only when
                        // they are greater than 1.
                        int col_span =Grid.GetColumnSpan(b);
                        if (col_span > 1) colspan_prop = string.Format(" colspan='{0}' ", col_span);
                        int row_span=Grid.GetRowSpan(b);
                        if (row_span > 1) colspan_prop += string.Format(" rowspan='{0}' ", row_span);
    
                        double width=widesi[ii];
                        string style = "";
                        // ToString follows the current culture, so the comma is replaced with a
                        // dot. A value of 25,5 therefore becomes "width: 25.5%" for the CSS.
                        if (width != 0) style=string.Format("width: {0}%",width.ToString().Replace(",", "."));

 
                        string str = string.Format("<td {0} style='{1}' >", colspan_prop,style);
                        w.WriteLine(str);
                       
                        Panel p = b.Child as Panel;
                        // Tagable children become spans. A Border around a Grid, or a bare Grid,
                        // becomes a nested table inside this cell. Any other child is skipped.
                        foreach(UIElement e in p.Children)
                        {
                            if (e is WpfFormsLib.classes.ITagableAttrib)
                            {
                                writeSpan(e as ITagableAttrib, w);
                                continue;
                            }
                            if (e is Border)
                            {
                                Border b2 = e as Border;
                                Grid g2 = b2.Child as Grid;
                                
                                printGrid(g2, w);
                                continue;
                            }
                            if (e is Grid)
                            {
                                printGrid(e as Grid, w);
                                continue;  }
                            }


                            w.WriteLine("</td>");
                    }
                    ii++;
                }

                w.WriteLine("</tr>");
            }
            w.WriteLine(string.Format("</table>"));
         }

        private void writeSpan(ITagableAttrib at,StreamWriter w)
        {
            w.WriteLine("<span>");
            // The text from getText is written between the span tags as it is.
            w.Write(at.getText());
            w.WriteLine("</span>");
        }
        
        private Stream getStreamToPrint(string s)
        {
            // FileMode.Create creates the file or truncates an existing one. The StreamWriter
            // built in printDoc closes this stream.
            FileStream st=new FileStream(s, FileMode.Create);
            return st;
        }

    }
    
}
