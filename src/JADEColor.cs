/*
 * Converts a four-part colour (hue, contrast, brightness, palette) into red, green and blue
 * fractions and into one packed integer colour. Each channel method takes the hue's place within
 * one turn and maps it to one of six equal sectors. It builds two candidate colours from that
 * sector. The first is a hue ramp scaled by Contrast and shifted so its 0.3/0.59/0.11 weighted
 * brightness equals Brightness. The second is an HSL-style colour that uses Brightness as
 * lightness and Contrast as saturation. Palette blends linearly between the two and the result is
 * clamped to 0..1; HCBPtoRGB calls all three channel methods, which share no state.
 */
using System;

namespace GalmeNo {
    public class JADEColor {

        /// <summary>
        /// Scales each channel fraction by 255 and truncates it, then packs red into the low byte,
        /// green times 256 and blue times 65536. For R = 1, G = 0.5 and B = 0 this gives 255 + 256
        /// * 127 = 32767. Because every channel is clamped to 0..1, each byte stays within 0..255
        /// and the packed value is at most 16777215 for finite inputs.
        /// </summary>
        public static int HCBPtoRGB(double Hue, double Contrast, double Brightness, double Palette) {
            return (int)(255.0 * HCBPtoR(Hue, Contrast, Brightness, Palette)) + 256 * (int)(255 * HCBPtoG(Hue, Contrast, Brightness, Palette)) + 65536 * (int)(255 * HCBPtoB(Hue, Contrast, Brightness, Palette));
        }

