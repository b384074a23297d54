/*
 * Checks collision from GSBerechner, where and with what tint GrafikSprite draws into the back
 * buffer, how transform shifts Position and KollisionsRec, and how Schuss moves per Update.
 */
using System.Drawing;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Xunit;

namespace GraphicSprite.Tests
{
	/// <summary>
	/// Kollision, Zeichnen und Bewegen der Sprites und der Schüsse.
	/// </summary>
	public class SpriteTests
	{
		[Fact]
		public void UeberlappendeSpritesKollidierenGetrennteNicht()
		{
			using (Testfenster fenster = new Testfenster())
			{
				GrafikSprite a = new GrafikSprite(0, 0, fenster.Textur(10, 10, Color.Red), fenster.Geraet);
				GrafikSprite b = new GrafikSprite(5, 5, fenster.Textur(10, 10, Color.Red), fenster.Geraet);
				// KollisionsRec is centred on the position: a spans −5..5 and b 0..10 on each
				// axis, so they overlap; moved to x 25, b starts at 20 and no longer touches a.
				Assert.True(GSBerechner.RectangleCollisionAbfrage(a.KollisionsRec, b.KollisionsRec));

				b.transform(20, 0);
				Assert.False(GSBerechner.RectangleCollisionAbfrage(a.KollisionsRec, b.KollisionsRec));
			}
		}

		[Fact]
		public void LinienKollidierenNurWennSieSichKreuzen()
		{
			Assert.True(GSBerechner.LineCollisionAbfrage(new Point(0, 0), new Point(10, 10), new Point(0, 10), new Point(10, 0)));
			// The vertical segment at x 100 lies outside the first segment's 0..10 span; the next
			// pair is parallel.
			Assert.False(GSBerechner.LineCollisionAbfrage(new Point(0, 0), new Point(10, 0), new Point(100, -5), new Point(100, 5)));
			Assert.False(GSBerechner.LineCollisionAbfrage(new Point(0, 0), new Point(10, 0), new Point(0, 5), new Point(10, 5)));
		}

		[Fact]
		public void SpriteZeichnetSeineTexturAnDerPositionGetoent()
		{
			using (Testfenster fenster = new Testfenster())
			{
				Bitmap backBuffer = fenster.Geraet.BackBuffer;
				fenster.Geraet.Clear(Color.Black);
				GrafikSprite sprite = new GrafikSprite(10, 20, fenster.Textur(4, 3, Color.White), fenster.Geraet);
				Assert.Equal(new Rectangle(0, 0, 4, 3), sprite.TextureSize);

				sprite.Draw();
				// The 4×3 texture centred on (10, 20), with its centre taken as (2, 1), covers x
				// 8..11 and y 19..21; the black pixels check its edges.
				Assert.Equal(Color.White.ToArgb(), backBuffer.GetPixel(8, 19).ToArgb());
				Assert.Equal(Color.White.ToArgb(), backBuffer.GetPixel(11, 21).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), backBuffer.GetPixel(12, 20).ToArgb());
				Assert.Equal(Color.Black.ToArgb(), backBuffer.GetPixel(8, 22).ToArgb());

				// One Begin/End pass draws three times: tinted red, plain, and with a blue
				// texture.
				sprite.Sprite.Begin(SpriteFlags.AlphaBlend);
				sprite.Draw(Color.Red);
				sprite.transform(50, 0);
				sprite.Draw(sprite.Sprite);
				sprite.transform(50, 0);
				sprite.Draw(sprite.Sprite, fenster.Textur(4, 3, Color.Blue), sprite.TextureSize);
				sprite.Sprite.End();
				// The tint multiplies each channel, so white becomes pure red.
				Assert.Equal(Color.Red.ToArgb(), backBuffer.GetPixel(11, 21).ToArgb());
				Assert.Equal(Color.White.ToArgb(), backBuffer.GetPixel(60, 20).ToArgb());
				Assert.Equal(Color.Blue.ToArgb(), backBuffer.GetPixel(110, 20).ToArgb());
			}
		}

		[Fact]
		public void TransformBewegtPositionUndKollisionsbereich()
		{
			using (Testfenster fenster = new Testfenster())
			{
				GrafikSprite sprite = new GrafikSprite(10, 20, fenster.Textur(4, 3, Color.White), fenster.Geraet);
				sprite.transform(5, -2);
				sprite.transform(new Vector2(1, 1));
				Assert.Equal(16, sprite.Position.X);
				Assert.Equal(19, sprite.Position.Y);
				// (10, 20) moves to (16, 19); the corner at 14, 18 matches halving the 4×3 size in
				// integers.
				Assert.Equal(new Rectangle(14, 18, 4, 3), sprite.KollisionsRec);
			}
		}

		[Fact]
		public void SchussFliegtEntlangDerGesetztenAchsen()
		{
			Schuss schuss = new Schuss(10, 20);
			schuss.Speed = 3;
			schuss.XZielrichtung = true;
			schuss.YZielrichtung = false;
			// Each enabled axis gains Speed per Update: X goes 10 + 3 = 13 with Y fixed at 20,
			// then both axes move.
			schuss.Update();
			Assert.Equal(13, schuss.Position.X);
			Assert.Equal(20, schuss.Position.Y);

			schuss.YZielrichtung = true;
			schuss.Update();
			Assert.Equal(16, schuss.Position.X);
			Assert.Equal(23, schuss.Position.Y);
		}
	}
}
