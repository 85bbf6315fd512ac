namespace ZalviLin.Controls
{
    // Word art element; the canvas fills the outline of its text (Wordtext) in tfont.
    public class wordart : UserControl2
    {
        public wordart(string s)
        {
            _wordtext = s;
            this.Name = "wordart";
        }
    }
}
