// Stands in for Java.Util.Regex.Pattern over .NET regular expressions.
namespace Java.Util.Regex
{
    public sealed class Pattern : Java.Lang.Object
    {
        private readonly System.Text.RegularExpressions.Regex m_regex;

        internal Pattern(string regex)
        {
            // The pattern is read as a .NET regular expression, not with Java's syntax.
            m_regex = new System.Text.RegularExpressions.Regex(@"\A(?:" + regex + @")\z");
        }

        public Matcher Matcher(string input)
        {
            return new Matcher(m_regex, input);
        }
    }
}
