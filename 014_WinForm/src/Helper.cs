using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Xml;
using Lannoria.UILogic.Screens;
using Lannoria.Project;


namespace WinForm
{
	internal class Helper
	{
		private static Bitmap memoryImage;

		//Using the BitBlt function to copy pixels from a source bitmap to the destination bitmap.
		[DllImport("gdi32.dll")]
		public static extern long BitBlt(IntPtr hdcDest,int nXDest, int nYDest,int nWidth,int nHeight,IntPtr hdcSrc,int nXSrc,int nYSrc,int dwRop); 

		//To read a startup xml file to get a value of a startup form
		public static string ReadXmlFile(string filename)
		{
			try
			{
				// A missing file means the startup screen is shown, as does a read error below.
				string startup = bool.TrueString;
				if(System.IO.File.Exists(filename))
				{
					XmlTextReader reader = new XmlTextReader(filename);
					// No resolver, so external references in the file are never fetched.
					reader.XmlResolver = null;
					reader.ReadStartElement("LaunchStatus");
					reader.MoveToContent();
					startup = reader.ReadElementString("StartupForm");			
					reader.ReadEndElement();
					reader.Close();
				}
				return startup;
			}
			catch(Exception x)
			{
				MessageBox.Show("Error Message : "+x.Message,"Error Message");
				return "true";
			}
		}

		//To write a startup xml file to save a status for showing startup form next time
		public static void WriteXmlFile(string filename, string status)
		{
			try
			{
				XmlTextWriter writer = new XmlTextWriter(filename, null);
				// Marks the document standalone; the file holds only one StartupForm element under
				// LaunchStatus.
				writer.WriteStartDocument(true);
				writer.WriteStartElement("LaunchStatus");
				writer.WriteElementString("StartupForm",status);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Close();		
			}
			catch(Exception x)
			{
				MessageBox.Show("Error Message : "+x.Message,"Error Message");				
			}
		}		

		//To copy the screen
		public static void CaptureScreen(Form frm)
		{
			try
			{
				Graphics mygraphics = frm.CreateGraphics();
				Size s = frm.Size; 
				// Create a new bitmap. 				
				memoryImage = new Bitmap(s.Width,s.Height,mygraphics); 				
				// Create a graphics object based on the bitmap. 				
				Graphics memoryGraphics = Graphics.FromImage(memoryImage); 				
				// Take a snapshot of the screen.				 
				IntPtr dc1 = mygraphics.GetHdc(); 				
				// Both device contexts stay held until the release calls below; an exception from
				// BitBlt skips those releases.
				IntPtr dc2 = memoryGraphics.GetHdc(); 				
				// Not all the screen is copied to the memory				
				// so the memory image will be a bit smaller by 19 pixels of the screen height. 				
				// This does not affect the visible portion of the screen.				 
				BitBlt(dc2,0,0,frm.ClientRectangle.Width,frm.ClientRectangle.Height-19,dc1,0,19,0x00CC0020); 
				mygraphics.ReleaseHdc(dc1); 				
				memoryGraphics.ReleaseHdc(dc2); 
			}
			catch(Exception x) 			
			{ 	
				MessageBox.Show("Error Message : "+x.Message,"Error Message"); 
			} 		
		}

		//To print the copied screen
		public static void pd_PrintPage(object sender, PrintPageEventArgs e) 
		{ 
			try
			{
				// Draws whatever the last CaptureScreen stored; if no capture ran, memoryImage is
				// null and the error box is shown instead.
				e.Graphics.DrawImage(memoryImage,0,0);
			}  
			catch(Exception x) 			
			{ 
				MessageBox.Show("Error Message : "+x.Message,"Error Message"); 
			} 		
		}

		//To check the input data.  integer
		public static bool CheckForInt(string inputData)
		{
			try
			{
				// Accepts only whole numbers in the Int32 range; "1.5" fails here and shows the
				// error.
				System.Convert.ToInt32(inputData);
			}
			catch
			{
				MessageBox.Show(GlobalDefinition.ERR_NOT_INTEGER);
				return false;				
			}
		
			return true;
		}

		//To check the input data.  double
		public static bool CheckForDouble(string inputData)
		{
			try
			{
				// Parses with the current culture, so "1,5" and "1.5" are read by the user's
				// regional settings; null converts to 0 and passes.
				System.Convert.ToDouble(inputData);
			}
			catch
			{
				MessageBox.Show(GlobalDefinition.ERR_NOT_DOUBLE);
				return false;				
			}		
			return true;
		}
	
		//Current UIScreen
		public static Lannoria.UILogic.Screens.UIScreen uiScreen = null;

		//Shared Instance of a current project between forms
		internal static Lannoria.Project.Project currentProject = null;
	}
}
