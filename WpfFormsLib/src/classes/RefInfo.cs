/*
 * Holds a count and two text values.
 */
namespace WpfFormsLib.classes
{
    public class RefInfo
    {
        string val1;
        string val2;
        int count;

        public int Count { get => count; set => count = value; }
        public string Val1 { get => val1; set => val1 = value; }
        public string Val2 { get => val2; set => val2 = value; }

        /// <summary>
        /// Sets only the count and Val1; Val2 stays null until it is assigned.
        /// </summary>
        public RefInfo(int c, string v)
        {
            this.Count = c;
            Val1 = v;
        }
    }
}
