namespace ZalviLin.Controls
{
    // Line element; the canvas draws it between linepoint1 and linepoint2 by linedirection.
    public class line : UserControl2
    {
        public static line linecon = new line();

        public line()
        {
            linecon = this;
            linedirection = "Horizontal";
            this.Name = "line";
            this.Size = new System.Drawing.Size(150, 30);
        }
    }
}
