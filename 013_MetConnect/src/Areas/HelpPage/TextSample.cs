namespace MetConnect.Areas.HelpPage
{
    /// <summary>
    /// A sample shown as plain text on the help page, for a media type with no generated sample.
    /// </summary>
    public class TextSample
    {
        public TextSample(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
