/*
 * Splits a numeric series into a fitted trend, a chain of smoothed "waves" and a final residual,
 * and provides the numeric helpers this needs. TheWaveMatrix fits a regression trend first, then
 * repeatedly passes what is left to BMAWave. BMAWave searches for a smoothing exponent ("degree")
 * by stepping it until WaveAmplitudeOptimal or WaveFrequencyOptimal is satisfied, showing a
 * progress window meanwhile. BMAIteration and BidirectionalMeanAverage do the smoothing itself.
 * The remaining methods are standalone: binomial-weighted extrapolation, factorial, integer and
 * fractional parts, a truncating modulus and two-letter column labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalmeNo
{
    public class Functions
    {
        /// <summary>
        /// Extrapolates past the end of the series with alternating-sign binomial weights over the
        /// values, last value first. For length n and level 1 it gives the next point of the degree
        /// n-1 polynomial through the data. For [1, 4, 9]: 3*9 - 3*4 + 1*1 = 16, divided by C(2, 0)
        /// = 1, so 16.
        /// </summary>
        public static double TheUltimateWavePredictor(double[] array, int level)
        {
            double h_level_prediction = 0;
            for (int i = 0; i < array.Length; i++)
            {
                // array[array.Length - i - 1] walks backwards, so the largest coefficient
                // C(n+level-1, level) goes with the most recent value.
                h_level_prediction = h_level_prediction + Math.Pow(-1, i) * Combinatorial(array.Length + level -1, i + level) * array[array.Length - i -1];
            }
            // Normalising divisor; it is C(n-1, 0) = 1 when level is 1.
            h_level_prediction = h_level_prediction / Combinatorial(array.Length + level - 2, level - 1);
            return h_level_prediction;
        }

        /// <summary>
        /// Returns 3 + number_of_waves rows, each as long as the input. Row 0 holds parameters:
        /// [0][0] the intercept, [0][1] the slope and [0][k] the degree of wave k for k from 2.
        /// Rows 1 to number_of_waves + 1 hold the trend and the wave curves in order. The last row
        /// holds what remains after all of them. The caller's array is overwritten with that final
        /// residual.
        /// </summary>
        public static double[][] TheWaveMatrix(double[] array, int regression_type, int iterations, double degree_precision, int algorithm, double rms_ratio, double amplitude_frequency_ratio, int number_of_waves)
        {
            int i;
            int size;
            int wave_id;
            int array_id;
            double[][] h_BMA_calc;
            h_BMA_calc = new double[2][];
            h_BMA_calc[0] = new double[2];
            h_BMA_calc[1] = new double[size = array.Length];
            double[][] h_wave_matrix;
            h_wave_matrix = new double[3+number_of_waves][];
            for (i = 0; i < 3 + number_of_waves; i++)
            {
                h_wave_matrix[i] = new double[size];
            }

            // Runs number_of_waves + 1 passes: one regression and then one BMA wave per pass. Row
            // 0 stores parameters up to index number_of_waves + 1, so the input needs at least
            // number_of_waves + 2 values.
            for (wave_id = 1; wave_id < number_of_waves + 2; wave_id++)
            {
                if (wave_id == 1)
                {
                    h_BMA_calc = Regression(array, regression_type);
                    h_wave_matrix[0][0] = h_BMA_calc[0][0];
                    h_wave_matrix[0][1] = h_BMA_calc[0][1];
                    h_wave_matrix[wave_id] = h_BMA_calc[1];
                }
                else
                {
                    // Each wave is fitted to the residual the previous pass left in array. wave_id
                    // - 1 is the wave number used only in the progress window title.
                    h_BMA_calc = BMAWave(array, iterations, degree_precision, algorithm, rms_ratio, amplitude_frequency_ratio, wave_id - 1);
                    h_wave_matrix[0][wave_id] = h_BMA_calc[0][0];
                    h_wave_matrix[wave_id] = h_BMA_calc[1];
                }

                for (array_id = 0; array_id < size; array_id++)
                {
                    // Subtracts the fit both in place in array, which the next pass reads, and
                    // into the next row. The next pass then overwrites that row with its own
                    // curve, so only the last residual survives in the matrix.
                    h_wave_matrix[wave_id + 1][array_id] = array[array_id] = array[array_id] - h_wave_matrix[wave_id][array_id];
                }
            }

            return h_wave_matrix;
        }

        /// <summary>
        /// Least-squares fit of a trend against 1-based positions, returned as { {intercept,
        /// slope}, fitted values }. Types 2 and 4 take the log of the position. Types 3 and 4 take
        /// the log of the value, so those values must be positive or the sums become NaN or
        /// infinite.
        /// </summary>
        public static double[][] Regression(double[] array, int regression_type)
        {
            // Regression
            double[][] h_regression;
            h_regression = new double[2][];
            double intercept;
            double slope;
            double x;
            double y;
            int size;
            int counter;
            intercept = 0;
            slope = 0;
            x = 0;
            y = 0;
            size = array.Length;

            double[] regression_parameters;
            regression_parameters = new double[2];
            regression_parameters[0] = intercept;
            regression_parameters[1] = slope;
            h_regression[0] = regression_parameters;

            h_regression[1] = new double[size];
            for(counter = 0; counter < size; counter++)
            {
                h_regression[1][counter] = 0;
            }

            double sum_x = 0, sum_y = 0, sum_x_sqrt = 0, sum_xy;
            sum_xy = 0;
            for (counter = 0; counter < size; counter++)
            {
                if (regression_type == 1) // Linear
                {
                    x = counter + 1;
                    y = array[counter];
                }
                if (regression_type == 2) // Logarithmic
                {
                    x = Math.Log(counter + 1);
                    y = array[counter];
                }
                if (regression_type == 3) // Exponential
                {
                    x = counter + 1;
                    y = Math.Log(array[counter]);
                }
                if (regression_type == 4) // Power
                {
                    x = Math.Log(counter + 1);
                    y = Math.Log(array[counter]);
                }

                sum_x += x;
                sum_y += y;
                sum_x_sqrt += x * x;
                sum_xy += x * y;
            }

            double ex = sum_x / size;
            double ey = sum_y / size;
            double e_xsqrt = sum_x_sqrt / size;
            double e_xy = sum_xy / size;

            // Slope is cov(x, y) / var(x) from the means. For linear [2, 4, 6]: ex = 2, ey = 4,
            // E[x²] = 14/3, E[xy] = 28/3, so slope = (4/3) / (2/3) = 2 and intercept = 0. With one
            // value the variance is zero and the slope is 0/0 = NaN.
            slope = (e_xy - ex * ey) / (e_xsqrt - ex * ex);
            if (regression_type == 1 || regression_type == 2)
            {
                intercept = ey - slope * ex;
            }
            if (regression_type == 3 || regression_type == 4)
            {
                // For exponential and power fits the line was fitted in log space, so the
                // intercept is brought back with exp and is used as a multiplier below.
                intercept = Math.Exp(ey - slope * ex);
            }

            // For a regression_type outside 1 to 4 no branch matches: the fitted values stay zero,
            // the intercept stays 0 and the slope is NaN.
            for (counter = 0; counter < size; counter++)
            {
                if (regression_type == 1) // Linear
                {
                    h_regression[1][counter] = intercept + slope * (counter + 1);
                }
                if (regression_type == 2) // Logarithmic
                {
                    h_regression[1][counter] = intercept + slope * Math.Log(counter + 1);
                }
                if (regression_type == 3) // Exponential
                {
                    h_regression[1][counter] = intercept * Math.Exp(slope * (counter + 1));
                }
                if (regression_type == 4) // Power
                {
                    h_regression[1][counter] = intercept * Math.Pow(counter + 1, slope);
                }
            }

            h_regression[0][0] = intercept;
            h_regression[0][1] = slope;
            return h_regression;
        }

        /// <summary>
        /// Finds a smoothing degree for the current residual and returns { {rounded degree, 0},
        /// smoothed curve }. algorithm 1 runs both searches and blends them, 2 runs only the
        /// amplitude search and 3 only the frequency search. Any other value leaves the degree at
        /// 0. The form shown here displays the search position and is closed and disposed before
        /// returning.
        /// </summary>
        public static double[][] BMAWave(double[] array, int iterations, double degree_precision, int algorithm, double rms_ratio, double amplitude_frequency_ratio, int working_on_wave)
        {

            Form frm1 = new Form();
            ProgressBar prg1 = new ProgressBar();

            // Initialize the ProgressBar control.
            prg1.Location = new System.Drawing.Point(10, 10);
            prg1.Size = new System.Drawing.Size(482, 15);
            prg1.Name = "prg1";
            prg1.Minimum = 0;
            prg1.Maximum = 10000;
            prg1.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            prg1.ForeColor = System.Drawing.Color.FromArgb(128, 128, 128);
            prg1.TabIndex = 0;

            // Set up the form.
            frm1.Controls.Add(prg1);
            frm1.StartPosition = FormStartPosition.CenterScreen;
            frm1.Name = "frm1";
            frm1.Text = "Wave " + working_on_wave + " Progress";
            frm1.Icon = GalmeNo.Properties.Resources.Icon1;
            frm1.Size = new Size(512, 65);
            frm1.ControlBox = false;
            frm1.FormBorderStyle = FormBorderStyle.FixedSingle;
            frm1.Show();

            // Get the Array Size
            int size = array.Length;
            int i;

            // Define Output and temporary arrays
            double[][] h_BMA_calc;
            h_BMA_calc = new double[2][];
            h_BMA_calc[0] = new double[2];
            h_BMA_calc[1] = new double[size];

            for (i = 0; i < size; i++) // Initialize with original set
            {
                h_BMA_calc[1][i] = array[i];
            }

            // Optimal Degree Calculation
            double optimal_degree_accel = 0;
            double optimal_degree_freq = 0;
            double degree_step;
            bool degree_found;
            bool wave_amplitude_optimality;
            bool wave_amplitude_optimality_last;

            // Amplitude search starts at degree 0 with step 1. The degree moves down while the
            // check fails and up while it passes. Each time the outcome flips, the move is made
            // and the step shrinks tenfold, so the degree homes in on the pass/fail boundary.
            if (algorithm == 1 || algorithm == 2)
            {
                degree_step = 1;
                degree_found = false;
                wave_amplitude_optimality = WaveAmplitudeOptimal(array, BMAIteration(array, optimal_degree_accel, iterations), rms_ratio);
                wave_amplitude_optimality_last = wave_amplitude_optimality;

                do
                {
                    // On the first pass this evaluates the same degree as the line above, so the
                    // outcome matches the stored previous one and no flip is seen.
                    wave_amplitude_optimality = WaveAmplitudeOptimal(array, BMAIteration(array, optimal_degree_accel, iterations), rms_ratio);
                    if ((wave_amplitude_optimality == false) && (wave_amplitude_optimality_last == false))
                    {
                        optimal_degree_accel = optimal_degree_accel - degree_step;
                    }
                    else if ((wave_amplitude_optimality == false) && (wave_amplitude_optimality_last != false))
                    {
                        optimal_degree_accel = optimal_degree_accel - degree_step;
                        degree_step = degree_step * 0.1;
                    }
                    else if ((wave_amplitude_optimality != false) && (wave_amplitude_optimality_last == false))
                    {
                        optimal_degree_accel = optimal_degree_accel + degree_step;
                        degree_step = degree_step * 0.1;
                    }
                    else if ((wave_amplitude_optimality != false) && (wave_amplitude_optimality_last != false))
                    {
                        optimal_degree_accel = optimal_degree_accel + degree_step;
                    }
                    // Stops only on a passing degree once the step is at or below
                    // degree_precision. For example, precision 0.01 needs at least two flips (1,
                    // then 0.1, then 0.01).
                    if ((wave_amplitude_optimality != false) && (degree_step <= degree_precision))
                    {
                        degree_found = true;
                    }
                    // Bounds the search at |degree| ≥ 100 so that it ends even when the check
                    // never settles.
                    if (Math.Abs(optimal_degree_accel) >= 100)
                    {
                        degree_found = true;
                    }
                    if (Math.Sign(optimal_degree_accel) == -1)
                    {
                        prg1.ForeColor = System.Drawing.Color.FromArgb(213, 37, 37);
                    }
                    else
                    {
                        prg1.ForeColor = System.Drawing.Color.FromArgb(55, 55, 231);
                    }

                    // The bar shows 1000·|degree| against a maximum of 10000, so it moves only
                    // while |degree| ≤ 10. Red marks a negative degree and blue a non-negative
                    // one.
                    if ((int)(1000 * Math.Abs(optimal_degree_accel)) <= prg1.Maximum)
                    {
                        prg1.Value = (int)(1000 * Math.Abs(optimal_degree_accel));
                    }

                    wave_amplitude_optimality_last = wave_amplitude_optimality;

                } while (!degree_found);
            }

            // Same stepping search, driven by the sign-change check on the smoothed curve and
            // starting again from degree 0 with step 1.
            if (algorithm == 1 || algorithm == 3)
            {
                degree_step = 1;
                degree_found = false;
                wave_amplitude_optimality = WaveFrequencyOptimal(BMAIteration(array, optimal_degree_freq, iterations));
                wave_amplitude_optimality_last = wave_amplitude_optimality;

                do
                {
                    wave_amplitude_optimality = WaveFrequencyOptimal(BMAIteration(array, optimal_degree_freq, iterations));
                    if ((wave_amplitude_optimality == false) && (wave_amplitude_optimality_last == false))
                    {
                        optimal_degree_freq = optimal_degree_freq - degree_step;
                    }
                    else if ((wave_amplitude_optimality == false) && (wave_amplitude_optimality_last != false))
                    {
                        optimal_degree_freq = optimal_degree_freq - degree_step;
                        degree_step = degree_step * 0.1;
                    }
                    else if ((wave_amplitude_optimality != false) && (wave_amplitude_optimality_last == false))
                    {
                        optimal_degree_freq = optimal_degree_freq + degree_step;
                        degree_step = degree_step * 0.1;
                    }
                    else if ((wave_amplitude_optimality != false) && (wave_amplitude_optimality_last != false))
                    {
                        optimal_degree_freq = optimal_degree_freq + degree_step;
                    }

                    if ((wave_amplitude_optimality != false) && (degree_step <= degree_precision))
                    {
                        degree_found = true;
                    }
                    if (Math.Abs(optimal_degree_freq) >= 100)
                    {
                        degree_found = true;
                    }

                    if (Math.Sign(optimal_degree_freq) == -1)
                    {
                        prg1.ForeColor = System.Drawing.Color.FromArgb(213, 37, 37);
                    }
                    else
                    {
                        prg1.ForeColor = System.Drawing.Color.FromArgb(55, 55, 231);
                    }

                    if ((int)(1000 * Math.Abs(optimal_degree_freq)) <= prg1.Maximum)
                    {
                        prg1.Value = (int)(1000 * Math.Abs(optimal_degree_freq));
                    }

                    wave_amplitude_optimality_last = wave_amplitude_optimality;

                } while (!degree_found);
            }

            if (algorithm == 1) // Both
            {
                // Weighted blend of the two results. Ratio 0.25 with amplitude degree −2 and
                // frequency degree 2 gives 0.25·(−2) + 0.75·2 = 1.
                h_BMA_calc[0][0] = amplitude_frequency_ratio * optimal_degree_accel + (1 - amplitude_frequency_ratio) * optimal_degree_freq;
            }
            if (algorithm == 2) // Amplitude Only
            {
                h_BMA_calc[0][0] = optimal_degree_accel;
            }
            if (algorithm == 3) // Frequency Only
            {
                h_BMA_calc[0][0] = optimal_degree_freq;
            }

            // The curve is smoothed with the unrounded degree. Only the reported degree is rounded
            // afterwards.
            h_BMA_calc[1] = BMAIteration(array, h_BMA_calc[0][0], iterations);
            // Rounds to |log10(degree_precision)| decimals, for example 3 decimals for precision
            // 0.001. Math.Round rejects more than 15 decimals, so precisions below 1e-15 throw
            // here.
            h_BMA_calc[0][0] = Math.Round(h_BMA_calc[0][0], (int)Math.Abs(Math.Log10(degree_precision)));

            frm1.Close();
            frm1.Dispose();

            return h_BMA_calc;

        }

        /// <summary>
        /// Compares the root-mean-square of the input with that of its smoothed version. It returns
        /// true when original / smoothed exceeds 1 / rms_ratio, which for positive values means
        /// smoothed RMS &lt; rms_ratio · original RMS.
        /// </summary>
        public static bool WaveAmplitudeOptimal(double[] array, double[] BMA_array, double rms_ratio)
        {
            bool amplitude_optimality = false;
            int size = array.Length;

            // Calculating RMS
            double rms_original_array_calc = 0;
            double rms_BMA_array_calc = 0;
            double rms_original_array;
            double rms_BMA_array;

            for (int i = 0; i < size; i++)
            {
                rms_original_array_calc = rms_original_array_calc + array[i] * array[i];
                rms_BMA_array_calc = rms_BMA_array_calc + BMA_array[i] * BMA_array[i];
            }
            rms_original_array = Math.Sqrt(rms_original_array_calc / size);
            rms_BMA_array = Math.Sqrt(rms_BMA_array_calc / size);

            if (rms_original_array / rms_BMA_array > 1 / rms_ratio)
            {
                amplitude_optimality = true;
            }
            else
            {
                amplitude_optimality = false;
            }

            return amplitude_optimality;
        }

        /// <summary>
        /// Counts how often three things switch on and off along the series: the sign of the
        /// values, of the first differences and of the second differences. It passes when the
        /// largest and smallest of the three counts differ by at most 3.
        /// </summary>
        public static bool WaveFrequencyOptimal(double[] array)
        {
            bool frequency_optimality = false;
            int size = array.Length;

            // Arrays of size - 1 and size - 2 elements mean an input shorter than 2 values makes
            // these allocations throw.
            int[] positive_points_count = new int[size];
            int[] positive_slope_count = new int[size - 1];
            int[] positive_curve_count = new int[size - 2];



            for (int i = 0; i < size; i++)
            {
                if (array[i] > 0)
                {
                    positive_points_count[i] = 1;
                }
                else
                {
                    positive_points_count[i] = 0;
                }
            }

            for (int i = 0; i < size - 1; i++)
            {
                double dy_dx = array[i + 1] - array[i];
                if (dy_dx > 0)
                {
                    positive_slope_count[i] = 1;
                }
                else
                {
                    positive_slope_count[i] = 0;
                }
            }

            for (int i = 0; i < size - 2; i++)
            {
                double d2y_dx2 = array[i + 2] - 2 * array[i + 1] + array[i];
                if (d2y_dx2 > 0)
                {
                    positive_curve_count[i] = 1;
                }
                else
                {
                    positive_curve_count[i] = 0;
                }
            }


            int[] switch_point = new int[3];

            for (int i = 0; i < positive_points_count.Length - 1; i++)
            {
                switch_point[0] = switch_point[0] + Math.Abs(positive_points_count[i + 1] - positive_points_count[i]);
            }

            for (int i = 0; i < positive_slope_count.Length - 1; i++)
            {
                switch_point[1] = switch_point[1] + Math.Abs(positive_slope_count[i + 1] - positive_slope_count[i]);
            }

            for (int i = 0; i < positive_curve_count.Length - 1; i++)
            {
                switch_point[2] = switch_point[2] + Math.Abs(positive_curve_count[i + 1] - positive_curve_count[i]);
            }

            Array.Sort(switch_point);


            // Sorting puts the smallest count first and the largest last. For [1, −1, 1, −1] the
            // counts are 3, 2 and 1, giving 3 − 1 = 2, so the check passes.
            if (switch_point[2] - switch_point[0] > 3)
            {
                frequency_optimality = false;
            }
            else
            {
                frequency_optimality = true;
            }

            return frequency_optimality;
        }

        /// <summary>
        /// Applies BidirectionalMeanAverage iterations times, each pass smoothing the output of the
        /// previous one.
        /// </summary>
        public static double[] BMAIteration(double[] array, double degree, int iterations)
        {
            // A copy, so that with zero iterations the caller's own array does not come back.
            double[] h_array = (double[])array.Clone();
            int i;

            for (i = 0; i < iterations; i++)
            {
                h_array = BidirectionalMeanAverage(h_array, degree);
            }

            return h_array;
        }

        /// <summary>
        /// Runs a recursive average forward from the first value and another backward from the last
        /// value, then averages the two pointwise, so neither end's lag dominates. Larger degree
        /// follows the data more closely; negative degree smooths harder. An empty input throws at
        /// the seeding of output_forward[0].
        /// </summary>
        public static double[] BidirectionalMeanAverage(double[] array, double degree)
        {
            int size = array.Length;

            double[] output;
            double[] output_forward;
            double[] output_backward;

            output = new double[size];
            output_forward = new double[size];
            output_backward = new double[size];


            // Forward M-A
            output_forward[0] = array[0];

            int i;
            for (i = 1; i < size; i++)
            {
                // Weight w = e^degree on the new sample against 1 on the running value. Degree 0
                // gives w = 1, a plain halving: for [0, 2] the forward pass is [0, 1], the
                // backward pass is [1, 2] and the output is [0.5, 1.5].
                output_forward[i] = (output_forward[i - 1] + Math.Exp(degree) * array[i]) / (1 + Math.Exp(degree));
            }

            // Backward M-A
            output_backward[size - 1] = array[size - 1];

            int j;
            for (j = size - 2; j > -1; j += -1)
            {
                output_backward[j] = (output_backward[j + 1] + Math.Exp(degree) * array[j]) / (1 + Math.Exp(degree));
            }

            int n;
            for (n = 0; n < size; n++)
            {
                output[n] = (output_forward[n] + output_backward[n]) / 2;
            }
            return output;
        }

        /// <summary>
        /// Each step multiplies in the next factor, so after step i the value is C(n − r + i, i).
        /// C(5, 2) goes 1·4/1 = 4, then 4·5/2 = 10. For r ≤ 0 the loop does not run and the result
        /// is 1. For 0 ≤ n &lt; r a factor of zero makes the result 0.
        /// </summary>
        public static double Combinatorial(long n, long r)
        {
            try
            {
                // Built one factor at a time, so it stays finite as long as the result does:
                // factorials, as doubles, overflow to infinity above 170!.
                double combinatorial = 1;
                for (long i = 1; i <= r; i++)
                {
                    combinatorial = combinatorial * (n - r + i) / i;
                }
                return combinatorial;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Recursive product n·(n−1)·…·1 in double. Zero and negative inputs give 1.
        /// </summary>
        public static double Factorial(long n)
        {
            try
            {
                if (n > 0)
                {
                    return n * Factorial(n - 1);
                }
                else
                {
                    return 1;
                }
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Truncates toward zero: floor for positive inputs, ceiling for negative ones. For example
        /// 2.7 gives 2 and −2.7 gives −2.
        /// </summary>
        public static double IntPart(double n)
        {
            double temp = Math.Floor(n);
            if (Math.Sign(n) == -1)
            {
                temp = Math.Ceiling(n);
            }

            if (Math.Sign(n) == 0)
            {
                temp = 0;
            }
            return temp;
        }

        /// <summary>
        /// Fractional part keeping the sign of n. For example 2.7 gives 0.7 and −2.7 gives −0.7, up
        /// to floating-point rounding.
        /// </summary>
        public static double DecPart(double n)
        {
            double temp = n - Math.Floor(n);
            if (Math.Sign(n) == -1)
            {
                temp = n - Math.Ceiling(n);
            }

            if (Math.Sign(n) == 0)
            {
                temp = 0;
            }

            return temp;
        }

        /// <summary>
        /// Remainder after truncating division, so it takes the sign of a. For example Modulus(−7,
        /// 3) = −7 − 3·(−2) = −1 and Modulus(7, 3) = 1.
        /// </summary>
        public static double Modulus(double a, double n)
        {
            return a - n * IntPart(a / n);
        }

        /// <summary>
        /// Turns a 1-based column number into letters, counting 'A' as ASCII 65. For example 1
        /// gives "A", 26 gives "Z", 27 gives "AA" and 702 gives "ZZ". Beyond 702 the first
        /// character passes 'Z'.
        /// </summary>
        public static string ColString(double a)
        {
            int first_letter_id;
            int second_letter_id;
            string temp;

            // For a = 28: (27)/26 truncates to 1, giving 'A', and 27 mod 26 = 1, giving 'B', so
            // the result is "AB".
            first_letter_id = (int)IntPart((a - 1) / 26);
            second_letter_id = (int)Modulus(a - 1, 26);

            temp = "";
            // A first letter is added only when the column number is past 26.
            if (first_letter_id != 0)
            {
                temp = temp + Convert.ToString((char)(64 + first_letter_id));
            }
            temp = temp + Convert.ToString((char)(65 + second_letter_id));

            return temp;
        }
    }
}
