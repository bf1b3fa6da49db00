/*
 * Turns a bitmap into bg tags for a PB2 map XML file and appends them to that file, all from one
 * Windows Forms window. The two path boxes and their TextChanged handlers load a preview of the
 * image and the XML, and they enable the insert button once both files exist. BtnexecuteClick then
 * normalises the number fields, locks the inputs and calls the generator picked by the radio
 * buttons. Each generator reads the form fields, builds a shared attribute tail, scans the image
 * with GetPixel and writes one tag per pixel, per same-coloured run or per same-coloured
 * rectangle. The listbox control serves as a set of "x y" strings marking pixels an earlier tag
 * already covers, and the thread culture set at load makes every number go through a comma-to-dot
 * round trip.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace PB2IMG2
{
	
	public partial class Form : System.Windows.Forms.Form
	{
		/// <summary>
		/// Material index written into every tag's m attribute. It mirrors combobg's selection,
		/// with entry 17 mapped to -1. The initial 3 matches the entry Form_Load selects.
		/// </summary>
		int material = 3;
		public Form()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Setting the culture to de-DE makes float.Parse expect a comma as decimal separator and
		/// makes floats format with a comma. That is why BtnexecuteClick turns dots into commas
		/// before parsing and the generators turn commas back into dots when writing. Selecting
		/// index 3 fires Combobg_SelectedIndexChanged, so material is also set from the list at
		/// startup.
		/// </summary>
		private void Form_Load(object sender, EventArgs e)
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
			combobg.SelectedIndex = 3;
		}
		/// <summary>
		/// Shares one dialog with the XML browser, so the filter, title and file name are reset on
		/// every call before showing it.
		/// </summary>
		private void BtnSelectImgClick(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "Image files (*.jpg; *.jpeg; *.bmp; *.gif; *.png) | *.jpg; *.jpeg; *.bmp; *.gif; *.png";
			openFileDialog1.Title = "Select the image you want to add to PB2";
			openFileDialog1.FileName = "";
			
			// The dialog result is not checked: a cancelled dialog leaves FileName empty, so the
			// path box is emptied. When that changes the text, the TextChanged handler clears the
			// preview and disables the insert button.
			openFileDialog1.ShowDialog();
			txtboximglocation.Text = openFileDialog1.FileName;
		}
		/// <summary>
		/// Same pattern as the image browser. Both .xml and .txt files are offered, and a cancel
		/// empties the XML path box.
		/// </summary>
		private void BtnSelectXmlClick(object sender, EventArgs e)
		{
			openFileDialog1.Filter = "XML files (*.xml; *.txt) | *.xml; *.txt";
			openFileDialog1.Title = "Select the XML file for the map you want to add the image to";
			openFileDialog1.FileName = "";
			
			openFileDialog1.ShowDialog();
			txtboxxmllocation.Text = openFileDialog1.FileName;
		}
		/// <summary>
		/// Runs on every edit of the XML path, whether typed or set from the dialog. With an
		/// existing file and the XML preview ticked, the whole file is loaded into the editor and
		/// saving is allowed; otherwise the editor is emptied and locked. In both branches the
		/// insert button is enabled once both paths name existing files, and only the second branch
		/// ever disables it.
		/// </summary>
		void Txtboxxmllocation_TextChanged(object sender, EventArgs e)
		{
			if ((File.Exists(txtboxxmllocation.Text)) && (checkxml.Checked == true))
			{
				txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
				txtboxxml.Enabled = true;
				btnsavexml.Enabled = true;
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
			}
			
			
			else
			{
				txtboxxml.Text = null;
				txtboxxml.Enabled = false;
				btnsavexml.Enabled = false;
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
				else
				{btnexecute.Enabled = false;}
			}
		}
		/// <summary>
		/// Mirrors the XML path handler for the image path. With an existing file and the image
		/// preview ticked, the picture box loads the file by path, and the bitmap's width and
		/// height go to lblx and lbly; a 64×32 image shows 64 and 32.
		/// </summary>
		void Txtboximglocation_TextChanged(object sender, EventArgs e)
		{
			if ((File.Exists(txtboximglocation.Text)) && (checkimg.Checked == true))
			{
				imgbox.ImageLocation = txtboximglocation.Text;
				// A separate Bitmap is opened here only to read the pixel dimensions for the size
				// labels.
				Bitmap cur = new Bitmap(txtboximglocation.Text);
				int x = cur.Width;
				int y = cur.Height;			
				lblx.Text = Convert.ToString(x);
				lbly.Text = Convert.ToString(y);
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
			}
			
			
			else
			{
				// Both Image and ImageLocation are cleared so no earlier picture stays on screen,
				// and the size labels are blanked.
				imgbox.Image = null;
				imgbox.ImageLocation = null;				
				lblx.Text = " ";				
				lbly.Text = " ";
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
				else
				{btnexecute.Enabled = false;}
			}
		}
		
		
		
		/// <summary>
		/// Runs one generation pass. The bars are zeroed first because every generator only
		/// increments them from their current value. The message appears only when a file is
		/// missing; if any of the pixel size or position boxes is blank, the click silently does
		/// nothing. The offset and attach boxes may stay blank, since the generators then leave out
		/// their attributes.
		/// </summary>
		void BtnexecuteClick(object sender, EventArgs e)
		{
			barx.Value = 0;
			bary.Value = 0;
			if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
			{
			// These four nested ifs act as one condition: both pixel sizes and both positions must
			// be non-blank before anything runs.
			if (txtboxpixelx.Text.Trim() != "")
			if (txtboxpixely.Text.Trim() != "")
			if (txtboxxpos.Text.Trim() != "")
			if (txtboxypos.Text.Trim() != "")
			{
				// Dots become commas because under de-DE the dot is a group separator. Without
				// this, "2.5" would parse as 25, while "2,5" parses to 2.5. The offsets are
				// rewritten too, although they are only copied into tags as text, where the comma
				// is turned back into a dot.
				txtboxxpos.Text = txtboxxpos.Text.Replace(".",",");
				txtboxypos.Text = txtboxypos.Text.Replace(".",",");
				txtboxpixelx.Text = txtboxpixelx.Text.Replace(".",",");
				txtboxpixely.Text = txtboxpixely.Text.Replace(".",",");
				txtboxxoff.Text = txtboxxoff.Text.Replace(".",",");
				txtboxyoff.Text = txtboxyoff.Text.Replace(".",",");
				// Inputs stay locked while the generator runs, because its Application.DoEvents
				// calls keep handling clicks and edits mid-pass.
				setEnabled(false);
				// The first checked radio button picks the generator. The two one-dimensional
				// modes share ExecuteBoth and differ only in its argument, and the four
				// two-dimensional modes plus multilayer all go through ExecuteAll.
				if(radiostandard.Checked)
				{
					ExecuteStandard();
				}
				else if(radiovertical.Checked)
				{
					ExecuteVertical();
				}
				else if(radiolateral.Checked)
				{
					ExecuteLateral();
				}
				else if(radio2dx.Checked)
				{
					ExecuteBoth(1);
				}
				else if(radio2dy.Checked)
				{
					ExecuteBoth(2);
				}
				else if (radio3dxx.Checked || radio3dxy.Checked || radio3dyx.Checked || radio3dyy.Checked || radiomultilayer.Checked)
				{
					ExecuteAll();
				}
					
				// Clearing listbox drops covered-pixel markers left over from the pass, such as
				// each run's own start pixel, which the scan never comes back to.
				setEnabled(true);
				listbox.Items.Clear();
			}
			}
			else
				MessageBox.Show("Not all fields required are properly set!");
		}
		/// <summary>
		/// Overwrites the XML file with the editor text. After a generation pass the editor holds
		/// the reloaded file, so saving then keeps the appended tags.
		/// </summary>
		void BtnsavexmlClick(object sender, EventArgs e)
		{
			File.WriteAllText(txtboxxmllocation.Text, txtboxxml.Text);
		}
		
		/// <summary>
		/// Switches the path boxes, browse buttons, XML editor and save button together. The insert
		/// button, options and mode buttons are left as they are.
		/// </summary>
		public void setEnabled(bool status)
		{
			txtboximglocation.Enabled = status;
			txtboxxmllocation.Enabled = status;
			txtboxxml.Enabled = status;
			btnselectimg.Enabled = status;
			btnselectxml.Enabled = status;
			btnsavexml.Enabled = status;
		}
		/// <summary>
		/// Keeps material in step with the list: entry 17 is written as -1 and every other entry as
		/// its own index, so the entry at index 1 gives m="1".
		/// </summary>
		void Combobg_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
		}
		
		/// <summary>
		/// Writes one bg tag per pixel, with no merging. Pixel (i, j) lands at (x + pixelx·i, y +
		/// pixely·j) with size pixelx × pixely; with position 100,0 and pixel size 10, pixel (3,2)
		/// gives x="130" y = "20" w="10" h="10". With the alpha check only fully opaque pixels (A
		/// == 255) are written, so a 4×4 image with 6 transparent pixels yields 10 tags; without it
		/// all 16 are written.
		/// </summary>
		public void ExecuteStandard()
		{
			lblx.Enabled = true;
			lbly.Enabled = true;	
			lblxind.Enabled = true;
			lblyind.Enabled = true;
	
			// The file is opened in append mode, so every tag goes after its existing content. The
			// using block below disposes the writer, which flushes the tags before the file is
			// read back at the end.
			StreamWriter sw = File.AppendText(txtboxxmllocation.Text);
					
			// Parsing follows the de-DE culture, and a non-numeric field throws FormatException
			// here, before any tag is written.
			float x = float.Parse(txtboxxpos.Text);
			float y = float.Parse(txtboxypos.Text);		
			Bitmap img = new Bitmap(txtboximglocation.Text);
			int totalx = img.Width;
			int totaly = img.Height;
			float pixelx = float.Parse(txtboxpixelx.Text);
			float pixely = float.Parse(txtboxpixely.Text);
			barx.Maximum = totalx;
			bary.Maximum = totaly;
			
			// end is the attribute tail shared by every tag. It holds optional a (attach), u and v
			// (offsets copied as text), f="0" when drawing in front and s="false" when shadows are
			// off, then the closing "/>". With only attach set to door and shadows off it reads
			// a="door" s="false" />.
			string end = "";
			
			if(txtboxattach.Text.Trim() != "")
			end = end + "a=\"" + txtboxattach.Text + "\" ";
			if(txtboxxoff.Text.Trim() != "")
			end = end + "u=\"" + txtboxxoff.Text + "\" ";
			if(txtboxyoff.Text.Trim() != "")
			end = end + "v=\"" + txtboxyoff.Text + "\" ";		
			if(checkfront.Checked == true)
			end = end + "f=\"0\" ";		
			if(checkshadows.Checked == false)
			end = end + "s=\"false\" ";
			end = end + "/>";
			
			// Re-reads the selection so material is current even if the change handler has not
			// run.
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
			
			using (sw)
			{
			if(checkalpha.Checked == true)
			{
				for(int i = 0; i < totalx; i++)
				{
					for(int j = 0; j < totaly; j++)
					{
						if (img.GetPixel(i,j).A == 255)
						{
							// Each channel is halved and written as two uppercase hex digits: 255
							// becomes 127 and "7F", 200 becomes 100 and "64", so pure white is
							// written as #7F7F7F. Halving keeps every channel within 00 to 7F.
							int r = img.GetPixel(i,j).R / 2;
							int g = img.GetPixel(i,j).G / 2;
							int b = img.GetPixel(i,j).B / 2;
							string R = r.ToString("X2");
							string G = g.ToString("X2");
							string B = b.ToString("X2");
							string color = R + G + B;
							// Floats format with commas under de-DE, and the final Replace turns
							// every comma in the whole tag into a dot, so a position of 12.5 is
							// written as 12.5 rather than 12,5.
							sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + pixelx + "\" h=\"" + pixely + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							// bary counts rows of the current column, here only the opaque ones,
							// and is reset per column while barx counts columns. DoEvents repaints
							// the bars and keeps the window responsive.
							bary.Value++;
						}
					}
					bary.Value = 0;
					barx.Value++;
					Application.DoEvents();
				}
			}
			else
			{
				for(int i = 0; i < totalx; i++)
				{
					for(int j = 0; j < totaly; j++)
					{
						int r = img.GetPixel(i,j).R / 2;
						int g = img.GetPixel(i,j).G / 2;
						int b = img.GetPixel(i,j).B / 2;
						string R = r.ToString("X2");
						string G = g.ToString("X2");
						string B = b.ToString("X2");
						string color = R + G + B;
						sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + pixelx + "\" h=\"" + pixely + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
						bary.Value++;
					}
					bary.Value = 0;
					barx.Value++;
					Application.DoEvents();
				}
			}			
			// Leaves the row bar shown as full after the last column.
			bary.Value = bary.Maximum;
			}
			lblx.Enabled = false;
			lbly.Enabled = false;	
			lblxind.Enabled = false;
			lblyind.Enabled = false;
			
			// Reading the file only after the using block has closed the writer makes the editor
			// show the tags just appended.
			txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
			
		}
	
		/// <summary>
		/// Merges each column into vertical runs of identical RGB and writes one tag per run, with
		/// w = pixelx and h = pixely times the run length. The scan goes column by column, top to
		/// bottom. Every pixel a run absorbs is added to listbox as "i k", and when the scan later
		/// reaches such a pixel it removes the marker instead of starting a new run, which keeps
		/// the list short. A column coloured A, A, A, B gives one tag of height 3·pixely at row 0
		/// and one of height pixely at row 3.
		/// </summary>
		public void ExecuteVertical()
		{
			lblx.Enabled = true;
			lbly.Enabled = true;	
			lblxind.Enabled = true;
			lblyind.Enabled = true;
			
			StreamWriter sw = File.AppendText(txtboxxmllocation.Text);
					
			float x = float.Parse(txtboxxpos.Text);
			float y = float.Parse(txtboxypos.Text);		
			Bitmap img = new Bitmap(txtboximglocation.Text);
			int totalx = img.Width;
			int totaly = img.Height;
			float pixelx = float.Parse(txtboxpixelx.Text);
			float pixely = float.Parse(txtboxpixely.Text);
			barx.Maximum = totalx;
			bary.Maximum = totaly;
			barx.Value = 0;
			bary.Value = 0;
			
			string end = "";
			
			if(txtboxattach.Text.Trim() != "")
			end = end + "a=\"" + txtboxattach.Text + "\" ";
			if(txtboxxoff.Text.Trim() != "")
			end = end + "u=\"" + txtboxxoff.Text + "\" ";
			if(txtboxyoff.Text.Trim() != "")
			end = end + "v=\"" + txtboxyoff.Text + "\" ";		
			if(checkfront.Checked == true)
			end = end + "f=\"0\" ";		
			if(checkshadows.Checked == false)
			end = end + "s=\"false\" ";
			end = end + "/>";
			
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
			
			using (sw)
			{
			if(checkalpha.Checked == true)
			{
				for(int i = 0; i < totalx; i++)
				{
					for(int j = 0; j < totaly; j++)
					{
						// Markers are "x y" strings built the same way everywhere, so Contains and
						// Remove match them exactly. The space keeps "1 23" and "12 3" apart.
						if (listbox.Items.Contains(i + (" " + j)) == false)
						{
							int count = 0;
							if (img.GetPixel(i,j).A == 255)
							{
								// k starts at j, so the start pixel counts itself and count is at
								// least 1. The loop runs one step past the last row. At k ==
								// totaly, or at the first transparent or differently coloured
								// pixel, control falls through to write the tag and break; each
								// matching pixel is marked, and continue moves on.
								for (int k = j; k <= totaly; k++)
								{
									if(k != totaly)
									{
										if (img.GetPixel(i,k).A == 255)
										{
											if (img.GetPixel(i,j).R == img.GetPixel(i,k).R)
											{
												if (img.GetPixel(i,j).G == img.GetPixel(i,k).G)
												{
													if (img.GetPixel(i,j).B == img.GetPixel(i,k).B)
													{
														// The start pixel is marked as well (k == j). The
														// scan never returns to it, so that marker stays
														// until the list is cleared after the pass.
														listbox.Items.Add(i + (" " + k));
														count++;
														continue;
													}
												}
											}
										}
									}
									int r = img.GetPixel(i,j).R / 2;
									int g = img.GetPixel(i,j).G / 2;
									int b = img.GetPixel(i,j).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									string color = R + G + B;							
									// h is pixely times the run length; a run of 3 with pixel size
									// 10 gives h="30".
									sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + pixelx + "\" h=\"" + pixely * count + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
									break;									
								}
							}
						}
						else
						{
							// This pixel is already covered by an earlier run in this column: its
							// marker is dropped and no tag is written.
							listbox.Items.Remove(i + (" " + j));							
						}
						// Advances for every row, covered or transparent, so bary reaches totaly
						// in each column.
						bary.Value++;
					}
					bary.Value = 0;
					barx.Value++;
					Application.DoEvents();
				}
			}	
			
			
			else //no checkalpha
			{
			
				// Same run merging as the alpha branch, but alpha is ignored, so transparent
				// pixels join runs by RGB alone and get tags too.
				for(int i = 0; i < totalx; i++)
				{
					for(int j = 0; j < totaly; j++)
					{
						if (listbox.Items.Contains(i + (" " + j)) == false)
						{
							int count = 0;
							for (int k = j; k <= totaly; k++)
							{
								if(k != totaly)
								{
									if (img.GetPixel(i,j).R == img.GetPixel(i,k).R)
									{
										if (img.GetPixel(i,j).G == img.GetPixel(i,k).G)
										{
											if (img.GetPixel(i,j).B == img.GetPixel(i,k).B)
											{
												listbox.Items.Add(i + (" " + k));
												count++;
												continue;
											}
										}
									}
								}
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								string color = R + G + B;				
								sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + pixelx + "\" h=\"" + pixely * count + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								break;								
							}
						}
						else
						{
							listbox.Items.Remove(i + (" " + j));
						}
						bary.Value++;
					}
					bary.Value = 0;
					barx.Value++;
					Application.DoEvents();
				}
			}
			
			bary.Value = bary.Maximum;
			}
			lblx.Enabled = false;
			lbly.Enabled = false;	
			lblxind.Enabled = false;
			lblyind.Enabled = false;
			
			// Reloads the editor after the writer is closed, so the new tags are visible.
			txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
		}
		/// <summary>
		/// Works like ExecuteVertical, but runs extend to the right along the row. From (i, j), k
		/// walks columns i up to totalx, the tag gets w = pixelx·count and h = pixely, and absorbed
		/// pixels are marked "k j". The scan is still column-major, so those markers are used up
		/// when the outer loop reaches column k at row j. A row reading B, B, C from column 0 gives
		/// a width-2 tag at column 0; column 1 then finds its marker and skips, and column 2 starts
		/// a width-1 tag.
		/// </summary>
		public void ExecuteLateral()
		{
			lblx.Enabled = true;
			lbly.Enabled = true;	
			lblxind.Enabled = true;
			lblyind.Enabled = true;
			
			StreamWriter sw = File.AppendText(txtboxxmllocation.Text);
					
			float x = float.Parse(txtboxxpos.Text);
			float y = float.Parse(txtboxypos.Text);		
			Bitmap img = new Bitmap(txtboximglocation.Text);
			int totalx = img.Width;
			int totaly = img.Height;
			float pixelx = float.Parse(txtboxpixelx.Text);
			float pixely = float.Parse(txtboxpixely.Text);
			barx.Maximum = totalx;
			bary.Maximum = totaly;
			barx.Value = 0;
			bary.Value = 0;
			
			string end = "";
			
			if(txtboxattach.Text.Trim() != "")
			end = end + "a=\"" + txtboxattach.Text + "\" ";
			if(txtboxxoff.Text.Trim() != "")
			end = end + "u=\"" + txtboxxoff.Text + "\" ";
			if(txtboxyoff.Text.Trim() != "")
			end = end + "v=\"" + txtboxyoff.Text + "\" ";	
			if(checkfront.Checked == true)
			end = end + "f=\"0\" ";		
			if(checkshadows.Checked == false)
			end = end + "s=\"false\" ";
			end = end + "/>";
			
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
			
			using (sw)
			{
			if(checkalpha.Checked == true)
			{
			for(int i = 0; i < totalx; i++)
			{
				for(int j = 0; j < totaly; j++)
				{
					if (listbox.Items.Contains(i + (" " + j)) == false)
					{
						int count = 0;
						if (img.GetPixel(i,j).A == 255)
						{
							// Stops one step past the last column, as in ExecuteVertical, and
							// count includes the start pixel.
							for (int k = i; k <= totalx; k++)
							{
								if(k != totalx)
								{
									if (img.GetPixel(k,j).A == 255)
									{
										if (img.GetPixel(i,j).R == img.GetPixel(k,j).R)
										{
											if (img.GetPixel(i,j).G == img.GetPixel(k,j).G)
											{
												if (img.GetPixel(i,j).B == img.GetPixel(k,j).B)
												{
													listbox.Items.Add(k + (" " + j));
													count++;
													continue;
												}
											}
										}
									}
								}
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								string color = R + G + B;									
								// w is pixelx times the run length; a run of 4 with pixel size 5
								// gives w="20".
								sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + (pixelx * count) + "\" h=\"" + pixely + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								break;								
							}
						}
					}
					else
					{
						listbox.Items.Remove(i + (" " + j));
					}
					bary.Value++;
				}
				bary.Value = 0;
				barx.Value++;
				Application.DoEvents();
			}
			}
			else //no checkalpha
			{
			// Alpha is ignored here, so RGB alone decides whether a pixel joins the run.
			for(int i = 0; i < totalx; i++)
			{
				for(int j = 0; j < totaly; j++)
				{
					if (listbox.Items.Contains(i + (" " + j)) == false)
					{
						int count = 0;
						for (int k = i; k <= totalx; k++)
						{
							if(k != totalx)
							{
								if (img.GetPixel(i,j).R == img.GetPixel(k,j).R)
								{
									if (img.GetPixel(i,j).G == img.GetPixel(k,j).G)
									{
										if (img.GetPixel(i,j).B == img.GetPixel(k,j).B)
										{
											listbox.Items.Add(k + (" " + j));
											count++;
											continue;
										}
									}
								}
							}
							int r = img.GetPixel(i,j).R / 2;
							int g = img.GetPixel(i,j).G / 2;
							int b = img.GetPixel(i,j).B / 2;
							string R = r.ToString("X2");
							string G = g.ToString("X2");
							string B = b.ToString("X2");
							string color = R + G + B;									
							sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + (pixelx * count) + "\" h=\"" + pixely + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							break;								
						}
					}
					else
					{
						listbox.Items.Remove(i + (" " + j));
					}
					bary.Value++;
				}
				bary.Value = 0;
				barx.Value++;
				Application.DoEvents();
			}
			}
			bary.Value = bary.Maximum;
			}
			lblx.Enabled = false;
			lbly.Enabled = false;	
			lblxind.Enabled = false;
			lblyind.Enabled = false;
			
			txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
		}
		
		
		
		
		/// <summary>
		/// Handles both one-dimensional modes. From each uncovered start pixel it measures the
		/// horizontal run x2 and the vertical run y2 of identical colour, stopping at covered,
		/// differently coloured or (with the alpha check) transparent pixels. It keeps only the
		/// longer run and writes a single strip tag. listboxx and listboxy collect the coordinates
		/// of the two candidate runs; those of the winner are copied into listbox as covered, and
		/// both are cleared before the next start pixel.
		/// </summary>
		public void ExecuteBoth(int execute)
		{
			lblx.Enabled = true;
			lbly.Enabled = true;	
			lblxind.Enabled = true;
			lblyind.Enabled = true;
			
			StreamWriter sw = File.AppendText(txtboxxmllocation.Text);
					
			float x = float.Parse(txtboxxpos.Text);
			float y = float.Parse(txtboxypos.Text);		
			Bitmap img = new Bitmap(txtboximglocation.Text);
			int totalx = img.Width;
			int totaly = img.Height;
			float pixelx = float.Parse(txtboxpixelx.Text);
			float pixely = float.Parse(txtboxpixely.Text);
			barx.Maximum = totalx;
			bary.Maximum = totaly;
			barx.Value = 0;
			bary.Value = 0;
			
			string end = "";
			
			if(txtboxattach.Text.Trim() != "")
			end = end + "a=\"" + txtboxattach.Text + "\" ";
			if(txtboxxoff.Text.Trim() != "")
			end = end + "u=\"" + txtboxxoff.Text + "\" ";
			if(txtboxyoff.Text.Trim() != "")
			end = end + "v=\"" + txtboxyoff.Text + "\" ";	
			if(checkfront.Checked == true)
			end = end + "f=\"0\" ";		
			if(checkshadows.Checked == false)
			end = end + "s=\"false\" ";
			end = end + "/>";
			
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
			
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								if (img.GetPixel(i,j).A == 255)
								{
									int x2 = 0;
									int y2 = 0;
									int r = img.GetPixel(i,j).R / 2;
									int g = img.GetPixel(i,j).G / 2;
									int b = img.GetPixel(i,j).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									string color = R + G + B;
									
									// Both runs start at (i, j) itself, so x2 and y2 are at least
									// 1 and the start pixel appears in both candidate lists.
									for (int l = i; l < totalx; l++)
									{
										if (listbox.Items.Contains (l + " " + j) == true)
										break;
										if (img.GetPixel(l,j).A != 255)
										break;
										if (img.GetPixel(i,j).R != img.GetPixel(l,j).R)
										break;
										if (img.GetPixel(i,j).G != img.GetPixel(l,j).G)
										break;
										if (img.GetPixel(i,j).B != img.GetPixel(l,j).B)
										break;
										x2++;
										listboxx.Items.Add(l + (" " + j));						
									}
									for (int m = j; m < totaly; m++)
									{
										if (listbox.Items.Contains (i + " " + m) == true)
										break;
										if (img.GetPixel(i,m).A != 255)
										break;
										if (img.GetPixel(i,j).R != img.GetPixel(i,m).R)
										break;
										if (img.GetPixel(i,j).G != img.GetPixel(i,m).G)
										break;
										if (img.GetPixel(i,j).B != img.GetPixel(i,m).B)
										break;
										y2++;
										listboxy.Items.Add(i + (" " + m));
									}
									// execute 1 breaks a tie towards the horizontal strip and
									// execute 2 towards the vertical one. With x2 = 3 and y2 = 2
									// both modes write a horizontal strip with w = 3·pixelx and h
									// = pixely; with x2 = y2 = 2, mode 1 writes it horizontally
									// and mode 2 vertically. Setting the losing length to 1 makes
									// the tag a strip one pixel thick.
									if (execute == 1)
									{
										if (x2 >= y2)
										{
											y2 = 1;
											for (int i2 = 0; i2 < listboxx.Items.Count; i2++)
											{
												listbox.Items.Add(listboxx.Items[i2]);
											}
										}
										else
										{
											x2 = 1;
											for (int i2 = 0; i2 < listboxy.Items.Count; i2++)
											{
												listbox.Items.Add(listboxy.Items[i2]);
											}
										}
									}
									else
									{
										if (x2 > y2)
										{
											y2 = 1;
											for (int i2 = 0; i2 < listboxx.Items.Count; i2++)
											{
												listbox.Items.Add(listboxx.Items[i2]);
											}
										}
										else
										{
											x2 = 1;
											for (int i2 = 0; i2 < listboxy.Items.Count; i2++)
											{
												listbox.Items.Add(listboxy.Items[i2]);
											}
										}
									}
									// The candidate lists must be empty before the next start
									// pixel, since their whole contents are copied into listbox.
									listboxx.Items.Clear();
									listboxy.Items.Clear();
									// The tag sits at the start pixel, and its size is the winning
									// run length times the pixel size in that direction.
									sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + (pixelx * x2) + "\" h=\"" + (pixely * y2) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								// This pixel is already covered by an earlier strip: its marker is
								// removed and nothing is written.
								listbox.Items.Remove(i + (" " + j));								
							}
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
				else
				{
					// Alpha is ignored here, so every uncovered pixel starts a strip and runs
					// compare RGB only.
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								int x2 = 0;
								int y2 = 0;
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								string color = R + G + B;
								
								for (int l = i; l < totalx; l++)
								{
									if (listbox.Items.Contains (l + " " + j) == true)
									break;
									if (img.GetPixel(i,j).R != img.GetPixel(l,j).R)
									break;
									if (img.GetPixel(i,j).G != img.GetPixel(l,j).G)
									break;
									if (img.GetPixel(i,j).B != img.GetPixel(l,j).B)
									break;
									x2++;
									listboxx.Items.Add(l + (" " + j));						
								}
								for (int m = j; m < totaly; m++)
								{
									if (listbox.Items.Contains (i + " " + m) == true)
									break;
									if (img.GetPixel(i,j).R != img.GetPixel(i,m).R)
									break;
									if (img.GetPixel(i,j).G != img.GetPixel(i,m).G)
									break;
									if (img.GetPixel(i,j).B != img.GetPixel(i,m).B)
									break;
									y2++;
									listboxy.Items.Add(i + (" " + m));
								}
								if (execute == 1)
								{
									if (x2 >= y2)
									{
										y2 = 1;
										for (int i2 = 0; i2 < listboxx.Items.Count; i2++)
										{
											listbox.Items.Add(listboxx.Items[i2]);
										}
									}
									else
									{
										x2 = 1;
										for (int i2 = 0; i2 < listboxy.Items.Count; i2++)
										{
											listbox.Items.Add(listboxy.Items[i2]);
										}
									}
								}
								else
								{
									if (x2 > y2)
									{
										y2 = 1;
										for (int i2 = 0; i2 < listboxx.Items.Count; i2++)
										{
											listbox.Items.Add(listboxx.Items[i2]);
										}
									}
									else
									{
										x2 = 1;
										for (int i2 = 0; i2 < listboxy.Items.Count; i2++)
										{
											listbox.Items.Add(listboxy.Items[i2]);
										}
									}
								}
								listboxx.Items.Clear();
								listboxy.Items.Clear();
								sw.Write(("<bg x=\"" + (x + pixelx * i) + "\" y = \"" + (y + pixely * j) + "\" w=\"" + (pixelx * x2) + "\" h=\"" + (pixely * y2) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));
							}
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
				bary.Value = bary.Maximum;
			}
			lblx.Enabled = false;
			lbly.Enabled = false;	
			lblxind.Enabled = false;
			lblyind.Enabled = false;
			
			txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
		}
		
		/// <summary>
		/// Same logic as Txtboxxmllocation_TextChanged, run when the XML preview box is toggled.
		/// Unticking empties and locks the editor and the save button even though the file still
		/// exists.
		/// </summary>
		void CheckxmlCheckedChanged(object sender, EventArgs e)
		{
			if ((File.Exists(txtboxxmllocation.Text)) && (checkxml.Checked == true))
			{
				txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
				txtboxxml.Enabled = true;
				btnsavexml.Enabled = true;
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
			}
			
			
			else
			{
				txtboxxml.Text = null;
				txtboxxml.Enabled = false;
				btnsavexml.Enabled = false;
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
				else
				{btnexecute.Enabled = false;}
			}
		}
		/// <summary>
		/// Same logic as Txtboximglocation_TextChanged, run when the image preview box is toggled.
		/// Unticking blanks the picture and the size labels.
		/// </summary>
		void CheckimgCheckedChanged(object sender, EventArgs e)
		{
			if ((File.Exists(txtboximglocation.Text)) && (checkimg.Checked == true))
			{
				imgbox.ImageLocation = txtboximglocation.Text;
				Bitmap cur = new Bitmap(txtboximglocation.Text);
				int x = cur.Width;
				int y = cur.Height;			
				lblx.Text = Convert.ToString(x);
				lbly.Text = Convert.ToString(y);
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
			}
			
			
			else
			{
				imgbox.Image = null;
				imgbox.ImageLocation = null;				
				lblx.Text = " ";				
				lbly.Text = " ";
				
				if ((File.Exists(txtboximglocation.Text)) && (File.Exists(txtboxxmllocation.Text)))
				{btnexecute.Enabled = true;}
				else
				{btnexecute.Enabled = false;}
			}
		}
		
		/// <summary>
		/// Shared setup for the two-dimensional and multilayer modes. It opens the appending
		/// writer, parses the fields and builds the tag tail and material exactly as the other
		/// generators do, then hands everything to one rectangle generator. Each of those disposes
		/// the writer through its own using block, so the file is complete before it is read back
		/// at the end.
		/// </summary>
		public void ExecuteAll()
		{
			lblx.Enabled = true;
			lbly.Enabled = true;	
			lblxind.Enabled = true;
			lblyind.Enabled = true;
			
			StreamWriter sw = File.AppendText(txtboxxmllocation.Text);
					
			float x = float.Parse(txtboxxpos.Text);
			float y = float.Parse(txtboxypos.Text);		
			Bitmap img = new Bitmap(txtboximglocation.Text);
			int totalx = img.Width;
			int totaly = img.Height;
			float pixelx = float.Parse(txtboxpixelx.Text);
			float pixely = float.Parse(txtboxpixely.Text);
			barx.Maximum = totalx;
			bary.Maximum = totaly;
			barx.Value = 0;
			bary.Value = 0;
			
			string end = "";
			
			if(txtboxattach.Text.Trim() != "")
			end = end + "a=\"" + txtboxattach.Text + "\" ";
			if(txtboxxoff.Text.Trim() != "")
			end = end + "u=\"" + txtboxxoff.Text + "\" ";
			if(txtboxyoff.Text.Trim() != "")
			end = end + "v=\"" + txtboxyoff.Text + "\" ";	
			if(checkfront.Checked == true)
			end = end + "f=\"0\" ";		
			if(checkshadows.Checked == false)
			end = end + "s=\"false\" ";
			end = end + "/>";
			
			if (combobg.SelectedIndex == 17)
				material = -1;
			else
				material = combobg.SelectedIndex;
			
			if (radio3dxx.Checked == true)
			{
				ExecuteXX(totalx, totaly, img, sw, x, y, pixelx, pixely, end);
			}
			else if (radio3dxy.Checked == true)
			{
				ExecuteXY(totalx, totaly, img, sw, x, y, pixelx, pixely, end);
			}
			else if (radio3dyx.Checked == true)
			{
				ExecuteYX(totalx, totaly, img, sw, x, y, pixelx, pixely, end);
			}
			else if (radio3dyy.Checked == true)
			{
				ExecuteYY(totalx, totaly, img, sw, x, y, pixelx, pixely, end);
			}
			else if (radiomultilayer.Checked == true)
			{
				ExecuteXXalt(totalx, totaly, img, sw, x, y, pixelx, pixely, end);
			}
			
			// Both bars are forced full because the column-major generators reset bary per column
			// and the row-major ones reset barx per row, which leaves one bar at zero.
			barx.Value = barx.Maximum;
			bary.Value = bary.Maximum;
			
			// Removes markers left over from the pass, such as each rectangle's start pixel.
			listbox.Items.Clear();
			lblx.Enabled = false;
			lbly.Enabled = false;	
			lblxind.Enabled = false;
			lblyind.Enabled = false;
			
			txtboxxml.Text = File.ReadAllText(txtboxxmllocation.Text);
		}
		
		/// <summary>
		/// Greedy rectangle merging with a column-by-column scan. From each uncovered start pixel
		/// it first measures the width tx of the same-coloured run to the right in row j, then
		/// grows downward. A row is added only if all tx pixels in it are uncovered, of the start
		/// colour and, with the alpha check, opaque; each accepted row marks its pixels in listbox
		/// and raises ty. A 2×2 block of one colour at (0,0) over a different colour gives tx = 2,
		/// ty = 2 and a tag with w = 2·sizex, h = 2·sizey, and the other three pixels are later
		/// skipped as covered.
		/// </summary>
		public void ExecuteXX(int totalx, int totaly, Bitmap img, StreamWriter sw, float posx, float posy, float sizex, float sizey, string end)
		{
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								if (img.GetPixel(i,j).A == 255)
								{
									int tx = 0;
									int ty = 0;
									
									string color;
									
									int r = img.GetPixel(i,j).R / 2;
									int g = img.GetPixel(i,j).G / 2;
									int b = img.GetPixel(i,j).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									color = R + G + B;
									
									for (int x = i; x < totalx; x++)
									{
										if(listbox.Items.Contains( x + " " + j) == true)
											break;
										else if (img.GetPixel(x,j).A != 255)
											break;
										else if (img.GetPixel(i,j).R != img.GetPixel(x,j).R)
											break;
										else if (img.GetPixel(i,j).G != img.GetPixel(x,j).G)
											break;
										else if (img.GetPixel(i,j).B != img.GetPixel(x,j).B)
											break;
										else
											tx++;
									}
									
									// check counts matching pixels in the current row. Only a
									// count equal to tx accepts the row, so one mismatch ends the
									// rectangle at the row before. Row j itself is the first one
									// tested, so ty is at least 1.
									int check = 0;
									for (int y = j; y < totaly; y++)
									{
										for (int x = i; x <= i + tx - 1; x++)
										{
											if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
												break;
											if (img.GetPixel(x,y).A != 255)
												break;
											else if (img.GetPixel(i,j).R != img.GetPixel(x,y).R)
												break;
											else if (img.GetPixel(i,j).G != img.GetPixel(x,y).G)
												break;
											else if (img.GetPixel(i,j).B != img.GetPixel(x,y).B)
												break;
											else
												check++;
										}
										if (check != tx)
											break;
										else
										{
											for (int x = i; x <= i + tx - 1; x++)
											{
												listbox.Items.Add(x + " " + y);
											}
											check = 0;
											ty++;
										}
									}
									// The tag is placed at the start pixel and sized to the whole
									// rectangle.
									sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								// This pixel lies inside an earlier rectangle: its marker is
								// removed and nothing is written.
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
				else //no alpha checked
				{
					// Same rectangle growth without the opacity tests, so transparent pixels merge
					// by RGB alone.
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								int tx = 0;
								int ty = 0;
								
								string color;
								
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								color = R + G + B;					
								
								for (int x = i; x < totalx; x++)
								{
									if(listbox.Items.Contains( x + " " + j) == true)
										break;
									else if (img.GetPixel(i,j).R != img.GetPixel(x,j).R)
										break;
									else if (img.GetPixel(i,j).G != img.GetPixel(x,j).G)
										break;
									else if (img.GetPixel(i,j).B != img.GetPixel(x,j).B)
										break;
									else
										tx++;
								}
								
								int check = 0;
								for (int y = j; y < totaly; y++)
								{
									for (int x = i; x <= i + tx - 1; x++)
									{
										if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
											break;
										else if (img.GetPixel(i,j).R != img.GetPixel(x,y).R)
											break;
										else if (img.GetPixel(i,j).G != img.GetPixel(x,y).G)
											break;
										else if (img.GetPixel(i,j).B != img.GetPixel(x,y).B)
											break;
										else
											check++;
									}
									if (check != tx)
										break;
									else
									{
										for (int x = i; x <= i + tx - 1; x++)
										{
											listbox.Items.Add(x + " " + y);
										}
										check = 0;
										ty++;
									}
								}
								sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
			}
		}
		
		
		
		
		
		/// <summary>
		/// Same column-major greedy rectangles as ExecuteXX with the axes swapped. It first
		/// measures the height ty of the same-coloured run down column i, then grows rightward,
		/// accepting a column only when all ty of its pixels from row j match and are uncovered,
		/// marking them and raising tx. A bar 3 wide and 1 tall over a different colour gives ty =
		/// 1, then columns i to i+2 each pass, so tx = 3 and the tag is w = 3·sizex, h = sizey.
		/// </summary>
		public void ExecuteXY(int totalx, int totaly, Bitmap img, StreamWriter sw, float posx, float posy, float sizex, float sizey, string end)
		{
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								if (img.GetPixel(i,j).A == 255)
								{
									int tx = 0;
									int ty = 0;
									
									string color;
									
									int r = img.GetPixel(i,j).R / 2;
									int g = img.GetPixel(i,j).G / 2;
									int b = img.GetPixel(i,j).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									color = R + G + B;
									
									for (int y = j; y < totaly; y++)
									{
										if(listbox.Items.Contains( i + " " + y) == true)
											break;
										else if (img.GetPixel(i,y).A != 255)
											break;
										else if (img.GetPixel(i,j).R != img.GetPixel(i,y).R)
											break;
										else if (img.GetPixel(i,j).G != img.GetPixel(i,y).G)
											break;
										else if (img.GetPixel(i,j).B != img.GetPixel(i,y).B)
											break;
										else
											ty++;
									}
									
									// check counts matches in the current column. The column is
									// accepted only when check reaches ty.
									int check = 0;
									for (int x = i; x < totalx; x++)
									{
										for (int y = j; y <= j + ty - 1; y++)
										{
											if (y >= totaly || listbox.Items.Contains(x + " " + y) == true)
												break;
											if (img.GetPixel(x,y).A != 255)
												break;
											else if (img.GetPixel(i,j).R != img.GetPixel(x,y).R)
												break;
											else if (img.GetPixel(i,j).G != img.GetPixel(x,y).G)
												break;
											else if (img.GetPixel(i,j).B != img.GetPixel(x,y).B)
												break;
											else
												check++;
										}
										if (check != ty)
											break;
										else
										{
											for (int y = j; y <= j + ty - 1; y++)
											{
												listbox.Items.Add(x + " " + y);
											}
											check = 0;
											tx++;
										}
									}
									sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
				else //no alpha checked
				{
					// Same rectangle growth without the opacity tests.
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								int tx = 0;
								int ty = 0;
								
								string color;
								
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								color = R + G + B;					
								
								for (int y = j; y < totaly; y++)
								{
									if(listbox.Items.Contains( i + " " + y) == true)
										break;
									else if (img.GetPixel(i,j).R != img.GetPixel(i,y).R)
										break;
									else if (img.GetPixel(i,j).G != img.GetPixel(i,y).G)
										break;
									else if (img.GetPixel(i,j).B != img.GetPixel(i,y).B)
										break;
									else
										ty++;
								}
								
								int check = 0;
								for (int x = i; x < totalx; x++)
								{
									for (int y = j; y <= j + ty - 1; y++)
									{
										if (y >= totaly || listbox.Items.Contains(x + " " + y) == true)
											break;
										else if (img.GetPixel(i,j).R != img.GetPixel(x,y).R)
											break;
										else if (img.GetPixel(i,j).G != img.GetPixel(x,y).G)
											break;
										else if (img.GetPixel(i,j).B != img.GetPixel(x,y).B)
											break;
										else
											check++;
									}
									if (check != ty)
										break;
									else
									{
										for (int y = j; y <= j + ty - 1; y++)
										{
											listbox.Items.Add(x + " " + y);
										}
										check = 0;
										tx++;
									}
								}
								sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
			}
		}
		
		
		
		
		/// <summary>
		/// Greedy rectangles grown as in ExecuteXX, width first and then downward, but the scan is
		/// row-major. Here i walks the rows and j the columns, so pixels are addressed as (j, i)
		/// and markers as "j i". The scan order changes which pixel starts each rectangle, so the
		/// same image can split into different rectangles than in ExecuteXX. barx now counts
		/// columns within a row and is reset per row, while bary counts rows.
		/// </summary>
		public void ExecuteYX(int totalx, int totaly, Bitmap img, StreamWriter sw, float posx, float posy, float sizex, float sizey, string end)
		{
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totaly; i++)
					{
						for(int j = 0; j < totalx; j++)
						{
							if (listbox.Items.Contains(j + (" " + i)) == false)
							{
								if (img.GetPixel(j,i).A == 255)
								{
									int tx = 0;
									int ty = 0;
									
									string color;
									
									int r = img.GetPixel(j,i).R / 2;
									int g = img.GetPixel(j,i).G / 2;
									int b = img.GetPixel(j,i).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									color = R + G + B;
									
									for (int x = j; x < totalx; x++)
									{
										if(listbox.Items.Contains( x + " " + i) == true)
											break;
										else if (img.GetPixel(x,i).A != 255)
											break;
										else if (img.GetPixel(j,i).R != img.GetPixel(x,i).R)
											break;
										else if (img.GetPixel(j,i).G != img.GetPixel(x,i).G)
											break;
										else if (img.GetPixel(j,i).B != img.GetPixel(x,i).B)
											break;
										else
											tx++;
									}
									
									int check = 0;
									for (int y = i; y < totaly; y++)
									{
										for (int x = j; x <= j + tx - 1; x++)
										{
											if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
												break;
											if (img.GetPixel(x,y).A != 255)
												break;
											else if (img.GetPixel(j,i).R != img.GetPixel(x,y).R)
												break;
											else if (img.GetPixel(j,i).G != img.GetPixel(x,y).G)
												break;
											else if (img.GetPixel(j,i).B != img.GetPixel(x,y).B)
												break;
											else
												check++;
										}
										if (check != tx)
											break;
										else
										{
											for (int x = j; x <= j + tx - 1; x++)
											{
												listbox.Items.Add(x + " " + y);
											}
											check = 0;
											ty++;
										}
									}
									// The x position comes from column j and the y position from
									// row i.
									sw.Write(("<bg x=\"" + (posx + sizex * j) + "\" y = \"" + (posy + sizey * i) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								// This pixel is already covered: its marker is removed and nothing
								// is written.
								listbox.Items.Remove(j + (" " + i));	
							}
							
							barx.Value++;
						}
						barx.Value = 0;
						bary.Value++;
						Application.DoEvents();
					}
				}
				else //no alpha checked
				{
					// Same scan and growth without the opacity tests.
					for(int i = 0; i < totaly; i++)
					{
						for(int j = 0; j < totalx; j++)
						{
							if (listbox.Items.Contains(j + (" " + i)) == false)
							{
								int tx = 0;
								int ty = 0;
								
								string color;
								
								int r = img.GetPixel(j,i).R / 2;
								int g = img.GetPixel(j,i).G / 2;
								int b = img.GetPixel(j,i).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								color = R + G + B;					
								
								for (int x = j; x < totalx; x++)
								{
									if(listbox.Items.Contains( x + " " + i) == true)
										break;
									else if (img.GetPixel(j,i).R != img.GetPixel(x,i).R)
										break;
									else if (img.GetPixel(j,i).G != img.GetPixel(x,i).G)
										break;
									else if (img.GetPixel(j,i).B != img.GetPixel(x,i).B)
										break;
									else
										tx++;
								}
								
								int check = 0;
								for (int y = i; y < totaly; y++)
								{
									for (int x = j; x <= j + tx - 1; x++)
									{
										if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
											break;
										else if (img.GetPixel(j,i).R != img.GetPixel(x,y).R)
											break;
										else if (img.GetPixel(j,i).G != img.GetPixel(x,y).G)
											break;
										else if (img.GetPixel(j,i).B != img.GetPixel(x,y).B)
											break;
										else
											check++;
									}
									if (check != tx)
										break;
									else
									{
										for (int x = j; x <= j + tx - 1; x++)
										{
											listbox.Items.Add(x + " " + y);
										}
										check = 0;
										ty++;
									}
								}
								sw.Write(("<bg x=\"" + (posx + sizex * j) + "\" y = \"" + (posy + sizey * i) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							}
							else
							{
								listbox.Items.Remove(j + (" " + i));	
							}
							
							barx.Value++;
						}
						barx.Value = 0;
						bary.Value++;
						Application.DoEvents();
					}
				}
			}
		}
		
		
		
		
		/// <summary>
		/// Row-major scan like ExecuteYX, but each rectangle first takes the height ty of the run
		/// down column j, then grows rightward column by column as in ExecuteXY.
		/// </summary>
		public void ExecuteYY(int totalx, int totaly, Bitmap img, StreamWriter sw, float posx, float posy, float sizex, float sizey, string end)
		{
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totaly; i++)
					{
						for(int j = 0; j < totalx; j++)
						{
							if (listbox.Items.Contains(j + (" " + i)) == false)
							{
								if (img.GetPixel(j,i).A == 255)
								{
									int tx = 0;
									int ty = 0;
									
									string color;
									
									int r = img.GetPixel(j,i).R / 2;
									int g = img.GetPixel(j,i).G / 2;
									int b = img.GetPixel(j,i).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									color = R + G + B;
									
									for (int y = i; y < totaly; y++)
									{
										if(listbox.Items.Contains( j + " " + y) == true)
											break;
										else if (img.GetPixel(j,y).A != 255)
											break;
										else if (img.GetPixel(j,i).R != img.GetPixel(j,y).R)
											break;
										else if (img.GetPixel(j,i).G != img.GetPixel(j,y).G)
											break;
										else if (img.GetPixel(j,i).B != img.GetPixel(j,y).B)
											break;
										else
											ty++;
									}
									
									int check = 0;
									for (int x = j; x < totalx; x++)
									{
										for (int y = i; y <= i + ty - 1; y++)
										{
											if (y >= totaly || listbox.Items.Contains(x + " " + y) == true)
												break;
											if (img.GetPixel(x,y).A != 255)
												break;
											else if (img.GetPixel(j,i).R != img.GetPixel(x,y).R)
												break;
											else if (img.GetPixel(j,i).G != img.GetPixel(x,y).G)
												break;
											else if (img.GetPixel(j,i).B != img.GetPixel(x,y).B)
												break;
											else
												check++;
										}
										if (check != ty)
											break;
										else
										{
											for (int y = i; y <= i + ty - 1; y++)
											{
												listbox.Items.Add(x + " " + y);
											}
											check = 0;
											tx++;
										}
									}
									// The tag is placed at the start pixel (j, i) and sized tx by
									// ty pixels.
									sw.Write(("<bg x=\"" + (posx + sizex * j) + "\" y = \"" + (posy + sizey * i) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								listbox.Items.Remove(j + (" " + i));	
							}
							
							barx.Value++;
						}
						barx.Value = 0;
						bary.Value++;
						Application.DoEvents();
					}
				}
				
				else //no alpha checked
				{
					// Same scan and growth without the opacity tests.
					for(int i = 0; i < totaly; i++)
					{
						for(int j = 0; j < totalx; j++)
						{
							if (listbox.Items.Contains(j + (" " + i)) == false)
							{
								int tx = 0;
								int ty = 0;
								
								string color;
								
								int r = img.GetPixel(j,i).R / 2;
								int g = img.GetPixel(j,i).G / 2;
								int b = img.GetPixel(j,i).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								color = R + G + B;					
								
								for (int y = i; y < totaly; y++)
								{
									if(listbox.Items.Contains( j + " " + y) == true)
										break;
									else if (img.GetPixel(j,i).R != img.GetPixel(j,y).R)
										break;
									else if (img.GetPixel(j,i).G != img.GetPixel(j,y).G)
										break;
									else if (img.GetPixel(j,i).B != img.GetPixel(j,y).B)
										break;
									else
										ty++;
								}
								
								int check = 0;
								for (int x = j; x < totalx; x++)
								{
									for (int y = i; y <= i + ty - 1; y++)
									{
										if (y >= totaly || listbox.Items.Contains(x + " " + y) == true)
											break;
										else if (img.GetPixel(j,i).R != img.GetPixel(x,y).R)
											break;
										else if (img.GetPixel(j,i).G != img.GetPixel(x,y).G)
											break;
										else if (img.GetPixel(j,i).B != img.GetPixel(x,y).B)
											break;
										else
											check++;
									}
									if (check != ty)
										break;
									else
									{
										for (int y = i; y <= i + ty - 1; y++)
										{
											listbox.Items.Add(x + " " + y);
										}
										check = 0;
										tx++;
									}
								}
								sw.Write(("<bg x=\"" + (posx + sizex * j) + "\" y = \"" + (posy + sizey * i) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							}
							else
							{
								listbox.Items.Remove(j + (" " + i));	
							}
							
							barx.Value++;
						}
						barx.Value = 0;
						bary.Value++;
						Application.DoEvents();
					}
				}
			}
		}
		
		/// <summary>
		/// Multilayer form of ExecuteXX. The width tx still comes from the same-coloured run in row
		/// j, but when growing downward a row is accepted as long as its tx pixels are uncovered
		/// and (with the alpha check) opaque, whatever their colour. Only pixels matching the start
		/// colour are marked covered, so differently coloured pixels inside the rectangle later
		/// start tags of their own that overlap it and come after it in the file. A 3×3 block of
		/// colour A with a B in the middle yields one 3×3 tag of A, then a 1×1 tag of B.
		/// </summary>
		public void ExecuteXXalt(int totalx, int totaly, Bitmap img, StreamWriter sw, float posx, float posy, float sizex, float sizey, string end)
		{
			using (sw)
			{
				if(checkalpha.Checked == true)
				{
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								if (img.GetPixel(i,j).A == 255)
								{
									int tx = 0;
									int ty = 0;
									
									string color;
									
									int r = img.GetPixel(i,j).R / 2;
									int g = img.GetPixel(i,j).G / 2;
									int b = img.GetPixel(i,j).B / 2;
									string R = r.ToString("X2");
									string G = g.ToString("X2");
									string B = b.ToString("X2");
									color = R + G + B;
									
									for (int x = i; x < totalx; x++)
									{
										if(listbox.Items.Contains( x + " " + j) == true)
											break;
										else if (img.GetPixel(x,j).A != 255)
											break;
										else if (img.GetPixel(i,j).R != img.GetPixel(x,j).R)
											break;
										else if (img.GetPixel(i,j).G != img.GetPixel(x,j).G)
											break;
										else if (img.GetPixel(i,j).B != img.GetPixel(x,j).B)
											break;
										else
											tx++;
									}
									
									int check = 0;
									for (int y = j; y < totaly; y++)
									{
										for (int x = i; x <= i + tx - 1; x++)
										{
											// Unlike ExecuteXX there is no colour test here. A
											// covered or transparent pixel still fails the row and
											// ends the rectangle.
											if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
												break;
											if (img.GetPixel(x,y).A != 255)
												break;
											else
												check++;
										}
										if (check != tx)
											break;
										else
										{
											// Only start-colour pixels are marked, which leaves
											// the others free to start their own tags.
											for (int x = i; x <= i + tx - 1; x++)
											{
												if (img.GetPixel(i, j).R == img.GetPixel(x, y).R && img.GetPixel(i, j).G == img.GetPixel(x, y).G)
													if (img.GetPixel(i, j).B == img.GetPixel(x, y).B)
														listbox.Items.Add(x + " " + y);
											}
											check = 0;
											ty++;
										}
									}
									sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
								}
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
				else //no alpha checked
				{
					// Without the alpha check, the width run compares RGB only, and rows are
					// accepted as long as none of their tx pixels is covered.
					for(int i = 0; i < totalx; i++)
					{
						for(int j = 0; j < totaly; j++)
						{
							if (listbox.Items.Contains(i + (" " + j)) == false)
							{
								int tx = 0;
								int ty = 0;
								
								string color;
								
								int r = img.GetPixel(i,j).R / 2;
								int g = img.GetPixel(i,j).G / 2;
								int b = img.GetPixel(i,j).B / 2;
								string R = r.ToString("X2");
								string G = g.ToString("X2");
								string B = b.ToString("X2");
								color = R + G + B;					
								
								for (int x = i; x < totalx; x++)
								{
									if(listbox.Items.Contains( x + " " + j) == true)
										break;
									else if (img.GetPixel(i,j).R != img.GetPixel(x,j).R)
										break;
									else if (img.GetPixel(i,j).G != img.GetPixel(x,j).G)
										break;
									else if (img.GetPixel(i,j).B != img.GetPixel(x,j).B)
										break;
									else
										tx++;
								}
								
								int check = 0;
								for (int y = j; y < totaly; y++)
								{
									for (int x = i; x <= i + tx - 1; x++)
									{
										if (x >= totalx || listbox.Items.Contains(x + " " + y) == true)
											break;
										else
											check++;
									}
									if (check != tx)
										break;
									else
									{
										// Same selective marking as the alpha branch: pixels of
										// other colours stay unmarked.
										for (int x = i; x <= i + tx - 1; x++)
										{
											if (img.GetPixel(i, j).R == img.GetPixel(x, y).R && img.GetPixel(i, j).G == img.GetPixel(x, y).G)
												if (img.GetPixel(i, j).B == img.GetPixel(x, y).B)
													listbox.Items.Add(x + " " + y);
										}
										check = 0;
										ty++;
									}
								}
								sw.Write(("<bg x=\"" + (posx + sizex * i) + "\" y = \"" + (posy + sizey * j) + "\" w=\"" + (sizex * tx) + "\" h=\"" + (sizey * ty) + "\" m=\"" + material + "\" c=\"#" + color + "\" " + end).Replace(",","."));
							}
							else
							{
								listbox.Items.Remove(i + (" " + j));	
							}
							
							bary.Value++;
						}
						bary.Value = 0;
						barx.Value++;
						Application.DoEvents();
					}
				}
			}
		}
	}
}