        /// <summary>
        /// Returns the red fraction. Worked case: Hue 0, Contrast 1, Brightness 0.5 and Palette 0
        /// land in sector 0, so the red phase is 1 and green and blue are 0. The grey offset is 0.5
        /// - 0.3 = 0.2, so red becomes 1.2 and is clamped to 1, while green and blue come out at
        /// 0.2. With Palette 1 the same input gives pure red (1, 0, 0).
        /// </summary>
        public static double HCBPtoR(double Hue, double Contrast, double Brightness, double Palette) { //Converts the HCBP value to its R value
            //Initialize Variables
            double R = 0;
            double R1_phase = 0;
            double G1_phase = 0;
            double B1_phase = 0;
            double P_var1 = 0;
            double sec_h = 0;
            double sec_h_RGB = 0;
            double avg_grayscale = 0;
            double P_keys = 0;
            double sec_h_RGB_mod = 0;
            // Holds the HSL-style chroma, (1 - |2 * Brightness - 1|) * Contrast, until the palette
            // ramp and the key table have used it. It is then overwritten with the lightness
            // offset Brightness - chroma / 2, so that reassignment must stay after both uses.
            double RGB_keys = 0;
            double sec_h_RGB_palette = 0;

            //Set Contrast
            P_var1 = Contrast;

            //Override for keys
            RGB_keys = (1 - Math.Abs(2 * Brightness - 1)) * Contrast;

            //Calculate temporary values
            sec_h = Hue - Functions.IntPart(Hue);
            sec_h_RGB = Hue - Functions.IntPart(Hue);
            // Triangle wave Contrast * (1 - |(6h mod 2) - 1|), which rises from 0 to Contrast and
            // falls back across each pair of sectors. For sec_h = 0.25, 6h is 1.5, its remainder
            // by 2 is 1.5, and the value is Contrast * 0.5.
            sec_h_RGB_mod = P_var1 * (1 - Math.Abs(Functions.Modulus((6 * sec_h), 2) - 1));

            // Same triangle wave, but scaled by the HSL chroma instead of Contrast, for use by the
            // palette colour.
            sec_h_RGB_palette = RGB_keys * (1 - Math.Abs(Functions.Modulus((6 * sec_h_RGB), 2) - 1));

            // Six sectors of one sixth each: the leading channel gets Contrast, the neighbouring
            // channel gets the ramp value and the third gets 0. If sec_h falls outside [0, 1) or
            // is NaN, no branch matches and all three phases stay 0.
            if ((0 <= sec_h & sec_h < (1.0 / 6.0))) {
                R1_phase = P_var1;
                G1_phase = sec_h_RGB_mod;
                B1_phase = 0;
            }
            else if ((1.0 / 6.0) <= sec_h & sec_h < (2.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = P_var1;
                B1_phase = 0;
            }
            else if ((2.0 / 6.0) <= sec_h & sec_h < (3.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = P_var1;
                B1_phase = sec_h_RGB_mod;
            }
            else if ((3.0 / 6.0) <= sec_h & sec_h < (4.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = sec_h_RGB_mod;
                B1_phase = P_var1;
            }
            else if ((4.0 / 6.0) <= sec_h & sec_h < (5.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = 0;
                B1_phase = P_var1;
            }
            else if ((5.0 / 6.0) <= sec_h & sec_h < 1) {
                R1_phase = P_var1;
                G1_phase = 0;
                B1_phase = sec_h_RGB_mod;
            }

            //do keys
            if ((0 <= sec_h_RGB & sec_h_RGB < (1.0 / 6.0))) {
                P_keys = RGB_keys;
            }
            else if ((1.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (2.0 / 6.0)) {
                P_keys = sec_h_RGB_palette;
            }
            else if ((2.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (3.0 / 6.0)) {
                P_keys = 0;
            }
            else if ((3.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (4.0 / 6.0)) {
                P_keys = 0;
            }
            else if ((4.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (5.0 / 6.0)) {
                P_keys = sec_h_RGB_palette;
            }
            else if ((5.0 / 6.0) <= sec_h_RGB & sec_h_RGB < 1) {
                P_keys = RGB_keys;
            }

            //Calculate greyscale value
            avg_grayscale = Brightness - (0.3f * R1_phase + 0.59f * G1_phase + 0.11f * B1_phase);

            //Calculate keys value
            RGB_keys = Brightness - RGB_keys / 2.0;

            //Combine them together to finish it off
            R = (1 - Palette) * (R1_phase + avg_grayscale) + Palette * (P_keys + RGB_keys);

            // The weights 0.3, 0.59 and 0.11 sum to 1, so adding the same grey offset to all three
            // phases makes their weighted brightness equal Brightness. The clamp to 0..1 can break
            // that balance, as in the worked case where red is cut from 1.2 to 1.
            if (R > 1.0)
                R = 1.0;
            if (R < 0)
                R = 0;

            return R;
        }

        /// <summary>
        /// Same steps as HCBPtoR, returning green instead. The phase table is identical; only the
        /// key table and the phase that is returned differ.
        /// </summary>
        public static double HCBPtoG(double Hue, double Contrast, double Brightness, double Palette) { //Converts the HCBP value to its G value
           //Initialize Variables
            double G = 0;
            double R1_phase = 0;
            double G1_phase = 0;
            double B1_phase = 0;
            double P_var1 = 0;
            double sec_h = 0;
            double sec_h_RGB = 0;
            double avg_grayscale = 0;
            double P_keys = 0;
            double sec_h_RGB_mod = 0;
            double RGB_keys = 0;
            double sec_h_RGB_palette = 0;

            //Set Contrast
            P_var1 = Contrast;

            //Override for keys
            RGB_keys = (1 - Math.Abs(2 * Brightness - 1)) * Contrast;

            //Calculate temporary values
            sec_h = Hue - Functions.IntPart(Hue);
            sec_h_RGB = Hue - Functions.IntPart(Hue);
            sec_h_RGB_mod = P_var1 * (1 - Math.Abs(Functions.Modulus((6 * sec_h), 2) - 1));

            sec_h_RGB_palette = RGB_keys * (1 - Math.Abs(Functions.Modulus((6 * sec_h_RGB), 2) - 1));

            if ((0 <= sec_h & sec_h < (1.0 / 6.0))) {
                R1_phase = P_var1;
                G1_phase = sec_h_RGB_mod;
                B1_phase = 0;
            }
            else if ((1.0 / 6.0) <= sec_h & sec_h < (2.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = P_var1;
                B1_phase = 0;
            }
            else if ((2.0 / 6.0) <= sec_h & sec_h < (3.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = P_var1;
                B1_phase = sec_h_RGB_mod;
            }
            else if ((3.0 / 6.0) <= sec_h & sec_h < (4.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = sec_h_RGB_mod;
                B1_phase = P_var1;
            }
            else if ((4.0 / 6.0) <= sec_h & sec_h < (5.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = 0;
                B1_phase = P_var1;
            }
            else if ((5.0 / 6.0) <= sec_h & sec_h < 1) {
                R1_phase = P_var1;
                G1_phase = 0;
                B1_phase = sec_h_RGB_mod;
            }

            //do keys
            if ((0 <= sec_h_RGB & sec_h_RGB < (1.0 / 6.0))) {
                // Green's key table gives chroma in sectors 1 and 2, the ramp in sectors 0 and 3,
                // and nothing in sectors 4 and 5.
                P_keys = sec_h_RGB_palette;
            }
            else if ((1.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (2.0 / 6.0)) {
                P_keys = RGB_keys;
            }
            else if ((2.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (3.0 / 6.0)) {
                P_keys = RGB_keys;
            }
            else if ((3.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (4.0 / 6.0)) {
                P_keys = sec_h_RGB_palette;
            }
            else if ((4.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (5.0 / 6.0)) {
                P_keys = 0;
            }
            else if ((5.0 / 6.0) <= sec_h_RGB & sec_h_RGB < 1) {
                P_keys = 0;
            }

            //Calculate greyscale value
            avg_grayscale = Brightness - (0.3f * R1_phase + 0.59f * G1_phase + 0.11f * B1_phase);

            //Calculate keys value
            RGB_keys = Brightness - RGB_keys / 2.0;

            //Combine them together to finish it off
            G = (1 - Palette) * (G1_phase + avg_grayscale) + Palette * (P_keys + RGB_keys);

            // Clamped to 0..1 like the other channels, so HCBPtoRGB can scale the value straight
            // to a 0..255 byte.
            if (G > 1.0)
                G = 1.0;
            if (G < 0)
                G = 0;

            return G;
        }

        /// <summary>
        /// Same steps again for blue, differing from the other two methods only in its key table
        /// and in returning the blue phase.
        /// </summary>
        public static double HCBPtoB(double Hue, double Contrast, double Brightness, double Palette) { //Converts the HCBP value to its B value
            //Initialize Variables
            double B = 0;
            double R1_phase = 0;
            double G1_phase = 0;
            double B1_phase = 0;
            double P_var1 = 0;
            double sec_h = 0;
            double sec_h_RGB = 0;
            double avg_grayscale = 0;
            double P_keys = 0;
            double sec_h_RGB_mod = 0;
            double RGB_keys = 0;
            double sec_h_RGB_palette = 0;

            //Set Contrast
            P_var1 = Contrast;

            //Override for keys
            RGB_keys = (1 - Math.Abs(2 * Brightness - 1)) * Contrast;

            //Calculate temporary values
            sec_h = Hue - Functions.IntPart(Hue);
            sec_h_RGB = Hue - Functions.IntPart(Hue);
            sec_h_RGB_mod = P_var1 * (1 - Math.Abs(Functions.Modulus((6 * sec_h), 2) - 1));

            sec_h_RGB_palette = RGB_keys * (1 - Math.Abs(Functions.Modulus((6 * sec_h_RGB), 2) - 1));

            if ((0 <= sec_h & sec_h < (1.0 / 6.0))) {
                R1_phase = P_var1;
                G1_phase = sec_h_RGB_mod;
                B1_phase = 0;
            }
            else if ((1.0 / 6.0) <= sec_h & sec_h < (2.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = P_var1;
                B1_phase = 0;
            }
            else if ((2.0 / 6.0) <= sec_h & sec_h < (3.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = P_var1;
                B1_phase = sec_h_RGB_mod;
            }
            else if ((3.0 / 6.0) <= sec_h & sec_h < (4.0 / 6.0)) {
                R1_phase = 0;
                G1_phase = sec_h_RGB_mod;
                B1_phase = P_var1;
            }
            else if ((4.0 / 6.0) <= sec_h & sec_h < (5.0 / 6.0)) {
                R1_phase = sec_h_RGB_mod;
                G1_phase = 0;
                B1_phase = P_var1;
            }
            else if ((5.0 / 6.0) <= sec_h & sec_h < 1) {
                R1_phase = P_var1;
                G1_phase = 0;
                B1_phase = sec_h_RGB_mod;
            }

            //do keys
            if ((0 <= sec_h_RGB & sec_h_RGB < (1.0 / 6.0))) {
                // Blue's key table gives nothing in sectors 0 and 1, the ramp in sectors 2 and 5,
                // and chroma in sectors 3 and 4.
                P_keys = 0;
            }
            else if ((1.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (2.0 / 6.0)) {
                P_keys = 0;
            }
            else if ((2.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (3.0 / 6.0)) {
                P_keys = sec_h_RGB_palette;
            }
            else if ((3.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (4.0 / 6.0)) {
                P_keys = RGB_keys;
            }
            else if ((4.0 / 6.0) <= sec_h_RGB & sec_h_RGB < (5.0 / 6.0)) {
                P_keys = RGB_keys;
            }
            else if ((5.0 / 6.0) <= sec_h_RGB & sec_h_RGB < 1) {
                P_keys = sec_h_RGB_palette;
            }

            //Calculate greyscale value
            avg_grayscale = Brightness - (0.3f * R1_phase + 0.59f * G1_phase + 0.11f * B1_phase);

            //Calculate keys value
            RGB_keys = Brightness - RGB_keys / 2.0;

            //Combine them together to finish it off
            B = (1 - Palette) * (B1_phase + avg_grayscale) + Palette * (P_keys + RGB_keys);

            if (B > 1.0)
                B = 1.0;
            if (B < 0)
                B = 0;

            return B;
        }

    }
}
