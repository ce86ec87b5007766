using System;
using System.Collections.ObjectModel;
using System.IO;

namespace Agilent.Analytical.GC7890
{
    // PeakGenerator is a helper class that calculates the value of a test signal at a given time.
    // It calculates the signal as a function of time.  DeltaTime 
    // is the interval between signal generation.
    //
    // The trace is a set of pulses applied also as a function of time.  
    // See GaussianGenerator for a possible signal.
    public class PeakGenerator
    {
        // m_amplitude is the response at m_offset
        protected double m_amplitude;
        // m_period is the duration of the pulse
        protected double m_period;
        // m_offset is the time of the pulse
        protected double m_offset;

        // setup for first pulse
        public PeakGenerator(double amplitude, double period, double offset)
        {
            // A period of zero or less is rejected because the derived generators divide by it
            // when working out the phase, and zero would make every response NaN.
            if (period <= 0.0)
            {
                throw new ArgumentOutOfRangeException("period", period, "PeakGenerator period must be > 0.");
            }
            m_amplitude = amplitude;
            m_period = period;
            m_offset = offset;
        }
        // Test Function
        protected PeakGenerator()
        {
        }
        /// <summary>
        /// Step response: amplitude from m_offset onward, 0 before it; the period plays no part
        /// here.
        /// </summary>
        public virtual double Response(double time)
        {
            if (time >= m_offset)
            {
                return m_amplitude;
            }
            return 0.0; // not reached time for this impulse yet
        }
    }

    /// <summary>
    /// Sums one Gaussian peak per period; Response keeps no state, so it can be evaluated at any
    /// time in any order.
    /// </summary>
    public sealed class GaussianGenerator : PeakGenerator
    {
        private double m_variance; // variance
        public GaussianGenerator(double amplitude, double period, double offset, double width) // amplitude is normalized by the peak width
            : base(amplitude, period, offset)
        {
            if (width <= 0.0)
            {
                throw new ArgumentOutOfRangeException("width", width, "GaussianGenerator width must be > 0");
            }
            // The width is the standard deviation of the peak, so width 2 gives variance 4.
            m_variance = width * width;
            // Dividing by sqrt(2*pi*variance) makes the amplitude the area of one peak: amplitude
            // 100 with width 2 gives a top of 100/5.013, about 19.95.
            m_amplitude /= Math.Sqrt(2 * Math.PI * m_variance);
        }
        // Private for Tests
        private GaussianGenerator()
        {
        }
        private double Gauss(double x)
        {
            // One width away from the centre the value is exp(-0.5), about 0.607 of the top.
            return m_amplitude * Math.Exp(-0.5 * x * x / m_variance);
        }
        // Gaussian peak repeated every m_period, centered at m_offset+n*m_period
        public override double Response(double time)
        {
            // The phase is the distance to the nearest pulse time, within half a period: period
            // 45, offset 15, time 60 gives phase 0; time 37.5 gives 22.5, since Math.Round rounds
            // 0.5 to the even 0.
            double phase = time - (m_offset + m_period * Math.Round((time - m_offset) / m_period));
            return Gauss(phase);
        }
    }

    // This generator parses out a file, evaluating the file value for each phase of the test.
    // The first two lines of the selected file are the Request time and the Notified time.
    // Each following line holds values separated by spaces; the response is read from the third value on.
    // A blank line or the end of the file ends the data, the response is then 0.
    public sealed class FileGenerator : PeakGenerator
    {
        private string m_dataFile; // the data file to read
        private String m_dataNotification;//Notified time of the inject.
        private String m_dataRequest;//Request time of the inject.
        private String[] m_buffer; // the line
        private Int32 m_bufferLoc; // the index of the last point read
        private StreamReader m_dataStream; // the data stream

