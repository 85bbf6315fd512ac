namespace ZalviLin.Controls
{
    // Arc element; the canvas strokes the arc from arcstartangle over arcsweepangle.
    public class Arc : UserControl2
    {
        public Arc()
        {
            arcstartangle = 180;
            arcsweepangle = 180;
            this.Name = "Arc";
        }
    }
}
