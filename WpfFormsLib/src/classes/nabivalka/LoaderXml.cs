/*
 * Abstract base whose run shows an open-file dialog titled with the runtime name of the concrete
 * subclass.
 */
namespace WpfFormsLib.classes.nabivalka
{
    using Microsoft.Win32;

    public abstract class LoaderXml
    {
        protected LoaderXml()
        {
        }

        protected void load()
        {
        }

        public void run()
        {
            if (new OpenFileDialog { Title = "Загрузка для " + base.GetType().Name }.ShowDialog().GetValueOrDefault())
            {
            }
        }
    }
}
