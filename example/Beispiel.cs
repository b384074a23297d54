using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX.Direct3D;
using GraphicSprite;

namespace Beispiel
{
	/// <summary>
	/// Ein Fenster mit Boden und Spieler: Pfeiltasten laufen, Leertaste springt, rechte Strg-Taste schießt.
	/// </summary>
	public class Spielfenster : Form
	{
		#region Variablen

		/// <summary>
		/// Das Gerät, auf dem gezeichnet wird.
		/// </summary>
		private Device device;

		/// <summary>
		/// Der Boden.
		/// </summary>
		private GrafikSprite boden;

		/// <summary>
		/// Der Spieler, von der Tastatur gesteuert.
		/// </summary>
		private ObjectSprite spieler;

		/// <summary>
		/// Die Textur der Schüsse.
		/// </summary>
		private Texture schussTextur;

		/// <summary>
		/// Die fliegenden Schüsse.
		/// </summary>
		private List<Schuss> schuesse = new List<Schuss>();

		/// <summary>
		/// Das Sprite, mit dem alle Schüsse gezeichnet werden.
		/// </summary>
		private Sprite schussSprite;

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Erstellt das Fenster, die Sprites und den Takt.
		/// </summary>
		public Spielfenster()
		{
			Text = "GraphicSprite Beispiel";
			ClientSize = new Size(640, 480);
			device = new Device(this);

			boden = new GrafikSprite(320, 460, Textur(640, 40, Color.SaddleBrown), device);
			spieler = new ObjectSprite(300, 300, Textur(32, 48, Color.RoyalBlue), device, this);
			spieler.CanJump = true;
			schussTextur = Textur(8, 4, Color.Gold);
			schussSprite = new Sprite(device);

			Timer takt = new Timer();
			takt.Interval = 16;
			takt.Tick += new EventHandler(Frame);
			takt.Start();
		}

		#endregion

		#region Methoden

		/// <summary>
		/// Eine einfarbige Textur.
		/// </summary>
		private Texture Textur(int breite, int hoehe, Color farbe)
		{
			Bitmap bild = new Bitmap(breite, hoehe);
			using (Graphics zeichner = Graphics.FromImage(bild))
			{
				zeichner.Clear(farbe);
			}
			return new Texture(device, bild);
		}

		/// <summary>
		/// Ein Frame: bewegen, Boden prüfen, schießen, zeichnen.
		/// </summary>
		private void Frame(object sender, EventArgs e)
		{
			spieler.Update();
			spieler.Onground = GSBerechner.RectangleCollisionAbfrage(spieler.KollisionsRec, boden.KollisionsRec);

			if(spieler.Feuert)
			{
				Schuss schuss = new Schuss((int)spieler.Position.X + 20, (int)spieler.Position.Y, schussTextur, device);
				schuss.Speed = 8;
				schuss.XZielrichtung = true;
				schuss.YZielrichtung = false;
				schuesse.Add(schuss);
			}
			foreach(Schuss schuss in schuesse)
				schuss.Update();
			schuesse.RemoveAll(delegate(Schuss schuss) { return schuss.Position.X > ClientSize.Width; });

			device.Clear(Color.SkyBlue);
			boden.Draw();
			spieler.Draw();
			schussSprite.Begin(SpriteFlags.AlphaBlend);
			foreach(Schuss schuss in schuesse)
				schuss.Draw(schussSprite);
			schussSprite.End();
			device.Present();
		}

		/// <summary>
		/// Startet das Beispiel.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.Run(new Spielfenster());
		}

		#endregion
	}
}
