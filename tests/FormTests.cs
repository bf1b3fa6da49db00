/*
 * Exercises the program's window through its named controls, using real image and XML files in a
 * fresh temporary directory per test. Get creates and shows the form on first use, so each test
 * starts from the window's default state. Image writes a PNG from rows of colour letters, and
 * Insert fills in both paths and the options, clicks INSERT IMAGE and returns the text appended
 * after "<map>". Render turns those appended elements back into a grid of colours, and Expected
 * builds the grid the source rows should yield, so the two can be compared cell by cell.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PB2IMG2.Tests
{
	// Drives the real Form as Program builds it, under Mono and Xvfb.
	public class FormTests : IDisposable
	{
		/// <summary>
		/// Letters used in image rows; 'T' is the only entry with alpha below 255, so it is the
		/// only pixel the alpha option can drop.
		/// </summary>
		static readonly Dictionary<char, Color> Colours = new Dictionary<char, Color>
		{
			{ 'K', Color.FromArgb(255, 0, 0, 0) },
			{ 'T', Color.FromArgb(0, 0, 0, 0) },
			{ 'R', Color.FromArgb(255, 255, 0, 0) },
			{ 'W', Color.FromArgb(255, 255, 255, 255) },
			{ 'B', Color.FromArgb(255, 0, 0, 255) }
		};
		/// <summary>
		/// AlphaRows mixes transparent and opaque pixels, while LayerRows has no 'T', so every one
		/// of its pixels is opaque.
		/// </summary>
		static readonly string[] AlphaRows = { "KTKK", "TKTK", "KKTT", "KTKR" };
		static readonly string[] LayerRows = { "KKRRB", "KKRRB", "WWWKK", "RRWKB" };
		
		/// <summary>
		/// Stays null until the first Get call, which is why Dispose checks it.
		/// </summary>
		Form form;
		/// <summary>
		/// Each test instance gets its own random directory, created in the constructor and removed
		/// recursively in Dispose.
		/// </summary>
		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		
		public FormTests()
		{
			Directory.CreateDirectory(dir);
			// WinForms' own context would hold xunit's continuations on a thread with no message loop.
			WindowsFormsSynchronizationContext.AutoInstall = false;
		}
		
		public void Dispose()
		{
			if (form != null)
				form.Dispose();
			// Runs after the form is disposed and removes every image and map.xml the test wrote.
			Directory.Delete(dir, true);
		}
		
		// Opens the window in the test's own flow, on a machine whose decimal separator is '.'.
		T Get<T>(string name) where T : Control
		{
			if (form == null)
			{
				Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
				form = new Form();
				form.Show();
			}
			// Looks the control up by its Name among the form's direct children; a wrong type
			// argument makes the cast throw.
			return (T)form.Controls[name];
		}
		
		string Image(params string[] rows)
		{
			// Width comes from the first row, so every row must have the same length; an unknown
			// letter makes the Colours lookup throw.
			Bitmap img = new Bitmap(rows[0].Length, rows.Length);
			for (int y = 0; y < rows.Length; y++)
				for (int x = 0; x < rows[y].Length; x++)
					img.SetPixel(x, y, Colours[rows[y][x]]);
			// A random name lets one test write several images without them overwriting each
			// other.
			string path = Path.Combine(dir, Path.GetRandomFileName() + ".png");
			img.Save(path, ImageFormat.Png);
			img.Dispose();
			return path;
		}
		
		string Xml(string text)
		{
			// Always the same file, so each call replaces the previous map.
			string path = Path.Combine(dir, "map.xml");
			File.WriteAllText(path, text);
			return path;
		}
		
		// Types the image path and waits, as a user does, until the preview has loaded in the background.
		void TypeImagePath(string image)
		{
			ManualResetEventSlim loaded = new ManualResetEventSlim();
			// The handler is attached before Text changes, so a load that finishes quickly still
			// sets the event.
			Get<PictureBox>("imgbox").LoadCompleted += delegate { loaded.Set(); };
			Get<TextBox>("txtboximglocation").Text = image;
			// Fails the test if the preview has not loaded within five seconds.
			Assert.True(loaded.Wait(5000));
		}
		
		// Sets both paths, the mode and CHECK FOR ALPHA LAYER, clicks INSERT IMAGE and returns what it appended.
		string Insert(string image, string mode, bool alpha)
		{
			string xml = Xml("<map>");
			TypeImagePath(image);
			Get<TextBox>("txtboxxmllocation").Text = xml;
			Get<RadioButton>(mode).Checked = true;
			Get<CheckBox>("checkalpha").Checked = alpha;
			Get<Button>("btnexecute").PerformClick();
			string text = File.ReadAllText(xml);
			// The rich text box must show the file exactly as the button left it.
			Assert.Equal(text, Get<RichTextBox>("txtboxxml").Text);
			return text.Substring("<map>".Length);
		}
		
		// Draws the elements in the order written, at the default pixel size 10, on an empty grid of the image's size.
		static string[,] Render(string elements, int width, int height)
		{
			string[,] grid = new string[width, height];
			// The pattern fixes the exact attribute layout, including "y = " and m="3", so an
			// element with any extra attribute does not match and the count check below fails.
			MatchCollection all = Regex.Matches(elements, "<bg x=\"(\\d+)\" y = \"(\\d+)\" w=\"(\\d+)\" h=\"(\\d+)\" m=\"3\" c=\"#(\\w{6})\" />");
			Assert.Equal(Regex.Matches(elements, "<bg").Count, all.Count);
			foreach (Match m in all)
			{
				// Coordinates are divided by the pixel size 10; for example, x="20" w="10" paints
				// column 2 only, and later elements overwrite earlier cells.
				int x = int.Parse(m.Groups[1].Value) / 10, y = int.Parse(m.Groups[2].Value) / 10;
				int w = int.Parse(m.Groups[3].Value) / 10, h = int.Parse(m.Groups[4].Value) / 10;
				// A zero width or height would paint nothing, so it is reported with the element's
				// text.
				Assert.True(w > 0 && h > 0, m.Value);
				for (int i = x; i < x + w; i++)
					for (int j = y; j < y + h; j++)
						grid[i, j] = m.Groups[5].Value;
			}
			return grid;
		}
		
		// Each channel halved, #RRGGBB; a transparent pixel is left out when the alpha layer is checked.
		static string[,] Expected(string[] rows, bool alpha)
		{
			// Indexed [x, y] like Render, so the two grids compare directly.
			string[,] grid = new string[rows[0].Length, rows.Length];
			for (int y = 0; y < rows.Length; y++)
				for (int x = 0; x < rows[y].Length; x++)
				{
					Color c = Colours[rows[y][x]];
					// For example, R (255, 0, 0) halves by integer division to 127, 0, 0 and
					// becomes "7F0000"; with alpha unchecked, 'T' is kept as "000000".
					if (!alpha || c.A == 255)
						grid[x, y] = (c.R / 2).ToString("X2") + (c.G / 2).ToString("X2") + (c.B / 2).ToString("X2");
				}
			return grid;
		}
		
		[Fact]
		public void Start_OpensTitledWindowWithWhiteBackground()
		{
			Assert.Equal("White", Get<ComboBox>("combobg").Text);
			Assert.Equal("PB2IMG 2.1", form.Text);
			Assert.True(form.Visible);
		}
		
		[Fact]
		public void ImagePath_ShowsPreviewAndSize_InsertNeedsBothFiles()
		{
			Button insert = Get<Button>("btnexecute");
			Get<TextBox>("txtboximglocation").Text = Image("KKK", "KKK");
			Assert.NotNull(Get<PictureBox>("imgbox").Image);
			Assert.Equal("3", Get<Label>("lblx").Text);
			Assert.Equal("2", Get<Label>("lbly").Text);
			// INSERT IMAGE stays disabled until the XML path names an existing file.
			Assert.False(insert.Enabled);
			Get<TextBox>("txtboxxmllocation").Text = Path.Combine(dir, "none.xml");
			Assert.False(insert.Enabled);
			Get<TextBox>("txtboxxmllocation").Text = Xml("<map>");
			Assert.True(insert.Enabled);
		}
		
		[Fact]
		public void XmlPath_ShowsTextAndEnablesSave()
		{
			Get<TextBox>("txtboxxmllocation").Text = Xml("<map><player x=\"0\" /></map>");
			Assert.Equal("<map><player x=\"0\" /></map>", Get<RichTextBox>("txtboxxml").Text);
			Assert.True(Get<Button>("btnsavexml").Enabled);
		}
		
		[Fact]
		public void PreviewChecks_ClearAndBringBackBothPreviews()
		{
			TypeImagePath(Image("K"));
			Get<TextBox>("txtboxxmllocation").Text = Xml("<map>");
			Get<CheckBox>("checkxml").Checked = false;
			Get<CheckBox>("checkimg").Checked = false;
			Assert.Equal("", Get<RichTextBox>("txtboxxml").Text);
			Assert.False(Get<Button>("btnsavexml").Enabled);
			Assert.Null(Get<PictureBox>("imgbox").Image);
			// A cleared preview leaves a single space in the width label.
			Assert.Equal(" ", Get<Label>("lblx").Text);
			// Turning the previews off keeps INSERT IMAGE enabled, since both paths are still set.
			Assert.True(Get<Button>("btnexecute").Enabled);
			Get<CheckBox>("checkxml").Checked = true;
			Get<CheckBox>("checkimg").Checked = true;
			Assert.Equal("<map>", Get<RichTextBox>("txtboxxml").Text);
			Assert.True(Get<Button>("btnsavexml").Enabled);
			Assert.NotNull(Get<PictureBox>("imgbox").Image);
			Assert.Equal("1", Get<Label>("lblx").Text);
		}
		
		[Fact]
		public void SaveXml_WritesTheEditedText()
		{
			string xml = Xml("<map>");
			Get<TextBox>("txtboxxmllocation").Text = xml;
			Get<RichTextBox>("txtboxxml").Text = "<map><bg x=\"1\" /></map>";
			Get<Button>("btnsavexml").PerformClick();
			Assert.Equal("<map><bg x=\"1\" /></map>", File.ReadAllText(xml));
		}
		
		public static IEnumerable<object[]> Modes()
		{
			// Every mode runs with the alpha option on and off, giving twenty cases.
			foreach (string mode in new[] { "radiostandard", "radiovertical", "radiolateral", "radio2dx", "radio2dy", "radio3dxx", "radio3dxy", "radio3dyx", "radio3dyy", "radiomultilayer" })
			{
				yield return new object[] { mode, true };
				yield return new object[] { mode, false };
			}
		}
		
		[Theory]
		[MemberData(nameof(Modes))]
		public void Insert_DrawsEachPixelInItsColour(string mode, bool alpha)
		{
			foreach (string[] rows in new[] { AlphaRows, LayerRows })
			{
				string elements = Insert(Image(rows), mode, alpha);
				// Both images must come out identical in every mode.
				Assert.Equal(Expected(rows, alpha), Render(elements, rows[0].Length, rows.Length));
			}
		}
		
		[Fact]
		public void Options_ReachTheWrittenElements()
		{
			Get<TextBox>("txtboxxpos").Text = "2";
			Get<TextBox>("txtboxypos").Text = "3";
			Get<TextBox>("txtboxpixelx").Text = "4";
			Get<TextBox>("txtboxpixely").Text = "5";
			Get<ComboBox>("combobg").Text = "Shadow only";
			Get<TextBox>("txtboxattach").Text = "door";
			Get<TextBox>("txtboxxoff").Text = "6";
			Get<TextBox>("txtboxyoff").Text = "7";
			Get<CheckBox>("checkfront").Checked = true;
			Get<CheckBox>("checkshadows").Checked = false;
			string elements = Insert(Image("R"), "radiostandard", true);
			// "Shadow only" gives m="-1", and the red pixel halves to #7F0000.
			Assert.Equal("<bg x=\"2\" y = \"3\" w=\"4\" h=\"5\" m=\"-1\" c=\"#7F0000\" a=\"door\" u=\"6\" v=\"7\" f=\"0\" s=\"false\" />", elements);
		}
		
		[Fact]
		public void DecimalInput_ReadsPointAndComma()
		{
			Get<TextBox>("txtboxxpos").Text = "2.5";
			Get<TextBox>("txtboxpixelx").Text = "0.5";
			Get<TextBox>("txtboxpixely").Text = "0,5";
			string elements = Insert(Image("K"), "radiostandard", true);
			// Both "0.5" and "0,5" read as one half, and the blank y position is written as 0.
			Assert.Equal("<bg x=\"2.5\" y = \"0\" w=\"0.5\" h=\"0.5\" m=\"3\" c=\"#000000\" />", elements);
		}
		
		[Fact]
		public void EmptyPositionOrSize_InsertsNothing()
		{
			foreach (string name in new[] { "txtboxxpos", "txtboxypos", "txtboxpixelx", "txtboxpixely" })
			{
				string before = Get<TextBox>(name).Text;
				Get<TextBox>(name).Text = " ";
				Assert.Equal("", Insert(Image("K"), "radiostandard", true));
				// Restoring the value leaves only one box blank in each pass.
				Get<TextBox>(name).Text = before;
			}
		}
	}
}
