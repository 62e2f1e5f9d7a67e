// Stand-in for the Revit API (Revit is the host and is not on this machine): only the members the parts call.
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A point or vector in model space, in feet.
    /// </summary>
    public class XYZ
    {
        public XYZ(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }

        public double Y { get; }

        public double Z { get; }

        public double GetLength()
        {
            return Math.Sqrt(X * X + Y * Y + Z * Z);
        }

        public XYZ Subtract(XYZ source)
        {
            return new XYZ(X - source.X, Y - source.Y, Z - source.Z);
        }

        public double DotProduct(XYZ source)
        {
            return X * source.X + Y * source.Y + Z * source.Z;
        }

        public XYZ Normalize()
        {
            double length = GetLength();
            return new XYZ(X / length, Y / length, Z / length);
        }

        /// <summary>
        /// Revit's form: "(x, y, z)" with nine decimals.
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F9}, {1:F9}, {2:F9})", X, Y, Z);
        }
    }
}
