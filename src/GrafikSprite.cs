using System.Drawing;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;

using PhysikFormeln;

namespace GraphicSprite
{
	/// <summary>
	/// Die Basisklasse des Projekts, mit den grundlegendsten Methoden.
	/// </summary>
	public class GrafikSprite
	{
		#region Variablen

		/// <summary>
		/// Der Mittelpunkt der Textur.
		/// </summary>
		protected Vector3 center = new Vector3(0,0,0);

		/// <summary>
		/// Die aktuelle Position.
		/// </summary>
		protected Vector3 position = new Vector3(0,0,0);

		/// <summary>
		/// Die Textur des Sprites.
		/// </summary>
		protected Texture spriteTexture;

		/// <summary>
		/// Das Sprite, mit dem die Textur gerendert wird.
		/// </summary>
		protected Sprite sprite;

		/// <summary>
		/// Textur Größe, mit dene die Texturen gerendert werden.
		/// </summary>
		protected Rectangle textureSize;

		/// <summary>
		/// Der Kollisionsabschätzungsbereich.
		/// </summary>
		protected Rectangle collisionsRec;

		#endregion

		#region Eigenschaften
		/// <summary>
		/// Zugriff auf die aktuellen (aktualisierten) Kollisionsbereich.
		/// </summary>
		public Rectangle KollisionsRec
		{
			// The getter rebuilds the rectangle from position and textureSize on every read, so a
			// value assigned through the setter is never returned here.
			get
			{
				return RecFinder();
			}
			set 
			{ 
				collisionsRec = value;
			}
		}

		/// <summary>
		/// Zugriff auf die aktuelle Position.
		/// </summary>
		public Vector3 Position
		{
			get
			{
				return position;
			}
			set 
			{ 
				position = value;
			}
		}

		/// <summary>
		/// Zugriff auf die verwendeten Textur des Sprites.
		/// </summary>
		public Texture SpriteTexture
		{
			get
			{
				return spriteTexture;
			}
			set
			{
				spriteTexture = value;
			}
		}

		/// <summary>
		/// Die Texturgröße des Sprites.
		/// </summary>
		public Rectangle TextureSize
		{
			get
			{
				return textureSize;
			}
			set
			{
				textureSize = value;
			}
		}

		/// <summary>
		/// Zugriff auf das Sprite zum Rendern.
		/// Es wird ein neues Sprite benötigt, wenn man die Textur eines Sprites, nachträglich austauschen will.
		/// </summary>
		public Sprite Sprite
		{
			get
			{
				return sprite;
			}
			set
			{
				sprite = value;
			}
		}

		/// <summary>
		/// Der Mittelpunkt der Textur, der wichtig zum Rendern ist.
		/// </summary>
		public Vector3 Center
		{
			get
			{
				return center;
			}
			set
			{
				center = value;
			}
		}

		#endregion

		#region Konstruktoren

		/// <summary>
		/// Erstellt den Sprite, an der angegebenen Stelle.
		/// </summary>
		/// <param name="posx"> X-Position des Sprites </param>
		/// <param name="posy"> Y-Position des Sprites </param>
		public GrafikSprite(int posx, int posy)
		{
			// Z is always 1 in every constructor. Center stays at the origin, so the top-left
			// corner of the texture is drawn at position.
			position = new Vector3(posx,posy,1);
		}

		/// <summary>
		/// Erstellt den Sprite, an der angegebenen Stelle.
		/// Wird für kleinere/größere Sprites genutzt.
		/// </summary>
		/// <param name="posx"> X-Position des Sprites </param>
		/// <param name="posy"> Y-Position des Sprites </param>
		/// <param name="groX"> Die gewünschte Breite des Sprites </param>
		/// <param name="groY"> Die gewünshcte Höhe des Sprites </param>
		public GrafikSprite(int posx, int posy, int groX, int groY)
		{
			position = new Vector3(posx,posy,1);
			// Integer division rounds down: groX 33 and groY 20 give the center (16,10,0).
			center = new Vector3(groX/2,groY/2,0);
		}

