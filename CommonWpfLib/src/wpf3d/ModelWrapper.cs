using System.Windows.Media.Media3D;

namespace CommonWpfLib.wpf3d
{
    /// <summary>
    /// обертка для MeshGeometry3D чтобы например узнать индекс на который указали при выделении
    /// </summary>
    public class ModelWrapper
    {
        /// <summary>
        /// Index of the selected part of the wrapped model, as set by the caller.
        /// </summary>
        private int iw;
        public int index { get { return iw; } set { iw = value; } }

        public ModelWrapper()
        {
        }
    }
     
       
}
