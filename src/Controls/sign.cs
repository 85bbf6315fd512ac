namespace ZalviLin.Controls
{
    // Signature element; the canvas draws its image (img) stretched to its bounds.
    public class sign : UserControl2
    {
        public sign()
        {
            this.Name = "sign";
        }
    }
}
