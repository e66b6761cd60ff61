/*
 * Code-behind of a user control holding a Viewport3D. Models loaded from a scene file go into
 * group1 and are recorded in map with a running index, and CameraRTS drives cam1. A mouse click
 * hit-tests the viewport, recolors the model hit and shows its index. The host must pass key and
 * wheel events in through setKeyDown and setMouseWheel.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace CommonWpfLib.wpf3d.compo
{
    /// <summary>
    /// Interaction logic for Viewport3Dext.xaml
    /// </summary>
    public partial class Viewport3Dext : UserControl
    {
        private CameraRTS cameraRts;
        /// <summary>
        /// Keys are model instances. x keeps counting across loads, so each loaded model gets a
        /// distinct index for the control's lifetime.
        /// </summary>
        private Dictionary<GeometryModel3D, ModelWrapper> map = new Dictionary<GeometryModel3D, ModelWrapper>();
        private int x = 0;

        public Viewport3Dext()
        {
            InitializeComponent();
            cameraRts = new CameraRTS(this.cam1);
            cameraRts.Init();
        }

        private GeometryModel3D currModel = null;

        public void loadModelFromAse(string aseFilename)
        {
            AseLoader asL = new AseLoader(aseFilename);
            List<GeometryModel3D> li = asL.getModels();
            foreach (GeometryModel3D gm in li)
            {
                group1.Children.Add(gm);
                this.map.Add(gm, new ModelWrapper() { index = x});
                x++;
            }
            processModels();
        }

        /// <summary>
        /// Replaces the model's diffuse brush, so a clicked model stays wheat-colored afterwards.
        /// The material must be a DiffuseMaterial, as AseLoader creates.
        /// </summary>
        private void light(GeometryModel3D m, Color col)
        {
            ((m as GeometryModel3D).Material as DiffuseMaterial).Brush = new SolidColorBrush(col);
        }

        private void processModels()
        {
            for (int i = 0; i < this.group1.Children.Count; i++)
            {
                var gm = this.group1.Children[i] as GeometryModel3D ;
                if (gm != null)
                {
                }

            }
        }

        

        private void myViewport_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Point p1 = e.GetPosition(this.myViewport);
            // HitTest returns the topmost hit. Only a RayMeshGeometry3DHitTestResult carries a
            // model, so other results and misses make r null and are ignored.
            HitTestResult htr = VisualTreeHelper.HitTest(myViewport, p1);

            RayMeshGeometry3DHitTestResult r = htr as RayMeshGeometry3DHitTestResult;

            if (r != null)
            {
                GeometryModel3D mod = r.ModelHit as GeometryModel3D;
                if (mod != null)
                {
                    this.currModel = mod;
                    light(mod, Colors.Wheat);
                    // A hit model missing from map is still recolored, but no index is shown.
                    if (this.map.ContainsKey(this.currModel))
                    {
                        MessageBox.Show(this.map[this.currModel].index.ToString());
                    }
                }
            }
        }

        public void setKeyDown(KeyEventArgs e)
        {
            // повернуть камеру
            this.cameraRts.KeyDown(e);
        }

        public void setMouseWheel(MouseWheelEventArgs e)
        {
            this.cameraRts.MouseWheel(e);
        }
    }
}
