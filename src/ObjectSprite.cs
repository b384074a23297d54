using System;
using System.Windows.Forms;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using Microsoft.DirectX.DirectInput;
using PhysikFormeln;

namespace GraphicSprite
{
	/// <summary>
	/// Die Klasse für die einzelnen Gameobjekte, wird die alleinige Hauptklasse der Spieleabwicklung sein.
	/// </summary>
	public class ObjectSprite : GrafikSprite
	{
		#region Vars

		/// <summary>
		/// Der Input Handler
		/// </summary>
		private Input input;

		/// <summary>
		/// Sind wir auf dem Boden?
		/// </summary>
		protected bool onground = false;

		/// <summary>
		/// jumpen wir?
		/// </summary>
		protected bool jump = false;

		/// <summary>
		/// Die Sprungkraft eines Spielers
		/// </summary>
		protected float sprungkraft = 200f;

		/// <summary>
		/// Die maximale Laufgeschwindigkeit
		/// </summary>
		protected float maxGeschwindigkeit = 5f;

		/// <summary>
		/// Hat die Instanz Gravitation?
		/// </summary>
		protected bool gravitation = true;

		/// <summary>
		/// Hat die Instanz einen Input
		/// </summary>
		protected bool inputB = false;
		
		/// <summary>
		/// Variable die den jumpvorgang betrifft
		/// </summary>
		private bool newJump = false;

		/// <summary>
		/// Variable die den jumpvorgang betrifft
		/// </summary>
		protected  bool activateJump = false;
		#endregion

		#region Var Keys
		/// <summary>
		/// Die Links-Taste
		/// </summary>
		private Key Kleft = Key.LeftArrow;

		/// <summary>
		/// Die Rechts-Taste
		/// </summary>
		private Key Kright = Key.RightArrow;

		/// <summary>
		/// Die Hoch-Taste
		/// </summary>
		private Key Kup = Key.UpArrow;

		/// <summary>
		/// Die Runter-Taste
		/// </summary>
		private Key Kdown = Key.DownArrow;

		/// <summary>
		/// Die Sprung-Taste
		/// </summary>
		private Key Kjump = Key.Space;

		/// <summary>
		/// Die schiesstaste
		/// </summary>
		private Key Kfire = Key.RightControl;

		#endregion

		#region Var MoveBoolean
		/// <summary>
		/// Bewegt die Instanz nach Links?
		/// </summary>
		private bool moveLeft = false;

		/// <summary>
		/// Bewegt die Instanz nach Rechts?
		/// </summary>
		private bool moveRight = false;

		/// <summary>
		/// Bewegt die Instanz nach Oben?
		/// </summary>
		private bool moveUp = false;

		/// <summary>
		/// Bewegt die Instanz nach Unten?
		/// </summary>
		private bool moveDown = false;
		#endregion

		#region Schiessen
		/// <summary>
		/// Ist die Taste zum feuern gedrueckt?
		/// </summary>
		private bool firing = false;
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Die Sprungkraft des Charakters.
		/// Je mehr die Sprungkraft ist, desdo höher springt er.
		/// </summary>
		public float Sprungkraft
		{
			get
			{
				return sprungkraft;
			}
			set
			{
				// The stored value is the argument times 100, and the getter returns that scaled
				// value: setting 2 makes the getter return 200, the default.
				sprungkraft = value*100;
			}
		}

		/// <summary>
		/// Ist die Taste zum feuern gedrueckt?
		/// </summary>
		public bool Feuert
		{
			get
			{
				return firing;
			}
			set
			{
				firing = value;
			}
		}

		/// <summary>
		/// Variable für den Jump Vorgang
		/// </summary>
		public bool CanJump
		{
			get
			{
				return activateJump;
			}
			set
			{
				activateJump = value;
			}
		}

		/// <summary>
		/// Ist die Instanz am Boden?
		/// </summary>
		public bool Onground
		{
			get
			{
				return onground;
			}
			set
			{
				onground = value;
			}
		}

		/// <summary>
		/// Jump!
		/// </summary>
		public bool Jump
		{
			get
			{
				return jump;
			}
			set
			{
				jump = value;
			}
		}

		/// <summary>
		/// Die BewegungsGeschwindigkeit
		/// </summary>
		public float BewegungsGeschw
		{
			get
			{
				return maxGeschwindigkeit;
			}
			set
			{
				maxGeschwindigkeit = value;
			}
		}

		/// <summary>
		/// Gibt die Auskunft, ob die Instanz Gravitation hat.
		/// </summary>
		public bool Gravitation
		{
			get
			{
				return gravitation;
			}
			set
			{
				gravitation = value;
			}
		}

		#endregion
		#region Konstruktoren

		/// <summary>
		/// Konstruktor zur Überschreibung des abstrakten Konstruktors aus GrafikSprite
		/// Macht nichts anderes als den Sprite zu erstellen.
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites.</param>
		/// <param name="posy"> Die Y Position des Sprites.</param>
		public ObjectSprite(int posx, int posy) : base(posx, posy)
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
		public ObjectSprite(int posx, int posy, int groX, int groY) : base(posx, posy, groX, groY)
		{
		}

		/// <summary>
		/// Der Konstruktor, dient dazu die Sprites zu erstellen.
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites.</param>
		/// <param name="posy"> Die Y Position des Sprites.</param>
		/// <param name="SpriteTexture"> Die Textur des Sprites</param>
		/// <param name="device"> Das Device wo der Sprite gerendert wird.</param>
		public ObjectSprite(int posx, int posy, Texture SpriteTexture, Microsoft.DirectX.Direct3D.Device device) : base(posx, posy,SpriteTexture,device)
		{
		}

