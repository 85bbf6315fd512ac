namespace ZalviLin.Controls
{
    // Ellipse element; the canvas paints it as an ellipse filling its bounds.
    public class UserControl1 : UserControl2
    {
        public UserControl1()
        {
            this.Name = "UserControl1";
        }
    }
}
