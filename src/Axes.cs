namespace SkullOutput
{
	/// <summary>
	/// Members take the values 0 to 3 in declaration order (Nod, Rotate, Tilt, Jaw), so reordering
	/// or inserting members changes the integer each axis maps to wherever the value is stored or
	/// indexed.
	/// </summary>
	public enum Axes
	{
		/// <summary>
		/// Unit nod in plane perpendicular to both the Jaw and Tilt axis. The Nod is positve when the mouth is above the horizon and negative when the mouth is below the horizon of the Skull Global front of Skull aligned axis.
		/// </summary>
		Nod = 0,
		/// <summary>
		/// Unit rotate in the plane perpendicular to the Jaw axis with positive direction from the Nod axis towards the Tilt axis.
		/// </summary>
		Rotate,
		/// <summary>
		/// Unit tilt in the plane perpendicular to the Nod and Rotate axis with the positive direction from the Rotate axis to the Nod axis.
		/// </summary>
		Tilt,
		/// <summary>
		/// Unit jaw in the plane perpendiuclar to the tilt axis speical case whre both axis can lead to the same tilt position. The positive direction is from the Nod axis towards the Rotate axis.
		/// </summary>
		Jaw
	}
}
