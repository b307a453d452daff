/*
 * Holds one data series as separate X and Y arrays together with drawing settings, with Category
 * and Description attributes that a property grid can use to group and label each member. Nothing
 * is computed when the arrays are set. Each min/max property rescans its whole array on every read
 * and writes the result into its backing field. Counts and scans read the arrays directly, so
 * XData or YData must be assigned before they are read. No check ties the lengths of the two
 * arrays together.
 */
using System.ComponentModel;
using System.Drawing;



namespace AFEval.Common
{
    public class Waveform
    {
        /// <summary>
        /// A new enum value is its zero member, so the default draw mode is Digital.
        /// </summary>
        private DrawModeType drawMode = new DrawModeType();
        private Color colorDraw = Color.DarkBlue;
        private float drawWeight = 1;
        /// <summary>
        /// The min/max fields below are only written and returned by their own getters, so each
        /// holds whatever the most recent read of that property computed.
        /// </summary>
        private double[] xData;
        private int xMinIndex;
        private int xMaxIndex;
        private double xMinValue;
        private double xMaxValue;
        private double[] yData;
        private int yMinIndex;
        private int yMaxIndex;
        private double yMinValue;
        private double yMaxValue;

        [Description("Draw mode for the data points")]
        [Category("Appearance")]
        public DrawModeType DrawMode
        {
            get { return drawMode; }
            set { drawMode = value; }
        }
        [Category("Appearance")]
        [Description("The color of the data line")]
        public Color ColorDraw
        {
            get { return colorDraw; }
            set { colorDraw = value; }
        }
        [Description("The weight data line")]
        [Category("Appearance")]
        public float DrawWeight
        {
            get { return drawWeight; }
            set { drawWeight = value; }

        }
        [Category("X Data")]
        [Description("The data to be displayed for x.")]
        public double[] XData
        {
            get { return xData; }
            set { xData = value; }
        }
        [Description("Number of X data elements in the Waveform")]
        [Category("X Data")]
        public int XCount
        {
            // Reading this before XData is assigned throws NullReferenceException.
            get { return xData.Length; }
        }
        [Description("Gets the index of the minimum X Data Location")]
        [Category("X Data")]
        public int XMinIndex
        {
            get
            {
                // Element 0 is read unconditionally, so an empty array throws
                // IndexOutOfRangeException here. The strict comparison keeps the first position on
                // ties: for {3, 1, 1} the result is 1, not 2.
                double minValue = xData[0];
                xMinIndex = 0;

                // Starting at 0 only compares element 0 with itself, which never passes the strict
                // test.
                for (int i = 0; i < xData.Length; i++)
                {
                    if (xData[i] < minValue)
                    {
                        minValue = xData[i];
                        xMinIndex = i;
                    }
                }
                return xMinIndex;
            }
            
        }

        [Description("Gets the index of the maximum X Data Location")]
        [Category("X Data")]
        public int XMaxIndex
        {
            get
            {
                // As with the minimum, ties keep the earliest index: for {5, 2, 5} the result is
                // 0.
                double maxValue = xData[0];
                xMaxIndex = 0;

                for (int i = 0; i < xData.Length; i++)
                {
                    if (xData[i] > maxValue)
                    {
                        maxValue = xData[i];
                        xMaxIndex = i;
                    }
                }
                return xMaxIndex;
            }

        }
        [Description("Gets the minimum X Data Value")]
        [Category("X Data")]
        public double XMinValue
        {
            get
            {  
                // Unlike the index getters, an empty array does not throw here. The loop is
                // skipped and the getter returns the field's previous value: 0 on first use,
                // otherwise the last minimum computed.
                if (xData.Length > 0)
                {
                    xMinValue = xData[0];
                }
                for (int i = 0; i < xData.Length; i++)
                {
                    // Comparisons with NaN are false, so NaN elements are skipped. If element 0 is
                    // NaN, though, it seeds the search and NaN is returned.
                    if (xData[i] < xMinValue)
                    {
                        xMinValue = xData[i];
                    }
                }
                return xMinValue;
            }

        }
        [Description("Gets the max X Data Value")]
        [Category("X Data")]
        public double XMaxValue
        {
            get
            {
                // On an empty array this returns the previous XMaxValue result, or 0 if none has
                // been computed.
                if (xData.Length > 0)
                {
                    xMaxValue = xData[0];
                }
                for (int i = 0; i < xData.Length; i++)
                {
                    if (xData[i] > xMaxValue)
                    {
                        xMaxValue = xData[i];
                    }
                }
                return xMaxValue;
            }

        }
        [Category("Y Data")]
        [Description("The data to be displayed for y.")]
        public double[] YData
        {
            get { return yData; }
            set { yData = value; }
        }
        [Description("Number of Y data elements in the Waveform")]
        [Category("Y Data")]
        public int YCount
        {
            // Throws NullReferenceException until YData is assigned.
            get { return yData.Length; }
        }
        [Description("Gets the index of the minimum Y Data Location")]
        [Category("Y Data")]
        public int YMinIndex
        {
            get
            {
                // Same scan as XMinIndex: an empty YData throws, and ties keep the first index.
                double minValue = yData[0];
                yMinIndex = 0;

                for (int i = 0; i < yData.Length; i++)
                {
                    if (yData[i] < minValue)
                    {
                        minValue = yData[i];
                        yMinIndex = i;
                    }
                }
                return yMinIndex;
            }

        }
        [Category("Y Data")]
        [Description("Gets the index of the max Y Data Location")]
        public int YMaxIndex
        {
            get
            {
                double maxValue = yData[0];
                yMaxIndex = 0;

                // For {5, 2, 5} the strict greater-than keeps index 0.
                for (int i = 0; i < yData.Length; i++)
                {
                    if (yData[i] > maxValue)
                    {
                        maxValue = yData[i];
                        yMaxIndex = i;
                    }
                }
                return yMaxIndex;
            }

        }
        [Description("Gets the minimum Y Data Value")]
        [Category("Y Data")]
        public double YMinValue
        {
            get
            {
                // An empty YData leaves the previous result in place instead of throwing.
                if (yData.Length > 0)
                {
                    yMinValue = yData[0];
                }
                for (int i = 0; i < yData.Length; i++)
                {
                    if (yData[i] < yMinValue)
                    {
                        yMinValue = yData[i];
                    }
                }
                return yMinValue;
            }

        }
        [Description("Gets the max Y Data Value")]
        [Category("Y Data")]
        public double YMaxValue
        {
            get
            {
                if (yData.Length > 0)
                {
                    // Seeding with element 0 means a NaN there is returned as the maximum.
                    yMaxValue = yData[0];
                }
                for (int i = 0; i < yData.Length; i++)
                {
                    if (yData[i] > yMaxValue)
                    {
                        yMaxValue = yData[i];
                    }
                }
                return yMaxValue;
            }

        }
        /// <summary>
        /// With no explicit values, Digital is 0 and Analog is 1.
        /// </summary>
        public enum DrawModeType
        {
            Digital,
            Analog,
        };
    }
}
