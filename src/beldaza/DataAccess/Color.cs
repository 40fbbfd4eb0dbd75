namespace beldaza.DataAccess
{
	public class Color
    {
        public int I { get; set; }
        public string N { get; set; }

        public Color()
        {
        }

        public Color(int Id, string Name)
        {
            I = Id;
            N = Name;
        }

    }
}
