/*
 * Turns three text settings (a font family name, a size written as a number, and a style phrase)
 * into a new System.Drawing Font. The style phrase is matched exactly against a fixed list of
 * single names and comma-separated combinations, and each match is turned into FontStyle flags
 * joined with bitwise OR. A phrase that matches nothing pops up a message box showing that phrase,
 * and the method then returns null.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BraviTix.Tools
{
    /// <summary>
    /// Holds no state, so any instance gives the same result for the same three strings.
    /// </summary>
    class FontHelper
    {

        /// <summary>
        /// Each successful call builds a new Font, which is IDisposable and is not disposed here,
        /// so the caller owns it; callers must also be ready for a null result when the style
        /// phrase is unknown.
        /// </summary>
        public Font GetFont(string sFontFamily, string sFontSize, string sFontStyle)
        {

            // Stays null unless a case below assigns it, which makes null the result for an
            // unmatched style.
            Font fontSetting = null;
            // Parsing uses the current culture and runs before the style is checked, so bad size
            // text throws here even when the style is valid; for example "12.5" becomes 12.5f
            // where the decimal separator is a dot.
            float fSize = float.Parse(sFontSize);
            // Matching is exact and case-sensitive, including the ", " separator; "bold" or
            // "Bold,Italic" fall to default, and a null phrase matches no case.
            switch (sFontStyle)
            {
                case "Bold":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold);
                        break;
                    }
                case "Italic":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic);
                        break;
                    }
                case "Regular":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Regular);
                        break;
                    }
                case "Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Strikeout);
                        break;
                    }
                case "Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Underline);
                        break;
                    }
                // The combined phrases follow the "A, B" form that FontStyle.ToString gives for
                // flag sets, for example Bold|Italic, which is 1|2 = 3, prints as "Bold, Italic".
                case "Bold, Italic":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Italic);
                        break;
                    }
                case "Bold, Italic, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Italic | FontStyle.Strikeout);
                        break;
                    }
                // This phrase and the one below list the same four styles in a different order,
                // and both give Bold|Italic|Underline|Strikeout = 15.
                case "Bold, Italic, Strikeout, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Bold, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Strikeout);
                        break;
                    }
                case "Bold, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Underline);
                        break;
                    }
                case "Bold, Italic, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline);
                        break;
                    }
                case "Bold, Italic, Underline, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Italic, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Strikeout);
                        break;
                    }
                case "Italic, Strikeout, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Italic, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Underline);
                        break;
                    }
                // FontStyle.Regular is zero, so naming it beside other styles adds nothing;
                // "Regular, Italic" gives the same Font style as "Italic" alone.
                case "Regular, Italic":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic);
                        break;
                    }
                case "Regular, Italic, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Strikeout);
                        break;
                    }
                case "Regular, Italic, Strikeout, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                // With Regular dropped, this yields Strikeout alone (8), just as "Strikeout" does
                // above.
                case "Regular, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Strikeout);
                        break;
                    }
                case "Regular, Strikeout, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Regular, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Underline);
                        break;
                    }
                case "Regular, Italic, Underline":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Underline);
                        break;
                    }
                case "Underline, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Italic, Underline, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }
                case "Bold, Underline, Strikeout":
                    {
                        fontSetting = new Font(sFontFamily, fSize, FontStyle.Bold | FontStyle.Underline | FontStyle.Strikeout);
                        break;
                    }

                // Any style phrase not listed above ends up here, and the only action is to show
                // the phrase to the user; no Font is created.
                default:
                    {
                        MessageBox.Show(sFontStyle);
                        break;
                    }
            }
            // Returns the built Font, or null when the default branch ran.
            return fontSetting;
        }
    }
}
