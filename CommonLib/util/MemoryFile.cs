namespace CommonLib.util
{
    /// <summary>
    /// Файл в памяти: имя и содержимое (для ZipUtils.zipToMemory).
    /// </summary>
    public class MemoryFile
    {
        public MemoryFile(string name, byte[] data)
        {
            Name = name;
            Data = data;
        }

        public string Name { get; private set; }
        public byte[] Data { get; private set; }
    }
}
