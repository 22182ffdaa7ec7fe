// Stand-in for sdbj_new.exe, the NWS SMPDBK (simplified dam-break) program that the add-in's SMPDBKRunner starts
// as `sdbj_new.exe "<output file>" "<input file>"`. It reads the input cards SMPDBKInputFileCreator writes and
// writes the output layout SMPDBKOutputFileParser reads. A plain computation, not the NWS routing curves:
// - Peak breach outflow (the NWS broad-crested weir formula): Qb = QO + 3.1 BW (C / (TF + C / sqrt(H)))^3, C = 23.4 SA / BW,
//   H = crest - breach bottom (ft), TF hours; SA = 2 VOL / H when only VOL is given (VOL = SA H / 2 the other way round);
//   a blank breach width or failure time takes Froehlich's (2008) estimate (piping, Ko = 1).
// - Attenuation by valley storage: Qp(x) = QO + (Qb - QO) VOL / (VOL + S(x)), S(x) = flooded volume of the valley between
//   the dam and x at the peak stages; the stage at a cross section comes from its C7 rows through Manning's equation
//   (wide channel, R = A/B, bed slope from the breach bottom to the thalweg), solved together with Qp.
// - Times: the peak leaves the dam at TF and travels at the kinematic celerity 5/3 Q/A; flooding and deflooding times
//   for the C6 depth of interest follow the triangular hydrograph (rise TF, base 24.2 VOL / (Qp - QO) hours).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace sdbj_new
{
    internal class CrossSection
    {
        public string ID;
        public double Miles;
        public double DepthOfInterest;
        public List<double[]> Rows = new List<double[]>(); // elevation, active width, inactive width, Manning n (bottom to top)

        public double Thalweg { get { return Rows[0][0]; } }

        private double Width(double y, int column)
        {
            if (y <= Rows[0][0]) return Rows[0][column];
            for (int k = 1; k < Rows.Count; k++)
                if (y <= Rows[k][0])
                {
                    double f = (y - Rows[k - 1][0]) / Math.Max(Rows[k][0] - Rows[k - 1][0], 1e-9);
                    return Rows[k - 1][column] + f * (Rows[k][column] - Rows[k - 1][column]);
                }
            return Rows[Rows.Count - 1][column]; // vertical walls above the top row
        }

        public double TopWidth(double y) { return Width(y, 1); }

        // Area below elevation y of the active part (column 1) or of the whole valley (active + inactive).
        public double Area(double y, bool withInactive)
        {
            double area = 0, z = Thalweg;
            double w = Width(z, 1) + (withInactive ? Width(z, 2) : 0);
            List<double> levels = new List<double>();
            foreach (double[] row in Rows)
                if (row[0] > z && row[0] < y) levels.Add(row[0]);
            levels.Add(y);
            foreach (double level in levels)
            {
                if (level <= z) continue;
                double w2 = Width(level, 1) + (withInactive ? Width(level, 2) : 0);
                area += (w + w2) / 2 * (level - z);
                z = level;
                w = w2;
            }
            return area;
        }

        // Manning's equation, US units, wide channel.
        public double Flow(double y, double n, double slope)
        {
            double a = Area(y, false), b = TopWidth(y);
            if (a <= 0 || b <= 0) return 0;
            return 1.486 / n * a * Math.Pow(a / b, 2.0 / 3.0) * Math.Sqrt(slope);
        }

        public double StageForFlow(double q, double n, double slope)
        {
            double lo = Thalweg, hi = Thalweg + 1;
            while (Flow(hi, n, slope) < q && hi - Thalweg < 100000) hi = Thalweg + 2 * (hi - Thalweg);
            for (int i = 0; i < 100; i++)
            {
                double mid = (lo + hi) / 2;
                if (Flow(mid, n, slope) < q) lo = mid; else hi = mid;
            }
            return (lo + hi) / 2;
        }
    }

    internal static class Program
    {
        private static readonly CultureInfo Culture = CultureInfo.CurrentCulture;

        private static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.WriteLine(" USAGE: sdbj_new <output file> <input file>");
                return 1;
            }
            try
            {
                string report = Run(File.ReadAllLines(args[1]));
                File.WriteAllText(args[0], report);
                Console.Write(report);
                return 0;
            }
            catch (Exception ex)
            {
                string message = " *** ERROR *** " + ex.Message;
                File.WriteAllText(args[0], message + Environment.NewLine);
                Console.WriteLine(message);
                return 1;
            }
        }

        private static double Field(string line, int start, int length)
        {
            if (line.Length <= start) return double.NaN;
            string s = line.Substring(start, Math.Min(length, line.Length - start)).Trim();
            return s.Length == 0 ? double.NaN : Number(s);
        }

        private static double Number(string s)
        {
            double v;
            if (double.TryParse(s, NumberStyles.Float, Culture, out v) || double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out v))
                return v;
            throw new FormatException("bad number '" + s + "'");
        }

        // A value right-aligned in 10 columns, with as many of 2, 1, 0 decimals as fit.
        private static string F10(double v)
        {
            foreach (string format in new[] { "0.00", "0.0", "0" })
            {
                string s = v.ToString(format, Culture);
                if (s.Length <= 10) return s.PadLeft(10);
            }
            return v.ToString("0", Culture).Substring(0, 10);
        }

        private static string Run(string[] lines)
        {
            string damName = "", riverName = "";
            double hde = double.NaN, bme = double.NaN, vol = double.NaN, sa = double.NaN, bw = double.NaN, tfm = double.NaN, qo = double.NaN;
            double offChannelN = double.NaN;
            List<CrossSection> sections = new List<CrossSection>();
            foreach (string raw in lines)
            {
                string line = raw.TrimEnd();
                if (line.StartsWith("C1")) damName = line.Length > 10 ? line.Substring(10).Trim() : "";
                else if (line.StartsWith("C2")) riverName = line.Length > 10 ? line.Substring(10).Trim() : "";
                else if (line.StartsWith("C4"))
                {
                    hde = Field(line, 10, 10); bme = Field(line, 20, 10); vol = Field(line, 30, 10); sa = Field(line, 40, 10);
                    bw = Field(line, 50, 10); tfm = Field(line, 60, 10); qo = Field(line, 70, 10);
                }
                else if (line.StartsWith("C5")) offChannelN = Field(line, 30, 10);
                else if (line.StartsWith("C6"))
                    sections.Add(new CrossSection { ID = line.Substring(2, Math.Min(3, line.Length - 2)).Trim(), Miles = Field(line, 10, 10), DepthOfInterest = Field(line, 20, 10) });
                else if (line.StartsWith("C7") && sections.Count > 0)
                {
                    string[] parts = line.Substring(Math.Min(10, line.Length)).Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                    if (parts.Length < 4) throw new FormatException("C7 card needs elevation, active width, inactive width and n: " + line);
                    sections[sections.Count - 1].Rows.Add(new[] { Number(parts[0]), Math.Max(0, Number(parts[1])), Math.Max(0, Number(parts[2])), Number(parts[3]) });
                }
            }

            double h = hde - bme;
            if (double.IsNaN(h) || h <= 0) throw new InvalidDataException("C4: the dam crest must lie above the breach bottom.");
            if (double.IsNaN(vol) && double.IsNaN(sa)) throw new InvalidDataException("C4: give the reservoir volume or its surface area.");
            if (double.IsNaN(vol)) vol = sa * h / 2;
            if (double.IsNaN(sa)) sa = 2 * vol / h;
            if (double.IsNaN(qo) || qo < 0) qo = 0;
            double vwM3 = vol * 1233.48, hbM = h * 0.3048;
            if (double.IsNaN(bw) || bw <= 0) bw = 0.27 * Math.Pow(vwM3, 0.32) * Math.Pow(hbM, 0.04) / 0.3048;
            if (double.IsNaN(tfm) || tfm <= 0) tfm = 63.2 * Math.Sqrt(vwM3 / (9.81 * hbM * hbM)) / 60;
            double tf = tfm / 60;
            double c = 23.4 * sa / bw;
            double qb = qo + 3.1 * bw * Math.Pow(c / (tf + c / Math.Sqrt(h)), 3);

            StringBuilder o = new StringBuilder();
            Action<string> w = s => o.Append(s).Append(Environment.NewLine);
            w(" NWS SIMPLIFIED DAM BREAK MODEL (SMPDBK) - STAND-IN");
            w(" DAM:   " + damName);
            w(" RIVER: " + riverName);
            w("");
            w(" HEIGHT OF DAM CREST  (HDE)".PadRight(44) + F10(hde));
            w(" BREACH BOTTOM ELEVATION  (BME)".PadRight(44) + F10(bme));
            w(" VOLUME OF RESERVOIR  (VOL)".PadRight(44) + F10(vol));
            w(" SURFACE AREA OF RESERVOIR  (SA)".PadRight(44) + F10(sa));
            w(" BREACH WIDTH  (BW)".PadRight(44) + F10(bw));
            w(" TIME OF DAM FAILURE  (TFM)".PadRight(44) + F10(tfm));
            w(" NON-BREACH FLOW  (QO)".PadRight(44) + F10(qo));
            w(" PEAK BREACH OUTFLOW  (QBMAX)".PadRight(44) + F10(qb));
            w("");

            // Route the peak section by section (in the order of the cards: downstream).
            double storage = 0, prevStorageArea = 0, prevMiles = 0, prevCelerity = 0, time = tf;
            bool first = true;
            double lastMiles = sections.Count > 0 ? sections[sections.Count - 1].Miles : 0;
            double lastThalweg = sections.Count > 0 && sections[sections.Count - 1].Rows.Count > 0 ? sections[sections.Count - 1].Thalweg : bme;
            double averageSlope = lastMiles > 0.01 ? (bme - lastThalweg) / (lastMiles * 5280) : 0;
            List<string> rows = new List<string>();
            foreach (CrossSection xs in sections)
            {
                if (xs.Rows.Count == 0) throw new InvalidDataException("cross section " + xs.ID + " has no C7 rows.");
                double n = xs.Rows[0][3] > 0 ? xs.Rows[0][3] : offChannelN > 0 ? offChannelN : 0.04;
                double slope = xs.Miles > 0.01 ? (bme - xs.Thalweg) / (xs.Miles * 5280) : averageSlope;
                if (!(slope > 1e-5)) slope = Math.Max(averageSlope, 1e-4);
                double reachFt = Math.Max(0, xs.Miles - prevMiles) * 5280;

                // Qp = QO + (Qb - QO) VOL / (VOL + S), S including this reach at the stage of Qp: bisection on Qp.
                double lo = qo, hi = qb, qp = qb, stage = xs.Thalweg, reachStorage = 0;
                for (int i = 0; i < 80; i++)
                {
                    qp = (lo + hi) / 2;
                    stage = xs.StageForFlow(qp, n, slope);
                    double areaHere = xs.Area(stage, true);
                    reachStorage = reachFt * (first ? areaHere : (prevStorageArea + areaHere) / 2) / 43560;
                    double attenuated = qo + (qb - qo) * vol / (vol + storage + reachStorage);
                    if (qp > attenuated) hi = qp; else lo = qp;
                }
                storage += reachStorage;
                prevStorageArea = xs.Area(stage, true);

                double activeArea = Math.Max(xs.Area(stage, false), 1e-6);
                double celerity = Math.Max(5.0 / 3.0 * qp / activeArea, 0.1); // ft/s
                time += reachFt / (first ? celerity : (prevCelerity + celerity) / 2) / 3600;
                prevCelerity = celerity;
                prevMiles = xs.Miles;
                first = false;

                // Flooding: the flow that reaches the depth of interest, on the triangular hydrograph.
                double tFlood = time, tDeflood = time;
                double doi = double.IsNaN(xs.DepthOfInterest) ? 0 : xs.DepthOfInterest;
                double qf = xs.Flow(xs.Thalweg + doi, n, slope);
                if (qp > qo && qf < qp)
                {
                    double fraction = (qp - Math.Max(qf, qo)) / (qp - qo);
                    tFlood = time - fraction * tf;
                    tDeflood = time + (24.2 * vol / (qp - qo) - tf) * fraction;
                }
                rows.Add(xs.ID.PadLeft(10) + F10(qp) + F10(stage) + F10(stage - xs.Thalweg) + F10(time) + F10(tFlood) + F10(tDeflood) + F10(time));
            }

            w("                 MAX        MAX       MAX    TIME TO   TIME TO   TIME TO   TIME TO");
            w("   XS         FLOW       ELEV      DEPTH   MAX DEPTH   FLOOD    DEFLOOD   MAX FLOW");
            w("              (CFS)      (FT)      (FT)      (HR)      (HR)      (HR)      (HR)");
            w("  ********  ********  ********  ********  ********  ********  ********  ********");
            foreach (string row in rows) w(row);
            w("");
            w(" ANALYSIS IS COMPLETE");
            return o.ToString();
        }
    }
}
