namespace ZalviLin.Controls
{
    // Triangle element; the canvas paints it with its apex at the top centre.
    public class UserControl_traingle : UserControl2
    {
        public UserControl_traingle()
        {
            this.Name = "UserControl_traingle";
        }
    }
}
