using Microsoft.DirectX.Direct3D;

namespace GraphicSprite
{
	/// <summary>
	/// Die Schussklasse, mit der Hauptschussmechanik.
	/// </summary>
	public class Schuss : GrafikSprite
	{
		#region Vars

		/// <summary>
		/// Die Schussgeschwindigkeit
		/// </summary>
		protected float speed = 0;

		/// <summary>
		/// Bewegen wir dem Schuss in X-Achse?
		/// </summary>
		protected bool xTarget = false;

		/// <summary>
		/// Bewegen wir dem Schuss in Y-Achse?
		/// </summary>
		protected bool yTarget = true;
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Gibt die Schussgeschwindigkeit an.
		/// </summary>
		public float Speed
		{
			get
			{
				return speed;
			}
			set
			{
				speed = value;
			}
		}

		/// <summary>
		/// Der Schussziele in X-Richtung.
		/// </summary>
		public bool XZielrichtung
		{
			get
			{
				return xTarget;
			}
			set
			{
				xTarget = value;
			}
		}

		/// <summary>
		/// Der Schuss ziele in Y-Richtung.
		/// </summary>
		public bool YZielrichtung
		{
			get
			{
				return yTarget;
			}
			set
			{
				yTarget = value;
			}
		}

		#endregion

		#region Konstruktoren
		/// <summary>
		/// Konstruktor zur Überschreibung des abstrakten Konstruktors aus GrafikSprite
		/// Macht nichts anderes als den Sprite zu erstellen
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites</param>
		/// <param name="posy"> Die Y Position des Sprites</param>
		public Schuss(int posx, int posy) : base(posx, posy)
		{
		}

		/// <summary>
		/// Konstruktor zur Überschreibung des abstrakten Konstruktors aus GrafikSprite
		/// Macht nichts anderes als den unregelmäßig Sprite zu erstellen.
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites.</param>
		/// <param name="posy"> Die Y Position des Sprites.</param>
		/// <param name="groX"> Die X-Größe der Grafik des Sprites.</param>
		/// <param name="groY"> Die Y-Größe der Grafik des Sprites.</param>
		public Schuss(int posx, int posy, int groX, int groY) : base(posx, posy, groX, groY)
		{
		}

		/// <summary>
		/// Der Konstruktor, dient dazu die Sprites zu erstellen.
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites.</param>
		/// <param name="posy"> Die Y Position des Sprites.</param>
		/// <param name="SpriteTexture"> Die Textur des Sprites</param>
		/// <param name="device"> Das Device wo der Sprite gerendert wird.</param>
		public Schuss(int posx, int posy, Texture SpriteTexture, Device device) : base(posx, posy,SpriteTexture,device)
		{
		}
		#endregion	

		#region Methods

		/// <summary>
		/// transformiert den Sprite.
		/// </summary>
		public void Update()
		{
			// Both flags may be set at once, and then the shot moves diagonally by speed on each
			// axis. A negative speed moves left or up. By default yTarget is true and speed is 0,
			// so nothing moves until Speed is set.
			if(xTarget)
				transform(speed,0);

			if(yTarget)
				transform(0,speed);
		}
		#endregion
	}
}
