using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using Xunit;

// Die Sprites teilen sich die statische Physik und Windows Forms: die Tests laufen nacheinander.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GraphicSprite.Tests
{
	/// <summary>
	/// Ein Fenster, auf dem die Tests Tasten halten und loslassen, mit seinem Direct3D-Gerät.
	/// </summary>
	public class Testfenster : Form
	{
		/// <summary>
		/// Das Gerät, das auf dem Fenster zeichnet.
		/// </summary>
		public Microsoft.DirectX.Direct3D.Device Geraet;

		/// <summary>
		/// Erstellt das Fenster mit 200×100 Pixeln Clientbereich und sein Gerät.
		/// </summary>
		public Testfenster()
		{
			ClientSize = new Size(200, 100);
			Geraet = new Microsoft.DirectX.Direct3D.Device(this);
		}

		/// <summary>
		/// Hält die Taste.
		/// </summary>
		public void Halte(Keys taste)
		{
			OnKeyDown(new KeyEventArgs(taste));
		}

		/// <summary>
		/// Lässt die Taste los.
		/// </summary>
		public void Loslassen(Keys taste)
		{
			OnKeyUp(new KeyEventArgs(taste));
		}

		/// <summary>
		/// Eine einfarbige Textur.
		/// </summary>
		public Texture Textur(int breite, int hoehe, Color farbe)
		{
			Bitmap bild = new Bitmap(breite, hoehe);
			using (Graphics zeichner = Graphics.FromImage(bild))
			{
				zeichner.Clear(farbe);
			}
			return new Texture(Geraet, bild);
		}
	}
}
