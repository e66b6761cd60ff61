namespace CommonLib.util.eval
{
	/// <summary>
	/// Функция контрольных соотношений: получает аргумент(ы) и возвращает значение.
	/// </summary>
	public interface IFunc
	{
		object getVal(object o);
	}
}
