/*
 * Parses one *GEOMOBJECT block from a reader shared with the caller, up to a line that is exactly
 * "}". It collects the node name, vertex and face counts, the vertex list, the face indices and
 * the face normals. Vertices and normals change axes: file (x, y, z) becomes (x, z, -y).
 * createPoints then copies out three positions per triangle with sequential indices, and getData
 * wraps these in a MeshGeometry3D.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Windows.Media.Media3D;
using System.Windows;
using System.Windows.Media;


namespace CommonWpfLib.wpf3d
{
    public class GeomObject
    {
        /// <summary>
        /// Chooses what parsePair returns: an int, the raw string or a double.
        /// </summary>
        private enum Res
        {
            Int, Str, Dou
        }

        int vertCount;
        int faceCount;
        
        /// <summary>
        /// Face normals, with the same axis change as the vertices.
        /// </summary>
        Vector3DCollection normColl = new Vector3DCollection();
        // Координаты треугольников в пространстве, уже с считанными координатами.
        List<Point3D> listPoint3D = new List<Point3D>();
        /// <summary>
        /// Sequential triangle indices 0, 1, 2, 3, …, one for each entry of listPoint3D.
        /// </summary>
        List<int> listInt = new List<int>();
        private string dz;

        public GeomObject(StreamReader sr)
        {
            List<Point3D> list = new List<Point3D>();
            List<int> listIntTtemp = new List<int>();
            while (sr.Peek() >= 0)
            {
                string temp = sr.ReadLine();
                // The test runs before trimming, so an indented "}" that closes a nested block
                // does not end the object.
                if (temp == "}")
                {
                    break;
                }
                temp = temp.Trim();
                // The first NODE_NAME wins and later ones are ignored.
                if (temp.StartsWith("*NODE_NAME"))
                    if (this.Name == null)
                        this.Name = (string)parsePair(temp, Res.Str);

                if (temp.StartsWith("*MESH_NUMVERTEX"))
                    vertCount = (int)parsePair(temp, Res.Int);
                if (temp.StartsWith("*MESH_NUMFACES"))
                    faceCount = (int)parsePair(temp, Res.Int);

                // Reads exactly vertCount lines after this header, so MESH_NUMVERTEX must appear
                // first. Afterwards temp holds the last line read, and the checks below test that
                // line.
                if (temp.StartsWith("*MESH_VERTEX_LIST"))
                {
                    for (int a = 0; a < vertCount; a++)
                    {
                        temp = sr.ReadLine();
                        Point3D p = parsePoint3D(temp);
                        list.Add(p);
                    }
                }
                // Reads faceCount lines, each adding three vertex indices. MESH_NUMFACES must come
                // before this header.
                if (temp.StartsWith("*MESH_FACE_LIST"))
                {
                    for (int a = 0; a < faceCount; a++)
                    {
                        temp = sr.ReadLine();
                        List<int> li = parseInt(temp);
                        listIntTtemp.AddRange(li);
                    }
                }

                // Token 0 is the keyword and token 1 the face number. Tokens 2 to 4 are the
                // components.
                if (temp.StartsWith("*MESH_FACENORMAL"))
                {
                    Vector3D vec3d = new Vector3D();
                    string[] s1 = temp.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);

                    vec3d.X = double.Parse(s1[2], CultureInfo.InvariantCulture);
                    vec3d.Z = (-1) * double.Parse(s1[3], CultureInfo.InvariantCulture);
                    vec3d.Y = double.Parse(s1[4], CultureInfo.InvariantCulture);

                    normColl.Add(vec3d);
                }
            }

            createPoints(list, listIntTtemp);
        }

        /// <summary>
        /// Each triangle gets its own copy of its three points, so faces share no vertices. For
        /// example, faces (0,1,2) and (2,1,3) give six positions with indices 0 to 5.
        /// </summary>
        private void createPoints(List<Point3D> list, List<int> listIntTtemp)
        {
            // listInt - массив индексов.
            for (int i = 0; i < listIntTtemp.Count; i += 3)
            {
                Point3D p0 = list[listIntTtemp[i]];
                Point3D p1 = list[listIntTtemp[i + 1]];
                Point3D p2 = list[listIntTtemp[i + 2]];
                listPoint3D.Add(p0);
                listPoint3D.Add(p1);
                listPoint3D.Add(p2);
                listInt.Add(i);
                listInt.Add(i + 1);
                listInt.Add(i + 2);
            }
        }

        /// <summary>
        /// Cross product of the edges p0→p1 and p1→p2. The result is not normalized, and its
        /// direction follows the winding order.
        /// </summary>
        private Vector3D CalculateNormal(Point3D pO, Point3D p1, Point3D p2)
        {
            // Find the vector between the points that comprise the first line
            var vector0 = new Vector3D(p1.X - pO.X, p1.Y - pO.Y, p1.Z - pO.Z);

            // Then the vector between the points that comprise the second line
            var vector1 = new Vector3D(p2.X - p1.X, p2.Y - p1.Y, p2.Z - p1.Z);

            // Cross-multiply the two vectors to obtain the normal
            return Vector3D.CrossProduct(vector0, vector1);
        }

        /// <summary>
        /// Cuts a fixed 20-character prefix, matching the column layout of the sample. What remains
        /// splits into "A:", a, "B:", b, "C:", c. For example, "A: 1 B: 2 C: 0" gives [1, 2, 0].
        /// </summary>
        private List<int> parseInt(string s)
        {
            //MESH_FACE    0:    A: 1 B: 2 C: 0     *MESH_FACE    1:    A: 3 B: 4 C: 1 AB:    1 BC:    1 CA:    0
            s = s.Trim().Substring("*MESH_FACE    0:    ".Length);
            string[] ss = s.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            List<int> li = new List<int> { int.Parse(ss[1]), int.Parse(ss[3]), int.Parse(ss[5]) };
            return li;
        }

        /// <summary>
        /// Invariant culture makes the dot the decimal separator in any locale. For example, the
        /// sample line gives X -0.6022, Y -0.6415 and Z 0.3127.
        /// </summary>
        private Point3D parsePoint3D(string s)
        {
            // *MESH_VERTEX       8 	-0.6022 	-0.3127 	-0.6415
            s = s.Trim();
            string[] a = s.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            Point3D p = new Point3D() { X = double.Parse(a[2], CultureInfo.InvariantCulture), Z = (-1) * double.Parse(a[3], CultureInfo.InvariantCulture), Y = double.Parse(a[4], CultureInfo.InvariantCulture) };
            return p;
        }

        /// <summary>
        /// Lists every position with its index, then one line of three indices per triangle.
        /// </summary>
        public string getInfo()
        {
            List<string> li = new List<string>();
            li.Add("Вершины:");
            int x = 0;
            foreach (Point3D p in listPoint3D)
            {
                li.Add(x.ToString() + ": " + p.ToString());
                x++;
            }
            li.Add("Грани:");
            for (int i = 0; i < listInt.Count; i += 3)
            {
                string s = string.Format("{0}; {1}; {2}", listInt[i], listInt[i + 1], listInt[i + 2]);
                li.Add(s);
            }
            return string.Join(Environment.NewLine, li.ToArray());
        }

        /// <summary>
        /// Builds new collections on each call from the flattened positions and sequential indices.
        /// </summary>
        public MeshGeometry3D getData()
        {
            MeshGeometry3D mesh = new MeshGeometry3D();
            mesh.Positions = new Point3DCollection(listPoint3D);
            mesh.TriangleIndices = new Int32Collection(listInt);
            return mesh;
        }

        /// <summary>
        /// The loop's i++ plus i += 2 moves ahead by three, so one normal is computed per triangle.
        /// </summary>
        private Vector3DCollection getNormals()
        {
            Vector3DCollection norms = new Vector3DCollection();

            for (int i = 0; i < listInt.Count; i ++)
            {
                Point3D pO = listPoint3D[listInt[i]];
                Point3D p1 = listPoint3D[listInt[i+1]];
                Point3D p2 = listPoint3D[listInt[i+2]];
                Vector3D vec = CalculateNormal(pO, p1, p2);
                norms.Add(vec);
                i += 2;
            }

            return norms;
        }

        /// <summary>
        /// s should be an parse with string.Split
        /// result should be of the type: int:50, float real value 45.2323
        /// </summary>
        private object parsePair(string s, Res res)
        {
            string[] parts = s.Split(' ');
            if (parts.Length > 1)
            {
                s = parts[1].Trim(new char[] { '"', ' '});
            }
            if (res == Res.Int)
            {
                return Convert.ToInt32(s);
            }
            else if (res == Res.Dou)
            {
                return Convert.ToDouble(s);
            }
            return s;
        }

        /// <summary>
        /// Uses the same token rule as parsePair, but trims first and assigns the result to Name
        /// directly.
        /// </summary>
        private void parseName(string s)
        {
            s = s.Trim();
            string[] parts = s.Split(' ');
            if (parts.Length > 1)
            {
                Name = parts[1].Trim(new char[] { '"', ' '});
            }
        }

        public string Name
        {
            get { return dz; }
            set { dz = value; }
        }

        /// <summary>
        /// For example, "Box01, verts: 8, faces: 12".
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}, verts: {1}, faces: {2}", Name, vertCount, faceCount);
        }
    }
}
