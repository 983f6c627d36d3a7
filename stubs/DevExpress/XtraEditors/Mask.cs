// Stand-in for DevExpress.XtraEditors.Mask (DevExpress WinForms): the mask settings of text editors.
namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }
    public enum AutoCompleteType { Default, None, Strong, Optimistic }

    public class MaskProperties
    {
        public MaskType MaskType { get; set; }
        public string EditMask { get; set; } = "";
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool IgnoreMaskBlank { get; set; } = true;
        public bool SaveLiteral { get; set; } = true;
        public bool ShowPlaceHolders { get; set; } = true;
        public char PlaceHolder { get; set; } = '_';
        public bool BeepOnError { get; set; }
        public AutoCompleteType AutoComplete { get; set; }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    using System.Text;

    /// <summary>A Simple mask ("(999)000-0000", "###-##-####"): typed characters are put in the
    /// mask's places and its literals added, as the editor shows and stores them.</summary>
    internal static class SimpleMask
    {
        static bool IsPlace(char m) => "09#LlAaC&?".IndexOf(m) >= 0;
        static bool Required(char m) => m == '0' || m == 'L' || m == 'A' || m == '&';

        static bool Fits(char m, char c)
        {
            switch (m)
            {
                case '0': case '9': return char.IsDigit(c);
                case '#': return char.IsDigit(c) || c == '+' || c == '-';
                case 'L': case '?': return char.IsLetter(c);
                case 'A': case 'a': return char.IsLetterOrDigit(c);
                default: return !char.IsWhiteSpace(c);
            }
        }

        /// <summary>The input laid into the mask; the input itself when it does not fill the mask's required places.</summary>
        public static string Format(string mask, string input)
        {
            if (string.IsNullOrEmpty(mask) || string.IsNullOrEmpty(input)) return input;
            var result = new StringBuilder();
            var pendingLiterals = new StringBuilder();
            int i = 0;
            for (int k = 0; k < mask.Length; k++)
            {
                char m = mask[k];
                // Case shifts are skipped in this stub, so letters keep the case they were typed
                // in, unlike DevExpress, where '>' and '<' turn the letters after them to upper or
                // lower case.
                if (m == '<' || m == '>' || m == '|') continue;
                if (m == '\\' && k + 1 < mask.Length) { pendingLiterals.Append(mask[++k]); continue; }
                if (!IsPlace(m)) { pendingLiterals.Append(m); continue; }
                while (i < input.Length && !Fits(m, input[i])) i++;
                if (i >= input.Length)
                {
                    if (Required(m)) return input;
                    continue;
                }
                result.Append(pendingLiterals).Append(input[i++]);
                pendingLiterals.Clear();
            }
            if (i < input.Length) return input;
            return result.Append(pendingLiterals).ToString();
        }
    }
}
