namespace Gartatia.Util.Helper
{
    public static class StringHelper
    {
        /// <summary>
        /// True when the text is a number in the current culture, as Convert.ToDecimal reads it.
        /// </summary>
        public static bool IsNumeric(string input)
        {
            decimal value;
            return decimal.TryParse(input, out value);
        }
    }
}
