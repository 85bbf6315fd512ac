/*
 * Builds grids of single-character buttons in panel3, each drawn in a font family passed in by the
 * caller, and forwards a clicked character with its font to the child forms currently shown in
 * panel1. Every fontstyles method first disposes the Buttons in panel3 and resets the shared
 * layout fields bwidth, bheight, xLoc and yLoc. It then runs several character-range loops, and
 * each loop continues placing buttons from where the previous one stopped. Every button's
 * MouseClick goes to buttonAdd_Click, which stores the button's text and font name in the fields s
 * and font and calls retwingfont on each of Child1 to Child4 whose form is in panel1. Failures in
 * any method are shown in a message box and are not thrown further.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalviLin
{

	public partial class MainForm : System.Windows.Forms.Form
    {
         /// <summary>
         /// Click handler for every character button the fontstyles methods build. It is attached
         /// as a MouseEventHandler, which is allowed because MouseEventArgs derives from EventArgs.
         /// It reads the clicked button's font and text into the shared fields and tints the
         /// button, then passes those values to each hosted child form in turn.
         /// </summary>
         public void buttonAdd_Click(System.Object sender, System.EventArgs e)
        {
        	try{
	         // If sender is not a Control, or below not a Button, the cast throws and the catch
	         // block shows the message; no child is updated.
	         Control button = (System.Windows.Forms.Control) sender;
                    Font buttonfont = button.Font;
                    // Font.Name reports the family the Font actually resolved to, so it may differ
                    // from the string given to a fontstyles method if that family is not
                    // installed.
                    font = buttonfont.Name;
                    Button btn = (Button) sender;
                   // This is the same SteelBlue the builders assign when they create the button.
                   btn.ForeColor = Color.SteelBlue;
                    // s is a field, not a local, so the last clicked character stays available
                    // after this handler returns.
                    s = btn.Text;
                    // various is true on every call from here, and it is passed unchanged with the
                    // fixed tag Style.
                    bool various = true;

		// The four checks are separate ifs, not else-if. If several child forms sit in panel1 at
		// once, each gets the same call, in the order Child1, Child2, Child3, Child4. A child not
		// in panel1 is skipped.
		if (this.panel1.Controls.Contains(Child1.child))
                    {
                        // A single-target delegate bound to this child's retwingfont is built and
                        // invoked at once. The call is synchronous, so an exception thrown inside
                        // it lands in the catch below and the remaining children are not called.
                        MainForm.sentwingfont1 sentwingfontclry1 = new MainForm.sentwingfont1(Child1.child.retwingfont);
                        sentwingfontclry1(s, various, font, buttonfont, "Style");
                        sentwingfontclry1 = null;
                        sentwingfontclry1 -= new MainForm.sentwingfont1(Child1.child.retwingfont);
                    }
                    // Same forwarding for the form held by Child2.child2.
                    if (this.panel1.Controls.Contains(Child2.child2))
                    {
                        MainForm.sentwingfont1 sentwingfontclry1 = new MainForm.sentwingfont1(Child2.child2.retwingfont);
                        sentwingfontclry1(s, various, font, buttonfont, "Style");
                        sentwingfontclry1 = null;
                        sentwingfontclry1 -= new MainForm.sentwingfont1(Child2.child2.retwingfont);
                    }
                    // Same forwarding for the form held by Child3.child3.
                    if (this.panel1.Controls.Contains(Child3.child3))
                    {
                        MainForm.sentwingfont1 sentwingfontclry1 = new MainForm.sentwingfont1(Child3.child3.retwingfont);
                        sentwingfontclry1(s, various, font, buttonfont, "Style");
                        sentwingfontclry1 = null;
                        sentwingfontclry1 -= new MainForm.sentwingfont1(Child3.child3.retwingfont);
                    }
                        // Same forwarding for the form held by Child4.child4.
                        if (this.panel1.Controls.Contains(Child4.child4))
                    {
                        MainForm.sentwingfont1 sentwingfontclry1 = new MainForm.sentwingfont1(Child4.child4.retwingfont);
                        sentwingfontclry1(s, various, font, buttonfont, "Style");
                        sentwingfontclry1 = null;
                        sentwingfontclry1 -= new MainForm.sentwingfont1(Child4.child4.retwingfont);
                    }
		}
		catch (System.Exception ex) {
        		// Any failure is shown as the exception message plus a full stop, titled with
        		// Application.ProductName. Children called before the failure keep what they
        		// already received.
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}
		}

        /// <summary>
        /// Rebuilds panel3 as six runs of character buttons: a-f in s1 at 30 pt, a-x in s3 at 36
        /// pt, C-Z and a-z in s2 at 30 pt, C-H in s5 at 20 pt, and a-n in s6 at 20 pt. xLoc and
        /// yLoc are not reset between loops, so the layout carries on from one run to the next.
        /// </summary>
        public void fontstyles8(string s1, string s2, string s3, string s4, string s5, string s6)
        {
        	try{
        		
				
				// Removes the previous grid by walking backwards, because disposing a control
				// takes it out of its parent's Controls collection. A forward index would skip
				// every other button.
				for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				{
				    // The as-cast gives null for controls that are not Buttons, and those controls
				    // stay in panel3.
				    var button = panel3.Controls[i] as Button;
				    if (button != null)
				    {
				        // Each Font was created with new Font by one of these builders, so it is
				        // released here along with its button.
				        button.Font.Dispose();
				        button.Dispose();
				    }
				}
				
			// Each button is 70 by 80 pixels, and buttons are spaced 80 apart across and 85 apart
			// down. That leaves a 10 pixel gap between columns and 5 between rows, and the first
			// row starts at y 40.
			bwidth = 70;

            bheight = 80;
            xLoc =0;
            yLoc = 40;
            char ch;
            // Loops over character codes: a is 97 and f is 102, so six buttons. Each code is cast
            // back to char for the button text.
            for (int ii = (int) 'a'; ii <= (int)'f'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                
                  // Every button gets its own new Font, which the cleanup loop disposes on the
                  // next rebuild.
                  charButton.Font = new Font(s1, 30);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                // All three handlers are attached to every button. A click on any of them sends
                // its text and font family through buttonAdd_Click.
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                // Buttons are appended in creation order, which is why the cleanup loop disposes
                // them starting from the end.
                this.panel3.Controls.Add(charButton);

                // The row break depends on the character code, not on a count of buttons. After
                // placing a button whose code is divisible by 3, the next button starts a new row.
                // Here a (97) goes at x 0, b (98) at 80 and c (99) at 160, then the row breaks; d,
                // e, f fill the next row and f (102) breaks again.
                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Starts on the fresh row left by f and ends on x (120), which also breaks the row, so
            // the next run starts at x 0.
            for (int ii = (int)'a'; ii <= (int)'x'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  // This run uses s3 at 36 pt, while the surrounding runs use 30
                                  // pt; the button size stays 70 by 80.
                                  charButton.Font = new Font(s3, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // C is 67 and Z is 90, so this is 24 buttons in eight rows of three, C D E through X Y
            // Z, ending on a row break.
            for (int ii = (int)'C'; ii <= (int)'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s2, 30);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Ends on z (122), which is not divisible by 3, so the row stays open: y and z sit at
            // x 0 and 80, and the next run continues on the same row.
            for (int ii = (int)'a'; ii <= (int)'z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s2, 30);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Picks up after z, so C, D and E land at x 160, 240 and 320 on the row begun by y.
            // That row holds five buttons before E (69) breaks it, and F, G, H form the next row.
            for (int ii = (int)'C'; ii <= (int)'H'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  // The s5 and s6 runs use 20 pt text inside the same 70 by 80
                                  // buttons.
                                  charButton.Font = new Font(s5, 20);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Starts after H (72) closed its row. n (110) does not trigger a break, so the last
            // row holds only m and n.
            for (int ii = (int)'a'; ii <= (int)'n'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s6, 20);                
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }
			
			
			}
			catch (System.Exception ex) {
        		// Buttons added before a failure stay in panel3, and the later runs are not built.
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}

        }

        /// <summary>
        /// Same rebuild as fontstyles8 with every button at 36 pt: F-Z then a-x in s1, @-Z then a-x
        /// in s2, and C-Z then a-y in s4.
        /// </summary>
        public void fontstyles9(string s1, string s2, string s3, string s4 )
        {
        	try{
        		
				
				// Same backward removal and Font disposal as in fontstyles8, so no old buttons
				// remain under the new grid.
				for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				{
				    var button = panel3.Controls[i] as Button;
				    if (button != null)
				    {
				        button.Font.Dispose();
				        button.Dispose();
				    }
				}
        			
        			// Resetting these shared fields makes the new grid start at the top-left,
        			// wherever the previous build stopped.
        			bwidth = 70;

            bheight = 80;
            xLoc =0;
            yLoc = 40;
            char ch;
            // F is 70, so the first row is F G H, closed by H (72). The run ends on Z (90) with a
            // break.
            for (int ii = (int) 'F'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                
                  charButton.Font = new Font(s1, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Ends on x (120), which breaks the row, so the @ run starts at x 0.
            for (int ii = (int)'a'; ii <= (int)'x'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s1, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // @ is 64, one below A, so this run has 27 buttons. @ A B form its first row, closed
            // by B (66), and Z (90) ends it with a break.
            for (int ii = (int)'@'; ii <= (int)'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s2, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // a-x again ends on x (120), so the C-Z run below starts on a fresh row.
            for (int ii = (int)'a'; ii <= (int)'x'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s2, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            for (int ii = (int)'C'; ii <= (int)'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s4, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // y (121) is the last code and is not divisible by 3, so the grid ends with a lone y
            // at x 0.
            for (int ii = (int)'a'; ii <= (int)'y'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s4, 36);                
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }
			}
			catch (System.Exception ex) {
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}
        }

        /// <summary>
        /// Rebuilds panel3 with the C-Z range three times at 36 pt, in s1, s2 and s4, so each
        /// letter appears once per family.
        /// </summary>
        public void fontstyles10(string s1, string s2, string s3, string s4)
        {
        	try{
        	
				
				// Clears the previous grid first. Without this, the new buttons would be stacked
				// at the same positions as the old ones.
				for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				{
				    var button = panel3.Controls[i] as Button;
				    if (button != null)
				    {
				        button.Font.Dispose();
				        button.Dispose();
				    }
				}
        			bwidth = 70;

            bheight = 80;
            xLoc =0;
            yLoc = 40;
            char ch;
            // Each C-Z run is 24 buttons in eight full rows and ends on Z (90) with a row break,
            // so the three runs stack directly. yLoc goes from 40 to 720, then 1400, and finally
            // 2080.
            for (int ii = (int) 'C'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                
                
                  charButton.Font = new Font(s1, 36);
                
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Second copy of the range, drawn in s2, starting at x 0 on the row below the s1
            // letters.
            for (int ii = (int) 'C'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s2, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }


            // Third copy, drawn in s4, ending at yLoc 2080.
            for (int ii = (int) 'C'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                                  charButton.Font = new Font(s4, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

		}
		catch (System.Exception ex) {
        		// Same error reporting as the other builders; a partly built grid stays in panel3.
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}


}




        /// <summary>
        /// Rebuilds panel3 with a single run, @ through Z in s3 at 36 pt: 27 buttons in nine rows,
        /// the first being @ A B.
        /// </summary>
        public void fontstyles11(string s1, string s2, string s3)
        {
        	try{
				
				// Same backward disposal as the other builders, needed because each Dispose
				// shrinks panel3.Controls.
				for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				{
				    var button = panel3.Controls[i] as Button;
				    if (button != null)
				    {
				        button.Font.Dispose();
				        button.Dispose();
				    }
				}
				bwidth = 70;

            bheight = 80;
            xLoc =0;
            yLoc = 40;
            char ch;
            // Z (90) closes the ninth row, so the grid ends with a full row.
            for (int ii = (int) '@'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                charButton.Font = new Font(s3, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }
			}
			catch (System.Exception ex) {
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}
        }

        /// <summary>
        /// Rebuilds panel3 with a wide run of characters in s1, then C-Z and a-z in s2, all at 36
        /// pt.
        /// </summary>
        public void fontstyles12(string s1, string s2)
        {
            try{
				
				// Same backward removal of the previous Buttons and their Fonts.
				for (int i = panel3.Controls.Count - 1; i >= 0; i--)
				{
				    var button = panel3.Controls[i] as Button;
				    if (button != null)
				    {
				        button.Font.Dispose();
				        button.Dispose();
				    }
				}
       	bwidth = 70;

            bheight = 80;
            xLoc =0;
            yLoc = 40;
            char ch;
            // ( is 40 and ~ is 126, so this run covers 87 characters, including digits, both
            // letter cases and punctuation. The first row is ( ) *, closed by * (42), and ~ (126)
            // ends with a break.
            for (int ii = (int) '('; ii <= (int) '~'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                charButton.Font = new Font(s1, 36);
   
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Starts on a fresh row because ~ closed the previous one. Like every C-Z run here, it
            // ends on a break after Z.
            for (int ii = (int) 'C'; ii <= (int) 'Z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                charButton.Font = new Font(s2, 36);
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);

                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;

            }

            // Ends with y and z alone on the last row, since z (122) does not trigger a break.
            for (int ii = (int) 'a'; ii <= (int) 'z'; ii++)
            {
                Button charButton = new Button();
                charButton.Location = new Point(xLoc, yLoc);
                charButton.Size = new Size(bwidth, bheight);
                ch = (char)ii;
                charButton.Text = ch.ToString();
                charButton.Font = new Font(s2, 36);                
                charButton.ForeColor = System.Drawing.Color.SteelBlue;
                charButton.MouseClick += new MouseEventHandler(this.buttonAdd_Click);
                charButton.MouseEnter += new EventHandler(this.mouse_hover);
                charButton.MouseLeave += new EventHandler(this.mouse_leave);
                this.panel3.Controls.Add(charButton);
                if (ii % 3 == 0 && ii != 0)
                {
                    xLoc = 0;
                    yLoc = yLoc + 85;
                }
                else
                    xLoc = xLoc + 80;
            }
			}
			catch (System.Exception ex) {
        		// As elsewhere, the error is shown with the product name as title, and the buttons
        		// built so far are kept.
        		System.Windows.Forms.MessageBox.Show(this, ex.Message + ".", System.Windows.Forms.Application.ProductName, 
        		                                     MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        	}
        }


    }

}
