using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

namespace GraphicSprite
{
	/// <summary>
	/// Die Input Klasse, liest den Input der Tasten ein.
	/// </summary>
	class Input
	{
		#region Variablen

		/// <summary>
		/// Der Input Handler, genutzt um den Tastaturinput einzulesen, bzw festzustellen ob Tasten gedrückt wurden.
		/// </summary>
		private Device keyb = null;

		#endregion

		#region Konstruktoren
		/// <summary>
		/// Initalisiert den Keyboardinput, ansonsten wäre er
		/// nur Aufnahmebereit wenn man das Fenster von der DirectX Applikation selektiert.
		/// </summary>
		/// <param name="parent"> Die DirectX Applikation</param>
		public Input(Control parent)
		{
			this.InitializeKeyboard(parent);
		}
		#endregion

		#region Methods
		/// <summary>
		/// Initalisiert den Keyboardinput
		/// </summary>
		/// <param name="parent">Die DirectX Applikation</param>
		private void InitializeKeyboard(Control parent)
		{
			keyb = new Device(SystemGuid.Keyboard);
			// NonExclusive with Background lets keys be read while the window has no focus,
			// without locking the keyboard for other applications.
			keyb.SetCooperativeLevel(parent, CooperativeLevelFlags.NonExclusive | 
				CooperativeLevelFlags.Background);
			// Acquire comes after SetCooperativeLevel, because the cooperative level cannot be
			// changed on an acquired device.
			keyb.Acquire();
		}

		/// <summary>
		/// Fragt den Inputhandler, ob die gegebene Key gedrückt wurde oder nicht?
		/// </summary>
		/// <param name="key">DIe Key die überprüft wird</param>
		/// <returns>Wahr falls die Taste gedrückt wurde, Falsch falls nicht</returns>
		public bool ReadKeyboard(Key key)
		{
			// Every call takes a fresh snapshot of the whole keyboard, so several keys checked in
			// one frame come from separate snapshots.
			if(keyb.GetCurrentKeyboardState()[key])
				return true;
			else
				return false;

		}
		#endregion

	}
}
