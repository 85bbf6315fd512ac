namespace ZalviLin.Controls
{
    // Rectangle element; the canvas paints it as a rectangle filling its bounds.
    public class UserControlrec : UserControl2
    {
        public UserControlrec()
        {
            this.Name = "UserControlrec";
        }
    }
}
