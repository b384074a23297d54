// Stand-in für Managed DirectX 1.1 (Microsoft.DirectX): nicht das echte DirectX,
// nur die Vektoren, die GraphicSprite aufruft.

namespace Microsoft.DirectX
{
	/// <summary>
	/// Ein Vektor mit X und Y.
	/// </summary>
	public struct Vector2
	{
		#region Variablen
		/// <summary>
		/// Die X-Komponente.
		/// </summary>
		public float X;

		/// <summary>
		/// Die Y-Komponente.
		/// </summary>
		public float Y;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erstellt den Vektor aus seinen Komponenten.
		/// </summary>
		public Vector2(float valueX, float valueY)
		{
			X = valueX;
			Y = valueY;
		}
		#endregion
	}

	/// <summary>
	/// Ein Vektor mit X, Y und Z.
	/// </summary>
	public struct Vector3
	{
		#region Variablen
		/// <summary>
		/// Die X-Komponente.
		/// </summary>
		public float X;

		/// <summary>
		/// Die Y-Komponente.
		/// </summary>
		public float Y;

		/// <summary>
		/// Die Z-Komponente.
		/// </summary>
		public float Z;
		#endregion

		#region Konstruktoren
		/// <summary>
		/// Erstellt den Vektor aus seinen Komponenten.
		/// </summary>
		public Vector3(float valueX, float valueY, float valueZ)
		{
			X = valueX;
			Y = valueY;
			Z = valueZ;
		}
		#endregion
	}
}