        /// <summary>
        /// There is no base call, so period is not checked and amplitude, period and offset are not
        /// stored. A missing file leaves the buffer null, and every response is then 0.
        /// </summary>
        public FileGenerator(double amplitude, double period, double offset, string dataFile)
        {
            m_dataFile = dataFile;
            if (!File.Exists(dataFile))
            {
                return; // w/o open file
            }
            // set to open the file
            m_dataStream = File.OpenText(dataFile);

            //Read the first two lines to get inject time.
            m_dataRequest = m_dataStream.ReadLine();
            // These header lines are kept as read; either is null when the file has fewer lines.
            m_dataNotification = m_dataStream.ReadLine();
            LoadBuffer();
        }
        // Private for Tests
        private FileGenerator()
        {
        }
        // Helper for reading and buffering the file contents
        private void LoadBuffer()
        {
            // Set to 1 so the pre-increment in Response lands on index 2 for the first data line.
            m_bufferLoc = 1; // reset to start

            m_buffer = null; // w/o buffer

            // check for end of file
            if (m_dataStream.EndOfStream)
            {
                return; // w/o buffer
            }
            // read the line
            string line = m_dataStream.ReadLine();
            // A blank line leaves the buffer null, so no later line is read and all further
            // responses are 0.
            if (line.Length == 0)
            {
                return; // w/o buffer
            }
            // split the buffer
            m_buffer = line.Split(' ');
        }
        /// <summary>
        /// The time is ignored: each call consumes the next value in the file, so the replay rate
        /// is one value per call, e.g. one per point in SignalData.
        /// </summary>
        public override double Response(double time)
        {
            // return 0 if no buffer
            if (m_buffer == null)
            {
                return 0.0;
            }
            // load up the return value
            double resp;
            // The first 2 values of a line are skipped, so the first value to read is index 2.
            if (++m_bufferLoc >= m_buffer.Length)
            {
                // next line
                LoadBuffer();
                // the record begins with index 2
                m_bufferLoc = 2;
                // A line with fewer than three fields yields one 0; the next call moves on to the
                // following line.
                if (m_buffer == null || m_bufferLoc >= m_buffer.Length)
                {
                    return 0.0;
                }
            }
            // A field that does not parse, including the empty field between two adjacent spaces,
            // gives 0; parsing follows the current culture.
            Double.TryParse(m_buffer[m_bufferLoc], out resp);
            return resp;
        }
    }

    // A beta generator generates a signal from the beta function starting 
    // at offset+n*Period.  
    // The shape of the beta function is defined by shift and weight.
    //
    // 0 < shift < 1
    // weight > 1
    public sealed class BetaGenerator : PeakGenerator
    {
        private double a;
        private double b;
        public BetaGenerator(double amplitude, double period, double offset, double shift, double weight)
            : base(amplitude, period, offset)
        {
            // The shift is the position of the peak within the unit interval, so it has to lie
            // strictly inside it.
            if (shift <= 0.0 || shift >= 1.0)
            {
                throw new ArgumentOutOfRangeException("shift", shift, "BetaGenerator shift must be in (0..1)");
            }
            // A weight above 1 keeps the exponent a-1 positive, so the curve starts at 0 at the
            // pulse time.
            if (weight <= 1.0)
            {
                throw new ArgumentOutOfRangeException("weight", weight, "BetaGenerator weight must be > 1");
            }

            a = weight;
            // b is chosen so that a beta(a,b) density has its mode at shift, (a-1)/(a+b-2) =
            // shift: weight 2 with shift 0.2 gives b = 5.
            b = ((a - 1) - shift * (a - 2)) / shift;

            // Scales by the estimate of B(a,b) = Gamma(a)Gamma(b)/Gamma(a+b).
            m_amplitude *= Gamma(a) * Gamma(b) / Gamma(a + b);
        }
        // Private for Tests
        private BetaGenerator()
        {
        }
        // Stirling approximation of the gamma function
        private double Gamma(double x)
        {
            // Approximates Gamma(x) as sqrt(2pi)*x^(x-0.5)*e^-x; at x = 2 this gives about 0.959
            // against the exact 1.
            return Math.Sqrt(2 * Math.PI) * Math.Pow(x, (x - 0.5)) / Math.Exp(x) * (1 + (0.0 + 0.0 / x) / x);
        }
        private double Beta(double x)
        {
            // The phase spans half a period either side of the pulse, so only the part after the
            // pulse and before one time unit contributes.
            if (x <= 0.0 || x >= 1.0)
            {
                return 0; // no response outside of peak
            }
            return m_amplitude * Math.Pow(x, a - 1) * Math.Pow(1 - x, b - 1);
        }
        public override double Response(double time)
        {
            double phase = time - (m_offset + m_period * Math.Round((time - m_offset) / m_period));
            return Beta(phase);
        }
    }


    // A TestSignal is a set of impulses.  
    // Each impulse is presented as a function of time.  
    public class TestSignal
    {
        // collection of Impulses
        private Collection<PeakGenerator> m_peaks;
        // current time of simulated signal
        private double m_time;
        /// <summary>
        /// Instances are built only through TestPlot, FilePlot and the operators below.
        /// </summary>
        private TestSignal()
        {
            m_peaks = new Collection<PeakGenerator>();
            m_time = 0.0;
        }
        private TestSignal(PeakGenerator[] pgs)
            : this()
        {
            foreach (PeakGenerator pg in pgs)
            {
                m_peaks.Add(pg);
            }
        }
        public double Time 
        {
            get
            {
                return m_time;
            }
            set 
            {
                m_time = value;
            } 
        }
        public static TestSignal TestPlot()
        {
            // triplet of samples, 15 s apart
            return new TestSignal(new PeakGenerator[] { 
                new GaussianGenerator(100, 45, 15, 2), 
                new GaussianGenerator(10, 45, 30, 2), 
                new GaussianGenerator(1, 45, 45, 2) 
            });
        }
        public static TestSignal FilePlot(string dataFile)
        {
            return new TestSignal(new PeakGenerator[] {
                new FileGenerator(0, 0, 0, dataFile)
            });
        }
        /// <summary>
        /// This adds to the same instance and returns it, so ts += pg changes ts itself and any
        /// other reference to it.
        /// </summary>
        public static TestSignal operator +(TestSignal ts, PeakGenerator pg)
        {
            ts.m_peaks.Add(pg);
            return ts;
        }

