namespace ZalviLin.Controls
{
    // Pie element; the canvas paints it as an ellipse with one quarter left out.
    public class Pieshape : UserControl2
    {
        public Pieshape()
        {
            this.Name = "Pieshape";
        }
    }
}
