namespace ZalviLin.Controls
{
    // Star element; the canvas paints it as a five-pointed star in its bounds.
    public class UserControl_star : UserControl2
    {
        public UserControl_star()
        {
            this.Name = "UserControl_star";
        }
    }
}
