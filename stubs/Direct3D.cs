// Stand-in für Managed DirectX 1.1 (Microsoft.DirectX.Direct3D): nicht das echte Direct3D.
// Es zeichnet mit System.Drawing in eine Bitmap und zeigt sie im Fenster.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Microsoft.DirectX.Direct3D
{
	/// <summary>
	/// Das Gerät, das in den Backbuffer eines Fensters zeichnet.
	/// </summary>
	public class Device
	{
		#region Variablen
		/// <summary>
		/// Das Fenster, in dem der Backbuffer gezeigt wird.
		/// </summary>
		private Control fenster;

		/// <summary>
		/// Der Backbuffer, so groß wie der Clientbereich des Fensters.
		/// </summary>
		private Bitmap backBuffer;
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Der Backbuffer, in den die Sprites zeichnen.
		/// </summary>
		public Bitmap BackBuffer
		{
			get
			{
				return backBuffer;
			}
		}
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erstellt das Gerät auf dem Fenster.
		/// </summary>
		/// <param name="renderWindow"> Das Fenster, in dem gezeichnet wird.</param>
		public Device(Control renderWindow)
		{
			fenster = renderWindow;
			backBuffer = new Bitmap(renderWindow.ClientSize.Width, renderWindow.ClientSize.Height);
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Füllt den Backbuffer mit der Farbe.
		/// </summary>
		public void Clear(Color color)
		{
			using (Graphics zeichner = Graphics.FromImage(backBuffer))
			{
				zeichner.Clear(color);
			}
		}

		/// <summary>
		/// Zeigt den Backbuffer im Fenster.
		/// </summary>
		public void Present()
		{
			using (Graphics zeichner = fenster.CreateGraphics())
			{
				zeichner.DrawImageUnscaled(backBuffer, 0, 0);
			}
		}
		#endregion
	}

	/// <summary>
	/// Eine Textur aus einer Bitmap.
	/// </summary>
	public class Texture
	{
		/// <summary>
		/// Die Bilddaten der Textur.
		/// </summary>
		internal Bitmap Bild;

		/// <summary>
		/// Erstellt die Textur aus der Bitmap.
		/// </summary>
		public Texture(Device device, Bitmap image)
		{
			Bild = image;
		}

		/// <summary>
		/// Gibt die Oberfläche der Textur; der Stand-in hat nur die eine Stufe 0.
		/// </summary>
		public Surface GetSurfaceLevel(int level)
		{
			return new Surface(Bild.Width, Bild.Height);
		}
	}

	/// <summary>
	/// Eine Oberfläche einer Textur.
	/// </summary>
	public class Surface : IDisposable
	{
		/// <summary>
		/// Die Beschreibung der Oberfläche.
		/// </summary>
		public SurfaceDescription Description;

		/// <summary>
		/// Erstellt die Oberfläche mit der Größe.
		/// </summary>
		internal Surface(int width, int height)
		{
			Description.Width = width;
			Description.Height = height;
		}

		/// <summary>
		/// Die Oberfläche hält nichts, was freizugeben wäre.
		/// </summary>
		public void Dispose()
		{
		}
	}

	/// <summary>
	/// Die Größe einer Oberfläche.
	/// </summary>
	public struct SurfaceDescription
	{
		/// <summary>
		/// Die Breite in Pixeln.
		/// </summary>
		public int Width;

		/// <summary>
		/// Die Höhe in Pixeln.
		/// </summary>
		public int Height;
	}

	/// <summary>
	/// Wie ein Sprite zeichnet.
	/// </summary>
	[Flags]
	public enum SpriteFlags
	{
		AlphaBlend = 1
	}

	/// <summary>
	/// Zeichnet Texturen zwischen Begin und End in den Backbuffer des Geräts.
	/// </summary>
	public class Sprite
	{
		#region Variablen
		/// <summary>
		/// Das Gerät, in dessen Backbuffer gezeichnet wird.
		/// </summary>
		private Device device;

		/// <summary>
		/// Der Zeichner zwischen Begin und End.
		/// </summary>
		private Graphics zeichner;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erstellt das Sprite für das Gerät.
		/// </summary>
		public Sprite(Device device)
		{
			this.device = device;
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Beginnt das Zeichnen; mit AlphaBlend wird über den Hintergrund geblendet, sonst überschrieben.
		/// </summary>
		public void Begin(SpriteFlags flags)
		{
			zeichner = Graphics.FromImage(device.BackBuffer);
			zeichner.CompositingMode = (flags & SpriteFlags.AlphaBlend) != 0 ? CompositingMode.SourceOver : CompositingMode.SourceCopy;
		}

		/// <summary>
		/// Zeichnet den Ausschnitt der Textur so, dass sein Mittelpunkt auf der Position liegt.
		/// Jeder Farbkanal wird mit dem der Farbe multipliziert.
		/// </summary>
		public void Draw(Texture srcTexture, Rectangle srcRectangle, Vector3 center, Vector3 position, Color color)
		{
			ColorMatrix farbe = new ColorMatrix();
			farbe.Matrix00 = color.R / 255f;
			farbe.Matrix11 = color.G / 255f;
			farbe.Matrix22 = color.B / 255f;
			farbe.Matrix33 = color.A / 255f;
			Rectangle ziel = new Rectangle((int)(position.X - center.X), (int)(position.Y - center.Y), srcRectangle.Width, srcRectangle.Height);

			using (ImageAttributes attribute = new ImageAttributes())
			{
				attribute.SetColorMatrix(farbe);
				zeichner.DrawImage(srcTexture.Bild, ziel, srcRectangle.X, srcRectangle.Y, srcRectangle.Width, srcRectangle.Height, GraphicsUnit.Pixel, attribute);
			}
		}

		/// <summary>
		/// Beendet das Zeichnen.
		/// </summary>
		public void End()
		{
			zeichner.Dispose();
			zeichner = null;
		}
		#endregion
	}
}
