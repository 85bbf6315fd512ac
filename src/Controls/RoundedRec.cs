namespace ZalviLin.Controls
{
    // Rounded rectangle element; the canvas paints it with RoundedRectangle.Create.
    public class RoundedRec : UserControl2
    {
        public RoundedRec()
        {
            this.Name = "RoundedRec";
        }
    }
}
