/*
 * Statistical helpers for column-shaped double[,] data, where NaN marks a missing value:
 * descriptive statistics, t, ANOVA, Tukey-Kramer, chi-square and Mann-Whitney tests, and
 * 1000-point series for plotting distributions. Descriptive statistics such as the mean, variance,
 * skew and kurtosis rest on CountValues, SumValues and AverageValues, which skip NaN. The bool[,]
 * filter overloads first shrink the data with ApplyFilter. The p-values come from IncompleteBeta,
 * IncompleteGamma and the error function, which in turn rest on LnGamma and two continued-fraction
 * routines that share FPMIN, ITMAX and EPS. Dataset queries build one bool column per selected
 * value with CreateBitmapIndex, combine the columns with FlattenBitmapIndexes, and then pull out
 * the matching rows with ApplyFilter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Blaze
{
    /// <summary>
    /// All members are static; the fields below are tuning values and a lookup table shared by
    /// every caller.
    /// </summary>
    class Functions
    {
        /// <summary>
        /// Floor for the denominators in the two continued-fraction routines. Any value whose
        /// magnitude falls below it is replaced by it, so a near-zero term cannot cause a division
        /// by zero.
        /// </summary>
        static double FPMIN = 1.0e-30;
        /// <summary>
        /// Upper bound on iterations for the gamma power series and for both continued fractions.
        /// The power series returns NaN if it has not converged by then; the continued fractions
        /// return whatever they have reached.
        /// </summary>
        static int ITMAX = 100;
        /// <summary>
        /// Relative tolerance used as the stopping test. The series stops once a term is below EPS
        /// times the sum; the continued fractions stop once a multiplicative step is within EPS of
        /// 1.
        /// </summary>
        static double EPS = 3.0e-7;

        /// <summary>
        /// 46 rows by 19 columns, read only through StudentizedRangeCritValue95. The column index
        /// is the number of sets minus 2, covering 2 to 20 sets. Rows 0 to 39 match Dof 1 to 40,
        /// and later rows stand for ranges of larger Dof.
        /// </summary>
        static double[,] StudentizedRangeCritVals95 = 
        { {17.969, 26.976, 32.819, 37.082, 40.408, 43.119, 45.397, 47.357, 49.071, 50.592, 51.957, 53.194, 54.323, 55.361, 56.320, 57.212, 58.044, 58.824, 59.558},
        {6.085, 8.331, 9.798, 10.881, 11.734, 12.435, 13.027, 13.539, 13.988, 14.389, 14.749, 15.076, 15.375, 15.650, 15.905, 16.143, 16.365, 16.573, 16.769},
        {4.501, 5.910, 6.825, 7.502, 8.037, 8.478, 8.852, 9.177, 9.462, 9.717, 9.946, 10.155, 10.346, 10.522, 10.686, 10.838, 10.980, 11.114, 11.240},
        {3.926, 5.040, 5.757, 6.287, 6.706, 7.053, 7.347, 7.602, 7.826, 8.027, 8.208, 8.373, 8.524, 8.664, 8.793, 8.914, 9.027, 9.133, 9.233},
        {3.635, 4.602, 5.218, 5.673, 6.033, 6.330, 6.582, 6.801, 6.995, 7.167, 7.323, 7.466, 7.596, 7.716, 7.828, 7.932, 8.030, 8.122, 8.208},
        {3.460, 4.339, 4.896, 5.305, 5.628, 5.895, 6.122, 6.319, 6.493, 6.649, 6.789, 6.917, 7.034, 7.143, 7.244, 7.338, 7.426, 7.508, 7.586},
        {3.344, 4.165, 4.681, 5.060, 5.359, 5.606, 5.815, 5.997, 6.158, 6.302, 6.431, 6.550, 6.658, 6.759, 6.852, 6.939, 7.020, 7.097, 7.169},
        {3.261, 4.041, 4.529, 4.886, 5.167, 5.399, 5.596, 5.767, 5.918, 6.053, 6.175, 6.287, 6.389, 6.483, 6.571, 6.653, 6.729, 6.801, 6.869},
        {3.199, 3.948, 4.415, 4.755, 5.024, 5.244, 5.432, 5.595, 5.738, 5.867, 5.983, 6.089, 6.186, 6.276, 6.359, 6.437, 6.510, 6.579, 6.643},
        {3.151, 3.877, 4.327, 4.654, 4.912, 5.124, 5.304, 5.460, 5.598, 5.722, 5.833, 5.935, 6.028, 6.114, 6.194, 6.269, 6.339, 6.405, 6.467},
        {3.113, 3.820, 4.256, 4.574, 4.823, 5.028, 5.202, 5.353, 5.486, 5.605, 5.713, 5.811, 5.901, 5.984, 6.062, 6.134, 6.202, 6.265, 6.325},
        {3.081, 3.773, 4.199, 4.508, 4.750, 4.950, 5.119, 5.265, 5.395, 5.510, 5.615, 5.710, 5.797, 5.878, 5.953, 6.023, 6.089, 6.151, 6.209},
        {3.055, 3.734, 4.151, 4.453, 4.690, 4.884, 5.049, 5.192, 5.318, 5.431, 5.533, 5.625, 5.711, 5.789, 5.862, 5.931, 5.995, 6.055, 6.112},
        {3.033, 3.701, 4.111, 4.407, 4.639, 4.829, 4.990, 5.130, 5.253, 5.364, 5.463, 5.554, 5.637, 5.714, 5.785, 5.852, 5.915, 5.973, 6.029},
        {3.014, 3.673, 4.076, 4.367, 4.595, 4.782, 4.940, 5.077, 5.198, 5.306, 5.403, 5.492, 5.574, 5.649, 5.719, 5.785, 5.846, 5.904, 5.958},
        {2.998, 3.649, 4.046, 4.333, 4.557, 4.741, 4.896, 5.031, 5.150, 5.256, 5.352, 5.439, 5.519, 5.593, 5.662, 5.726, 5.786, 5.843, 5.896},
        {2.984, 3.628, 4.020, 4.303, 4.524, 4.705, 4.858, 4.991, 5.108, 5.212, 5.306, 5.392, 5.471, 5.544, 5.612, 5.675, 5.734, 5.790, 5.842},
        {2.971, 3.609, 3.997, 4.276, 4.494, 4.673, 4.824, 4.955, 5.071, 5.173, 5.266, 5.351, 5.429, 5.501, 5.567, 5.629, 5.688, 5.743, 5.794},
        {2.960, 3.593, 3.977, 4.253, 4.468, 4.645, 4.794, 4.924, 5.037, 5.139, 5.231, 5.314, 5.391, 5.462, 5.528, 5.589, 5.647, 5.701, 5.752},
        {2.950, 3.578, 3.958, 4.232, 4.445, 4.620, 4.768, 4.895, 5.008, 5.108, 5.199, 5.282, 5.357, 5.427, 5.492, 5.553, 5.610, 5.663, 5.714},
        {2.941, 3.565, 3.942, 4.213, 4.424, 4.597, 4.743, 4.870, 4.981, 5.081, 5.170, 5.252, 5.327, 5.396, 5.460, 5.520, 5.576, 5.629, 5.679},
        {2.933, 3.553, 3.927, 4.196, 4.405, 4.577, 4.722, 4.847, 4.957, 5.056, 5.144, 5.225, 5.299, 5.368, 5.431, 5.491, 5.546, 5.599, 5.648},
        {2.926, 3.542, 3.914, 4.180, 4.388, 4.558, 4.702, 4.826, 4.935, 5.033, 5.121, 5.201, 5.274, 5.342, 5.405, 5.464, 5.519, 5.571, 5.620},
        {2.919, 3.532, 3.901, 4.166, 4.373, 4.541, 4.684, 4.807, 4.915, 5.012, 5.099, 5.179, 5.251, 5.319, 5.381, 5.439, 5.494, 5.545, 5.594},
        {2.913, 3.523, 3.890, 4.153, 4.358, 4.526, 4.667, 4.789, 4.897, 4.993, 5.079, 5.158, 5.230, 5.297, 5.359, 5.417, 5.471, 5.522, 5.570},
        {2.907, 3.514, 3.880, 4.141, 4.345, 4.511, 4.652, 4.773, 4.880, 4.975, 5.061, 5.139, 5.211, 5.277, 5.339, 5.396, 5.450, 5.500, 5.548},
        {2.902, 3.506, 3.870, 4.130, 4.333, 4.498, 4.638, 4.758, 4.864, 4.959, 5.044, 5.122, 5.193, 5.259, 5.320, 5.377, 5.430, 5.480, 5.528},
        {2.897, 3.499, 3.861, 4.120, 4.322, 4.486, 4.625, 4.745, 4.850, 4.944, 5.029, 5.106, 5.177, 5.242, 5.302, 5.359, 5.412, 5.462, 5.509},
        {2.892, 3.493, 3.853, 4.111, 4.311, 4.475, 4.613, 4.732, 4.837, 4.930, 5.014, 5.091, 5.161, 5.226, 5.286, 5.342, 5.395, 5.445, 5.491},
        {2.888, 3.486, 3.845, 4.102, 4.301, 4.464, 4.601, 4.720, 4.824, 4.917, 5.001, 5.077, 5.147, 5.211, 5.271, 5.327, 5.379, 5.429, 5.475},
        {2.884, 3.481, 3.838, 4.094, 4.292, 4.454, 4.591, 4.709, 4.812, 4.905, 4.988, 5.064, 5.134, 5.198, 5.257, 5.313, 5.365, 5.414, 5.460},
        {2.881, 3.475, 3.832, 4.086, 4.284, 4.445, 4.581, 4.698, 4.802, 4.894, 4.976, 5.052, 5.121, 5.185, 5.244, 5.299, 5.351, 5.400, 5.445},
        {2.877, 3.470, 3.825, 4.079, 4.276, 4.436, 4.572, 4.689, 4.791, 4.883, 4.965, 5.040, 5.109, 5.173, 5.232, 5.287, 5.338, 5.386, 5.432},
        {2.874, 3.465, 3.820, 4.072, 4.268, 4.428, 4.563, 4.680, 4.782, 4.873, 4.955, 5.030, 5.098, 5.161, 5.220, 5.275, 5.326, 5.374, 5.420},
        {2.871, 3.461, 3.814, 4.066, 4.261, 4.421, 4.555, 4.671, 4.773, 4.863, 4.945, 5.020, 5.088, 5.151, 5.209, 5.264, 5.315, 5.362, 5.408},
        {2.868, 3.457, 3.809, 4.060, 4.255, 4.414, 4.547, 4.663, 4.764, 4.855, 4.936, 5.010, 5.078, 5.141, 5.199, 5.253, 5.304, 5.352, 5.397},
        {2.865, 3.453, 3.804, 4.054, 4.249, 4.407, 4.540, 4.655, 4.756, 4.846, 4.927, 5.001, 5.069, 5.131, 5.189, 5.243, 5.294, 5.341, 5.386},
        {2.863, 3.449, 3.799, 4.049, 4.243, 4.400, 4.533, 4.648, 4.749, 4.838, 4.919, 4.993, 5.060, 5.122, 5.180, 5.234, 5.284, 5.331, 5.376},
        {2.861, 3.445, 3.795, 4.044, 4.237, 4.394, 4.527, 4.641, 4.741, 4.831, 4.911, 4.985, 5.052, 5.114, 5.171, 5.225, 5.275, 5.322, 5.367},
        {2.858, 3.442, 3.791, 4.039, 4.232, 4.388, 4.521, 4.634, 4.735, 4.824, 4.904, 4.977, 5.044, 5.106, 5.163, 5.216, 5.266, 5.313, 5.358},
        {2.843, 3.420, 3.764, 4.008, 4.197, 4.351, 4.481, 4.592, 4.690, 4.777, 4.856, 4.927, 4.993, 5.053, 5.109, 5.161, 5.210, 5.256, 5.299},
        {2.829, 3.399, 3.737, 3.977, 4.163, 4.314, 4.441, 4.550, 4.646, 4.732, 4.808, 4.878, 4.942, 5.001, 5.056, 5.107, 5.154, 5.199, 5.241},
        {2.814, 3.377, 3.711, 3.947, 4.129, 4.277, 4.402, 4.509, 4.603, 4.686, 4.761, 4.829, 4.892, 4.949, 5.003, 5.052, 5.099, 5.142, 5.183},
        {2.800, 3.356, 3.685, 3.917, 4.096, 4.241, 4.363, 4.468, 4.560, 4.641, 4.714, 4.781, 4.842, 4.898, 4.950, 4.998, 5.043, 5.086, 5.126},
        {2.786, 3.335, 3.659, 3.887, 4.063, 4.205, 4.324, 4.427, 4.517, 4.596, 4.668, 4.733, 4.792, 4.847, 4.897, 4.944, 4.988, 5.030, 5.069},
        { 2.772, 3.314, 3.633, 3.858, 4.030, 4.170, 4.286, 4.387, 4.474, 4.552, 4.622, 4.685, 4.743, 4.796, 4.845, 4.891, 4.934, 4.974, 5.012}};

        /// <summary>
        /// Maps Dof to a table row and NumSets to a column. Example: Dof 55 with 4 sets falls in
        /// the Dof&lt;=60 branch, so row 40, column 2 is returned. Dof must be at least 1, because
        /// Dof 0 would index row -1 and throw.
        /// </summary>
        public static double StudentizedRangeCritValue95(int Dof, int NumSets)
        {
            int I = 0;

            // More than 20 sets clamp to the last column.
            if (NumSets > 20)
            {
                I = 18;
            }
            else
            {
                I = NumSets - 2;
            }

            // NumSets of 0 or 1 gives a negative column; there is nothing to compare, so NaN is
            // returned.
            if (I < 0)
            {
                return double.NaN;
            }

            if (Dof <= 40)
            {     
                return StudentizedRangeCritVals95[Dof-1,I];
            }
            else if (Dof <= 48)
            {
                // Dof 41 to 48 reuse row 39, which is the same row as Dof 40.
                return StudentizedRangeCritVals95[39, I];
            }
            else if (Dof <= 60 )
            {
                    return StudentizedRangeCritVals95[40,I];
            }
            else if (Dof <= 80 )
            {
                    return StudentizedRangeCritVals95[41,I];
            }
            else if (Dof <= 120 )
            {
                    return StudentizedRangeCritVals95[42,I];
            }
            else if (Dof <= 240 )
            {
                    return StudentizedRangeCritVals95[43,I];
            }
            else
            {
                    return StudentizedRangeCritVals95[44,I];
            }
        }

        /// <summary>
        /// Returns one interval per unordered pair of sets, in the order (0,1), (0,2), ..., (1,2),
        /// ..., so M sets give M(M-1)/2 entries; 5 sets give 10. Dof is truncated to int for the
        /// table lookup, so 27.9 looks up the Dof 27 row.
        /// </summary>
        public static List<ConfidenceInterval> TukeyKramerTest95(List<Set> Sets, double MeanSqWithin, double Dof)
        {
            List<ConfidenceInterval> R = null;

            int NumComps = 0;
            double M = 0, q = 0;
            double HSD = 0;
            ConfidenceInterval T = null;

            M = Sets.Count;
            q = StudentizedRangeCritValue95((int)Dof,(int)M);
            NumComps = (int)((M * (M - 1))/2);
            R = new List<ConfidenceInterval> (NumComps);

            for (int I = 0; I < M; I++)
            {
                for (int J = I+1; J < M; J++)
                {
                    T = new ConfidenceInterval ();
                    T.IsSignificant = false;
                    T.Name = Sets[I].Name + " - " + Sets[J].Name;

                    T.Value = Sets[I].Mean-Sets[J].Mean;

                    // Half-width of the interval: q over root 2, times the pooled standard
                    // deviation, times the root of the summed reciprocal group sizes, so each pair
                    // gets its own width. Example: q 3.5, MeanSqWithin 4 and sizes 8 and 8 give
                    // 3.5/1.414 * 2 * 0.5, about 2.47.
                    HSD = q  /  Math.Sqrt(2) * Math.Sqrt(MeanSqWithin) * Math.Sqrt((1.0 / Sets[I].Count) + (1.0 / Sets[J].Count));
                    T.Lower = T.Value - HSD;
                    T.Upper = T.Value + HSD;

                    // A pair is significant only when its interval excludes 0; an interval whose
                    // Lower or Upper equals exactly 0 is marked significant.
                    if  ((T.Lower) < 0 && (T.Upper) > 0)
                    {
                        T.IsSignificant = false;
                    }
                    else
                    {
                        T.IsSignificant = true;
                    }

                     R.Add (T);
                }
            }

            return R;
        }

        /// <summary>
        /// Returns 1000 rows of (F, cumulative probability) for an F distribution with m and n
        /// degrees of freedom. The probability comes from a finite series whose form depends on
        /// whether m and n are odd or even. The grid starts at the larger of 0.01 and LowF, but its
        /// step is (HighF - LowF)/1000, so a LowF below 0.01 shifts the whole grid up.
        /// </summary>
        public static double[,] FDistributionCDF(int m, int n, double LowF, double HighF)
        {
            int j=0, k=0, A=0, B=0;
            double a=0, b=0, c=0, d=0, q=0, x=0;
            double yl=0;

            int NUMPOINTS = 1000;
            double[,] df = null;
            double increment = 0;

            increment = ((HighF - LowF))/NUMPOINTS;
            df = new double [NUMPOINTS,2];      //X, Y

            x = Math.Max(0.01,LowF);

            for (int I = 0; I < NUMPOINTS; I++)
            {

                // A and B are 1 when m or n is odd and 2 when it is even. Example: m 5 gives 2*2 -
                // 5 + 2 = 1, and m 6 gives 2*3 - 6 + 2 = 2.
                A = 2*((m)/2) - m + 2;
                B = 2*((n)/2) - n + 2;

             
                // a is the scaled ratio x*m/n and b is 1/(1 + a); both are recomputed at every
                // grid point.
                a = x*m/n;
                b = 1/(1 + (x*(m)/(n)));

                 
                // Chooses the starting term c and the partial sum yl from the parity pair of (m,
                // n).
                if(A == 1)
                {
                    if(B == 1)
                    {
                      c= .3183098862 * b /  Math.Sqrt(a);
                      yl = 2.0 * .3183098862 * Math.Atan(Math.Sqrt(a));
                    }
                    else
                    {
                      yl =  Math.Sqrt(a*b);
                      c = .5 *  Math.Sqrt(a*b)/a*b;
                    }
                }
                else if(B == 1)
                {
                    yl =  Math.Sqrt(b);
                    c = .5 * b *  Math.Sqrt(b);
                    yl = 1.0 -  Math.Sqrt(b);
                }
                else
                {
                    c = b*b;
                    yl = a*b;
                }

                q = 2.0*a/b;

                // For odd m, the n-series is summed term by term in steps of two, from B + 2 up to
                // n. For even m, a power of b is used in place of that loop.
                if(A == 1)
                {
                    k=B+2;
                     while(k <= n)
                     {
                        c=c*(1+1.0/(k-2))*b;
                        yl = yl + c*q/(k-1);
                        k = k + 2;
                     }
                }
                else
                {
                    // (n-1)/2 is integer division because n is an int, so n 10 raises b to the 4th
                    // power.
                    d = Math.Pow(b,((n-1)/2));
                    c=c*d*n/B;
                    yl=yl*d + a*b*(d-1)/(b-1);
                }

                // Second series, over m in steps of two from A + 2; each term is subtracted from
                // the running value.
                q = a*b;
                a = 2.0/b;
                B = n - 2;
                k=A+2;
                while(k <= m)
                {
                    j   = k+B;
                    c   =c * (q * j) / (k - 2);
                    yl  =yl - a * c/j;
                    k   = k + 2;
                }

                // Rounding can push the sum just outside [0, 1], so it is clamped to that range.
                if(yl < 0)
                {
                    yl = 0;
                }

                if(1 < yl)
                {
                    yl = 1;
                }

                df[I,0] = x;
                df[I, 1] = yl;
                x = x + increment;
            }
            return df;
        }

        /// <summary>
        /// Samples the chi-square cumulative probability at 1000 points from 0 up to one step short
        /// of HighChiSq. Each value is the regularized lower incomplete gamma at half the degrees
        /// of freedom and half the statistic. The first point is x 0, where the power series
        /// returns exactly 0.
        /// </summary>
        public static double[,] ChiSqDistributionCDF(double DoF, double HighChiSq)
        {
            double[,] R = null;
            int NUMPOINTS = 1000;

            double x = 0;
            double x_increment = 0;

            x_increment = (HighChiSq - 0)/NUMPOINTS;
            R = new double[NUMPOINTS,2];
            for(int I = 0; I < NUMPOINTS; I++)
            {
                R[I,0] = x;
                R[I,1] = Functions.IncompleteGamma(DoF / 2, (x/2));
                x += x_increment;
            }

            return R;
        }

        /// <summary>
        /// Samples the F density at 1000 points, starting from the larger of 0 and LowF. At f 0,
        /// Math.Pow(0, Dof1/2 - 1) is infinite for Dof1 below 2, 1 for Dof1 2 and 0 above 2, so the
        /// first point follows that.
        /// </summary>
        public static double[,] FDistributionPDF(double Dof1, double Dof2, double LowF, double HighF)
        {
            double[,] R = null;
            int NUMPOINTS = 1000;
            double increment = 0;
            double pow = 0;
            double f = 0;

            increment = (HighF - LowF)/NUMPOINTS;
            R= new double[NUMPOINTS,2];
            f = Math.Max(0, LowF);

            for(int I = 0; I < NUMPOINTS; I++)
            {
                R[I, 0] = f;
                // Numerator d1^(d1/2) * d2^(d2/2) * f^(d1/2 - 1). The next statement divides it by
                // B(d1/2, d2/2) * (d2 + d1 f)^((d1 + d2)/2).
                pow  = Math.Pow(Dof1, Dof1/2) * Math.Pow(Dof2, Dof2/2) * Math.Pow(f, Dof1/2 - 1);
                R[I, 1] = pow / (Beta(Dof1/ 2, Dof2/ 2) * Math.Pow((Dof2 + Dof1 * f), (Dof1 + Dof2) / 2));
                f = f + increment;
            }

            return R;
        }

        /// <summary>
        /// Upper-tail p-value of the one-way ANOVA F test. With F from FRatioAnova, the regularized
        /// incomplete beta at dfw/(dfw + F dfb), with parameters dfw/2 and dfb/2, is the
        /// probability of an F at least that large. Every intermediate ANOVA quantity also comes
        /// back through the out parameters.
        /// </summary>
        public static double FTestAnova(double[,] Data, out double F, out double DofBetween, out double DofWithin, out double MeanSqBetween, out double MeanSqWithin, out double SSBetween, out double SSWithin)
        {
            double X = 0;

            F = FRatioAnova(Data,out DofBetween, out DofWithin, out MeanSqBetween, out MeanSqWithin, out SSBetween, out SSWithin);
            X = DofWithin / (DofWithin + F * DofBetween);

            return Functions.IncompleteBeta(.5 * DofWithin, .5 * DofBetween, X);
        }

        /// <summary>
        /// Treats each column of Data as one group and each row as an observation slot, with NaN as
        /// padding for shorter groups. Returns MeanSqBetween / MeanSqWithin.
        /// </summary>
        public static double FRatioAnova(double[,] Data, out double DofBetween, out double DofWithin, out double MeanSqBetween, out double MeanSqWithin, out double SSBetween, out double SSWithin)
        {
            double R = 0;
            double[,] Av = null; 
            double[,] Co = null;
            int Sets = 0;
            double[,] SubData = null;
            int NumRows = 0;
            double GrandMean = 0;

            Sets = Data.GetLength(1);
            NumRows = Data.GetLength(0);

            Av = new double[Sets,1];
            Co= new double[Sets,1];

            for (int I = 0; I < Sets; I++)
            {
                SubData = new double[NumRows,1];
                CopyArray<double>(SubData, 0, I, Data);
                Av[I,0] = AverageValues(SubData);
                Co[I,0] = CountValues(SubData);
            }
            
            // Mean over every non-NaN cell of all groups, so larger groups weigh more.
            GrandMean = AverageValues(Data);

            SSBetween = 0;
            for (int I = 0; I < Sets; I++)
            {
                // Each group contributes its size times the squared distance of its mean from the
                // grand mean.
                SSBetween += Co[I,0] * Math.Pow(Av[I,0] - GrandMean , 2);
            }

            DofBetween = Sets - 1;
            MeanSqBetween = SSBetween / DofBetween;

            SSWithin = 0;
            for (int I = 0; I < Sets; I++)
            {
                // Reads only the first Co rows of column I, so a group's values must sit above its
                // NaN padding for all of them to be counted.
                for (int J = 0; J < Co[I,0]; J++)
                {
                    if (!double.IsNaN(Data[J,I]))
                    {   
                        SSWithin += Math.Pow((Data[J,I] - Av[I,0]), 2);
                    }
                }
            }

            // Total number of values minus the number of groups. Example: groups of 5, 6 and 7
            // give 18 - 3 = 15 within and 2 between.
            DofWithin = SumValues(Co) - Sets;
            MeanSqWithin = SSWithin / DofWithin;

            R = MeanSqBetween / MeanSqWithin;
            return R;
        }

        /// <summary>
        /// Welch t test. T comes back as its absolute value. The return is the two-tailed p-value
        /// I_x(Dof/2, 1/2) with x = Dof/(Dof + T*T), and Dof may be fractional here.
        /// </summary>
        public static double TTestUnEqVar(double[,] Set1, double[,] Set2, out double T, out double Dof)
        {
            T = TStatisticUnEqVar(Set1, Set2, out Dof);

            if (T < 0 )
            {
                T = T * -1.0;
            }

            return IncompleteBeta(0.5 * Dof, 0.5, Dof / (Dof + T*T));
        }

        /// <summary>
        /// Pooled-variance t test. It uses the same p-value formula as TTestUnEqVar with Dof = N1 +
        /// N2 - 2, and T is returned as its absolute value.
        /// </summary>
        public static double TTestEqVar(double[,]Set1, double[,] Set2, out double T, out double Dof)
        {
            T = TStatisticEqVar(Set1, Set2, out Dof);

            if (T < 0 )
            {
                T = T * -1.0;
            }

            return IncompleteBeta(0.5 * Dof, 0.5, Dof / (Dof + T*T));
        }

        /// <summary>
        /// Paired t test on row-aligned sets. T is returned as its absolute value, and Dof is the
        /// count of non-NaN values in Set1 minus 1.
        /// </summary>
        public static double TTestPaired(double[,] Set1, double[,] Set2, out double T, out double Dof)
        {
            T = TStatisticPaired(Set1, Set2, out Dof);

            if (T < 0 )
            {
                T = T * -1.0;
            }

            return IncompleteBeta(0.5 * Dof, 0.5, Dof / (Dof + T*T));
        }

        /// <summary>
        /// Pooled statistic (M1 - M2) / sqrt(Vb (1/N1 + 1/N2)), where Vb weights each sample
        /// variance by its own N - 1. The sign follows Set1 minus Set2.
        /// </summary>
        public static double TStatisticEqVar(double[,] Set1, double[,] Set2, out double Dof)
        {
            double M1 = 0;
            double M2 = 0;
            double V1 = 0;
            double V2 = 0, Vb=0;
            double N1 = 0, N2 = 0;

            M1 = AverageValues(Set1);
            M2 = AverageValues(Set2);
            V1 = VarianceS(Set1); //s
            V2 = VarianceS(Set2); //s
            N1 = CountValues(Set1);
            N2 = CountValues(Set2);
            Dof = N1 + N2 - 2;
            // Example: N1 5 with V1 2, and N2 7 with V2 3, give Dof 10 and Vb (8 + 18)/10 = 2.6.
            Vb = (((N1 - 1)* V1) + ((N2 - 1)* V2))/Dof;

            return ( M1 - M2) / Math.Sqrt( Vb  *  (1 / N1 + 1 / N2));
        }

        /// <summary>
        /// Welch statistic with the Welch-Satterthwaite degrees of freedom, which are generally not
        /// whole numbers. Each set needs at least 2 non-NaN values, or an N - 1 in the Dof
        /// denominator becomes zero.
        /// </summary>
        public static double TStatisticUnEqVar(double[,] Set1, double[,] Set2, out double Dof)
        {
            double M1 = 0;
            double M2 = 0;
            double V1 = 0;
            double V2 = 0;
            double N1 = 0;
            double N2 = 0;
            M1 = AverageValues(Set1);
            M2 = AverageValues(Set2);
            V1 = VarianceS(Set1); //s
            V2 = VarianceS(Set2); //s
            N1 = CountValues(Set1);
            N2 = CountValues(Set2);
            Dof = Math.Pow((((V1) / (N1)) + ((V2) / (N2))) , 2) / ((Math.Pow(V1 / N1 , 2) / (N1 - 1)) + (Math.Pow(V2 / N2 , 2) / (N2 - 1)));
            return (M1 - M2) / Math.Sqrt(((V1) / (N1)) + ((V2) / (N2)));
        }

        /// <summary>
        /// Paired statistic built from the two sample variances and their covariance, using Var(X -
        /// Y) = Var X + Var Y - 2 Cov(X, Y).
        /// </summary>
        public static double TStatisticPaired(double[,] Set1, double[,] Set2, out double Dof)
        {
            double M1 = 0;
            double M2 = 0;
            double V1 = 0;
            double V2 = 0;
            double Cov = 0;
            double s = 0;
            M1 = AverageValues(Set1);
            M2 = AverageValues(Set2);
            V1 = VarianceS(Set1); //s
            V2 = VarianceS(Set2); //s
            Cov = Covariance(Set1, Set2);
            // Divides by the full row count of Set1, NaN rows included.
            s = Math.Sqrt((V1 + V2 - 2 * Cov) / Set1.GetLength(0));
            Dof = (CountValues(Set1) - 1.0);
            return (M1 - M2) / s;
        }

        /// <summary>
        /// Regularized incomplete beta I_X(A, B); X outside [0, 1] gives NaN. bt is the common
        /// prefactor x^a (1-x)^b / B(a, b), computed in logs through LnGamma so that it does not
        /// overflow.
        /// </summary>
        public static double IncompleteBeta(double A, double B, double X)
        {
            double bt;

            if ((X < 0)||(X > 1))
            {
                return double.NaN;
            }
            else if ((X == 0)||(X == 1))
            {
                // At the ends the prefactor is 0, so the result comes out as 0 for X 0 and 1 for X
                // 1 without taking Log(0).
                bt=0;
            }
            else
            {
                bt = Math.Exp(LnGamma(A + B) - LnGamma(A) - LnGamma(B) + A * Math.Log(X) + B * Math.Log(1 - X));
            }

            // The continued fraction converges fastest below (A+1)/(A+B+2). Above that point the
            // symmetry I_x(a,b) = 1 - I_{1-x}(b,a) is used, with the arguments swapped.
            if (X < (A + 1) / (A + B + 2))
            {
                return (bt * IncompleteBetaContinuedFraction(A, B, X) / A);
            }
            else
            {
                return (1 - bt * IncompleteBetaContinuedFraction(B, A, (1 - X)) / B);
            }
        }

        /// <summary>
        /// Sample skewness: n/((n-1)(n-2)) times the sum of cubed z-scores, using the sample
        /// standard deviation. It needs at least 3 non-NaN values, since n 2 makes the leading
        /// factor divide by zero.
        /// </summary>
        public static double Skew(double[,] Values)
        {
            double R = 0;
            double STDDEV = 0;
            double AVERAGE = 0;
            double Sum = 0;
            double NumValues = 0;

            NumValues = CountValues(Values);
            STDDEV = StandardDevS(Values);
            AVERAGE = AverageValues(Values);
            foreach (double n in Values) { if (!double.IsNaN(n)) { Sum += Math.Pow((n - AVERAGE) / STDDEV, 3); } }

            R = NumValues / ((NumValues - 1) * (NumValues - 2));
            R = R * Sum;
            return R;
        }
        /// <summary>
        /// Every filter overload follows one pattern. ApplyFilter keeps the selected rows, and its
        /// null result for an empty or all-NaN selection is replaced by an empty one-column array,
        /// so the unfiltered method sees no values.
        /// </summary>
        public static double Skew(double[,] Values, bool[,] Filter)
        {
            return Skew(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Sample excess kurtosis: n(n+1)/((n-1)(n-2)(n-3)) times the sum of fourth-power z-scores,
        /// minus 3(n-1)^2/((n-2)(n-3)). It needs at least 4 non-NaN values.
        /// </summary>
        public static double Kurtosis(double[,] Values)
        {
            double R = 0;
            double A = 0;
            double STDDEV = 0;
            double AVERAGE = 0;
            double Sum = 0;
            int NumValues = 0;

            NumValues = CountValues(Values);
            STDDEV = StandardDevS(Values);
            AVERAGE = AverageValues(Values);
            foreach (double n in Values) { if (!double.IsNaN(n)) { Sum += Math.Pow((n - AVERAGE) / STDDEV, 4); } }

            A =  ((Math.Pow(NumValues , 2f) + NumValues)/((NumValues - 1) * (NumValues - 2) * (NumValues - 3)));
            R = 3.0 * (Math.Pow((NumValues - 1) , 2f))/((NumValues -2) *(NumValues - 3));

            return A * Sum - R;
        }
        public static double Kurtosis(double[,] Values, bool[,] Filter)
        {
            return Kurtosis(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Most frequent value, found by counting each distinct value against the whole array,
        /// which takes quadratic time. Ties go to the value seen first, because only a strictly
        /// higher count replaces the leader. An empty input returns 0. NaN never equals itself
        /// under ==, so it is never chosen.
        /// </summary>
        public static double ModeValue(double[,] Values)
        {
            double[,] Uniq = null;
            int HighestCount = 0;
            int ItemCount = 0;
            double v = 0;

            Uniq = ExtractUniqueValues<double>(Values);
            foreach (double m in Uniq) { ItemCount = 0; foreach (double n in Values) { if (n == m) { ItemCount += 1;} } if (ItemCount > HighestCount) { HighestCount = ItemCount; v = m; } }

            return v;
        }
        public static double ModeValue(double[,] Values, bool[,] Filter)
        {
            return ModeValue(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Error function by rational approximations: a ratio of polynomials in x squared for |x|
        /// below 0.5, exactly the sign for |x| of 10 or more, and 1 - errorfunctionc in between.
        /// The sign is taken off first and put back at the end, so erf(-x) = -erf(x).
        /// </summary>
        public static double errorfunction(double x)
        {
            double Result = 0;
            double signx;
            double xsqr;
            double p1;
            double q1;

            // first, we find the sign of X
            signx = Math.Sign(x);
            x = Math.Abs(x);


            if (x < 0.5)
            { 	// if X in (0, 0.5), then utilize a rational approximation like this:
                xsqr = x * x;
                p1 = 0.007547728033418632;
                p1 = 0.2888051372075941 + xsqr * p1;
                p1 = 14.33838421917482 + xsqr * p1;
                p1 = 38.0140318123903 + xsqr * p1;
                p1 = 3017.827885365076 + xsqr * p1;
                p1 = 7404.071427101515 + xsqr * p1;
                p1 = 80437.36309608402 + xsqr * p1;
                q1 = 0;
                q1 = 1.0 + xsqr * q1;
                q1 = 38.01907139519394 + xsqr * q1;
                q1 = 658.0701554592405 + xsqr * q1;
                q1 = 6379.600173244283 + xsqr * q1;
                q1 = 34216.52579246285 + xsqr * q1;
                q1 = 80437.36309608402 + xsqr * q1;
                Result = signx * 1.1283791670955126 * x * p1 / q1;
                return Result;
            }
            else if (x >= 10)
            {
                Result = signx;
                return Result;
                //{ erf(X)=1 when X>=10 }
            }

            // the remaining part is for X in [0.5,10)
            Result = signx * (1 - errorfunctionc(x));
            return Result;
        }

        /// <summary>
        /// Complementary error function. Negative x uses erfc(x) = 2 - erfc(-x), and x below 0.5
        /// defers to errorfunction. That branch of errorfunction does not call back here, so the
        /// recursion ends. x of 10 or more gives 0; otherwise the result is exp(-x*x) times a ratio
        /// of two polynomials in x, evaluated by Horner's rule.
        /// </summary>
        public static double errorfunctionc(double x)
        {
            double Result = 0;
            double p2;
            double q2;

            if (x < 0)
            {
                Result = 2.0 - errorfunctionc(-x);
                return Result;
            }
            else if (x < 0.5)
            {
                Result = 1 - errorfunction(x);
                return Result;
            }
            else if (x >= 10)
            {
                Result = 0;
                return Result;
            }
            p2 = 0;
            p2 = 0.5641877825507398 + x * p2;
            p2 = 9.675807882987266 + x * p2;
            p2 = 77.08161730368428 + x * p2;
            p2 = 368.5196154710011 + x * p2;
            p2 = 1143.2620707038861 + x * p2;
            p2 = 2320.4395902516353 + x * p2;
            p2 = 2898.0293292167657 + x * p2;
            p2 = 1826.3348842295113 + x * p2;
            q2 = 1;
            q2 = 17.14980943627608 + x * q2;
            q2 = 137.12559605006223 + x * q2;
            q2 = 661.7361207107654 + x * q2;
            q2 = 2094.3843677895397 + x * q2;
            q2 = 4429.612803883682 + x * q2;
            q2 = 6089.542423272444 + x * q2;
            q2 = 4958.82756472114 + x * q2;
            q2 = 1826.3348842295113 + x * q2;
            Result = Math.Exp(-x * x) * p2 / q2;
            return Result;
        }

        /// <summary>
        /// Standard normal cumulative probability Phi(x) = (1 + erf(x/sqrt 2))/2. Phi(0) is 0.5 and
        /// Phi(1.96) is about 0.975.
        /// </summary>
        public static double NormalStdDistIntegral(double x)
        {
            double Result=0;
            Result = 0.5 * (errorfunction(x / Math.Sqrt(2)) + 1);
            return Result;
        }

        /// <summary>
        /// Mann-Whitney U with a normal approximation. It returns the two-tailed p-value, as the
        /// t-tests do. NaNs in either set are dropped before ranking.
        /// </summary>
        public static double MannWhitneyUTest(double[,] Set1,double[,] Set2, out double U, out double UMean, out double UStddev)
        {
            // Two-tailed p-value accumulator; the statistic and the mean and standard deviation of
            // its approximation go out through the out parameters.
            double R = 0;

            int m=0, i=0, li=0, ni=0;
            double rra=0, n1=0, n2=0, u1=0, u2=0, u_mean=0, u_stddev=0, z;
            int Ns=0;
            double[] x = new double[0];
            int[] y = new int[0];
            double[] set1Values = null;
            double[] set2Values = null;
            // n1 and n2 count only non-NaN values. They are doubles so that the U formulas below
            // stay in floating point.
            n1 = CountValues(Set1);
            n2 = CountValues(Set2);
            set1Values = new double[(int)(n1)];
            set2Values = new double[(int)(n2)];
            // set1Values and set2Values are sized to the non-NaN counts, so exactly that many
            // values are written and m ends at n1 and n2.
            foreach (double v in Set1) { if (!double.IsNaN(v)) { set1Values[m] = v; m = m + 1; } }
            m = 0;
            foreach (double v in Set2) { if (!double.IsNaN(v)) { set2Values[m] = v; m = m + 1; } }
            m = 0;
            // x holds the pooled values and y holds each value's group label, 0 for Set1 and 1 for
            // Set2. The label moves with its value through the sort, so ranks can later be summed
            // per group.
            Ns = (int)(n1 + n2);
            x = new double[Ns];
            y = new int[Ns];
            m = 0;
            while (m <= n1 - 1)
            {
                x[m] = set1Values[m];
                y[m] = 0;
                m = m + 1;
            }
            m = 0;
            while (m <= n2 - 1)
            {
                x[(int)(n1 + m)] = set2Values[m];
                y[(int)(n1 + m)] = 1;
                m = m + 1;
            }
            //sorting
            if (Ns != 1)
            {
                // Heap sort with 1-based positions, hence the -1 on every index. The first loop
                // sifts each new element up to build a max-heap. The second repeatedly swaps the
                // maximum to the end and sifts the new root down, leaving x in ascending order. A
                // single value skips the sort.
                m = 2;
                do
                {
                    i = m;
                    while (i != 1)
                    {
                        li = i / 2;
                        if (x[li - 1] >= x[i - 1])
                        {
                            i = 1;
                        }
                        else
                        {
                            rra = x[li - 1]; x[li - 1] = x[i - 1]; x[i - 1] = rra;
                            ni = y[li - 1]; y[li - 1] = y[i - 1]; y[i - 1] = ni;
                            i = li;
                        }
                    }

                    m = m + 1;
                }
                while (!(m > Ns));
                m = Ns - 1;
                do
                {
                    rra = x[m]; x[m] = x[0]; x[0] = rra;
                    ni = y[m]; y[m] = y[0]; y[0] = ni;
                    i = 1;
                    while (!(i == 0))
                    {
                        li = 2 * i;
                        if (li > m)
                        {
                            i = 0;
                        }
                        else
                        {
                            if (li < m && x[li] > x[li - 1])
                            {
                                li = li + 1;
                            }
                            if (!(x[i - 1] < x[li - 1]))
                            {
                                i = 0;
                            }
                            else
                            {
                                rra = x[li - 1]; x[li - 1] = x[i - 1]; x[i - 1] = rra;
                                ni = y[li - 1]; y[li - 1] = y[i - 1]; y[i - 1] = ni;
                                i = li;
                            }
                        }
                    }

                    m = m - 1;
                }
                while (!(m < 1));
            }

            //Handle Ties
            m = 0;
            // Replaces each run of equal values with their average rank. Example: sorted 3, 5, 5,
            // 7 has a run at positions 1 and 2, so both become 1 + (1 + 2)/2 = 2.5, while 3 and 7
            // become 1 and 4.
            while (m <= Ns - 1)
            {
                i = m + 1;
                while (i <= Ns - 1 && x[i] == x[m])
                {
                    i = i + 1;
                }

                li = m;
                while (li <= i - 1)
                {
                    x[li] = 1 + (m + i - 1) / 2.0;
                    li = li + 1;
                }

                m = i;
            }
            u1 = 0;
            m = 0;
            while (m <= Ns - 1)
            {
                if (y[m] == 0)
                {
                    u1 = u1 + x[m];
                }

                m = m + 1;
            }
            // Turns the Set1 rank sum R1 into U1 = n1 n2 + n1(n1+1)/2 - R1. U2 is its complement,
            // and the smaller of the two is reported. Example: n1 3, n2 4 and R1 9 give 12 + 6 - 9
            // = 9 and U2 3, so U is 3.
            u1 = n1 * n2 + n1 * (n1 + 1) / 2 - u1;
            u2 = n1 * n2 - u1;
            U = Math.Min(u1, u2);

            u_mean = n1 * n2 / 2;
            // Normal approximation with mean n1 n2/2 and standard deviation sqrt(n1 n2 (n1 + n2 +
            // 1)/12). For sizes 3 and 4 these are 6 and sqrt(8) = 2.83, so U 3 gives z = -1.06.
            u_stddev = Math.Sqrt(n1 * n2 * (n1 + n2 + 1) / 12);

            z = (U - u_mean) / u_stddev;
            // U is the smaller of U1 and U2, and the two sum to n1 n2, so z is at most 0 and this
            // is the usual branch. Doubling the lower tail gives the two-tailed p-value.
            if (z < 0)
            {
                R = 2 * NormalStdDistIntegral(z);
            }
            else
            {
                R = 2 * (1 - NormalStdDistIntegral(z));
            }
            
            UMean = u_mean;
            UStddev = u_stddev;
            return R;
        }

        /// <summary>
        /// Max minus min of the non-NaN values. The result is NaN when there are none, because
        /// MaxValue and MinValue then return NaN.
        /// </summary>
        public static double RangeOfValues(double[,] Values)
        {
            return Math.Abs(MaxValue(Values) - MinValue(Values));
        }

        public static double RangeOfValues(double[,] Values, bool[,] Filter)
        {
            return RangeOfValues(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Median of the non-NaN values, or NaN if there are none. MidValue is the lower middle
        /// index: an odd count returns that element, and an even count averages it with the next
        /// one. Example: four values give index (5/2) - 1 = 1, so the result is the mean of the 2nd
        /// and 3rd sorted values.
        /// </summary>
        public static double MedianValue(double[,] Values)
        {
            int Size = 0;
            double R = 0;
            int MidValue = 0;
            List<double> VL = new List<double>();
            foreach (double Value in Values) { if (!double.IsNaN(Value)) { VL.Add(Value); } }

            if (VL.Count == 0)
            {
                return double.NaN;
            }

            VL.Sort();
            Size = VL.Count;
            // Sizes 1 and 2 set index 0 directly; the general formula also gives 0 for them.
            if (Size <= 2)
            {
                MidValue = 0;
            }
            else
            {
                MidValue = ((Size + 1) / 2) - 1;
            }

            if (Size % 2 != 0)
            {
                R = VL[MidValue];
            }
            else
            {
                R = (VL[MidValue] + VL[MidValue + 1]) / 2.0;
            }

            return R;
        }

        public static double MedianValue(double[,] Values, bool[,] Filter)
        {
            return MedianValue(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Counts the true entries. It returns double so the count can be stored straight into the
        /// Observed tables.
        /// </summary>
        public static double CountValues(bool[,] BMI)
        {
            double R = 0;
            foreach (bool m in BMI) { if (m) { R = R + 1; } }
            return R;
        }

        /// <summary>
        /// Number of non-NaN entries across every column.
        /// </summary>
        public static int CountValues(double[,] Values)
        {
            int R = 0;
            foreach (double n in Values) { if (!double.IsNaN(n)) { R += 1; } }
            return R;
        }

        /// <summary>
        /// Counts entries that are neither null nor empty.
        /// </summary>
        public static int CountValues(string[,] Values)
        {
            int R = 0;
            foreach (string n in Values) { if (n != null && n != "") { R += 1; } }
            return R;
        }

        /// <summary>
        /// Number of entries equal to Target under string ==. The comparison is ordinal and
        /// case-sensitive, and a null Target counts the null entries.
        /// </summary>
        public static int CountValues(List<string> Values, string Target)
        {
            int R = 0;

            foreach (string s in Values)
            {
                if (s == Target)
                {
                    R++;
                }
            }

            return R;
        }
        public static int CountValues(double[,] Values, bool[,] Filter)
        {
            return CountValues(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Share of non-NaN values strictly below Val, divided by the row count with NaN rows
        /// included. Example: 1, 2, NaN, 4 with Val 3 give 2/4 = 0.5.
        /// </summary>
        public static double PercentageLessThan(double[,] Values, double Val)
        {
            int Cnt = 0;
            foreach (double n in Values) { if (!double.IsNaN(n)) { if (n < Val) { Cnt += 1; } } }
            return (double)Cnt / Values.GetLength(0);
        }

        /// <summary>
        /// See:
        /// http://en.wikipedia.org/wiki/Percentile
        /// http://www.encyclopediaofmath.org/index.php/Order_statistic
        /// See method 1 at: http://www.numerichandbook.com/documents/sample-quantiles.pdf
        /// </summary>
        public static double CalculatePercentile(double[,] Values, int P)
        {
            // Percentile by linear interpolation between order statistics at position P/100 *
            // (N-1) + 1 among the N non-NaN values. Example: five values and P 30 give position
            // 2.2, which is the 2nd sorted value plus 0.2 of the gap to the 3rd.
            double[] Sorted = new double[Values.GetLength(0)];
            double[] Tmp = null;
            double pos = 0;
            int PosInt = 0;
            double dif = 0;
            int N = Values.GetLength(0);
            double v = 0;
            int NN = 0;

            CopyArray<double>(Sorted, 0, Values);
            // Array.Sort on doubles orders NaN before all numbers, so the leading NaNs are counted
            // and dropped below.
            Array.Sort(Sorted);

            int NaNs = 0;
            foreach (double d in Sorted) { if (!double.IsNaN(d)) { break; } NaNs++;}
            Tmp = new double[N-NaNs];
            for (int I = NaNs; I < N; I++)
            {
                Tmp[NN++] = Sorted[I];
            }
            N -= NaNs;

            // pos is 1-based. For P from 0 to 100, P 0 gives 1 and P 100 gives exactly N, and both
            // cases are handled directly, so the interpolation never reads past the end of Tmp.
            pos = (double)P / 100.00 * (N-1) +1;
            PosInt = (int)(Math.Floor(pos));
            dif = pos - PosInt;

            if (pos == 1)
            {
                v = Tmp[0];
            }
            else if (pos == N)
            {
                v = Tmp[N - 1];
            }
            else
            {
                v = Tmp[PosInt-1] + dif * (Tmp[PosInt] - Tmp[PosInt-1]);
            }

            return v;
        }

        /// <summary>
        /// Share of values inside the inclusive range Mean + LowerZScore*StdDev to Mean +
        /// UpperZScore*StdDev, divided by the full row count. NaN fails both comparisons, so it is
        /// never counted but still sits in the denominator.
        /// </summary>
        public static double PercentageValuesBetweenZScores(double[,] Values, double Mean, double StdDev, double LowerZScore, double UpperZScore)
        {
            double LowerBound = Mean + LowerZScore * StdDev;
            double UpperBound = Mean + UpperZScore * StdDev;
            int Cnt = 0;
            foreach (double n in Values) { if (n >= LowerBound && n <= UpperBound) { Cnt += 1; } }
            return (double)Cnt / Values.GetLength(0);
        }

        /// <summary>
        /// Builds the eight bins from the data's own mean and sample standard deviation.
        /// </summary>
        public static DataBin[] CreateCountedRangesByStdev(double[,] Values)
        {
            return CreateCountedRangesByStdev(AverageValues(Values), StandardDevS(Values), Values);
        }

        /// <summary>
        /// Eight bins one StdDev wide covering Mean - 4 StdDev to Mean + 4 StdDev, each half-open
        /// [Lower, Upper). Example: mean 10 and StdDev 2 give 2-4, 4-6, ..., 16-18; the value 18
        /// itself, like anything outside the range, falls in no bin.
        /// </summary>
        public static DataBin[] CreateCountedRangesByStdev(double Mean, double StdDev, double[,] Values)
        {
            DataBin[] R = null;
            int NumRanges = 0;
            double StartOffSet =0;
            
            NumRanges = 8;
            StartOffSet = (-4.0 * StdDev + Mean);
            R = new DataBin[NumRanges];
            for (int K = 0; K < NumRanges; K++)
            {
                R[K] = new DataBin ();
                R[K].Lower = K * StdDev + StartOffSet;
                R[K].Upper = ((K + 1) * StdDev) + StartOffSet;
                R[K].Name = R[K].Lower.ToString("N2") + " to " + R[K].Upper.ToString("N2");  
                R[K].Midpoint = (K + .5) * StdDev + StartOffSet;
            }

            // Each value goes into the first bin that holds it; the break keeps a value from being
            // counted twice.
            foreach (double m in Values) { for (int K = 0; K < NumRanges; K++) { if (m >= R[K].Lower && m < R[K].Upper) { R[K].Count += 1; break; } } }
            int Rindex = 0;
            foreach (DataBin I in R)
            {
                // Percentages divide by the row count, so values outside every bin, and NaNs, make
                // the total less than 1. CumulativePercentage is the running sum in bin order.
                I.Percentage = (double)I.Count / Values.GetLength(0);
                I.CumulativePercentage = I.Percentage;
                if (Rindex > 0)
                {
                    I.CumulativePercentage += R[Rindex - 1].CumulativePercentage;
                }
                Rindex += 1;
            }
            return R;
        }

        /// <summary>
        /// Reads column 1, rows 2 to UpperBound(0), of a 1-based object grid, skipping row 1's
        /// header slot. An empty cell or text that does not parse becomes NaN.
        /// </summary>
        public static double[,] ConvertObjectArrayToDoubleArray(object[,] Values)
        {
            // Rows 2 through UpperBound(0) give UpperBound(0) - 1 results, stored from index 0.
            // For example, a grid with row bounds 1 to 11 yields 10 rows.
            double Val = double.NaN;
            object[,] Vs = Values;
            double[,] RetVal = new double[Vs.GetUpperBound(0) - 1, 1];
            for(int I = 2; I <= Vs.GetUpperBound(0); I++)
            {
                // double.TryParse without a format provider uses the current culture's number
                // format.
                if (double.TryParse(Convert.ToString(Vs[I,1]), out Val))
                {
                    RetVal[I-2,0] = Val;
                }
                else
                {
                    RetVal[I-2,0] = double.NaN;
                }
                
            }
            return RetVal;
        }

        /// <summary>
        /// NumRanges equal-width bins from the minimum to the maximum of the non-NaN values. Bins
        /// are [Lower, Upper) except the last, which also takes the maximum. Example: min 0, max 10
        /// and 4 ranges give width 2.5, and 10 lands in the 7.5 to 10 bin.
        /// </summary>
        public static DataBin[] CreateCountedRanges(double[,] Values, int NumRanges)
        {
            double min = 0;
            double max = 0;
            double RangeSize = 0;
            DataBin[] R = null;

            int NumRows = 0;

            min = MinValue(Values);
            max = MaxValue(Values);
            // When every value is equal the width is 0. All bins then start and end at min, and
            // only the closed last bin counts anything.
            RangeSize = Math.Abs((min - max) / NumRanges);
            R = new DataBin[NumRanges];
            for (int I = 0; I < NumRanges; I++)
            {
                R[I] = new DataBin ();
                R[I].Lower = min + I * RangeSize;
                R[I].Upper = min + ((I + 1) * RangeSize);
                R[I].Name = R[I].Lower.ToString("N2") + " to " + R[I].Upper.ToString("N2");  
                R[I].Midpoint = R[I].Lower + .5 * (R[I].Upper - R[I].Lower);
            }

            foreach (double Val in Values) { if (!double.IsNaN(Val)) { NumRows += 1; for (int I = 0; I < NumRanges; I++) { if (I == NumRanges - 1) { if (Val >= R[I].Lower && Val <= R[I].Upper) { R[I].Count += 1; break; } } else if (Val >= R[I].Lower && Val < R[I].Upper) { R[I].Count += 1; break; } } } }
            int Ix = 0;
            foreach (DataBin I in R)
            {
                // Percentages divide by the row count, NaN rows included; CumulativePercentage is
                // the running sum in bin order.
                I.Percentage = (double)I.Count / Values.GetLength(0);
                I.CumulativePercentage = I.Percentage;
                if (Ix > 0)
                {
                    I.CumulativePercentage += R[Ix - 1].CumulativePercentage;
                }
                Ix++;
            }
            return R;
        }

        public static string[,] ApplyFilter(string[,] Values, bool[,] Filter)
        {
            List<string> Ret = null;
            string[,] RetVal = null;
            int NumVals = 0;

            NumVals = Filter.GetLength(0);
            Ret = new List<string>();
            for (int I = 0; I < NumVals; I++)
            {
                if (Filter[I,0])
                {
                    Ret.Add(Values[I,0]);
                }
            }
            NumVals = Ret.Count;
            RetVal = new string[NumVals,1];
            for(int I = 0; I < NumVals; I++)
            {
                RetVal[I,0] = Ret[I];
            }
            return RetVal;
        }
        public static double[,] ApplyFilter(double[,] Values, bool[,] Filter)
        {
            List<double> Ret = null;
            double[,] RetVal = null;
            int NumVals = 0;
            // Stays true until a selected row holds a number.
            bool Nulls = true;

            NumVals = Filter.GetLength(0);
            Ret = new List<double>();
            for (int I = 0; I < NumVals; I++)
            {
                if (Filter[I, 0])
                {
                    if (!double.IsNaN(Values[I,0]))
                    {
                        Nulls = false;
                    }
                    // NaN rows are kept once any selected value is numeric; the downstream helpers
                    // skip them.
                    Ret.Add(Values[I, 0]);
                }
            }

            // Returns null when the selection is empty or entirely NaN. Callers that pass the
            // result on must be able to handle null; the filter overloads of the statistics take
            // it as no values.
            if (Nulls)
            {
                return null;
            }

            NumVals = Ret.Count;
            RetVal = new double[NumVals, 1];
            for (int I = 0; I < NumVals; I++)
            {
                RetVal[I, 0] = Ret[I];
            }
            return RetVal;
        }

        /// <summary>
        /// P(X &lt; ChiSq) for Deg degrees of freedom: the regularized lower incomplete gamma at
        /// (Deg/2, ChiSq/2).
        /// </summary>
        public static double ChiSqProbLessThan(double ChiSq, double Deg)
        {
            return IncompleteGamma(Deg / 2, ChiSq / 2);
        }

        /// <summary>
        /// Upper tail of the chi-square distribution, which is the p-value of a chi-square
        /// statistic.
        /// </summary>
        public static double ChiSqProbGreaterThan(double ChiSq, double Deg)
        {
            return IncompleteGammaCompliment(Deg / 2, ChiSq / 2);
        }

        /// <summary>
        /// Test of independence on a contingency table with (rows-1)(columns-1) degrees of freedom;
        /// a 3-by-4 table uses 6.
        /// </summary>
        public static double ChiSqProbGreaterThan(double[,] Observed)
        {
            double ChiSq = ChiSquare(Observed);
            double Deg = ((Observed.GetLength(0) - 1) * (Observed.GetLength(1) - 1));
            return ChiSqProbGreaterThan(ChiSq, Deg);
        }

        /// <summary>
        /// Normal density at X; StdDev must be non-zero.
        /// </summary>
        public static double NormalDist(double X, double Mean, double StdDev)
        {
            double A;
            double B;
            double res;
            A = 1 / (StdDev * Math.Sqrt(2 * Math.PI));
            B = -((X - Mean) * (X - Mean)) / (2 * StdDev * StdDev);
            res = A * Math.Exp(B);
            return res;
        }

        /// <summary>
        /// Returns (rows-1)(columns-1) for a table with several columns and rows-1 for a single
        /// column. Example: 2-by-3 gives 2, and 10-by-1 gives 9.
        /// </summary>
        public static int DegreesOfFreedom(double[,] Values)
        {
            if (Values.GetLength(1) > 1)
            {
                return (Values.GetLength(0) - 1) * (Values.GetLength(1) - 1);
            }
            return Values.GetLength(0) - 1;
        }

        /// <summary>
        /// Regularized lower incomplete gamma P(A, X). X below 0 or A not positive gives NaN.
        /// </summary>
        public static double IncompleteGamma(double A, double X)
        {
            if (X<0)
            {
                return double.NaN;
            }
            else if (A <= 0)
            {
                return double.NaN;
            }

            // Below A + 1 the power series for P converges quickly.
            if (X < (A + 1))
            {
                return IncompleteGammaByPowerSeries(A, X);
            }
            else
            {
                //  In this range the continued fraction converges more rapidly
                return (1 - IncompleteGammaByContinuedFraction(A, X));
            }
        }

        /// <summary>
        /// Upper Q(A, X) = 1 - P(A, X). It chooses its method the same way as IncompleteGamma, so
        /// each side is computed directly where that method converges best.
        /// </summary>
        public static double IncompleteGammaCompliment(double A, double X)
        {
            if (X < 0)
            {
                return double.NaN;
            }
            else if (A <= 0)
            {
                return double.NaN;
            }
            else if (X < (A + 1))
            {
                return (1 - IncompleteGammaByPowerSeries(A, X));
            }
            else
            {
                return (IncompleteGammaByContinuedFraction(A, X));
            }
        }

        /// <summary>
        /// Recipes in c ++
        /// GAMSER
        /// </summary>
        public static double IncompleteGammaByPowerSeries(double A, double X)
        {
            // Sums x^n / (A(A+1)...(A+n)) until a term falls below EPS times the total, then
            // multiplies by e^-x x^A / Gamma(A). X 0 gives 0. If ITMAX terms do not converge, NaN
            // is returned, and IncompleteGamma passes it on.
            if (X <= 0)
            {
                if (X < 0)
                {
                    return double.NaN;
                }
                return 0;
            }

            double Sum;
            double Del;
            double Ap;
            int n;

            Ap = A; 
            Del = Sum = 1.0 / A;
            for (n = 1; n <= ITMAX; n++)
            {
                Ap += 1;
                Del *= X / Ap;
                Sum += Del;
                if (Math.Abs(Del) < Math.Abs(Sum) * EPS)
                {
                    return (Sum * Math.Exp(-X + A * Math.Log(X) - (LnGamma(A))));
                }
            }

            return double.NaN;
        }

        /// <summary>
        /// GCF 
        /// </summary>
        public static double IncompleteGammaByContinuedFraction(double A, double X)
        {
            // Q(A, X) from a continued fraction evaluated with the modified Lentz method. C and D
            // are the running ratios, each kept away from zero by FPMIN, and H accumulates their
            // products until a step changes H by less than EPS. If ITMAX passes first, the current
            // H is used.
            int n;
            double An;
            double B = X + 1.0 - A;
            double C = 1.0 / FPMIN;
            double D = 1.0 / B;
            double H = D;
            double Del;

            for (n = 1; n <= ITMAX; ++n)
            {
                // Coefficient of the n-th term; B advances by 2 on every pass.
                An = -n * (n - A);
                B += 2.0;
                D = An * D + B;
                if (Math.Abs(D) < FPMIN)
                {
                    D = FPMIN;
                }
                C = B + An / C;
                if (Math.Abs(C) < FPMIN)
                {
                    C = FPMIN;
                }
                D = 1.0 / D;
                Del = D * C;
                H *= Del;
                if (Math.Abs(Del - 1.0) < EPS)
                {
                    break;
                }
            }

            return (Math.Exp(-X + A * Math.Log(X) - (LnGamma(A))) * H);

        }

        /// <summary>
        /// Recipes in c ++ (others)
        /// </summary>
        public static double LnGamma(double Val)
        {
            // Natural log of Gamma(Val) by a Lanczos-type series with six fixed coefficients; Val
            // must be positive. Example: Val 5 gives about ln 24 = 3.178.
            double x, y, tmp, ser;
            double[] cf = new double[] { 76.18009172947146, -86.50532032941678,
                                     24.01409824083091, -1.231739572450155,
                                     0.1208650973866179e-2, -0.5395239384953e-5 };
            y = x = Val;
            tmp = x + 5.5;
            tmp -= (x + 0.5) * Math.Log(tmp);
            ser = 1.000000000190015;
            for (int I = 0; I <= 5; I++)
            { ser += cf[I] / ++y; }
            return -tmp + Math.Log(2.5066282746310007 * ser / x);
        }

        /// <summary>
        /// Continued fraction used by IncompleteBeta, evaluating an even step and an odd step on
        /// each pass of the loop. D and C are the Lentz ratios, floored at FPMIN in magnitude, and
        /// H is their running product. The loop stops when one full step changes H by less than
        /// EPS, or after ITMAX passes.
        /// </summary>
        public static double IncompleteBetaContinuedFraction(double A, double B, double X)
        {
            int M;
            int M2;
            double AAN;
            double C;
            double D;
            double DEL;
            double H;
            double QAB;
            double QAP;
            double QAM;

            QAB = A + B;
            QAP = A + 1.0;
            QAM = A - 1.0;
            C = 1.0;
            D=1.0 - QAB * X / QAP;
            if (Math.Abs(D) < FPMIN)
            {
    	          D=FPMIN;
            }

            D=1.0 / D;
            H=D;

            for (M = 1;M <= ITMAX;M++)
            {
                M2=2 * M;
                // Even-step coefficient m(b-m)x / ((a+2m-1)(a+2m)).
                AAN=M * (B - M) * X / ((QAM + M2) * (A + M2));
                D=1.0 + AAN * D;
                if (Math.Abs(D) < FPMIN)
                {
                    D=FPMIN;
                }

                C=1.0 + AAN / C;
                if (Math.Abs(C) < FPMIN)
                {
                    C = FPMIN;
                }

                D = 1.0 / D;
                H = H * D * C;
                // Odd-step coefficient -(a+m)(a+b+m)x / ((a+2m)(a+2m+1)).
                AAN = -(A + M) * (QAB + M) * X / ((A + M2) * (QAP + M2));
                D = 1.0 + AAN * D;
                if (Math.Abs(D) < FPMIN)
                {
                    D = FPMIN;
                }

                C=1.0 + AAN / C;
                if (Math.Abs(C) < FPMIN)
                {
                    C=FPMIN;
                }

                D=1.0 / D;
                DEL=D * C;
                H *= DEL;
                if (Math.Abs(DEL - 1.0) < EPS)
                {
                    break;
                }
            }

            return H;
        }

        /// <summary>
        /// Beta function through log-gammas, so large arguments do not overflow before the
        /// division.
        /// </summary>
        public static double Beta(double Z, double W)
        {
            return Math.Exp(LnGamma(Z) + LnGamma(W) - LnGamma(Z + W));
        }

        /// <summary>
        /// 1000 density points from Mean - 4 Sigma in steps of 8 Sigma/1000; the last point is one
        /// step short of Mean + 4 Sigma.
        /// </summary>
        public static double[,] NormalPDF(double Mean, double Sigma)
        {
            double[,] Ret = null;
            double CurX = 0;
            int NUMPOINTS = 1000;
            double dx = 0;

            Ret = new double[NUMPOINTS,2];
            dx = 8.0 * Sigma / NUMPOINTS;  // Only plot result to 4 Sigma
            CurX = Mean - 4.0 * Sigma;
            for(int I = 0; I < NUMPOINTS; I++)
            {
                Ret[I, 0] = CurX;
                Ret[I, 1] = NormalDist(CurX, Mean, Sigma);
                CurX += dx;
            }

            return Ret;
        }



        /// <summary>
        /// 1000 cumulative probabilities of a normal distribution with the given mean and variance;
        /// Var is a variance, not a standard deviation. The grid starts at the larger of 0.01 and
        /// LowX, so negative x are never sampled.
        /// </summary>
        public static double[,] NormalDistributionCDF(double Mean, double Var, double LowX, double HighX)
        {
            double[,] df = null;
            int NUMPOINTS = 1000;
            double increment = 0;
            double x = 0;

            increment = (HighX - LowX)/NUMPOINTS;
            df = new double [NUMPOINTS,2];

            x = Math.Max(0.01, LowX);
            for (int I = 0; I < NUMPOINTS; I++)
            {
                df[I,0] = x;
                // Phi(z) = (1 + erf(z / sqrt(2))) / 2 with z = (x-Mean)/sd.
                df[I,1] = 0.5*(1+errorfunction((x-Mean)/Math.Sqrt(2*Var)));
                x = x + increment;
            }
            return df;
        }

        /// <summary>
        /// 1000 points of 1 minus the two-tailed t tail area, which is the probability that |T| is
        /// at most t. The grid starts at the larger of 0.01 and LowT.
        /// </summary>
        public static double[,] TDistributionCDF(double Dof, double LowT, double HighT)
        {
            double[,] df = null;
            int NUMPOINTS = 1000;
            double increment = 0;
            double t = 0;
            double v = 0;
            increment = (HighT - LowT)/NUMPOINTS;
            df = new double [NUMPOINTS,2];

            t = Math.Max(0.01, LowT);
            for (int I = 0; I < NUMPOINTS; I++)
            {
                v = (Dof/(Dof+t*t));
                df[I,0] = t;
                df[I,1] = 1 - IncompleteBeta(Dof/2, 0.5, v);
                t = t + increment;
            }
            return df;
        }

        /// <summary>
        /// t density on 1000 points from -5 in steps of 0.01: d^(-1/2)/B(1/2, d/2) times (1 +
        /// t^2/d)^(-(d+1)/2). Res holds the part that does not depend on t and is computed once.
        /// </summary>
        public static double[,] TDistributionPDF(double Dof)
        {
            int NUMPOINTS = 1000;
            double StartX = -5;
            double EndX = 5;
            double CurX = StartX;
            double Res = 0;
            int i = 0;

            double Increment = 0;
            Increment = (EndX-StartX)/NUMPOINTS;

            double[,] RetVal = new double[NUMPOINTS,2];

            Res= Math.Pow(Dof , -1.0/2.0) / Beta(1.0/2.0, Dof/2.0);
            for( ; i < NUMPOINTS; i++)
            {
                RetVal[i,0] = CurX;
                RetVal[i,1] = Res / Math.Pow(1 + (Math.Pow(CurX,2)) / Dof,(Dof + 1) / 2);
                CurX = CurX + Increment;
            }
            return RetVal;
        }

        /// <summary>
        /// One bin per distinct value, in first-seen order, with Count set to the number of
        /// matching cells. CountValues on the filtered strings skips null and empty entries, so a
        /// bin for a null or empty label gets Count 0.
        /// </summary>
        public static DataBin[] CreateHistogramData(string[,] Data)
        {
            List<DataBin> R = null;
            DataBin[] HST = null;
            string[,] Uniq = null;
            bool[,] BMIndex = null;

            R = new List<DataBin>();
            Uniq = ExtractUniqueValues<string>(Data);
            DataBin DB; foreach (string s in Uniq) { BMIndex = CreateBitmapIndex(Data, s); DB = new DataBin (); DB.Name = s; DB.Count = CountValues(ApplyFilter(Data, BMIndex)); R.Add(DB); }
            HST = new DataBin[R.Count];
            R.CopyTo(HST);
            return HST;
        }

        /// <summary>
        /// Distinct values in first-seen order, returned as a single column. They are found with
        /// List.Contains, which takes quadratic time. For doubles Contains uses Equals, so NaN is
        /// kept once.
        /// </summary>
        public static T[,] ExtractUniqueValues<T>(T[,] Values) 
        {
           
            List<T> Unique = null;
            int i = 0;
            T[,] RetVal = null;

            Unique = new List<T>();
            foreach (T item in Values)
            {
                if (!Unique.Contains(item))
                {
                    Unique.Add(item);
                }
            }
            RetVal = new T[Unique.Count, 1];
            foreach (T item in Unique)
            {
                RetVal[i++, 0] = item;
            }

            return RetVal;
        }

        /// <summary>
        /// List version of the same first-seen distinct filter.
        /// </summary>
        public static List<T> ExtractUniqueValues<T>(List<T> Values)
        {
            List<T> Unique = new List<T>();
            
            foreach (T it in Values)
            {
                if (!Unique.Contains(it))
                { 
                    Unique.Add(it);
                }
            }
            return Unique;
        }

        /// <summary>
        /// Sample covariance over column 0 with divisor n-1, pairing rows by index; Set2 needs at
        /// least as many rows as Set1. The means skip NaN, but the sum runs over every row of Set1.
        /// </summary>
        public static double Covariance(double[,] Set1, double[,] Set2)
        {
            double Cov = 0;
            double AveX = 0;
            double AveY = 0;
            AveX = AverageValues(Set1);
            AveY = AverageValues(Set2);
            for (int i = 0; i < Set1.GetLength(0); i++)
            {
                Cov += ((Set1[i, 0] - AveX) * (Set2[i, 0] - AveY));
            }
            Cov /= Set1.GetLength(0) - 1;
            return Cov;
        }

        /// <summary>
        /// Pearson's contingency coefficient sqrt(chi^2/(chi^2 + N)), where N is the table total.
        /// An all-zero table returns 0 instead of dividing by zero. Example: chi^2 5 and N 95 give
        /// sqrt(0.05) = 0.224.
        /// </summary>
        public static double PearsonsC(double[,] Observed)
        {
            double ChiSq = ChiSquare(Observed);
            double N = 0;
            foreach (double v in Observed)
            {
                N += v;
            }
            if (ChiSq + N == 0)
            {
                return 0;
            }
            return Math.Sqrt(ChiSq /  (ChiSq + N));
        }

        /// <summary>
        /// 
        /// Sakoda's Adjusted Contingency Coefficient,  
        /// also known as the Corrected Contingency Coefficient:
        /// 
        /// http://en.wikipedia.org/wiki/Sakoda%27s_adjusted_contingency_coefficient
        /// </summary>
        public static double SakodasAdjC(double[,] Observed)
        {
            // k is the smaller of the column count and the row count, and C is divided by
            // sqrt((k-1)/k). Example: a 2-by-3 table gives k 2, so C is divided by sqrt(0.5).
            double S = 0;
            double R = 0;
            double K = 0;
            S = Observed.GetUpperBound(1) + 1;
            R = Observed.GetUpperBound(0) + 1;
            K = Math.Min(S, R);
            return PearsonsC(Observed) / Math.Sqrt((K - 1) / K);
        }

        /// <summary>
        /// Cramer's V = sqrt(chi^2 / (N min(r-1, c-1))). It returns 0 when that denominator is 0,
        /// as for a table with a single row or column or a zero total.
        /// </summary>
        public static double CramersV(double[,] Observed)
        {
            double[,] E = ChiSquareExpected(Observed);
            double N = 0;
            double ChiSq = ChiSquare(Observed, E);
            double DnM = 0;
            foreach (double v in Observed)
            {
                N += v;
            }
            DnM = N * Math.Min(E.GetLength(0) - 1, E.GetLength(1) - 1);
            if (DnM == 0)
            {
                return 0;
            }
            else
            {
                return Math.Sqrt(ChiSq / DnM);
            }
        }

        /// <summary>
        /// Chi Squared = Sum of ((Observed-Expected)^2)/expected
        /// </summary>
        public static double ChiSquare(double[,] Observed)
        {
            // Derives the expected table from Observed and sums the usual chi-square terms.
            return ChiSquare(Observed, ChiSquareExpected(Observed));
        }

        /// <summary>
        /// 
        /// Chi Squared = Sum of ((Observed-Expected)^2)/expected
        /// </summary>
        public static double ChiSquare(double[,] Observed, double[,] Expected)
        {
            // Loops over Expected's dimensions, so Observed must be at least as large. Cells where
            // either value is NaN, or the expected count is 0, are left out of the sum.
            double CS = 0;
            int M = 0;
            int N = 0;

            M = Expected.GetUpperBound(1) + 1;
            N = Expected.GetUpperBound(0) + 1;
            for (int J = 0; J < M; J++)
            {
                for (int K = 0; K < N; K++)
                {
                    if (!double.IsNaN(Observed[K, J]) && (!double.IsNaN(Expected[K, J]) && Expected[K, J] != 0))
                    {
                        CS += Math.Pow(((Observed[K, J] - Expected[K, J])),2) / Expected[K, J];
                    }
                }
            }
            return CS;
        }

        /// <summary>
        /// expects no nulls in target fields
        /// </summary>
        public static double[,] ChiSquareObserved(DataSet D, Dictionary<string, List<string>> Filter, string FieldX, string FieldY)
        {
            // Contingency table with Y categories as rows and X categories as columns, over the
            // rows selected by Filter. For each pair, column 0 of BMINDEX marks rows equal to the
            // X category and column 1 marks rows equal to the Y category. ANDing the two columns
            // and counting gives the cell.
            string[,] ByFieldY = null;
            string[,] ByFieldX = null;
            List<string> UniqFieldY = null;
            List<string> UniqFieldX = null;
            double[,] Observed = null;
            bool[,] BMIndexXY = null;
            bool[,] BMINDEX = null;

            ByFieldY = QueryDatasetAsString(D, Filter, FieldY);
            // Categories come from GetFieldItems rather than from the filtered values. If a listed
            // category is absent after filtering, its row or column holds zeros.
            UniqFieldY = D.GetFieldItems(FieldY);

            ByFieldX = QueryDatasetAsString(D, Filter, FieldX);
            UniqFieldX = D.GetFieldItems(FieldX);

            // Sized to the full row count. If the filtered fields are shorter, only their leading
            // rows are rewritten and the remaining rows stay false, so they add nothing to any
            // cell.
            BMINDEX = new bool[(D.GetRowCount()),2];
            Observed = new double[UniqFieldY.Count,UniqFieldX.Count];
            for(int y=0; y < UniqFieldY.Count; y++)
            {
                for(int x = 0; x < UniqFieldX.Count; x++)
                {
                    CreateBitmapIndex(ByFieldX,UniqFieldX[x], 0, ref BMINDEX);
                    CreateBitmapIndex(ByFieldY,UniqFieldY[y], 1, ref BMINDEX);
                    BMIndexXY = FlattenBitmapIndexes(BMINDEX);
                    Observed[y,x] = CountValues(BMIndexXY);
                }
            }
            return Observed;
        }

        /// <summary>
        /// Expected counts under independence: row total times column total over the grand total.
        /// Example: [[10, 20], [30, 40]] has grand total 100, row 0 total 30 and column 0 total 40,
        /// so cell (0,0) expects 12. NaN cells stay out of the totals and get NaN.
        /// </summary>
        public static double[,] ChiSquareExpected(double[,] Observed)
        {
            double[] TotalY = new double[Observed.GetUpperBound(1) + 1];
            double[] TotalX = new double[Observed.GetUpperBound(0) + 1];
            int NumCols = 0;
            int NumRows = 0;
            double Sum = 0;
            double GrandTotal = 0;
            double[,] Expected = null;

            // TotalY is indexed by column and TotalX by row.
            NumCols = TotalY.Length;
            NumRows = TotalX.Length;

            for (int J = 0; J < NumCols; J++)
            {
                Sum = 0;
                for (int i = 0; i < NumRows; i++)
                {
                    if (!double.IsNaN(Observed[i, J]))
                    {
                        Sum += Observed[i, J];
                    }
                }
                TotalY[J] = Sum;
                GrandTotal += Sum;
            }
            for (int i = 0; i < NumRows; i++)
            {
                Sum = 0;
                for (int J = 0; J < NumCols; J++)
                {
                    if (!double.IsNaN(Observed[i, J]))
                    {
                        Sum += Observed[i, J];
                    }
                }
                TotalX[i] = Sum;
            }
            Expected = new double[NumRows,NumCols];
            for (int J = 0; J < NumCols; J++)
            {
                for (int i = 0; i < NumRows; i++)
                {
                    if (!double.IsNaN(Observed[i, J]))
                    {
                        Expected[i, J] = TotalX[i] * TotalY[J] / GrandTotal;
                    }
                    else
                    {
                        Expected[i, J] = double.NaN;
                    }
                }
            }
            return Expected;
        }

        /// <summary>
        /// Sample variance with divisor n-1 over the non-NaN values; a single value gives 0/0 =
        /// NaN. Example: 2, 4, 6 give (4 + 0 + 4)/2 = 4.
        /// </summary>
        public static double VarianceS(double[,] Values)
        {
            double AVE = 0;
            double Sum = 0;
            AVE = AverageValues(Values);
            foreach (double v in Values) { if (!double.IsNaN(v)) { Sum += Math.Pow(v - AVE,2); } }
            return (Sum / ((CountValues(Values)) - 1));
        }

        /// <summary>
        /// Filtered sample variance computed in place. It walks column 0 over the rows where Filter
        /// is true and the value is not NaN, taking the mean and count from the filtered overloads.
        /// </summary>
        public static double VarianceS(double[,] Values, bool[,] Filter)
        {
            double AVE = 0;
            double Sum = 0;
            int Num = 0;
            AVE = AverageValues(Values, Filter);
            Num = Values.GetLength(0);
            for (int I = 0; I < Num; I++)
            {
                if (!double.IsNaN(Values[I,0]) && Filter[I,0])
                {    
                    Sum += Math.Pow(Values[I,0] - AVE,2);
                }
            }
            return (Sum / ((CountValues(Values, Filter)) - 1));
        }

        public static double StandardDevS(double[,] Values)
        {
            return Math.Sqrt(VarianceS(Values));
        }

        public static double StandardDevS(double[,] Values, bool[,] Filter)
        {
            return Math.Sqrt(VarianceS(Values, Filter));
        }

        /// <summary>
        /// s / sqrt(n); for example, s 4 with 16 values gives 1.
        /// </summary>
        public static double StandardErrorOfMean(double[,] Values)
        {
            return (StandardDevS(Values) / Math.Sqrt(CountValues(Values)));
        }

        /// <summary>
        /// Largest non-NaN value. Max stays NaN until the first number appears, so an empty or
        /// all-NaN array gives NaN.
        /// </summary>
        public static double MaxValue(double[,] Values)
        {
            double Max = double.NaN;
            foreach (double f in Values) { if (!double.IsNaN(f)) { if (double.IsNaN(Max)) { Max = f; } else { if (f > Max) { Max = f; } } } }
            return Max;
        }

        public static double MaxValue(double[,] Values, bool[,] Filter)
        {
            return MaxValue(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        public static double MinValue(double[,] Values, bool[,] Filter)
        {
            return MinValue(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// First non-NaN value in row-major order, or NaN if there is none.
        /// </summary>
        public static double FirstValue(double[,] Values)
        {
            foreach (double d in Values) { if (!double.IsNaN(d)) { return d; } }
            return double.NaN;
        }

        /// <summary>
        /// Smallest non-NaN value, or NaN if there is none.
        /// </summary>
        public static double MinValue(double[,] Values)
        {
            double Min = double.NaN;
            foreach (double d in Values) { if (!double.IsNaN(d)) { if (double.IsNaN(Min)) { Min = d; } else { if (d < Min) { Min = d; } } } }
            return Min;
        }

        /// <summary>
        /// Sum of the non-NaN values; 0 when there are none.
        /// </summary>
        public static double SumValues(double[,] Values)
        {
            double Sum = 0;
            foreach (double n in Values) { if (!double.IsNaN(n)) { Sum = Sum + n; } }
            return Sum;
        }

        public static double SumValues(double[,] Values, bool[,] Filter)
        {
            return SumValues(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// Mean of the non-NaN values. With none it returns 0, not NaN, so the filter overloads
        /// also give 0 for an empty selection.
        /// </summary>
        public static double AverageValues(double[,] Values)
        {
            int Cnt = 0;
            Cnt = CountValues(Values);
            if (Cnt == 0)
            {
                return 0;
            }
            return SumValues(Values) / CountValues(Values);
        }

        public static double AverageValues(double[,] Values, bool[,] Filter)
        {
            return AverageValues(ApplyFilter(Values, Filter) ?? new double[0, 1]);
        }

        /// <summary>
        /// currently requires destination to be specified.
        /// </summary>
        public static void CopyArray<T>(T[,] Destination, int IndexNumber, T[,] Source)
        {
            // Every CopyArray overload copies as many rows as Source has, so Destination must have
            // at least that many. This one writes Source column 0 into Destination column
            // IndexNumber.
            for (int X = Source.GetLength(0), I = 0; I < X; I++)
            {
                Destination[I, IndexNumber] = Source[I, 0];
            }
        }

        /// <summary>
        /// Copies Source column SourceIndexNumber into a one-dimensional array.
        /// </summary>
        public static void CopyArray<T>(T[] Destination, int SourceIndexNumber, T[,] Source)
        {
            for (int X = Source.GetLength(0), I = 0; I < X; I++)
            {
                Destination[I] = Source[I, SourceIndexNumber];
            }
        }

        /// <summary>
        /// Column-to-column copy between two grids.
        /// </summary>
        public static void CopyArray<T>(T[,] Destination, int DestIndexNumber, int SourceIndexNumber, T[,] Source)
        {
            for (int X = Source.GetLength(0), I = 0; I < X; I++)
            {
                Destination[I, DestIndexNumber] = Source[I, SourceIndexNumber];
            }
        }

        /// <summary>
        /// Writes a one-dimensional array into one column of a grid.
        /// </summary>
        public static void CopyArray<T>(T[,] Destination, int IndexNumber, T[] Source)
        {
            for (int X = Source.GetLength(0), I = 0; I < X; I++)
            {
                Destination[I, IndexNumber] = Source[I];
            }
        }

        /// <summary>
        /// Builds a contingency table with Field1 labels as rows and Field2 labels as columns, each
        /// cell counting the rows that hold both labels, then applies the chosen measure. Both
        /// fields are single columns aligned by row. An enum value without a case falls back to
        /// SakodasAdjC.
        /// </summary>
        public static double FieldAssociation(string[,] Field1, string[,] Field2, MeasureOfAssociation AssocMeasure)
        {
            string[,] FieldLabels1 = null;
            string[,] FieldLabels2 = null;
            bool[,] BitMaps1 = null;
            bool[,] BitMaps2 = null;
            bool[,] FieldBits = null;
            bool[,] FieldAssoc = null;

            int i = 0;
            int j = 0;
            FieldLabels1 = Functions.ExtractUniqueValues<string>(Field1);
            FieldLabels2 = Functions.ExtractUniqueValues<string>(Field2);

            double[,] Observed = null;
            Observed = new double[FieldLabels1.Length,FieldLabels2.Length];

            foreach (string item1 in FieldLabels1)
            {
                j = 0;
                foreach (string item2 in FieldLabels2)
                {
                    // Fresh two-column map for each pair: Field1 matches go in column 0 and Field2
                    // matches in column 1, and the two are ANDed per row.
                    FieldBits = new bool[Field1.Length, 2];
                    BitMaps1 = CreateBitmapIndex(Field1, item1);
                    BitMaps2 = CreateBitmapIndex(Field2, item2);
                    CopyArray<bool>(FieldBits, 0, BitMaps1);
                    CopyArray<bool>(FieldBits, 1, BitMaps2);
                    FieldAssoc = FlattenBitmapIndexes(FieldBits);
                    Observed[i,j] = CountValues(FieldAssoc);
                    j++;
                }
                i++;
            }
            switch (AssocMeasure)
            {
                case MeasureOfAssociation.SakodasAdjC:
                    return Functions.SakodasAdjC(Observed);
                case MeasureOfAssociation.CramersV:
                    return Functions.CramersV(Observed);
                case MeasureOfAssociation.PearsonsC:
                    return Functions.PearsonsC(Observed);
            }
            return Functions.SakodasAdjC(Observed);
        }
            
        /// <summary>
        /// Copies the cells in row-major order.
        /// </summary>
        public static List<T> ConvertArrayToList<T>(T[,] Ary)
        {
            List<T> R = new List<T>(Ary.Length);
            foreach (T item in Ary)
            {
                R.Add(item);
            }
            return R;
        }

        /// <summary>
        /// Returns TargetField's values for the rows that pass Selection. Within one field the
        /// listed values are ORed, and the fields are then ANDed. Example: {Color: [Red, Blue],
        /// Size: [L]} keeps rows whose Color is Red or Blue and whose Size is L. An empty Selection
        /// returns the whole field.
        /// </summary>
        public static string[,] QueryDatasetAsString(DataSet Data, Dictionary<string, List<string>> Selection, string TargetField)
        {
            bool[,] OutBmi = null;
            bool[,] Section = null;
            bool[,] Postbmi = null;
            int FieldColumn = 0;
            int RowIdx = 0;

            if (Selection.Count == 0)
            {
                return Data.GetFieldDataAsString(TargetField);
            }

            OutBmi = new bool[Data.GetRowCount(),1];
            Postbmi = new bool[Data.GetRowCount(), Selection.Count];

            foreach (var kv in Selection)
            {
                // One column per listed value of this field.
                Section = new bool[Data.GetRowCount(), kv.Value.Count];
                RowIdx = 0;
                foreach (string s in kv.Value)
                {
                    CreateBitmapIndex(Data.GetFieldDataAsString(kv.Key), s, RowIdx++, ref Section);
                }
                // FieldColumn gives each field its own column in Postbmi, and it must advance once
                // per dictionary entry.
                FlattenBitmapIndexes(false, Section, FieldColumn++, ref Postbmi);
            }

            // A row passes only if every field's column is true.
            FlattenBitmapIndexes(true, Postbmi, 0, ref OutBmi);
            return ApplyFilter(Data.GetFieldDataAsString(TargetField), OutBmi);
         }

        /// <summary>
        /// Same selection logic as QueryDatasetAsString, but returns the Measure field as doubles.
        /// An empty or all-NaN result comes back null from ApplyFilter.
        /// </summary>
        public static double[,] QueryDataset(DataSet Data, Dictionary<string, List<string>> Selection, string Measure)
        {
            bool[,] OutBmi = null;
            bool[,] Section = null;
            bool[,] Postbmi = null;
            int FieldColumn = 0;
            int RowIdx = 0;

            if (Selection.Count == 0)
            {
                return Data.GetFieldDataAsDouble(Measure);
            }

            OutBmi = new bool[Data.GetRowCount(), 1];
            Postbmi = new bool[Data.GetRowCount(), Selection.Count];

            foreach (var kv in Selection)
            {
                Section = new bool[Data.GetRowCount(), kv.Value.Count];
                RowIdx = 0;
                foreach (string s in kv.Value)
                {
                    CreateBitmapIndex(Data.GetFieldDataAsString(kv.Key), s, RowIdx++, ref Section);
                }
                FlattenBitmapIndexes(false, Section, FieldColumn++, ref Postbmi);
            }

            FlattenBitmapIndexes(true, Postbmi, 0, ref OutBmi);

            return ApplyFilter(Data.GetFieldDataAsDouble(Measure), OutBmi);
        }

        /// <summary>
        /// Writes Values == Target for each cell into column TargetDim of Index, walking Values in
        /// row-major order, so Values should be a single column no longer than Index. The
        /// comparison is ordinal, and a null Target matches null cells.
        /// </summary>
        public static void CreateBitmapIndex(string[,] Values, string Target, int TargetDim, ref bool[,] Index)
        {
            int i = 0;
            foreach (string s in Values)
            {
                Index[i, TargetDim] = (s == Target);
                i += 1;
            }
        }

        /// <summary>
        /// New one-column map, true wherever the cell equals Target.
        /// </summary>
        public static bool[,] CreateBitmapIndex(string[,] Values, string Target)
        {
            bool[,] RetVal = new bool[Values.GetLength(0),1];

            int i = 0;
            foreach (string s in Values)
            {
                RetVal[i++,0] = (s == Target);
            }
            return RetVal;
        }

        /// <summary>
        /// Collapses each row of Indexes into one bool, written to column OutDim of OutIndex. It
        /// uses AND across all columns when AndOp is true and OR otherwise. With zero columns, AND
        /// yields true and OR yields false.
        /// </summary>
        public static void FlattenBitmapIndexes(bool AndOp, bool[,] Indexes, int OutDim, ref bool[,] OutIndex)
        {
            int i = 0;
            int j = 0;
            bool flag = true;
            int NumDims = Indexes.GetLength(1);
            int X = Indexes.GetLength(0);

            j = 0;
            for (; j < X; j++)
            {
                if (AndOp)
                {
                    flag = true;
                    i = 0;
                    for (; i < NumDims; i++)
                    {
                        if (!Indexes[j, i])
                        {
                            flag = false;
                            break;
                        }
                    }
                    OutIndex[j, OutDim] = flag;
                }
                else
                {
                    flag = false;
                    i = 0;
                    for (; i < NumDims; i++)
                    {
                        if (Indexes[j, i])
                        {
                            flag = true;
                            break;
                        }
                    }
                    OutIndex[j, OutDim] = flag;
                }
            }
        }

        /// <summary>
        /// AND-only form that returns a fresh one-column array.
        /// </summary>
        public static bool[,] FlattenBitmapIndexes(bool[,] Indexes)
        {
            bool[,] RetVal = new bool[Indexes.GetLength(0),1];
            int i = 0;
            int j = 0;
            bool AndResult = true;
            int NumDims = Indexes.GetLength(1);
            int X = Indexes.GetLength(0);

            j = 0;
            for (; j < X; j++)
            {
                AndResult = true;
                i = 0;
                for (; i < NumDims; i++)
                {
                    if (!Indexes[j, i])
                    {
                        AndResult = false;
                        break;
                    }
                }
                RetVal[j, 0] = AndResult;
            }
            return RetVal;
        }
    }
}
