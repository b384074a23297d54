// Stand-in für Managed DirectX 1.1 (Microsoft.DirectX.DirectInput): nicht das echte DirectInput.
// Die Tastatur folgt den KeyDown- und KeyUp-Ereignissen eines Windows-Forms-Fensters.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectInput
{
	/// <summary>
	/// Die Kennungen der Eingabegeräte.
	/// </summary>
	public static class SystemGuid
	{
		/// <summary>
		/// Die Tastatur.
		/// </summary>
		public static readonly Guid Keyboard = Guid.NewGuid();
	}

	/// <summary>
	/// Wie sich das Gerät die Tastatur mit anderen Anwendungen teilt.
	/// </summary>
	[Flags]
	public enum CooperativeLevelFlags
	{
		NonExclusive = 1,
		Background = 2
	}

	/// <summary>
	/// Die Tasten, die GraphicSprite kennt.
	/// </summary>
	public enum Key
	{
		LeftArrow,
		RightArrow,
		UpArrow,
		DownArrow,
		Space,
		RightControl
	}

	/// <summary>
	/// Die Tastatur, gelesen aus den Ereignissen eines Fensters.
	/// </summary>
	public class Device
	{
		#region Variablen
		/// <summary>
		/// Das Fenster, dessen Tasten gelesen werden.
		/// </summary>
		private Control fenster;

		/// <summary>
		/// Die gerade gehaltenen Tasten.
		/// </summary>
		private HashSet<Key> gehalten = new HashSet<Key>();
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erstellt das Gerät; der Stand-in kennt nur die Tastatur.
		/// </summary>
		public Device(Guid deviceGuid)
		{
		}
		#endregion

		#region Methoden
		/// <summary>
		/// Bindet die Tastatur an das Fenster.
		/// </summary>
		public void SetCooperativeLevel(Control parent, CooperativeLevelFlags flags)
		{
			fenster = parent;
		}

		/// <summary>
		/// Folgt ab jetzt den gedrückten und losgelassenen Tasten des Fensters.
		/// </summary>
		public void Acquire()
		{
			fenster.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				Key key;
				if(Umsetzen(e.KeyCode, out key))
					gehalten.Add(key);
			};
			fenster.KeyUp += delegate(object sender, KeyEventArgs e)
			{
				Key key;
				if(Umsetzen(e.KeyCode, out key))
					gehalten.Remove(key);
			};
		}

		/// <summary>
		/// Gibt eine Momentaufnahme der gehaltenen Tasten.
		/// </summary>
		public KeyboardState GetCurrentKeyboardState()
		{
			return new KeyboardState(new HashSet<Key>(gehalten));
		}

		/// <summary>
		/// Setzt eine Windows-Forms-Taste über ihren Namen um: Left wird LeftArrow,
		/// ControlKey (so meldet Mono beide Strg-Tasten) wird RightControl.
		/// </summary>
		private static bool Umsetzen(Keys taste, out Key key)
		{
			string name = taste == Keys.ControlKey ? "RightControl" : taste.ToString();
			return Enum.TryParse(name, out key) || Enum.TryParse(name + "Arrow", out key);
		}
		#endregion
	}

	/// <summary>
	/// Eine Momentaufnahme der Tastatur.
	/// </summary>
	public class KeyboardState
	{
		/// <summary>
		/// Die zur Aufnahme gehaltenen Tasten.
		/// </summary>
		private HashSet<Key> gehalten;

		/// <summary>
		/// Erstellt die Aufnahme.
		/// </summary>
		internal KeyboardState(HashSet<Key> gehalten)
		{
			this.gehalten = gehalten;
		}

		/// <summary>
		/// Ist die Taste gehalten?
		/// </summary>
		public bool this[Key key]
		{
			get
			{
				return gehalten.Contains(key);
			}
		}
	}
}
