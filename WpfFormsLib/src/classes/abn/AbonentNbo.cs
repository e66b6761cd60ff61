/*
 * Subclass of Abonent whose empty constructor still runs Abonent's parameterless constructor.
 */
namespace WpfFormsLib.classes.abn
{
    public class AbonentNbo : Abonent
    {
        public AbonentNbo()
        {
        }
    }
}
