/*
 * Converts two dimensions into pixel sizes, passes the file name "invite2" to serialize and
 * deserialize helpers, draws freehand strokes onto a picture box's image and shows the library
 * image form inside this window. The stroke's last point is kept between mouse events so each move
 * extends the line.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;
using System.Web;


namespace ZalviLin
{
    public partial class MainForm : Form
    {

        

        double width;
        double height;
        int width1;
        int height2;
        public void size1(decimal d1, decimal d2)
        {

            try
            {

                // Note the swap: d2 becomes the width and d1 the height. For example, d2 = 100
                // gives 377.0, and Convert.ToInt32 rounds that to 377.
                width = Convert.ToDouble(d2) * 3.77;
                height = Convert.ToDouble(d1) * 3.77;

                width1 = Convert.ToInt32(width);
                height2 = Convert.ToInt32(height);
            }
            catch (Exception error3)
            {

                // An out-of-range value makes Convert.ToInt32 throw, and that error's message is
                // shown here.
                MessageBox.Show(this, error3.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }

        }
        
       bool wascut;
       public bool cutstatus{
           get{return wascut; }
           set{wascut = value;}
       }
      

       private void button2_Click(object sender, EventArgs e)
       {
           SerializeData("invite2");

       }

       private void button3_Click(object sender, EventArgs e)
       {
           CheckFile();

       }

       // Where the stroke being drawn on the signature pad has got to.
       Point signpoint;

       private void pictureBox23_MouseDown(object sender, MouseEventArgs e)
       {
           // Starting the stroke here keeps the first move from joining to the previous stroke's
           // end.
           signpoint = e.Location;
       }

       private void pictureBox23_MouseMove(object sender, MouseEventArgs e)
       {
           if (e.Button != MouseButtons.Left)
               return;
           // Draws into the BackgroundImage bitmap, so pictureBox23 must already have one.
           using (Graphics g = Graphics.FromImage(pictureBox23.BackgroundImage))
           using (Pen pen = new Pen(Color.Black, 2))
               g.DrawLine(pen, signpoint, e.Location);
           signpoint = e.Location;
           // The bitmap changed without the control knowing, so a repaint must be asked for.
           pictureBox23.Invalidate();
       }

       private void CheckFile()
       {


           DirectoryInfo dir = new DirectoryInfo(Environment.CurrentDirectory);

           // The file is looked for in the process's current working directory, not beside the
           // executable.
           if (File.Exists(dir + "\\invite2"))
           {
               DeserializeData("invite2");


           }

           else
           {


               MessageBox.Show(this, "De-serialize error.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

           }


       }
       //created event for showing the images

       private void Libraryimage_Click(object sender, EventArgs e)
       {
           try
           {
               status = true;

               libraryimages.libimgfrm.MdiParent = this;
               // The flag is handed to the library form before Show.
               sendflag d1 = new sendflag(libraryimages.libimgfrm.retflag);
               d1(status);
               
               libraryimages.libimgfrm.Show();
           }
           catch (Exception error3)
           {

               MessageBox.Show(this, error3.Message + ".", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

           }

       }
       bool status;
    }
}
