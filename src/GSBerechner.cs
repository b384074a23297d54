using System.Drawing;

namespace GraphicSprite
{
	/// <summary>
	/// Wird für Boxkollisionsabrage benötigt.
	/// </summary>
	public class GSBerechner
	{
		#region Public methods

		/// <summary>
		/// Sprite Linie Kolisionsabfrage
		/// </summary>
		public static bool LineCollisionAbfrage(Point Linie1Start, Point Linie1End, Point Linie2Start, Point Linie2End)
		{
			// Dividing zaehler by nenner gives the parameter along the second line where it meets
			// the first line: 0 at Linie2Start and 1 at Linie2End. Dividing zaehlerLinie1 by nenner
			// gives the parameter along the first line. Both must lie in [0, 1].
			int zaehler = (Linie1End.X-Linie1Start.X)*(Linie1Start.Y-Linie2Start.Y)+(Linie1End.Y-Linie1Start.Y)*(Linie2Start.X-Linie1Start.X);
			int zaehlerLinie1 = (Linie2Start.X-Linie1Start.X)*(Linie2End.Y-Linie2Start.Y)-(Linie2Start.Y-Linie1Start.Y)*(Linie2End.X-Linie2Start.X);
			int nenner = (Linie2End.Y - Linie2Start.Y) * (Linie1End.X-Linie1Start.X) - (Linie2End.X - Linie2Start.X) * (Linie1End.Y-Linie1Start.Y);

			double teilstrecke = 0;

			// A zero nenner means the lines are parallel or collinear. That counts as no
			// collision and also avoids a division by zero.
			if(nenner != 0)
				teilstrecke = (double)zaehler/nenner;
			else
				return false;

			double teilstreckeLinie1 = (double)zaehlerLinie1/nenner;

			if(teilstrecke >= 0 && teilstrecke <= 1 && teilstreckeLinie1 >= 0 && teilstreckeLinie1 <= 1)
				return true;
			else
				return false;
		}

		public static bool RectangleCollisionAbfrage(Rectangle rec1, Rectangle rec2)
		{
			if(rec1.IntersectsWith(rec2))
				return true;
			else
				return false;

		}
		#endregion
	}
}
