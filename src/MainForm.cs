/*
 * Swaps which of four design faces (Child1.child, Child2.child2, Child3.child3, Child4.child4) is
 * shown in panel1, and brings the rest of the main window into line with it. Each switch removes
 * the other faces, adds the chosen one, and points the shared property forms at it through their
 * active fields. It then syncs the effect trackbars, preset swatches, undo and redo buttons and
 * watermark dialog from that face. Each face pairs its own undo list (temp, temp1, temp2, temp3)
 * with a form-side list (undotemp to undotemp3). The file also handles save prompts on close and
 * sends a shape name to whichever face is showing.
 */
namespace ZalviLin
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Data.SqlClient;
	using System.Data.OleDb;
	using System.Drawing.Design;
	using System.Drawing.Drawing2D;
	using System.Drawing.Text;
	using System.Drawing.Printing;
	
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shows the first face and syncs the window to it; if any step throws, the rest are
		/// skipped and the message is shown in a box.
		/// </summary>
		public void fronttool()
		{
			try
			{
				// Scrolling is off while faces are swapped and is turned back on only after all
				// syncing has run without an exception.
				panel1.AutoScroll=false;
				
				// Removing a control that is not in panel1 does nothing, so these removals work
				// whichever face was shown before.
				panel1.Controls.Remove(Child2.child2);
				panel1.Controls.Remove(Child3.child3);
				

				panel1.Controls.Remove(Child4.child4);
				
				panel1.Controls.Add(Child1.child);
				// The keys go to the face shown: the focus is not left in a face taken out of panel1.
				Child1.child.Focus();
				
				Child1.child.Refresh();
				
				// Each property form keeps a reference to the face it edits, so setting them here
				// sends their later edits to the face now shown.
				ToolsProperties.toolsfrm.active=Child1.child;
				
				WordArtPro.wordprofrm.active=Child1.child;
				
				pictureproperty.picturefrm.active=Child1.child;
				TestApp.test.active=Child1.child;
				
				// With nothing selected on the face, disablecon runs; with a selection the
				// controls are left as they were.
				if(Child1.child.selectcontrol==null)
				{
					disablecon();
				}
				// The effect bars and swatches are resynced only when the face has a dskimg;
				// otherwise they keep the previous face's values. A stored value outside a
				// trackbar's Minimum to Maximum range makes the setter throw, which the catch
				// reports.
				if(Child1.child.dskimg!=null)
				{
					changebackground.chngebackfrm.backimg=Child1.child.dskimg;
					trackBarGamma.Value=Child1.child.gamma;   
					trackBar2.Value=Child1.child.brightness;    
					trackBar3.Value=Child1.child.contrast;    
					trackBar4.Value=Child1.child.hue;    
					
				
				presetswatches(Child1.child);
				
				}
				 // The four tests cover every empty/non-empty pair of temp and undotemp, so
				 // exactly one runs: un and undo follow temp, Redo and re follow undotemp.
				 // Example: temp holds 2 entries and undotemp none, so undo is on and redo is off.
				 if(Child1.child.temp.Count!=0 && undotemp.Count!=0)
								{
								un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=true;
						re.Enabled=true;
						}
				  if(Child1.child.temp.Count==0 && undotemp.Count==0)
				    { 
				    		un.Enabled=false;
							undo.Enabled=false;
							Redo.Enabled=false;
							re.Enabled=false;
				    }
				    
				    if(Child1.child.temp.Count==0 && undotemp.Count!=0)
				    {
				    un.Enabled=false;
						undo.Enabled=false;
						Redo.Enabled=true;
						re.Enabled=true;
				    }				
						if(Child1.child.temp.Count!=0 && undotemp.Count==0)
				    {
				    un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=false;
						re.Enabled=false;
				    }
						
				watermarkfields(Child1.child);
				
				panel1.AutoScroll=true;

				Child1.child.Refresh();
			}
			catch(Exception ee)
			{
				System.Windows.Forms.MessageBox.Show(this,ee.Message+".",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
		}
		/// <summary>
		/// Builds the four preset swatches beside the effect bars from the face's image, on a
		/// face switch and whenever the shown face gets a new image.
		/// </summary>
		public void presetswatches(Child1 face)
		{
		// Each swatch gets its own colour matrix: scale, then translate, then hue rotation, then
		// Adjust with a second factor. The four swatches differ only in these numbers; the first
		// uses 1.1, -0.05, -108 and 1.55.
		QColorMatrix11 dd=new QColorMatrix11();
					dd.ScaleColors(1.1f,QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
					dd.TranslateColors(-0.05f,QColorMatrix11.MatrixOrder.MatrixOrderAppend);
					dd.RotateHue(-108);
					
				// The swatches are built from a new Bitmap of dummyimage, so the face's own image is
				// not passed to Adjust.
				Bitmap bp=new Bitmap(face.dummyimage);
				pictureBox33.BackgroundImage=dd.Adjust(bp,1.55f);
				
				
				
				QColorMatrix11 ddt=new QColorMatrix11();
					ddt.ScaleColors(1.1f,QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
					ddt.TranslateColors(0,QColorMatrix11.MatrixOrder.MatrixOrderAppend);
					ddt.RotateHue(144);
				
				// The same bp is passed to all four Adjust calls.
				pictureBox34.BackgroundImage=ddt.Adjust(bp,1.15f);
				
				
				QColorMatrix11 dd1=new QColorMatrix11();
					dd1.ScaleColors(1.25f,QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
	
					dd1.TranslateColors(-0.2f,QColorMatrix11.MatrixOrder.MatrixOrderAppend);
					dd1.RotateHue(-52);
					
				pictureBox35.BackgroundImage=dd1.Adjust(bp,2.45f);
				
				QColorMatrix11 ddt1=new QColorMatrix11();
					ddt1.ScaleColors(1.0f,QColorMatrix11.MatrixOrder.MatrixOrderPrepend);
					ddt1.TranslateColors(0,QColorMatrix11.MatrixOrder.MatrixOrderAppend);
					ddt1.RotateHue(-160);
				pictureBox36.BackgroundImage=ddt1.Adjust(bp,1.0f);
		}
		/// <summary>
		/// Fills the watermark dialog with the face's watermark settings, on a face switch and
		/// each time the dialog opens.
		/// </summary>
		public void watermarkfields(Child1 face)
		{
						// The checkbox and path follow watermarkcheck; when it is off the path box
						// is cleared, so a path from the previous face does not stay.
						if(face.watermarkcheck)
				{
					watermarkpro.water.checkBox1.Checked=true;
				watermarkpro.water.textBox4.Text=face.watermarkpath;

				}
				else
				{
					watermarkpro.water.checkBox1.Checked=false;
					 watermarkpro.water.textBox4.Clear();
				}
				// The text, colour and font fields are set whether the watermark is on or off, so
				// the watermark form always matches the face being shown.
				watermarkpro.water.comboBox1.Text=face.watermarktext;
				watermarkpro.water.textBox1.Text=face.watermarktext;
				watermarkpro.water.textBox2.BackColor=face.watermrkclr;
				if (face.watermarkfont != null)
				{
					watermarkpro.water.textBox3.Text=face.watermarkfont.FontFamily+","+face.watermarkfont.Size +","+face.watermarkfont.Style;
					watermarkpro.water.fontDialog1.Font=face.watermarkfont;
				}
				else
				{
					// With no saved font, the font text box gets a fixed default description.
					watermarkpro.water.textBox3.Text= "Ariel,"+ 12 + ",Regular";
				   watermarkpro.water.fontDialog1.Font=face.watermarkfont;
				}
		}
		 /// <summary>
		 /// toolStripButton64 to 67 act as one group: the clicked button takes the ActiveCaption
		 /// colour, the others go transparent, then the matching face is shown.
		 /// </summary>
		 void toolStripButton65_Click(object sender, EventArgs e)
		{
			toolStripButton65.BackColor=System.Drawing.SystemColors.ActiveCaption;
				toolStripButton64.BackColor=System.Drawing.Color.Transparent;
				toolStripButton66.BackColor=System.Drawing.Color.Transparent;  
				toolStripButton67.BackColor=System.Drawing.Color.Transparent;  
				
			insideleft();
			
		}
		/// <summary>
		/// Shows the second face, as fronttool does for the first but with temp1 and undotemp1.
		/// Here the property forms are pointed at the face before it is added, and the watermark is
		/// filled before the effect bars.
		/// </summary>
		public void insideleft()
		{
		
					try
				   {
					panel1.AutoScroll=false;

				ToolsProperties.toolsfrm.active=Child2.child2;
					WordArtPro.wordprofrm.active=Child2.child2;
				 pictureproperty.picturefrm.active=Child2.child2;
				 TestApp.test.active=Child2.child2;
					panel1.Controls.Remove(Child1.child);
					panel1.Controls.Remove(Child3.child3);
					panel1.Controls.Remove(Child4.child4);
					
					
					panel1.Controls.Add(Child2.child2);
					Child2.child2.Focus();
				
					// Invalidate marks the whole face for repaint, and Refresh paints it at once.
					Child2.child2.Invalidate();
				Child2.child2.Refresh();
				
				if(Child2.child2.selectcontrol==null)
				{
					disablecon();
				}
				
				 // The same four-way rule as for the first face; each face is paired only with its
				 // own form-side list.
				 if(Child2.child2.temp1.Count!=0 && undotemp1.Count!=0)
								{
								un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=true;
						re.Enabled=true;
						}
				  if(Child2.child2.temp1.Count==0 && undotemp1.Count==0)
				    { 
				    		un.Enabled=false;
							undo.Enabled=false;
							Redo.Enabled=false;
							re.Enabled=false;
				    }
				    
				    if(Child2.child2.temp1.Count==0 && undotemp1.Count!=0)
				    {
				    un.Enabled=false;
						undo.Enabled=false;
						Redo.Enabled=true;
						re.Enabled=true;
				    }				
						if(Child2.child2.temp1.Count!=0 && undotemp1.Count==0)
				    {
				    un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=false;
						re.Enabled=false;
				    }
				watermarkfields(Child2.child2);
				  if(Child2.child2.dskimg!=null)
				{
					changebackground.chngebackfrm.backimg=Child2.child2.dskimg;
					trackBarGamma.Value=Child2.child2.gamma;   
					trackBar2.Value=Child2.child2.brightness;    
					trackBar3.Value=Child2.child2.contrast;    
					trackBar4.Value=Child2.child2.hue;    
					
				
				presetswatches(Child2.child2);
				
				}
					panel1.AutoScroll=true;
				}
				catch(Exception ee)
				{
					System.Windows.Forms.MessageBox.Show(this,ee.Message+".",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
			
		}
		void toolStripButton66_Click(object sender, EventArgs e)
		{
			toolStripButton65.BackColor=System.Drawing.Color.Transparent;
				toolStripButton64.BackColor=System.Drawing.Color.Transparent;
				toolStripButton66.BackColor=System.Drawing.SystemColors.ActiveCaption; 
				toolStripButton67.BackColor=System.Drawing.Color.Transparent;
			insideright();
		}
		/// <summary>
		/// Shows the third face with temp2 and undotemp2; here the effect bars are synced before
		/// disablecon runs.
		/// </summary>
		public void insideright()
		{
			   try
				   {
				   	 
					panel1.AutoScroll=false;

				ToolsProperties.toolsfrm.active=Child3.child3;
				WordArtPro.wordprofrm.active=Child3.child3;
				 pictureproperty.picturefrm.active=Child3.child3;
				 TestApp.test.active=Child3.child3;
					panel1.Controls.Remove(Child1.child);
					panel1.Controls.Remove(Child2.child2);
					panel1.Controls.Remove(Child4.child4);

					panel1.Controls.Add(Child3.child3);
					Child3.child3.Focus();
			
					Child3.child3.Invalidate();
				Child3.child3.Refresh();
				
				if(Child3.child3.dskimg!=null)
				{
					changebackground.chngebackfrm.backimg=Child3.child3.dskimg;
					trackBarGamma.Value=Child3.child3.gamma;   
					trackBar2.Value=Child3.child3.brightness;    
					trackBar3.Value=Child3.child3.contrast;    
					trackBar4.Value=Child3.child3.hue;    
					
				presetswatches(Child3.child3);
				
				}
				
				
				if(Child3.child3.selectcontrol==null)
				{
					disablecon();
				}
					 
				if(Child3.child3.temp2.Count!=0 && undotemp2.Count!=0)
								{
								un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=true;
						re.Enabled=true;
						}
				  if(Child3.child3.temp2.Count==0 && undotemp2.Count==0)
				    { 
				    		un.Enabled=false;
							undo.Enabled=false;
							Redo.Enabled=false;
							re.Enabled=false;
				    }
				    
				    if(Child3.child3.temp2.Count==0 && undotemp2.Count!=0)
				    {
				    un.Enabled=false;
						undo.Enabled=false;
						Redo.Enabled=true;
						re.Enabled=true;
				    }				
						if(Child3.child3.temp2.Count!=0 && undotemp2.Count==0)
				    {
				    un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=false;
						re.Enabled=false;
				    }
				watermarkfields(Child3.child3);
				panel1.AutoScroll=true;
				}
				catch(Exception ee)
				{
					System.Windows.Forms.MessageBox.Show(this,ee.Message+".",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
		}
		void toolStripButton67_Click(object sender, EventArgs e)
		{	
			toolStripButton65.BackColor=System.Drawing.Color.Transparent;
				toolStripButton64.BackColor=System.Drawing.Color.Transparent;
				toolStripButton66.BackColor=System.Drawing.Color.Transparent;  
				toolStripButton67.BackColor=System.Drawing.SystemColors.ActiveCaption; 
				
			back();
		}
		 /// <summary>
		 /// Shows the fourth face with temp3 and undotemp3, the same way as the other three
		 /// switches.
		 /// </summary>
		 public void back()
		 {

		 	try
		 	{
		 		
    
    			panel1.AutoScroll=false;
				ToolsProperties.toolsfrm.active=Child4.child4;
				
				WordArtPro.wordprofrm.active=Child4.child4;
				
				pictureproperty.picturefrm.active=Child4.child4;
				TestApp.test.active=Child4.child4;
					panel1.Controls.Remove(Child1.child);
					panel1.Controls.Remove(Child2.child2);
					panel1.Controls.Remove(Child3.child3);
					panel1.Controls.Add(Child4.child4);
					Child4.child4.Focus();
					Child4.child4.Invalidate();
				Child4.child4.Refresh();
				
				if(Child4.child4.dskimg!=null)
				{
					changebackground.chngebackfrm.backimg=Child4.child4.dskimg;
					trackBarGamma.Value=Child4.child4.gamma;   
					trackBar2.Value=Child4.child4.brightness;    
					trackBar3.Value=Child4.child4.contrast;    
					trackBar4.Value=Child4.child4.hue;    
					
				
				presetswatches(Child4.child4);
				
				}
				if(Child4.child4.selectcontrol==null)
				{
					disablecon();
				}
				// Of the four face switches, only this one changes barcodeToolStripMenuItem,
				// turning it on.
				barcodeToolStripMenuItem.Enabled=true;

				 if(Child4.child4.temp3.Count!=0 && undotemp3.Count!=0)
								{
								un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=true;
						re.Enabled=true;
						}
				  if(Child4.child4.temp3.Count==0 && undotemp3.Count==0)
				    { 
				    		un.Enabled=false;
							undo.Enabled=false;
							Redo.Enabled=false;
							re.Enabled=false;
				    }
				    
				    if(Child4.child4.temp3.Count==0 && undotemp3.Count!=0)
				    {
				    un.Enabled=false;
						undo.Enabled=false;
						Redo.Enabled=true;
						re.Enabled=true;
				    }				
						if(Child4.child4.temp3.Count!=0 && undotemp3.Count==0)
				    {
				    un.Enabled=true;
						undo.Enabled=true;
						Redo.Enabled=false;
						re.Enabled=false;
				    }
				watermarkfields(Child4.child4);
					
				   panel1.AutoScroll=true;
		 	}
		 	catch(Exception ee)
				{
					System.Windows.Forms.MessageBox.Show(this,ee.Message+".",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
				}
		 }  
/// <summary>
/// Wraps dirty, which CloseDocument and CloseDocument1 read to decide whether to ask about saving.
/// </summary>
public bool Dirty{
			get { return dirty; }
			set { dirty = value; }
		}

		/// <summary>
		/// Returns true when the caller may go on to a new document. That happens when nothing is
		/// unsaved, the user picks No, or the user picks Yes and saveformfile returns true. Cancel
		/// gives false.
		/// </summary>
		public bool CloseDocument()    //opennew document
		{
			if (!dirty){
				return true;
			}
		
			DialogResult dialogResult = // Do you want to save changes before opening new document
			System.Windows.Forms.MessageBox.Show(this,"Do you want to save changes before opening new document?", 
				 Application.ProductName,
				 MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

			switch(dialogResult){
				case DialogResult.Yes:
					return saveformfile();
				case DialogResult.No:
					return true;
				case DialogResult.Cancel:
					return false;
				// A YesNoCancel box returns only those three results; this branch treats anything
				// else like Cancel.
				default:
					return false;
			}
		}
		
		/// <summary>
		/// Same decision as CloseDocument, with wording for closing; FormClosing uses it.
		/// </summary>
		public bool CloseDocument1()				//close document
		{
			if (!dirty){
				return true;
			}
			// Do you want to save changes before closing document?
			DialogResult dialogResult = System.Windows.Forms.MessageBox.Show(
				this,"Do you want to save changes before closing document?", 
				 Application.ProductName,
				 MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question);

			switch(dialogResult){
				case DialogResult.Yes:
					return saveformfile();
				case DialogResult.No:
					return true;
				case DialogResult.Cancel:
					return false;
				default:
					return false;
			}
	
		}
		  void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				// Only closes started by the user are asked about; other close reasons skip the
				// prompt and the shell call.
				if(e.CloseReason==CloseReason.UserClosing)
			{
				if(!CloseDocument1() ){
					// Setting Cancel keeps the form open when the user cancels or saving fails.
					e.Cancel = true;
					return;
				}

					// Runs only once the close is allowed. An exception here is shown in a message
					// box, but Cancel is not set, so the form still closes.
					System.Diagnostics.Process.Start("http://www.greetingsite.example");
			}
			}
			
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message,"Message",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}
			
		}
		
		/// <summary>
		/// Passes the shape name s to gettoolshape on each face found in panel1, through a
		/// sendshape delegate. Since the face switches leave one face in panel1, one call is
		/// normally made.
		/// </summary>
		public void toolshape(string s)
	{
			try
			{	
				if (panel1.Controls.Contains(Child1.child)==true)
				{
					 sendshape shaping=new sendshape(Child1.child.gettoolshape);
					shaping(s);
					shaping=null;shaping-=new sendshape(Child1.child.gettoolshape);
					
				}
				if (panel1.Controls.Contains(Child2.child2)==true)
				{
					sendshape shaping=new sendshape(Child2.child2.gettoolshape);
					shaping(s);
					shaping=null;shaping-=new sendshape(Child2.child2.gettoolshape);
				}
				if (panel1.Controls.Contains(Child3.child3)==true)
				{
					sendshape shaping=new sendshape(Child3.child3.gettoolshape);
					shaping(s);
					shaping=null;shaping-=new sendshape(Child3.child3.gettoolshape);
				}
				if (panel1.Controls.Contains(Child4.child4)==true)
				{
					sendshape shaping=new sendshape(Child4.child4.gettoolshape);
					shaping(s);
					shaping=null;shaping-=new sendshape(Child4.child4.gettoolshape);
				}
				
			}
			catch(Exception ee)
			{
				System.Windows.Forms.MessageBox.Show(this,ee.Message+".",Application.ProductName,System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Asterisk);
			}
	}
		/// <summary>
		/// Wraps chngestatus.
		/// </summary>
		public bool Change {
				get{return chngestatus;}
				set{chngestatus=value;}
		}
		
		
		
	}
}
