/*
 * Shows content in docView1 by writing it into an XPS package in the application base directory
 * and loading that package's fixed document sequence. A TabControl is paginated by
 * PaginatorFromTabControl at a 500 by 500 size, and a FlowDocument by Paginator2 after its column
 * width is set to 500. Both paths use the same filename.xps, deleting any earlier file first. The
 * package stays open until the window closes.
 */
using System;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.IO;
using System.Windows.Documents;
using System.Windows.Controls;
using System.Windows;
using CommonLib;
using CommonWpfLib.rapid;

namespace CommonWpfLib.forms
{
    /// <summary>
    /// Логика взаимодействия для FormShowFlowDocument.xaml
    /// </summary>
    public partial class FormShowFlowDocument : Window
    {
        public FormShowFlowDocument(FlowDocument flowDocument)
        {
            InitializeComponent();
            init(flowDocument);
        }
        public FormShowFlowDocument(TabControl tc)
        {
            InitializeComponent();
            init(tc);
        }
        public void init (TabControl tc) {
            string name = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filename.xps");
            // Deleting first makes the package start empty instead of opening a file left by an
            // earlier run.
            if (File.Exists(name))
                File.Delete(name);
            XpsDocument xpsDocument = new XpsDocument(name, FileAccess.ReadWrite);
            XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
            PaginatorFromTabControl paginator2 = new PaginatorFromTabControl(tc, new Size(500,500),72);
            writer.Write(paginator2);
            docView1.Document = xpsDocument.GetFixedDocumentSequence();
            // The viewer loads pages from the package as they are shown, so it is closed with the
            // window.
            Closed += (s, e) => xpsDocument.Close();
        }



        void log(string s) { RennefenLogger.info(s); }
        public void init(FlowDocument flowDocument)
        {
            log("-------- запуск отображения плавающего документа --------------");
            string name = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "filename.xps");
            if (File.Exists(name))
                File.Delete(name);
            log("создаем XpsDocument");
            XpsDocument xpsDocument = new XpsDocument(name, FileAccess.ReadWrite);
            log("создаем XpsDocumentWriter writer");
            XpsDocumentWriter writer = XpsDocument.CreateXpsDocumentWriter(xpsDocument);
            // The column width is fixed before pagination, so it decides how the text is laid out
            // on each page.
            flowDocument.ColumnWidth = 500;
            log("создаем DocumentPaginator из потокового документа...");
            Paginator2 paginator = new Paginator2(flowDocument,false);
            log("пишем writer.Write( paginator);");
            writer.Write(paginator);
             log("загружаем на просмотр xpsDocument.GetFixedDocumentSequence()");
            docView1.Document = xpsDocument.GetFixedDocumentSequence();
            Closed += (s, e) => xpsDocument.Close();
             log("выходим");
        }
    }
}
