/*
 * Holds a pair of strings, a wrong value and the expected one, set by the constructor and readable
 * and writable through the wrong and expected properties.
 */
namespace WpfFormsLib.classes.nabivalka
{
    public class ImportCheckItem
    {
        private string wrongField;
        private string expectedField;

        public ImportCheckItem(string w, string e)
        {
            this.wrong = w;
            this.expected = e;
        }

        public string wrong
        {
            get => 
                this.wrongField;
            set => 
                this.wrongField = value;
        }

        public string expected
        {
            get => 
                this.expectedField;
            set => 
                this.expectedField = value;
        }
    }
}
