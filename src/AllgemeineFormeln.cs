using System.Diagnostics;

namespace PhysikFormeln
{
	/// <summary>
	/// Allgemeine Formeln für Sprung und freien Fall, mit der echten Zeit jedes Frames.
	/// </summary>
	public static class AllgemeineFormeln
	{
		#region Variablen

		/// <summary>
		/// Die Erdbeschleunigung in m/s².
		/// </summary>
		private const double g = 9.81;

		/// <summary>
		/// Die Uhr, die ab dem ersten Frame läuft.
		/// </summary>
		private static Stopwatch uhr = new Stopwatch();

		/// <summary>
		/// Der Beginn des aktuellen Frames in Sekunden.
		/// </summary>
		private static double frameStart = 0;

		/// <summary>
		/// Der Beginn des Falls in Sekunden.
		/// </summary>
		private static double fallStart = 0;

		/// <summary>
		/// Die Framezeit Δt in Sekunden.
		/// </summary>
		private static double deltaT = 0;

		/// <summary>
		/// Die Fallzeit t in Sekunden.
		/// </summary>
		private static double t = 0;

		#endregion

		#region Methoden

		/// <summary>
		/// Markiert den Beginn eines Frames und nimmt Δt und t; wird jeden Frame vor den anderen aufgerufen.
		/// </summary>
		public static void StartPhysik()
		{
			uhr.Start();
			double jetzt = uhr.Elapsed.TotalSeconds;
			deltaT = jetzt - frameStart;
			frameStart = jetzt;
			t = jetzt - fallStart;
		}

		/// <summary>
		/// Der Fall beginnt neu, ab dem Beginn des aktuellen Frames.
		/// </summary>
		public static void ResetFreeFall()
		{
			fallStart = frameStart;
		}

		/// <summary>
		/// Die Strecke, die mit der Geschwindigkeit in diesem Frame zurückgelegt wird: s = v·Δt.
		/// </summary>
		/// <param name="v"> Die Geschwindigkeit pro Sekunde.</param>
		public static float strecke(float v)
		{
			return (float)(v * deltaT);
		}

		/// <summary>
		/// Die Höhenänderung in diesem Frame bei einem freien Fall ab Höhe h mit Anfangsgeschwindigkeit v0:
		/// h(t) - h(t - Δt), mit h(τ) = h + v0·τ - ½·g·τ².
		/// </summary>
		/// <param name="v0"> Die Anfangsgeschwindigkeit in m/s.</param>
		/// <param name="h"> Die Anfangshöhe.</param>
		public static float FreierFall(float v0, float h)
		{
			double vorher = t - deltaT;
			return (float)((h + v0 * t - g / 2 * t * t) - (h + v0 * vorher - g / 2 * vorher * vorher));
		}

		#endregion
	}
}
