/*
 * Orbits a PerspectiveCamera around a target point, like a strategy-game camera. angle is the
 * heading in degrees, yAngle the elevation in degrees and radius the distance from the target.
 * Keys move the target or change the angles, and the mouse wheel changes the radius. Every change
 * ends in setPosition, which places the camera on the sphere around the target and points it at
 * the target.
 */
using System;
using System.Windows.Media.Media3D;
using System.Windows.Input;
using System.Windows;

namespace CommonWpfLib.wpf3d
{
    public class CameraRTS
    {
        #region "VIEW CONTROL FUNCTIONS"

        private const double GradToRad = Math.PI / 180.0;
        private double angle;
        private double yAngle;
        private double xEnd = 00.0;
        private double yEnd = 0.0;
        private double zEnd = 0.0;
        private const double startR = 15.0;
        private double radius;
        private PerspectiveCamera cam1 = null;

        /// <summary>
        /// Init runs here, so the camera is already placed when the constructor returns.
        /// </summary>
        public CameraRTS(PerspectiveCamera cam)
        {
            cam1 = cam;
            Init();
        }

        public double YAngle
        {
            get { return yAngle; }
        }

        public void setAngle(double d)
        {
            angle = d;
            setPosition();
        }

        public double Angle { get { return angle; } }

        public double Radius
        {
            get { return radius; }
            set
            {
                radius = value;
                setPosition();
            }   
        }

        private double AngRad
        {
            get
            {
                return angle * GradToRad;
            }
        }

        private double YAngRad
        {
            get
            {
                return yAngle * GradToRad;
            }
        }

        /// <summary>
        /// Resets to elevation 30°, heading 0, distance 15 and target at the origin. setPosition
        /// then places the camera at (0, 7.5, about 12.99).
        /// </summary>
        public void Init()
        {
            yAngle = 30;
            angle = 0;
            radius = startR;
            xEnd = 0.0;
            yEnd = 0.0;
            zEnd = 0.0;
            setPosition();
        }

        /// <summary>
        /// wasd - stafe, cursors - rotate
        /// </summary>
        public void KeyDown(KeyEventArgs e)
        {
            double d = 0.5;
            if (e.Key == Key.D)
            {
                xEnd += d * Math.Cos(AngRad);
                zEnd -= d * Math.Sin(AngRad); 
            }
            if (e.Key == Key.A)
            {
                xEnd -= d * Math.Cos(AngRad);
                zEnd += d * Math.Sin(AngRad);                 
            }
            if (e.Key == Key.W)
            {
                zEnd -= d * Math.Cos(AngRad); // сначала происходит смещение по карте, в зависимости от угла.
                xEnd -= d * Math.Sin(AngRad);                 
            }
            if (e.Key == Key.S)
            {
                zEnd += d * Math.Cos(AngRad);
                xEnd += d * Math.Sin(AngRad);               
            }
            if (e.Key == Key.Up)
            {
                yAngle += 1;
                if (yAngle >= 89) yAngle = 89;
            }
            else if (e.Key == Key.Down)
            {
                yAngle -= 1;
                if (yAngle <= 1)
                    yAngle = 1;
            }
            else if (e.Key == Key.Left)
            {
                angle += 5;
            }
            else if (e.Key == Key.Right)
            {
                angle -= 5;
            }
            this.setPosition();
        }

        /// <summary>
        /// Получить направление взгляда камеркой на какую-то точку.
        /// </summary>
        /// <param name="camPOs"></param>
        /// <param name="wishPoint"></param>
        /// <returns></returns>
        private Vector3D getLookAt(Point3D camPOs, Point3D wishPoint)
        {
            double dx = wishPoint.X - camPOs.X;
            double dy = wishPoint.Y - camPOs.Y;
            double dz = wishPoint.Z - camPOs.Z;
            Vector3D vector = new Vector3D(dx, dy, dz);
            return vector;
        }
        /// <summary>
        /// Service function to zoom View (Navigate with scrollwheel in and out)
        /// </summary>
        public void MouseWheel(MouseWheelEventArgs e)
        {
            double w = -1.0 * e.Delta / 90.0;
            w *= radius / startR;
            radius += w;
            
            setPosition();
        }

        public double X 
        {
            get
            {
                return cam1.Position.X;
            }
        }

        public double Y
        {
            get
            {
                return cam1.Position.Y;
            }
        }

        public double Z
        {
            get
            {
                return cam1.Position.Z;
            }
        }

        /// <summary>
        /// Spherical placement: height is yEnd + r·sin(elevation), and the horizontal offset
        /// r·cos(elevation) is split into sin(heading) on x and cos(heading) on z. For example,
        /// heading 90°, elevation 30°, r 15 and target at the origin give the position (12.99, 7.5,
        /// 0).
        /// </summary>
        private void setPosition()
        {
            double sin = this.yEnd + (this.radius * Math.Sin(this.YAngRad));
            double coss = this.xEnd + (1 * Math.Sin(this.AngRad) * this.radius * Math.Cos(this.YAngRad));
            double sin1 = this.zEnd + (Math.Cos(this.AngRad) * this.radius * Math.Cos(this.YAngRad));
            cam1.Position = new Point3D(coss, sin, sin1);
            cam1.LookDirection = this.getLookAt(cam1.Position, new Point3D(xEnd, yEnd, zEnd));
        }

        #endregion
    }
}
