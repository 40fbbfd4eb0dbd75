// Stands in for Java.Util.Regex.Matcher; Matches() is a whole-input match as in Java.
namespace Java.Util.Regex
{
    public sealed class Matcher : Java.Lang.Object
    {
        private readonly System.Text.RegularExpressions.Regex m_regex;
        private readonly string m_input;

        internal Matcher(System.Text.RegularExpressions.Regex regex, string input)
        {
            m_regex = regex;
            m_input = input;
        }

        public bool Matches()
        {
            return m_input != null && m_regex.IsMatch(m_input);
        }
    }
}
