/*
 * Permission levels; None is 0, Owner 1, Editor 2, Viewer 3.
 */
namespace evdelin;

public enum Permissions
{
	None,
	Owner,
	Editor,
	Viewer
}
