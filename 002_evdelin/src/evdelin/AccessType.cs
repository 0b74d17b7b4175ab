/*
 * Three access kinds as an enum, implicitly numbered 0 to 2.
 */
namespace evdelin;

public enum AccessType
{
	User,
	RootLinkshare,
	Linkshare
}
