/*
 * Reads a text 3D scene file in code page 1251, line by line. For each line starting with
 * *GEOMOBJECT it builds a GeomObject, which reads that object's block from the same reader.
 * getModels turns each object's mesh into an orange diffuse GeometryModel3D with a zero
 * translation. AddObjectsToGroup adds those models to a Model3DGroup.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Media;

namespace CommonWpfLib.wpf3d
{
    public class AseLoader
    {
        List<GeomObject> geomObjects = new List<GeomObject>();


        public AseLoader(string aseFilename)
        {
            load(aseFilename);
        }

        public int Count
        {
            get { return geomObjects.Count;}
        }

        int dy;

        public int LinesCount
        {
            get { return dy; }
            set { dy = value; }
        }

        private void load(string s)
        {
            int i = 0;
            string temp = "";
            using (StreamReader sr = new StreamReader(s, Encoding.GetEncoding(1251)))
            {
                while (sr.Peek() >= 0)
                {
                    temp = sr.ReadLine();
                    // GeomObject reads up to its closing "}" line, so this loop carries on after
                    // the object. Lines read inside GeomObject are not counted in i, so LinesCount
                    // covers only lines read here.
                    if (temp.StartsWith("*GEOMOBJECT"))
                    {
                        GeomObject g = new GeomObject(sr);
                        geomObjects.Add(g);
                    }
                    i++;
                }
                LinesCount = i;
                sr.Close();
            }
        }

        private void ReadGeomObject(StreamReader sr)
        {
            while (sr.Peek() >= 0)
            {
                string temp = sr.ReadLine();
                if (temp == "}") return;
            }
        }

        /// <summary>
        /// Each call builds new models and meshes. Each model's Transform is a Transform3DGroup
        /// holding one TranslateTransform3D with zero offset.
        /// </summary>
        public List<GeometryModel3D> getModels()
        {
            List<GeometryModel3D> geos = new List<GeometryModel3D>();
            foreach (GeomObject go in geomObjects)
            {
                MeshGeometry3D mesh = go.getData();
                GeometryModel3D geo = new GeometryModel3D();
                geo.Geometry = mesh;
                geo.Material = new DiffuseMaterial(Brushes.Orange);
                
                Transform3DGroup tdg1 = new Transform3DGroup();
                geo.Transform = tdg1;
                TranslateTransform3D tt = new TranslateTransform3D();
                tdg1.Children.Add(tt);
                geos.Add(geo);
            }
            return geos;
        }



        public void AddObjectsToGroup(Model3DGroup group)
        {
            // Построить модельки и добавить в группу...
            List<GeometryModel3D> geos = getModels();
            foreach (GeometryModel3D geo in geos)
            {
                group.Children.Add(geo);
            }
        }

        /// <summary>
        /// Shows a message box and returns null when no objects were loaded or when the index is
        /// past the last one.
        /// </summary>
        public GeomObject getObject(int index)
        {
            if (geomObjects.Count == 0)
            {
                MessageBox.Show("Нет объектов");
                return null;
            }
            if (index > geomObjects.Count - 1)
            {
                MessageBox.Show("Слишком большой индекс, максимально допустимый - " + (geomObjects.Count - 1).ToString());
                return null;
            }
            return geomObjects[index];
        }

        /// <summary>
        /// Returns the first object's mesh only. With no objects loaded, the list indexer throws.
        /// </summary>
        public MeshGeometry3D getData()
        {
            return geomObjects[0].getData();
        }

    }
}
