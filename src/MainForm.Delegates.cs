/*
 * Declares delegate types nested in MainForm that fix the parameter lists its callbacks must
 * match; nothing here creates or invokes them.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ZalviLin
{
	public partial class MainForm : Form
	{
		private delegate void delPassData1(Image i, string s, string l);

		/// <summary>
		/// The only public one, so code outside MainForm can name it.
		/// </summary>
		public delegate void lcolor(Color c, Color c1, string s, int i, Image img, string s2, Color c3, int i4, DashStyle d);

		private delegate void sendchildrecord(Template1 t, bool b, string f);

		private delegate void sendflag(bool b);

		/// <summary>
		/// Same signature as sendflag, but a distinct type: an instance of one cannot be assigned
		/// to the other.
		/// </summary>
		private delegate void sendflag2(bool b);

		private delegate void sendflagwithid(bool b, MainForm m);

		private delegate void sendformid(Form f, bool b);

		private delegate void sendshape(string s);

		private delegate void sentwingfont1(string s, bool b, string s1, Font f, string s4);
	}
}
