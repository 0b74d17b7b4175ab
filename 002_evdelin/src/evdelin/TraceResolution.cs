/*
 * Trace outcomes numbered 0 to 7; InPlace is the default.
 */
namespace evdelin;

public enum TraceResolution
{
	InPlace,
	SoftDeleted,
	HardDeleted,
	Moved,
	Mounted,
	LostAccess,
	NotFound,
	ConnectivityRequired
}
