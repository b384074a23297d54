/*
 * Drives ObjectSprite through a Testfenster whose raised KeyDown and KeyUp events stand for held
 * keys, one Update per frame, checking pixel moves, firing, an accelerating fall that stops on
 * ground, and a jump that ends without restarting mid-air.
 */
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;
using Xunit;

namespace GraphicSprite.Tests
{
	/// <summary>
	/// Der Spieler: Tastatur, Sprung und Gravitation, mit echten Frames.
	/// </summary>
	public class ObjectSpriteTests
	{
		/// <summary>
		/// Ein Spieler auf dem Fenster, der nach einem Frame am Boden steht.
		/// </summary>
		private static ObjectSprite Spieler(Testfenster fenster)
		{
			ObjectSprite spieler = new ObjectSprite(50, 50, fenster.Textur(8, 8, Color.Green), fenster.Geraet, fenster);
			// Grounded before the first Update so each test starts standing at (50, 50).
			spieler.Onground = true;
			spieler.Update();
			return spieler;
		}

		/// <summary>
		/// Wartet kurz und führt einen Frame aus.
		/// </summary>
		private static float Frame(ObjectSprite spieler)
		{
			// The sleep gives each frame about 20 ms of real time for time-based motion such as
			// falling.
			Thread.Sleep(20);
			spieler.Update();
			return spieler.Position.Y;
		}

		[Fact]
		public void TastenBewegenUndFeuern()
		{
			using (Testfenster fenster = new Testfenster())
			{
				ObjectSprite spieler = Spieler(fenster);
				spieler.BewegungsGeschw = 3;
				fenster.Halte(Keys.Right);
				spieler.Update();
				Assert.Equal(53, spieler.Position.X);
				fenster.Loslassen(Keys.Right);
				spieler.Update();
				Assert.Equal(53, spieler.Position.X);

				fenster.Halte(Keys.Up);
				spieler.Update();
				// Grounded with gravity on, Up leaves Y at 50; with Gravitation off it gives 50 −
				// 3 = 47.
				Assert.Equal(50, spieler.Position.Y);
				spieler.Gravitation = false;
				spieler.Update();
				Assert.Equal(47, spieler.Position.Y);
				fenster.Loslassen(Keys.Up);

				// ControlKey reads as RightControl, the fire key until SetKey rebinds fire to
				// Space.
				fenster.Halte(Keys.ControlKey);
				spieler.Update();
				Assert.True(spieler.Feuert);
				fenster.Loslassen(Keys.ControlKey);
				spieler.Update();
				Assert.False(spieler.Feuert);

				spieler.SetKey(ActionKeys.fire, Key.Space);
				fenster.Halte(Keys.Space);
				spieler.Update();
				Assert.True(spieler.Feuert);
			}
		}

		[Fact]
		public void SpielerFaelltImmerSchnellerUndStehtAmBoden()
		{
			using (Testfenster fenster = new Testfenster())
			{
				ObjectSprite spieler = Spieler(fenster);
				Assert.Equal(50, Frame(spieler));

				spieler.Onground = false;
				float y1 = Frame(spieler);
				for(int i = 0; i < 10; i++)
					Frame(spieler);
				float vorher = spieler.Position.Y;
				float y = Frame(spieler);
				Assert.True(y1 > 50);
				// The twelfth frame's drop must exceed the first frame's drop, showing the fall
				// accelerates.
				Assert.True(y - vorher > y1 - 50);

				spieler.Onground = true;
				Assert.Equal(y, Frame(spieler));
			}
		}

		[Fact]
		public void OhneGravitationFaelltDerSpielerNicht()
		{
			using (Testfenster fenster = new Testfenster())
			{
				ObjectSprite spieler = Spieler(fenster);
				spieler.Gravitation = false;
				spieler.Onground = false;
				Frame(spieler);
				Assert.Equal(50, Frame(spieler));
			}
		}

		[Fact]
		public void SprungHebtDenSpielerBisZumScheitel()
		{
			using (Testfenster fenster = new Testfenster())
			{
				ObjectSprite spieler = Spieler(fenster);
				spieler.CanJump = true;
				// Länger am Boden als ein Sprung dauert: erst die Landung setzt den Fall zurück.
				Stopwatch uhr = Stopwatch.StartNew();
				while(uhr.ElapsedMilliseconds < 500)
					Frame(spieler);
				fenster.Halte(Keys.Space);
				float y = Frame(spieler);
				Assert.True(spieler.Jump);
				Assert.True(y < 50);

				// Cleared so the jump can rise; the two-second cap turns an endless jump into a
				// failed assert instead of a hang.
				spieler.Onground = false;
				uhr.Restart();
				while(spieler.Jump && uhr.ElapsedMilliseconds < 2000)
					y = Frame(spieler);
				Assert.False(spieler.Jump);
				Assert.True(y < 50);
				// Die Taste ist noch gehalten: in der Luft beginnt kein neuer Sprung.
				Assert.True(Frame(spieler) > y);
				Assert.False(spieler.Jump);
			}
		}
	}
}
