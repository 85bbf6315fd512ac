namespace ZalviLin.Controls
{
    // Custom polygon element; the canvas paints it as a four-pointed star outline.
    public class CustomPolygon : UserControl2
    {
        public CustomPolygon()
        {
            this.Name = "CustomPolygon";
        }
    }
}