		/// <summary>
		/// Der Konstruktor, dient dazu die Sprites zu erstellen.
		/// </summary>
		/// <param name="posx"> Die X Position des Sprites.</param>
		/// <param name="posy"> Die Y Position des Sprites.</param>
		/// <param name="SpriteTexture"> Die Textur des Sprites</param>
		/// <param name="device"> Das Device wo der Sprite gerendert wird.</param>
		/// <param name="parent"> Die DirectX Applikation</param>
		public ObjectSprite(int posx, int posy, Texture SpriteTexture, Microsoft.DirectX.Direct3D.Device device, Control parent) : base(posx, posy,SpriteTexture,device)
		{
			// Only this constructor creates input. In all other constructors input stays null, and
			// Update skips the keyboard.
			inputB = true;
			input = new Input(parent);
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Die Update-Methode, kommt jeden Frame auf
		/// und prüft auf die Bewegungen vom Input und vom Freefall und dem Sprung.
		/// </summary>
		public void Update()
		{
			// The order matters: input sets the jump and movement flags first, then jump and fall
			// move the sprite, then walking is applied.
			if(input != null)
				InputAuswertung();
			FreefallUndJump();
			BewegungsUpdate();
		}

		/// <summary>
		/// Bewegt die Instanz entsprechend der gesetzten Bewegungsbooleans.
		/// </summary>
		private void BewegungsUpdate()
		{	
			// Each held direction adds the full maxGeschwindigkeit per frame. Opposite directions
			// cancel out.
			if(moveDown) transform(0,maxGeschwindigkeit);
			if(moveUp) transform(0,-maxGeschwindigkeit);
			if(moveRight) transform(maxGeschwindigkeit,0);
			if(moveLeft) transform(-maxGeschwindigkeit,0);
		}

		private void FreefallUndJump()
		{
			// StartPhysik runs every frame before strecke and FreierFall are read.
			PhysikFormeln.AllgemeineFormeln.StartPhysik();

			float strecke = PhysikFormeln.AllgemeineFormeln.strecke(sprungkraft);
			// FreierFall is scaled by 50 and negated here. The result is the per-frame vertical
			// offset applied while falling.
			float freefall = -(PhysikFormeln.AllgemeineFormeln.FreierFall(0,Position.Y)*50);

			if(jump)
			{
				// Screen Y grows downward, so a negative offset lifts the sprite by strecke each
				// frame of the jump.
				transform(0,-strecke);
				if(gravitation)
				{
					// The jump ends once freefall is larger than strecke. Without gravitation this
					// never happens, and jump stays true until it is cleared through the Jump
					// property.
					if((strecke-freefall)<0)
					{
						PhysikFormeln.AllgemeineFormeln.ResetFreeFall();
						jump = false;
					};
				}
			}

			if(gravitation)
			{
				if(!onground)
				{
					// The sprite falls only while onground is false. Onground is only set from
					// outside this class.
					transform(0,freefall);
				}
				else
				{
					PhysikFormeln.AllgemeineFormeln.ResetFreeFall();
					// Touching the ground resets the fall and, outside a jump, sets newJump, which
					// InputAuswertung requires before it starts a jump.
					if(!jump) newJump = true;
				}
			}
		}

		/// <summary>
		/// Konfiguriert Klassenintern die Tastaturbelegung
		/// </summary>
		/// <param name="key"> Welche Taste, wird neuzugewiesen</param>
		/// <param name="newKey"> Die neue Tastenbelegung wird zugewiesen</param>
		public void SetKey(ActionKeys key, Key newKey)
		{
			// Each action maps to exactly one key field. Any other value leaves all keys
			// unchanged.
			if(key == ActionKeys.down) Kdown = newKey;
			if(key == ActionKeys.left) Kleft = newKey;
			if(key == ActionKeys.jump) Kjump = newKey;
			if(key == ActionKeys.right) Kright = newKey;
			if(key == ActionKeys.up) Kup = newKey;
			if(key == ActionKeys.fire) Kfire = newKey;
		}

		/// <summary>
		/// Schaut ob die entsprechenden tasten gedrückt wurden und setzt die richtige Bewegungsboolean auf wahr.
		/// </summary>
		private void InputAuswertung()
		{
			// A jump starts only if the key is pressed, CanJump is true and newJump has been set
			// by a landing. Starting it clears newJump.
			if(input.ReadKeyboard( Kjump ))
			{
				if(activateJump)
				{
					if(newJump)
					{
						jump = true;
						newJump = false;
					}
				}
			}
			if(input.ReadKeyboard( Kleft)) { moveLeft = true; } else { moveLeft = false; }
			if(input.ReadKeyboard( Kright )) { moveRight = true; } else { moveRight = false; }
			// With gravitation on, up and down are ignored, so vertical motion comes only from
			// jumping and falling.
			if(input.ReadKeyboard( Kup )) { if(!gravitation) moveUp = true; else moveUp = false;  } else { moveUp = false; }
			if(input.ReadKeyboard( Kdown )) { if(!gravitation) moveDown = true; else moveDown = false; } else { moveDown = false; }
			// firing follows the key state each frame and stays readable through Feuert.
			if(input.ReadKeyboard( Kfire )) { firing = true; } else { firing = false; }
		}
		#endregion

	}


	/// <summary>
	/// Enum für die Tastenbelegung der Spieler
	/// </summary>
	public enum ActionKeys
	{ 
		/// <summary>
		/// Explicit values keep the numbering fixed if members are reordered.
		/// </summary>
		left = 0,
		right = 1,
		up = 2,
		down = 3,
		jump = 4,
		fire = 5
	};
}