        /// <summary>
        /// Removes the last added generator; it does nothing on an empty signal.
        /// </summary>
        public static TestSignal operator --(TestSignal ts)
        {
            if (ts.m_peaks.Count > 0)
            {
                ts.m_peaks.RemoveAt(ts.m_peaks.Count - 1);
            }
            return ts;
        }

        // produce a set of numberPoints data, at deltaTime between each data, shifted for the current time,
        // When finished with the call, the time should have advanced by numberPoints times deltaTime.
        public double[] SignalData(int numberPoints, double deltaTime)
        {
            // Zero points give an empty array and leave the time unchanged; a negative count
            // throws when the array is allocated.
            double[] response = new double[numberPoints];
            for (int index = 0; index < numberPoints; ++index)
            {
                // The time is computed from the index rather than summed step by step, so rounding
                // does not build up over many points.
                double time = m_time + index * deltaTime;
                foreach (PeakGenerator pg in m_peaks)
                {
                    response[index] += pg.Response(time);
                }
            }
            // For 121 points at 1 starting from 0, the samples are at 0..120 and the time becomes
            // 121.
            m_time += numberPoints * deltaTime;
            return response;
        }
        public static void TestIt()
        {
            TestSignal ts = TestPlot();
            // The two generators added here are removed again by the two decrements, so the plot
            // is TestPlot alone.
            ts += new PeakGenerator(0, 1, 0);
            ts += new BetaGenerator(100, 3.0/4.0, 3.0/8.0, 0.2, 2);
            --ts;
            --ts;
            
            Console.WriteLine("Current time of signal = {0}", ts.Time.ToString());
            // Display
            double[]  axisData = ts.SignalData(121, 1);
            for (short index = 0; index < axisData.Length; ++index)
            {
                Console.WriteLine("{0},{1}", index.ToString(), axisData[index]);
            }

            Console.WriteLine("Current time of signal = {0}", ts.Time.ToString());
            // Moving the time only shifts where the next samples fall; periodic peaks repeat, so
            // time 300 lands on a different phase.
            ts.Time = 300.0;
            Console.WriteLine("Current time of signal = {0}", ts.Time.ToString());

            // Display
            axisData = ts.SignalData(121, 1);
            for (short index = 0; index < axisData.Length; ++index)
            {
                Console.WriteLine("{0},{1}", index.ToString(), axisData[index]);
            }

            Console.WriteLine("Current time of signal = {0}", ts.Time.ToString());
            Console.ReadLine();
            
            Collection<PeakGenerator> ag = new Collection<PeakGenerator>();
            ag.Add(new PeakGenerator(0, 1, 0));
            ag.Add(new BetaGenerator(100, 3.0 / 4.0, 3.0 / 8.0, 0.2, 2));
            ag.Add(new GaussianGenerator(100, 45, 15, 2));
            ag.Add(new GaussianGenerator(10, 45, 30, 2));
            ag.Add(new GaussianGenerator(1, 45, 45, 2));
            for (double time = 0; time <= 120; ++time)
            {
                Console.WriteLine("{0},{1}", time.ToString(), Evaluate(ag, time).ToString());
            }
            Console.ReadLine();

            ts = FilePlot("D:\\CCSnaps\\Ohana\\LFS_Drivers\\parts\\78SeriesGC\\Shared\\Utility\\111251-12341.log");
            // Display
            axisData = ts.SignalData(121, 1);
            for (short index = 0; index < axisData.Length; ++index)
            {
                Console.WriteLine("{0},{1}", index.ToString(), axisData[index]);
            }
            Console.ReadLine();

        }
        /// <summary>
        /// Evaluates at a fixed time without advancing any signal time.
        /// </summary>
        private static double Evaluate(Collection<PeakGenerator> peaks, double t)
        {
            double total = 0;
            foreach (PeakGenerator pg in peaks)
            {
                total += pg.Response(t);
            }
            return total;
        }
    }
}
