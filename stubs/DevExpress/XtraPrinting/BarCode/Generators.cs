// Stand-in for DevExpress XtraPrinting's bar code symbologies Code39 and Code93: each turns a text into its
// bars with ZXing.Net's writers (NuGet).
using ZXing;
using ZXing.OneD;

namespace DevExpress.XtraPrinting.BarCode
{
    public abstract class BarCodeGeneratorBase
    {
        /// <summary>The bars of the text, one entry a module (true is black), or null when the text can't be encoded.</summary>
        internal bool[] Encode(string text)
        {
            if (string.IsNullOrEmpty(text)) return null;
            try
            {
                return Writer().encode(text);
            }
            catch (System.ArgumentException)
            {
                return null;
            }
        }

        internal abstract OneDimensionalCodeWriter Writer();
    }

    public class Code39Generator : BarCodeGeneratorBase
    {
        internal override OneDimensionalCodeWriter Writer() { return new Code39Writer(); }
    }

    public class Code93Generator : BarCodeGeneratorBase
    {
        internal override OneDimensionalCodeWriter Writer() { return new Code93Writer(); }
    }
}
