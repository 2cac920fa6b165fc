/*
 * Static numeric helpers for linear interpolation, integer clamping, wrapping an angle into the 0
 * to 360 degree range, degree-to-radian conversion and multiplying a three-element vector by a 3x3
 * matrix.
 */
using System;

namespace DevExpress.Maui.Core.Internal {
    public static class DXMath {
        public static double Lerp(double start, double stop, double amount) {
            return (1 - amount) * start + amount * stop;
        }
        public static int ClampInt(int min, int max, int input) {
            if (input < min) {
                return min;
            }

            if (input > max) {
                return max;
            }

            return input;
        }
        /// <summary>
        /// C# % keeps the sign of the dividend, so -30 % 360 is -30 and adding 360 gives 330, while
        /// 400 becomes 40.
        /// </summary>
        public static double SanitizeDegreesDouble(double degrees) {
            degrees = degrees % 360.0;

            if (degrees < 0.0) {
                degrees = degrees + 360.0;
            }

            return degrees;
        }

        /// <summary>
        /// Each output element is the dot product of row with one matrix row, so this is the matrix
        /// times row taken as a column vector.
        /// </summary>
        public static double[] MatrixMultiply(double[] row, double[][] matrix) {
            double x = row[0] * matrix[0][0] + row[1] * matrix[0][1] + row[2] * matrix[0][2];
            double y = row[0] * matrix[1][0] + row[1] * matrix[1][1] + row[2] * matrix[1][2];
            double z = row[0] * matrix[2][0] + row[1] * matrix[2][1] + row[2] * matrix[2][2];
            return new double[] { x, y, z };
        }
        public static double ToRadians(double angdeg) {
            return Math.PI / 180.0 * angdeg;
        }
    }
}
