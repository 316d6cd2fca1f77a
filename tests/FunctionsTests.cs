using System;
using System.Linq;
using Xunit;

namespace GalmeNo.Tests
{
    public class FunctionsTests
    {
        [Theory]
        [InlineData(1, 2.0, 3.0)]
        [InlineData(2, 2.0, 3.0)]
        [InlineData(3, 2.0, 0.3)]
        [InlineData(4, 2.0, 1.5)]
        public void RegressionRecoversKnownCoefficients(int type, double a, double b)
        {
            Func<double, double>[] curves = { x => a + b * x, x => a + b * Math.Log(x), x => a * Math.Exp(b * x), x => a * Math.Pow(x, b) };
            double[] data = Enumerable.Range(1, 8).Select(x => curves[type - 1](x)).ToArray();

            double[][] fit = Functions.Regression(data, type);

            Assert.Equal(a, fit[0][0], 9);
            Assert.Equal(b, fit[0][1], 9);
            for (int i = 0; i < data.Length; i++) Assert.Equal(data[i], fit[1][i], 9);
        }

        [Fact]
        public void UltimateWavePredictorContinuesAtLevelOneAndWeightsHigherLevels()
        {
            Assert.Equal(2 + 3 * 5, Functions.TheUltimateWavePredictor(new[] { 2.0 + 3, 2.0 + 6, 2.0 + 9, 2.0 + 12 }, 1), 9);
            // Level 2 on 1, 2, 4: (C(4,2)*4 - C(4,3)*2 + C(4,4)*1) / C(3,1) = (24 - 8 + 1) / 3.
            Assert.Equal(17.0 / 3, Functions.TheUltimateWavePredictor(new[] { 1.0, 2.0, 4.0 }, 2), 9);
            // Past 170 points the binomials' factorials overflow; the line 2 + 3x still continues.
            Assert.InRange(Functions.TheUltimateWavePredictor(Enumerable.Range(0, 200).Select(x => 2.0 + 3 * x).ToArray(), 85), 600, 602);
        }

        [Fact]
        public void BMAWaveSearchesTheDegreeForEachAlgorithm()
        {
            double[] data = Enumerable.Range(0, 40).Select(i => Math.Sin(i / 2.0) + 0.4 * Math.Sin(3.1 * i)).ToArray();

            double[][] amplitude = Functions.BMAWave(data, 8, 0.001, 2, 0.5, 0.5, 1);
            double[][] frequency = Functions.BMAWave(data, 8, 0.001, 3, 0.5, 0.5, 1);
            double[][] both = Functions.BMAWave(data, 8, 0.001, 1, 0.5, 0.25, 1);

            // The amplitude search ends at the degree where the smoothed wave stops passing.
            Assert.True(Functions.WaveAmplitudeOptimal(data, Functions.BMAIteration(data, amplitude[0][0] - 0.02, 8), 0.5));
            Assert.False(Functions.WaveAmplitudeOptimal(data, Functions.BMAIteration(data, amplitude[0][0] + 0.02, 8), 0.5));
            Assert.True(Functions.WaveFrequencyOptimal(Functions.BMAIteration(data, frequency[0][0] - 0.02, 8)));
            Assert.Equal(0.25 * amplitude[0][0] + 0.75 * frequency[0][0], both[0][0], 3);
            double[] smoothed = Functions.BMAIteration(data, both[0][0], 8);
            for (int i = 0; i < data.Length; i++) Assert.Equal(smoothed[i], both[1][i], 0.01);
        }

        [Fact]
        public void WaveAmplitudeOptimalPassesAboveTheRatioOnly()
        {
            double[] data = { 2, -2, 2 };

            Assert.False(Functions.WaveAmplitudeOptimal(data, new[] { 1.0, -1.0, 1.0 }, 0.5));
            Assert.True(Functions.WaveAmplitudeOptimal(data, new[] { 1.0, -1.0, 1.0 }, 0.51));
            Assert.True(Functions.WaveAmplitudeOptimal(data, new[] { 0.0, 0.0, 0.0 }, 0.01));
        }

        [Fact]
        public void WaveFrequencyOptimalPassesWhileTheSwitchCountsStayWithinThree()
        {
            // Slopes switch 3 times, curvature 2 times and values never.
            Assert.True(Functions.WaveFrequencyOptimal(new[] { 10.0, 11, 10, 11, 10 }));
            // Slopes switch 4 times and values never.
            Assert.False(Functions.WaveFrequencyOptimal(new[] { 10.0, 11, 10, 11, 10, 11 }));
        }

        [Fact]
        public void BidirectionalMeanAverageKeepsAConstantSeries()
        {
            Assert.Equal(new[] { 4.0, 4.0, 4.0, 4.0 }, Functions.BidirectionalMeanAverage(new[] { 4.0, 4.0, 4.0, 4.0 }, 1.5));
        }

        [Fact]
        public void ArithmeticHelpersTruncateTowardZero()
        {
            Assert.Equal(10, Functions.Combinatorial(5, 2));
            Assert.Equal(-2, Functions.IntPart(-2.7));
            Assert.Equal(-0.7, Functions.DecPart(-2.7), 9);
            Assert.Equal(-1, Functions.Modulus(-1, 26));
            Assert.Equal(new[] { "A", "Z", "AA", "AZ", "BA" }, new double[] { 1, 26, 27, 52, 53 }.Select(Functions.ColString));
        }

        [Fact]
        public void HCBPtoRGBPacksClampedChannelsAndWrapsTheHue()
        {
            Assert.Equal(255, JADEColor.HCBPtoRGB(0, 3, 0.1, 0));
            Assert.Equal(255 * 256, JADEColor.HCBPtoRGB(1.0 / 3, 3, 0.1, 0));
            Assert.Equal(255 * 65536, JADEColor.HCBPtoRGB(2.0 / 3, 3, 0.1, 0));
            Assert.Equal(JADEColor.HCBPtoRGB(0.5, 3, 0.1, 0), JADEColor.HCBPtoRGB(1.5, 3, 0.1, 0));
        }
    }
}
