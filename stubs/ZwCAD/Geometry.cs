// Plain stand-in of the ZWCAD host API (ZwSoft.ZwCAD.Geometry): the plane geometry the plug-in uses.
using System;
using System.Globalization;

namespace ZwSoft.ZwCAD.Geometry
{
    /// <summary>
    /// 三维点
    /// </summary>
    public struct Point3d
    {
        public Point3d(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public Point3d TransformBy(Matrix3d matrix)
        {
            return matrix.Apply(this);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0},{1},{2})", X, Y, Z);
        }
    }

    /// <summary>
    /// 二维点
    /// </summary>
    public struct Point2d
    {
        public Point2d(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }

    /// <summary>
    /// 二维范围
    /// </summary>
    public struct Extents2d
    {
        public Extents2d(double minX, double minY, double maxX, double maxY)
        {
            MinPoint = new Point2d(minX, minY);
            MaxPoint = new Point2d(maxX, maxY);
        }

        public Point2d MinPoint { get; }
        public Point2d MaxPoint { get; }
    }

    /// <summary>
    /// 三维范围
    /// </summary>
    public struct Extents3d
    {
        public Extents3d(Point3d min, Point3d max)
        {
            MinPoint = min;
            MaxPoint = max;
        }

        public Point3d MinPoint { get; }
        public Point3d MaxPoint { get; }
    }

    /// <summary>
    /// 变换矩阵：缩放、绕Z轴旋转，再平移
    /// </summary>
    public struct Matrix3d
    {
        private readonly double scale;
        private readonly double rotation;
        private readonly Point3d origin;
        private readonly bool set;

        public Matrix3d(Point3d origin, double scale, double rotation)
        {
            this.origin = origin;
            this.scale = scale;
            this.rotation = rotation;
            set = true;
        }

        public Point3d Apply(Point3d point)
        {
            if (!set)
            {
                return point;
            }
            double cos = Math.Cos(rotation) * scale;
            double sin = Math.Sin(rotation) * scale;
            return new Point3d(origin.X + point.X * cos - point.Y * sin,
                               origin.Y + point.X * sin + point.Y * cos,
                               origin.Z + point.Z * scale);
        }
    }
}
