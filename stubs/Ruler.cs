namespace BizDraw.Ruler
{
    using System.Windows.Forms;

    public class RulerControl : Control
    {
    }
}