		/// <summary>
		/// Erstellt den Sprite, an der angegebenen Stelle.
		/// Wird für größere Sprites genutzt.
		/// </summary>
		/// <param name="posx"> X-Position des Sprites </param>
		/// <param name="posy"> Y-Position des Sprites </param>
		/// <param name="SpriteTexture"> Die Textur welche für das Sprite genutzt werden soll. </param>
		/// <param name="device"> Benötigt, damit der Sprite weiß, wo er rendern soll </param>
		public GrafikSprite(int posx, int posy, Texture SpriteTexture, Microsoft.DirectX.Direct3D.Device device)
		{
			spriteTexture = SpriteTexture;

			// Aus den Texturdaten wird die größe des Textures ausgelesen
			using (Microsoft.DirectX.Direct3D.Surface level0 = spriteTexture.GetSurfaceLevel(0))
			{
				SurfaceDescription totalSurfaceDescription = level0.Description;

				textureSize = new Rectangle(0, 0, totalSurfaceDescription.Width, totalSurfaceDescription.Height);
			}

			// Der Sprite, der damit Rendert,wird erstellt.
			sprite = new Sprite(device);

			// Es wird die Sprite-Position aus den gegebenen Paramtern erstellt.
			position = new Vector3(posx,posy,1);

			// Der Mittelpunkt der Textur wird ermittelt
			center = new Vector3(textureSize.Width/2, textureSize.Height/2, 0);
		}
		#endregion

		#region Zeichenmethoden 

		/// <summary>
		/// Zeichnet den Sprite.
		/// </summary>
		public void Draw()
		{
			// Begin and End wrap a single draw, so every call is its own batch with alpha
			// blending.
			sprite.Begin(SpriteFlags.AlphaBlend);

			sprite.Draw(spriteTexture, textureSize, center, position, Color.White);

			sprite.End();
		}

		/// <summary>
		/// Zeichnet den Sprite.
		/// </summary>
		/// <param name="color"> Die Farbe die vor jedem Pixel wird geomultipliziert</param>
		public void Draw(Color color)
		{
			// There is no Begin or End here, so Begin must already have been called on this
			// instance's sprite.
			sprite.Draw(spriteTexture, textureSize, center, position, color);
		}

		/// <summary>
		/// Zeichnet den Sprite an seinerangegebenen Position.
		/// </summary>
		/// <param name="sprite"> Der Sprite </param>
		/// <param name="t"> Die Textur, welche an der angegeben Stelle gesetzt werden soll. </param>
		/// <param name="r"> Die Texturgröße des Sprites. </param>
		public void Draw(Sprite sprite, Texture t, Rectangle r)
		{
			// The sprite and texture come from the caller, but center and position belong to this
			// instance.
			sprite.Draw(t,r,Center,position,Color.White);
		}

		/// <summary>
		/// Zeichnet den Sprite.
		/// </summary>
		/// <param name="sprite"> Der Sprite</param>
		public void Draw(Sprite sprite)
		{
			sprite.Draw(spriteTexture,textureSize,Center,position,Color.White);
		}
		#endregion

		#region Form.Control Methoden
		/// <summary>
		/// Transformiert, also bewegt den Sprite auf den angegeben Positionen.
		/// </summary>
		/// <param name="x"> X-Sprite Wert der angehäuft wird. (Negativ = entgegen der X-Achse)</param>
		/// <param name="y"> Y-Sprite Wert der angehäuft wird. (Negativ = entgegen der Y-Achse)</param>
		public void transform(float x, float y)
		{
			// This is a relative move: the arguments are added to the current position, and Z
			// stays unchanged.
			position.X += x;
			position.Y += y;
		}

		/// <summary>
		/// Transformiert, also bewegt den Sprite auf den angegeben Positionen.
		/// </summary>
		public void transform(Vector2 vektor)
		{
			position.X += vektor.X;
			position.Y += vektor.Y;
		}

		#endregion

		#region Methods

		/// <summary>
		/// Wird für die Rückgabe/Abschätzung des Kollisionsbereichs benötigt
		/// Lässt die Position, Textursize mit einander in die Rückgabe Rectangle rein.
		/// </summary>
		Rectangle RecFinder()
		{
			// Position minus center is truncated toward zero: (12.9,-3.7) gives the point (12,-3).
			// The size comes from textureSize, so it is empty for sprites built without a texture.
			return new Rectangle(new Point((int)(position.X-center.X), (int)(position.Y-center.Y)), new Size(textureSize.Width, textureSize.Height));
		}
		#endregion
	}
}
