/*
 * Declares the native exports of GMResource.dll that the program calls for curve work. The Fit
 * functions take a count, a point count and an input array, and fill a parameter array. The
 * Construct functions build a curve array from a parameter array. ForwardCTransform and
 * InverseCTransform move data between a point array and a coefficient array. Each array is passed
 * as a pointer to doubles, and the native side learns sizes only from the integer arguments, so
 * callers must size arrays for what the native code reads and writes. Calling conventions differ
 * per function, so each attribute must match the export it names.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace CALDERA
{
    class GM
    {
        /// <summary>
        /// Eighteen members numbered 0 to 17 in order, from GeneralData = 0 to Ellipse_Enclosure =
        /// 17; inserting or reordering members changes the numbers of every later one.
        /// </summary>
        public enum FitType { GeneralData, Exponential, Harmonic, Trended_Exp, Harmonic_Decay, Gaussian, Two_Gaussians, Lorenzian, Sinc, Kinetics, Log, Logistic, Harmonic_Gaussian, Integral, Differential, Fourier, Export, Ellipse_Enclosure };
        /// <summary>
        /// VersionOK compares this with Version(), so a DLL reporting any other number fails the
        /// check.
        /// </summary>
        public const int ExpectVersion = 4;

        /// <summary>
        /// These three exports take no arguments and use the platform default calling convention,
        /// unlike the Cdecl declarations below.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int PolyMax();

        [DllImport("GMResource.dll")]
        public static extern int OrderMax();


        [DllImport("GMResource.dll")]
        public static extern int Version();


        /// <summary>
        /// Declared Cdecl and returns nothing, so results come back only through the arrays;
        /// nPoints and nPolynomials give the native code its element counts.
        /// </summary>
        [DllImport("GMResource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ForwardCTransform(
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] coef,
            int nPoints,
            int nPolynomials);

        /// <summary>
        /// Argument order is the count, then the number of points, then input and output arrays;
        /// the integer result comes straight from the native call.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitExponentials(
            int Exponentials,
            int nPoints,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// Same shape as FitExponentials, using the platform default calling convention.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitHarmonics(
            int Harmonics,
            int nPoints,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// Unlike the other Fit functions, this takes no count and fills four output arrays:
        /// Fit_result, A0, A1 and A2. It is declared Cdecl.
        /// </summary>
        [DllImport("GMResource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FitQuadratic(
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fit_result,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] A0,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] A1,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] A2
        );

        /// <summary>
        /// Takes the trend count first and points second, like the other Fit functions, but with
        /// default calling convention.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitTrend(
            int Trend,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters);

        /// <summary>
        /// Declared Cdecl, while FitTwoGaussians below uses the default convention; both take the
        /// same argument list.
        /// </summary>
        [DllImport("GMResource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int FitOneGaussian(
            int Gaussians,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// Shares FitOneGaussian's signature but not its calling convention, so the two are not
        /// interchangeable declarations.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitTwoGaussians(
            int Gaussians,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// Same count, points, input, output shape as the other default-convention Fit functions.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitLorenzian(
            int Lorenzians,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        [DllImport("GMResource.dll")]
        public static extern int FitSinc(
            int Sincs,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// Same shape again, with the kinetics count first.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitKinetics(
            int Kinetics,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        [DllImport("GMResource.dll")]
        public static extern int FitLog(
            int Logs,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Input_data,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );

        /// <summary>
        /// The array in the input position is named Fitted_result here, but it sits where the other
        /// Fit functions take Input_data.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern int FitLogistic(
            int Logistics,
            int Points,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_result,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] Fitted_parameters
        );


        /// <summary>
        /// Declared Cdecl like ForwardCTransform; nt and nch are the only size information the
        /// native code receives for des and coef.
        /// </summary>
        [DllImport("GMResource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void InverseCTransform(
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] des,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] coef,
            int nt, int nch);



        /// <summary>
        /// Construct functions take the count and number of points, then the output array, then the
        /// parameter array, the reverse array order of the Fit functions.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern void ConstructGeneralData(int Poynomials, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, 
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructionParameters);

        [DllImport("GMResource.dll")]
        public static extern void ConstructExponential(int Exponentials, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, 
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructionParameters);


        [DllImport("GMResource.dll")]
        public static extern void ConstructHarmonic(int Harmonics, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, 
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructionParameters);


        /// <summary>
        /// The only Construct declaration marked Cdecl; the others use the default convention.
        /// </summary>
        [DllImport("GMResource.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void ConstructGaussian(int Gaussians, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, 
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructionParameters);

        /// <summary>
        /// The count argument is named Gaussians although the export builds the harmonic-gaussian
        /// curve.
        /// </summary>
        [DllImport("GMResource.dll")]
        public static extern void ConstructHarmonicGaussian(int Gaussians, int Points,
        [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructedFunction,
            [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
            double[] ConstructionParameters);

        [DllImport("GMResource.dll")]
        public static extern void ConstructLorenzian(int Lorenzians, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);

        [DllImport("GMResource.dll")]
        public static extern void ConstructTrend(int Trend, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);


        [DllImport("GMResource.dll")]
        public static extern void ConstructSinc(int Sincs, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);

        [DllImport("GMResource.dll")]
        public static extern void ConstructKinetic(int Kinetics, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);


        [DllImport("GMResource.dll")]
        public static extern void ConstructLog(int Logs, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);

        [DllImport("GMResource.dll")]
        public static extern void ConstructLogistic(int Logistics, int Points, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructedFunction, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.R8, SizeConst = 1024)]
        double[] ConstructionParameters);




        // is the GMResource the right version
        public static bool VersionOK()
        {
            // Calls into the DLL, so a missing or unloadable GMResource.dll throws here instead of
            // returning false.
            return (Version() == ExpectVersion);
        }
    }
}
