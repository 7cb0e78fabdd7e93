/*
 * Shared enums and one path interface for terrain code; TerrainDirection.None is pinned to 100,
 * set apart from the four sides.
 */
using UnityEngine;

public enum Axis
{
	X,
	Y,
	XY
}
public enum FlareType
{
	Negative,
	Positive,
}
public interface Ferr2D_IPath
{
	void Build( bool aFullRebuild );
}

public enum Ferr2DT_TerrainDirection
{
	Top,
	Left,
	Right,
	Bottom,
	None = 100
}

public enum Ferr2DT_FillMode
{
	Closed,
	Skirt,
	None,
	InvertedClosed,
	FillOnlyClosed,
	FillOnlySkirt
}
