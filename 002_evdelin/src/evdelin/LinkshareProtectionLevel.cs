/*
 * Two protection levels; Secret is 0, SecretAndPassword is 1.
 */
namespace evdelin;

public enum LinkshareProtectionLevel
{
	Secret,
	SecretAndPassword
}
