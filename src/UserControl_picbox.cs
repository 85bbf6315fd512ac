namespace ZalviLin
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    // The picture element; the card face draws its image by the Name "UserControl_picbox".
    public class UserControl_picbox : ZalviLin.Controls.UserControl2
    {
        public UserControl_picbox()
        {
            picbox = this;
            this.Name = "UserControl_picbox";
        }

        public static UserControl_picbox picbox = new UserControl_picbox();
    }
}
