/*
 * Writes form content as XML for PFR files: generic_pfr_tabler intercepts PanelMulPfr panels
 * during tag processing and writes their grid rows as elements, passing every other element to the
 * base. generic_pfr supplies the root tag, the direction and the file's opening structure, ending
 * with the "titul" panel. beginInfo leaves two start calls without matching end calls, and endInfo
 * issues those two end calls, so the two methods must be called as a pair around the body.
 */
using System.Windows;
using System.Windows.Controls;
using WpfFormsLib.classes.nabivalka.dirs;
using System.Xml;
using WpfFormsLib.classes;
using System.Collections.Generic;
using CommonWpfLib.utils;

namespace WpfFormsLib.forms
{
    public abstract class generic_pfr_tabler : FormProcGeneric
    {
        public override void processTags(XmlTextWriter w, UIElement ui)
        {
            // PanelMulPfr panels are written row by row instead of by the base processing.
            if (ui is PanelMulPfr)
            {
                drawPfrTable(w, ui as PanelMulPfr);
            }
            else
                base.processTags(w, ui);
        }


        /// <summary>
        /// Rows are read by index 0..Count-1, as the sorted map numbers the rows that hold
        /// children. Each row becomes one element named by its wrap tag.
        /// </summary>
        void drawPfrTable(XmlTextWriter w, PanelMulPfr pfr)
        {
            Grid grid = pfr.Child as Grid;
            // Rows are keyed by row number; if the numbers skip a value, dict[i] throws
            // KeyNotFoundException.
            Dictionary<int, List<UIElement>> dict = CommonHelper.getMapOfRowsSorted(grid);
            for (int i = 0; i < dict.Count; i++)
            {
                RowPfr ff = new RowPfr(dict[i], pfr);
                w.WriteStartElement(ff.getWrap());
                List<UIElement> children1 = ff.getList();
                foreach (UIElement uiElement in children1)
                {
                    // Each element of the row is written inside the row's element.
                    processOneElem(w, uiElement);
                }
                w.WriteEndElement();
            }

        }
    }
}


namespace WpfFormsLib.forms
{
    public abstract class generic_pfr : generic_pfr_tabler
    {


        public static string getPfrRegnomText()
        {
            return "Рег. номер ПФР";
        }

        public static string getPfrKodUchastka()
        {
            return "Код участка ПФР";
        }

        public override DirGeneric getDirection()
        {
            return new DirPfr();
        }

        public override string getRootTagName()
        {
            return "ФайлПФР";
        }

        /// <summary>
        /// Nested inside ПачкаВходящихДокументов by beginInfo.
        /// </summary>
        protected abstract string getMainTagName();



        public override void beginInfo(XmlTextWriter w)
        {
            start(w, "Имя файла");
            end(w);
            start(w, "Заголовок_файла");
            end(w);
            start(w, "ПачкаВходящихДокументов");
            string main = getMainTagName();
            start(w, main);
            titul(w);
        }
        protected virtual void titul(XmlTextWriter w)
        {
            // The titul panel passes through processTags, so a PanelMulPfr found there is also
            // written as a table.
            PanelMul p = findFirstPanelMulById("titul");
            processTags(w, p);
        }
        public override void endInfo(XmlTextWriter w)
        {
            // Closes the main tag and then ПачкаВходящихДокументов, the two elements left open by
            // beginInfo.
            end(w);
            end(w);
        }

    }
}
